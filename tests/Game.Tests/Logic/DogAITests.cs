using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests.Logic
{
    // the dog's state machine (StateMachineConfig/StateMachine/State) driven by its AllPetManager
    public class DogAITests : IDisposable
    {
        // three states linked stand -> sit -> liedown (and back); each plays one idle clip and may then leave
        const string StateHouseXml =
            "<StateMachine>" +
            "<Config><GlobalAnim><eye name=\"eye\" maxtime=\"3\" mintime=\"1\"/><closeeye name=\"closeeye\"></closeeye><trail></trail></GlobalAnim></Config>" +
            "<States>" +
            "<State name=\"stand\" lookat=\"false\" startNode=\"true\">" +
            "<Behaviours><Behaviour name=\"BehaviourSimpleAnim\"><animation name=\"golden_stand_idle\" time=\"1\" nextState=\"\"/></Behaviour></Behaviours>" +
            "<Links><Link StateName=\"sit\"/></Links></State>" +
            "<State name=\"sit\" lookat=\"false\">" +
            "<Behaviours><Behaviour name=\"BehaviourSimpleAnim\"><animation name=\"golden_sit_idle\" time=\"1\" nextState=\"\"/></Behaviour></Behaviours>" +
            "<Links><Link StateName=\"stand\"/><Link StateName=\"liedown\"/></Links></State>" +
            "<State name=\"liedown\" lookat=\"false\">" +
            "<Behaviours><Behaviour name=\"BehaviourSimpleAnim\"><animation name=\"golden_liedown_idle\" time=\"1\" nextState=\"\"/></Behaviour></Behaviours>" +
            "<Links><Link StateName=\"sit\"/></Links></State>" +
            "</States></StateMachine>";

        readonly string m_dir;

        public DogAITests()
        {
            m_dir = Path.Combine(Path.GetTempPath(), "dogai-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(m_dir, "DogConfigs"));
            File.WriteAllText(Path.Combine(m_dir, "DogConfigs", "StateHouse.xml"), StateHouseXml);
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", m_dir);
            PlayerLoop.Reset();
            PlayerLoop.ResourceRoots.Insert(0, m_dir);
            StateMachineConfig.templemachine = null;
        }

        public void Dispose()
        {
            PlayerLoop.Reset();
            PlayerLoop.ResourceRoots.Remove(m_dir);
            StateMachineConfig.templemachine = null;
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", null);
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        // a dog in the house as newGameMain makes it: "PetControl" holding the model with its bones and AllPetManager
        static AllPetManager DogInHouse()
        {
            GameObject main = new GameObject("GameMain");
            main.AddComponent<GameData>();
            main.AddComponent<newGameMain>();
            newGameMain.instance.curScene = newGameMain.GameScene._GAMEHOUSE;
            if (PetListCofig.GetPetInfo("golden") == null)
            {
                PetListCofig.PetInfo info = new PetListCofig.PetInfo();
                info.ID = 990001;
                info.Name = "golden";
                info.mTailAnim = "golden_tail";
                info.mEyeAnim = "golden";
                PetListCofig.petList[info.ID] = info;
            }
            GameObject control = new GameObject("PetControl_7_101");
            GameObject model = new GameObject("golden");
            model.transform.parent = control.transform;
            model.AddComponent<Animation>();
            GameObject root = new GameObject("Null");
            root.transform.parent = model.transform;
            new GameObject("Bip01").transform.parent = root.transform;
            foreach (string bone in new string[] { "dog_ear", "dog_body", "dog_foot", "dog_chest", "dog_head", "dog_eye" })
            {
                new GameObject(bone).transform.parent = model.transform;
            }
            AllPetManager dog = model.AddComponent<AllPetManager>();
            dog.dog_id = 101;
            dog.user_id = 7;
            return dog;
        }

        [Fact]
        public void ATrainedActionIsReachedThroughTheLinkedStates()
        {
            AllPetManager dog = DogInHouse();
            PlayerLoop.RunFrame(0.02f);
            Assert.False(dog.INIT_FLAG);
            Assert.Equal("stand", dog.CurrentSMState);

            // stand has no link to liedown: the machine goes through sit
            dog.ChangeTrain("liedown");
            List<string> seen = new List<string>();
            for (int i = 0; i < 20 && dog.CurrentSMState != "liedown"; i++)
            {
                PlayerLoop.RunFrame(0.02f);
                seen.Add(dog.CurrentSMState);
            }

            Assert.Equal("liedown", dog.CurrentSMState);
            Assert.Contains("sit", seen);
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
            newGameMain.instance.curScene = newGameMain.GameScene._GAMESTREET; // the shipped StateStreet.xml
            PlayerLoop.RunFrame(0.02f);
            Assert.Equal("streetstand", dog.CurrentSMState);

            // StreetBehaviourManager's run along the street: the target, then the street state
            dog.mStreetDogTargetPosi = new Vector3(3, 0, 0);
            dog.ChangePetState(AllPetManager._PET_STATE.PET_STREETRUN);
            Transform control = dog.transform.parent;
            List<string> seen = new List<string>();
            for (int i = 0; i < 200 && control.position.x < 3; i++)
            {
                PlayerLoop.RunFrame(0.02f);
                seen.Add(dog.CurrentSMState);
            }

            Assert.Contains("streetwalk", seen);
            Assert.Equal(3f, control.position.x, 3);
        }
    }
}
