using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading;
using protocol;
using UnityEngine;
using VirtualWorld;
using Xunit;

namespace Game.Tests.Jobs
{
    // Tasks, language, photo and furniture in the house: the server's answers through NetTask and
    // NetPhoto, the photo upload that NetBase sends, and the rules of the language and furniture helpers
    public class TaskSettingsPhotoTests : GameTest
    {
        static PtCntUserTaskInfo Task(int id)
        {
            PtCntUserTaskInfo task = new PtCntUserTaskInfo();
            task.TaskID = id;
            // Every task here is in state 1.
            task.State = 1;
            return task;
        }

        // the task list answer is kept with its count
        [Fact]
        public void TheTaskListAnswerIsKeptWithItsCount()
        {
            InStream list = Message(2162);
            // A byte, then the task count as a ushort (2) before the tasks.
            list.WriteByte(0);
            list.WriteUShort(2);
            METHODS.PtCntUserTaskInfo_Write(list, Task(4101));
            METHODS.PtCntUserTaskInfo_Write(list, Task(4102));
            Receive(list);

            Assert.Equal(2, GameData.instance.PlayerTaskNum);
            Assert.Equal(new[] { 4101, 4102 }, GameData.instance.PlayerTaskList.Cast<PtCntUserTaskInfo>().Select(t => t.TaskID));
        }

        // a task finished while no task screen is up (here: no house) is kept until its award is taken
        [Fact]
        public void AFinishedTaskIsKeptUntilItsAwardIsTaken()
        {
            InStream finished = Message(2159);
            METHODS.PtCntUserTaskInfo_Write(finished, Task(4101));
            Receive(finished);
            Assert.Equal(new[] { 4101 }, GameData.instance.FinishTaskList);

            InStream award = Message(2250);
            award.WriteInt(4101);
            // The award answer carries the task id, and that id is dropped from the kept list.
            Receive(award);

            Assert.Empty(GameData.instance.FinishTaskList);
        }

        // the server's refusal to finish a task for diamonds closes the waiting window the request opened
        [Fact]
        public void ARefusedDiamondFinishClosesTheWaitingWindow()
        {
            UIHouse house = HouseTests.HouseUI();
            // The request raises ConectFlag, which the refusal below lowers.
            house.UseDiamondToFinishTask();

            InStream fail = Message(2164); // LS2C_DirectFinishTaskFail: the error, the task
            // An empty error, then task 0.
            METHODS.PtKeyValueInfo_Write(fail, new PtKeyValueInfo());
            fail.WriteInt(0);
            Receive(fail);

            Assert.False(house.ConectFlag);
        }

        // with task 1001 in the player's task list, the house's tutorial shows that task's first step (arrow and
        // word: LoaderType 2) on the screen's widgets; a task list whose task has no steps hides them
        [Fact]
        public void TheTutorialShowsTheFirstStepOfTheCurrentTask()
        {
            ((GameObject)Resources.Load("New Prefab/MainHouseUI/TutorialArrow")).AddComponent<UIButton>();
            ((GameObject)Resources.Load("New Prefab/MainHouseUI/TutorialWord")).AddComponent<SpriteText>();
            InStream list = Message(2162);
            list.WriteByte(0);
            list.WriteUShort(1);
            METHODS.PtCntUserTaskInfo_Write(list, Task(1001));
            Receive(list);
            // The tutorial reads the current scene, and these steps belong to the house.
            newGameMain.instance.curScene = newGameMain.GameScene._GAMEHOUSE;
            Transform container = new GameObject("UI Container").AddComponent<UITutorial>().transform;
            // One frame lets UITutorial start and place the step.
            PlayerLoop.RunFrame(0.02f);

            Transform arrow = container.Find("TutorialArrow(Clone)");
            SpriteText word = container.Find("TutorialWord(Clone)").GetComponent<SpriteText>();
            Assert.Equal(new Vector3(-300, -220, -50), arrow.localPosition);
            Assert.Equal("点击日常按钮，给狗狗准备食物", word.Text);

            PtCntUserTaskList other = new PtCntUserTaskList();
            other.Add(Task(4101));
            UITutorial.instance.ReSetCurTutorial(other);
            // Without steps, the same widgets are scaled to zero rather than removed.
            Assert.Equal(Vector3.zero, arrow.localScale);
            Assert.Equal(Vector3.zero, word.transform.localScale);
        }

