using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests.Logic
{
    // the dog's state machine (StateMachineConfig/StateMachine/State) driven by its AllPetManager
    public class DogAITests : GameTest
    {
        // a dog of the player in the house as newGameMain makes it: "PetControl" holding the dog model
        // (01_GameObject/Dog/golden, the shipped placeholder) with its AllPetManager
        static AllPetManager DogInHouse()
        {
            newGameMain.instance.curScene = newGameMain.GameScene._GAMEHOUSE;
            newGameMain.instance.AddDogInScene(10001, 101, UserID);
            return newGameMain.instance.dogList[0].petManager;
        }

        [Fact]
        public void ATrainedActionIsReachedThroughTheLinkedStates()
        {
            AllPetManager dog = DogInHouse();
            // The machine is read only after one frame has run, so the manager's start-up is over
            // and INIT_FLAG is already cleared.
            PlayerLoop.RunFrame(0.02f);
            Assert.False(dog.INIT_FLAG);
            Assert.Equal("stand", dog.CurrentSMState);

            // stand has no link to liedown: the machine goes through sit
            dog.ChangeTrain("liedown");
            List<string> seen = new List<string>();
            // This is capped at 20 frames, so a machine that never reaches liedown fails the
            // assert below instead of hanging. Each frame's state is kept so the route through sit
            // can be checked.
            for (int i = 0; i < 20 && dog.CurrentSMState != "liedown"; i++)
            {
                PlayerLoop.RunFrame(0.02f);
                seen.Add(dog.CurrentSMState);
            }

            Assert.Equal("liedown", dog.CurrentSMState);
            Assert.Contains("sit", seen);
            // IndexOf gives the first occurrence, so sit must be seen before liedown is first
            // reached.
            Assert.True(seen.IndexOf("sit") < seen.IndexOf("liedown"));
            Assert.Equal("sit", dog.MachineLastName);
        }

        [Fact]
        public void AnInstructionForAStateTheMachineLacksLeavesTheDogWhereItIs()
        {
            AllPetManager dog = DogInHouse();
            PlayerLoop.RunFrame(0.02f);

            // the house machine has no street states
            dog.ChangePetState(AllPetManager._PET_STATE.PET_STREET_IDLE);
            // Five frames give the machine time to act. The state name stays put while curState
            // keeps the new value.
            for (int i = 0; i < 5; i++)
            {
                PlayerLoop.RunFrame(0.02f);
            }

            Assert.Equal("stand", dog.CurrentSMState);
            Assert.Equal(AllPetManager._PET_STATE.PET_STREET_IDLE, dog.curState);
        }

        [Fact]
        public void OnTheStreetTheDogRunsToItsTarget()
        {
            AllPetManager dog = DogInHouse();
            // The scene is switched before the first frame, and that first frame must already show
            // the street machine's state.
            newGameMain.instance.curScene = newGameMain.GameScene._GAMESTREET; // the shipped StateStreet.xml
            PlayerLoop.RunFrame(0.02f);
            Assert.Equal("streetstand", dog.CurrentSMState);

            // StreetBehaviourManager's run along the street: the target, then the street state
            dog.mStreetDogTargetPosi = new Vector3(3, 0, 0);
            dog.ChangePetState(AllPetManager._PET_STATE.PET_STREETRUN);
            // The parent, PetControl, is what moves, so the position is read there and not on the
            // model.
            Transform control = dog.transform.parent;
            List<string> seen = new List<string>();
            // At most 200 frames of 0.02 s (4 s) to cover 3 units. The loop stops as soon as x
            // reaches 3.
            for (int i = 0; i < 200 && control.position.x < 3; i++)
            {
                PlayerLoop.RunFrame(0.02f);
                seen.Add(dog.CurrentSMState);
            }

            Assert.Contains("streetwalk", seen);
            // Three decimal places: the dog must end on the target, not past it.
            Assert.Equal(3f, control.position.x, 3);
        }
    }
}
