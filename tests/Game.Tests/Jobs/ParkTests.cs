using System.Collections.Generic;
using protocol;
using UnityEngine;
using VirtualWorld;
using Xunit;

namespace Game.Tests.Jobs
{
    // The park: the dog sent to an animal region finds and catches there, the catch goes to the server and
    // NetGather shows its answer.
    public class ParkTests : GameTest
    {
        // the catch: on the park scene (UIHouse with its screen messages and note window, the catch's progress bar, the
        // net bag with its count, ParkRayCast) a double tap on the lawn, as the ray takes it from the hit object's
        // name, sends the dog (with bones, 3 catch nets 59001 in the bag) there: it runs, finds and catches with the
        // progress shown, the catch is sent once, and the dog is free again; the OK answer with a butterfly shows the
        // catch note and the nets left, the Fail answer its note
        [Fact]
        public void DogSentToTheLawnCatchesThereAndTheAnswersShow()
        {
            BootAndLoginTests.ExceptionManager();
            // The screen messages and the note window are needed by the answers below.
            BootAndLoginTests.NoteWindow();
            PtCntUserDogInfo info = new PtCntUserDogInfo();
            info.UserDogID = 101;
            info.DogItemID = 10001;
            info.Bones = 5;
            GameData.instance.RoleInfo.DogList.Add(info);
            PtCntUserGoodsInfo nets = new PtCntUserGoodsInfo();
            nets.GoodsID = 59001;
            nets.Num = 3;
            GameData.instance.RoleInfo.GoodsBag.Add(nets);
            newGameMain.instance.curScene = newGameMain.GameScene._GAMEPARK;
            // Dog 101 is put in the scene and selected, so it is the dog that gets sent.
            newGameMain.instance.AddDogInScene(10001, 101, UserID);
            newGameMain.instance.SetSelectPet(101, UserID);
            AllPetManager dog = newGameMain.instance.selectDogManager;
            new GameObject("UIHouse").AddComponent<UIHouse>();
            UIProgressBar progress = Widget<UIProgressBar>("CatchProgress");
            ParkRayCast park = Widget<ParkRayCast>("ParkRayCast");
            // The net count label sits under the net bag.
            park.toolNum = Widget<SpriteText>("NetNum", new GameObject("NetBag").transform);
            // the catch note's icon of the butterfly
            Transform butterfly = ((GameObject)Resources.Load("New Prefab/AnimNpc/butterfly")).transform;
            // The button and its label are added to the butterfly prefab, which the catch note
            // shows.
            butterfly.gameObject.AddComponent<UIButton>();
            Widget<SpriteText>("control_text", butterfly);
            PlayerLoop.RunFrame(0.02f);

            GameObject lawn = new GameObject("lawn");
            // The lawn is 6 units ahead on z, and the dog must end near this point.
            lawn.transform.position = new Vector3(0f, 0f, 6f);
            // The region is found by the object's name, and its info is filled into HitRegionInfo.
            Assert.True(PtParkRegionInfoConfig.IsIntheList(lawn.name, ref park.HitRegionInfo));
            park.pointPosition = lawn.transform.position;
            // what ParkRayCast.Update does when the ray has found the region
            dog.MoveToAnimalRegion(park.pointPosition);
            // The state starts as UnStart, so the Start asserted below comes from the catch
            // ending.
            PracticeManager.instance.Call_Dog_State = CallDogState.UnStart;

            List<string> states = new List<string> { dog.CurrentSMState };
            bool shown = false;
            // The loop runs up to 1000 frames, which is 20 s of game time. It stops once the dog
            // is back under AI.
            for (int i = 0; i < 1000 && dog.curState != AllPetManager._PET_STATE.PET_AI; i++)
            {
                PlayerLoop.RunFrame(0.02f);
                // A state is recorded only when it changes, so each phase appears once.
                if (dog.CurrentSMState != states[states.Count - 1])
                {
                    states.Add(dog.CurrentSMState);
                }
                // The progress bar must be visible on some frame of the catch.
                shown |= dog.CurrentSMState == "catch" && !progress.IsHidden();
            }
            Assert.Equal(new[] { "stand", "Move", "find", "catch" }, states);
            Assert.True(shown);
            Assert.True(progress.IsHidden());
            Assert.Equal(CallDogState.Start, PracticeManager.instance.Call_Dog_State);
            // The dog's object is named with its id 101 and must stand within 0.5 of the point.
            Assert.InRange(Vector3.Distance(park.pointPosition, GameObject.Find("PetControl_7_101").transform.position), 0f, 0.5f);
            // The catch is sent once, with dog 101, region 1 and tool 59001.
            Assert.Equal(Hex(protocol.GatherProto.ClientCallback.SendCallback.C2LS_CollectSmallAnimalInPark(101, 1, 59001, 0)), Assert.Single(Net.Sent));

            // LS2C_CollectSmallAnimalInParkOK: dog, region, tool, cash allowed, cash, bones, the gathered item (1: the butterfly)
            InStream ok = Message(0x895);
            foreach (int value in new[] { 101, 1, 59001 })
            {
                ok.WriteInt(value);
            }
            // This byte is the cash-allowed flag. Cash and bones follow as 0, and the gathered
            // item as 1.
            ok.WriteByte(0);
            foreach (int value in new[] { 0, 0, 1 })
            {
                ok.WriteInt(value);
            }
            Receive(ok);
            Assert.Equal(DogsGameDefines.WorldMesg_COLOR + "You caught 蝴蝶 in 草地", GameObject.Find("butterfly(Clone)").GetComponent<UIButton>().Text);
            // Three nets minus the one used leaves "2".
            Assert.Equal("2", park.toolNum.Text);

            // LS2C_CollectSmallAnimalInParkFail: the reason (server text 10001: gold short by 50), dog, region, tool, cash allowed
            InStream fail = Message(0x894);
            PtKeyValueInfo reason = new PtKeyValueInfo();
            reason.Key = "";
            // The server text 10001 takes 50 as the amount it is short.
            reason.Value = "10001|50";
            METHODS.PtKeyValueInfo_Write(fail, reason);
            foreach (int value in new[] { 101, 1, 59001 })
            {
                fail.WriteInt(value);
            }
            fail.WriteByte(0);
            Receive(fail);
            Assert.Equal("金币不足，还需要50金币", ScreenMessage());
        }
    }
}