        // off Android the device names no language: the game plays in simplified Chinese and reads the
        // Chinese columns of its tables
        [Fact]
        public void OffAndroidTheGameIsInSimplifiedChinese()
        {
            // The tests do not run on Android, so this is the non-Android path.
            Assert.Equal(LocalizationManager.LanguageType.SimplifiedChinese, LocalizationManager.IdentifyLanguageVersion());
            Assert.Equal("CN", LocalizationManager.LaguageSignText);
        }

        // the head photo the player took (a file the photo picker saved) is applied for, uploaded in 20480-byte
        // pieces with the server's code, the last one marked, and kept as the role's icon once the server has it
        [Fact]
        public void AHeadPhotoIsUploadedInPiecesAndKeptAsTheRolesIcon()
        {
            // 100 bytes past one piece gives two pieces: 20480 bytes and 100 bytes.
            byte[] picture = new byte[20480 + 100];
            // A fixed seed keeps the bytes the same on every run.
            new System.Random(7).NextBytes(picture);
            // Written under PrefsDir and read through persistentDataPath, which the test takes to
            // be the same folder.
            File.WriteAllBytes(Path.Combine(PrefsDir, "photo.jpg"), picture);
            WWW www = new WWW("file://" + Application.persistentDataPath + "/photo.jpg");
            // Waits at most 200 × 10 ms, which is two seconds, for the file to load.
            for (int i = 0; i < 200 && !www.isDone; i++)
            {
                Thread.Sleep(10);
            }

            NetControl.instance.netbase.ApplyUploadPhoto(www);
            Assert.Equal(Hex(protocol.PhotoProto.ClientCallback.SendCallback.C2LS_ApplyUploadPhoto(1, 0, picture.Length)), Net.Sent.Last());

            // The answer echoes the request and adds the upload code that every piece carries.
            InStream apply = Message(1036);
            apply.WriteByte(1);
            apply.WriteInt(0);
            apply.WriteInt(picture.Length);
            apply.WriteString("v-code");
            Receive(apply);
            PtByteList first = new PtByteList();
            first.AddRange(picture.Take(20480).ToArray());
            PtByteList last = new PtByteList();
            last.AddRange(picture.Skip(20480).ToArray());
            Assert.Equal(new[]
            {
                Hex(protocol.PhotoProto.ClientCallback.SendCallback.C2US_UploadPhoto("v-code", 0, 0, first)),
                Hex(protocol.PhotoProto.ClientCallback.SendCallback.C2US_UploadPhoto("v-code", 1, 1, last)),
            }, Net.Sent.Skip(Net.Sent.Count - 2));

            InStream uploaded = Message(1038);
            uploaded.WriteByte(1);
            uploaded.WriteInt(0);
            uploaded.WriteString("icon_7.jpg");
            Receive(uploaded);

            Assert.Equal("icon_7.jpg", GameData.instance.RoleInfo.Icon);
            // The uploaded bytes are saved under the icon name the server gave.
            Assert.Equal(picture, File.ReadAllBytes(Path.Combine(PrefsDir, "icon_7.jpg")));
        }

        // a sofa placed in the house offers the dog its interaction points (sit, lie down; eat only with power):
        // a free point of the asked interaction, none while that interaction is taken
        [Fact]
        public void AFurnitureOffersAFreePointOfItsInteractionUntilItIsTaken()
        {
            // The name joins the "u1" and 31001 passed to SCENE_FURNI.
            GameObject sofa = new GameObject("u1_31001");
            FurniControl control = sofa.AddComponent<FurniControl>();
            GameObject pos = new GameObject("pos");
            pos.transform.parent = sofa.transform;
            foreach (string point in new[] { "sitpoint_1", "sitpoint_2", "liepoint_1", "liepoint_2", "eatpoint" })
            {
                // The points are found under the "pos" child, by these names.
                new GameObject(point).transform.parent = pos.transform;
            }
            SCENE_FURNI furni = new SCENE_FURNI(EnumGoodsClass.EGC_Furniture, "u1", 31001, control);

            ArrayList points, occupy;
            // Interaction 2 pairs liepoint_1 with liepoint_2, with occupancy "1,0".
            Assert.True(furni.Exist_InteractPoint(2, out points, out occupy));
            INTERACT_TYPE_2 lie = (INTERACT_TYPE_2)points[0];
            Assert.Equal(new object[] { "liepoint_1", "liepoint_2", "1,0" }, new object[] { lie.source_point.name, lie.target_point.name, occupy[0] });
            byte power = 0;
            Assert.Equal((byte)3, furni.Get_PowerInteract(ref power));
            Assert.Equal((byte)20, power);

            // Once its only lie pair is used, the sofa offers no free point of that interaction.
            lie.used = true;
            Assert.False(furni.Exist_InteractPoint(2, out points, out occupy));
        }
    }
}
