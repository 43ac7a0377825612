using System;
using System.Collections.Generic;
using System.IO;
using protocol;
using UnityEngine;
using Xunit;

namespace Game.Tests.Start
{
    // newGameMain and LoadingLevelControl: a scene change goes through "LoadingLevel" to the scene asked for
    public class GameMainTests : SceneTest
    {
        static PtCntUserDogInfo Dog(int userdogid, int dogitemid)
        {
            PtCntUserDogInfo dog = new PtCntUserDogInfo();
            dog.UserDogID = userdogid;
            dog.DogItemID = dogitemid;
            return dog;
        }

        // the boot objects of the first scene, as the player makes them
        static void StartGame(params PtCntUserDogInfo[] dogs)
        {
            Jobs.HouseTests.FollowCamera();
            GameObject net = new GameObject("Net_Control");
            net.AddComponent<NetControl>();
            net.AddComponent<GameTimeManager>();
            GameObject main = new GameObject("GameMain");
            main.AddComponent<GameData>();
            main.AddComponent<LoadingLevelControl>();
            main.AddComponent<newGameMain>();
            PtCntUserRoleInfo role = new PtCntUserRoleInfo();
            role.UserID = 7;
            foreach (PtCntUserDogInfo dog in dogs)
            {
                role.DogList.Add(dog);
            }
            GameData.instance.SetUserRoleList(role);
            // One frame so the components' Start has run before the test drives them.
            PlayerLoop.RunFrame(0.02f);
        }

        // frames run till the level is loaded and the loading is over; the levels seen on the way
        internal static List<string> RunUntilLoaded(string level)
        {
            List<string> seen = new List<string>();
            // At most 20 frames; both the level name and an idle loader are needed to stop early,
            // else the caller's asserts report it.
            for (int i = 0; i < 20 && (Application.loadedLevelName != level || LoadingLevelControl.instance.Load_State != LoadingLevelControl.STATE_IDLE); i++)
            {
                // The level before each frame, so the "LoadingLevel" passed through on the way
                // shows up.
                seen.Add(Application.loadedLevelName);
                PlayerLoop.RunFrame(0.02f);
            }
            return seen;
        }

        // the selected dog as the main camera sees it: on the screen, in front, as far along the ground as the start
        // offset puts the camera behind it
        internal static void SelectedDogIsInFrontOfTheCamera()
        {
            Vector3 dog = newGameMain.instance.selectPetControl.transform.position;
            Vector3 camera = Camera.main.transform.position;
            Vector3 seen = Camera.main.WorldToScreenPoint(dog);
            // z > 0 means the point is in front of the camera; x and y must fall inside the
            // screen.
            Assert.True(seen.z > 0f && seen.x > 0f && seen.x < Screen.width && seen.y > 0f && seen.y < Screen.height, seen.ToString());
            // Ground distance only (x and z), 6 within 0.5, so the camera's height does not count.
            Assert.Equal(6f, Vector2.Distance(new Vector2(camera.x, camera.z), new Vector2(dog.x, dog.z)), 0.5f);
        }

        [Fact]
        public void ChangeGameSceneReachesTheHouseThroughLoadingKeepingNetControl()
        {
            PtCntUserDogInfo tied = Dog(102, 10002);
            // Marks this dog as the tied-up one the house must not place.
            tied.State = 1;
            StartGame(Dog(101, 10001), tied);

            // NetBase.On_LS2C_UserEnterGameOK_SendOver
            LoadingLevelControl.instance.StartToLoading();
            newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
            List<string> seen = RunUntilLoaded("house");

            Assert.Equal("house", Application.loadedLevelName);
            Assert.Contains("LoadingLevel", seen);
            Assert.Equal(LoadingLevelControl.STATE_IDLE, LoadingLevelControl.instance.Load_State);
            Assert.Equal(newGameMain.GameScene._GAMEHOUSE, newGameMain.instance.curScene);
            Assert.NotNull(GameObject.Find("Net_Control"));
            Assert.Same(GameObject.Find("Net_Control").GetComponent<NetControl>(), NetControl.instance);
            // the free dog stands in the house and is selected; the tied-up one does not
            newGameMain.SceneDogs dog = Assert.Single(newGameMain.instance.dogList);
            Assert.Equal(101, dog.dog_ID);
            // Named after the owner's user id and the dog id: user 7, dog 101 gives
            // "PetControl_7_101".
            Assert.NotNull(GameObject.Find("PetControl_7_101"));
            Assert.Equal(101, newGameMain.instance.selectDogManager.dog_id);
            Assert.Same(dog.petModel, newGameMain.instance.selectPetModel);
        }

        // the dog selected at home is the one placed in the friend's house; on each entry the camera takes its start
        // position behind the scene's selected dog and follows it
        [Fact]
        public void TheSelectedDogGoesAlongToTheFriendsHouse()
        {
            StartGame(Dog(101, 10001), Dog(103, 10003));
            newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
            RunUntilLoaded("house");
            SelectedDogIsInFrontOfTheCamera();
            // the camera follows the house's dog where it goes (5 s)
            newGameMain.instance.selectPetControl.transform.position = new Vector3(4f, 0f, 4f);
            // 250 frames of 0.02 s are the 5 s the camera gets to catch up.
            for (int i = 0; i < 250; i++)
            {
                PlayerLoop.RunFrame(0.02f);
            }
            SelectedDogIsInFrontOfTheCamera();
            newGameMain.instance.SetSelectPet(103, 7);

            // NetInteraction.On_LS2C_VisitFriendOK_Send1 / Send3, then the visit
            PtCntUserRoleInfo friend = new PtCntUserRoleInfo();
            friend.UserID = 9;
            GameData.instance.VisitUserRoleInfo = friend;
            PtCntUserDogList friendDogs = new PtCntUserDogList();
            friendDogs.Add(Dog(201, 10005));
            GameData.instance.GetVisitUserDogsList(friendDogs);
            newGameMain.instance.ChangeGameScene(newGameMain.GameScene._FRIENDSHOUSE);
            RunUntilLoaded("friendshouse");

            Assert.Equal("friendshouse", Application.loadedLevelName);
            Assert.Equal(103, newGameMain.instance.VisitFriendsDogID);
            // The selected own dog 103 plus the friend's 201; 101 stays home.
            Assert.Equal(2, newGameMain.instance.dogList.Count);
            Assert.NotNull(GameObject.Find("PetControl_7_103"));
            Assert.NotNull(GameObject.Find("PetControl_9_201"));
            Assert.Null(GameObject.Find("PetControl_7_101"));
            Assert.Equal(103, newGameMain.instance.selectDogManager.dog_id);
            SelectedDogIsInFrontOfTheCamera();
        }
    }
}
