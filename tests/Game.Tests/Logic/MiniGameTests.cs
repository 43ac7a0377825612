using System;
using System.Collections.Generic;
using protocol;
using protocol.ToyGameProto.ClientCallback;
using UnityEngine;
using VirtualWorld;
using Xunit;

namespace Game.Tests.Logic
{
    // The mini-games through their own managers, on the scene parts that their code looks up by name;
    // each result is read off what the game hands to NetControl's NetBase for the server.
    public class MiniGameTests : GameTest
    {
        // the shipped goods (DogConfigs/PtGoodsInfo.xml): the rope and the shampoo
        const int ToyID = 11001;
        /// <summary>
        /// The ids must exist in the shipped goods, because the games and the bag look them up.
        /// </summary>
        const int Shampoo = 4003;

        // the selected dog as newGameMain makes and selects it: "PetControl" holding the dog model (the shipped
        // placeholder of 01_GameObject/Dog/) with its AllPetManager
        static AllPetManager Dog(newGameMain.GameScene scene)
        {
            newGameMain.instance.curScene = scene;
            newGameMain.instance.AddDogInScene(10001, 101, UserID);
            // The ids must match AddDogInScene's, or selectDogManager is not this dog.
            newGameMain.instance.SetSelectPet(101, UserID);
            return newGameMain.instance.selectDogManager;
        }

        static void Cameras()
        {
            GameObject camera = new GameObject("Main Camera");
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            new GameObject("EZGUI_Camera").AddComponent<Camera>();
        }

        // the house's UI as UIHouse.Init finds it: the EZ GUI camera's "UI Container" and the waiting windows
        // that NetBase's Play*Game requests open
        static void HouseUI()
        {
            Cameras();
            // UIHouse.Init finds the container under the EZ GUI camera, so it has to hang there.
            new GameObject("UI Container").transform.parent = GameObject.Find("EZGUI_Camera").transform;
            new GameObject("WaitConectingWindow").AddComponent<UIPanel>();
            new GameObject("ConnectProtect Window").AddComponent<UIPanel>();
            new GameObject("UI_loadingroll");
            new GameObject("UIHouse").AddComponent<UIHouse>();
            // UIHouse's start-up runs in this frame, before any game manager is added.
            PlayerLoop.RunFrame(0.02f);
        }

        // the art: a prefab that HelperTool.NewGameObject copies
        static Transform Prefab(string path)
        {
            // Widgets hung on the loaded prefab's transform are carried by every copy made from
            // it.
            return ((GameObject)Resources.Load(path)).transform;
        }


        static void Labels(Transform parent, params string[] names)
        {
            foreach (string name in names)
            {
                Widget<SpriteText>(name, parent);
            }
        }

        static string Text(string name)
        {
            return GameObject.Find(name).GetComponent<SpriteText>().Text;
        }

        void RunUntilSent(int frames, float dt)
        {
            // This stops at the first sent message. The frame cap turns a game that never ends
            // into a failure.
            for (int i = 0; i < frames && Net.Sent.Count == 0; i++)
            {
                PlayerLoop.RunFrame(dt);
            }
        }

        [Fact]
        public void HeadBall_ABallThePlayerDoesNotReturnEndsTheGameWithItsScore()
        {
            Dog(newGameMain.GameScene._GAMEHOUSE);
            HouseUI();
            Transform window = Prefab("New Prefab/MainHouseUI/HeadBall Window");
            Widget<UIPanel>("HB_PropPanel", window);
            // The manager finds these labels by name, and a missing one leaves it without its
            // text.
            Labels(window, "HB_Prop", "HB_Score", "HB_TopScore", "HB_TopScoreIcon", "HB_ScoreIcon", "HB_GameProp");
            GameData.instance.GameToy_ID = ToyID; // as UIHouse.PlayToy leaves it
            new GameObject("object_toy_ball").AddComponent<HeadBallManager>();

            // count-down 3, 2, 1, start; the dog serves and nobody heads the ball back before it lands
            RunUntilSent(600, 0.1f);

            // Exactly one message is sent, carrying the dog, the toy and a score of 0.
            Assert.Equal(new[] { Hex(SendCallback.C2LS_PlayHeadBallGame(101, ToyID, 0)) }, Net.Sent);
            Assert.Equal("0", Text("HB_Score"));
        }

        [Fact]
        public void RopeSkip_TheRopePassingUnderADogOnTheGroundEndsTheGameWithTheTurnsCounted()
        {
            Dog(newGameMain.GameScene._GAMEHOUSE);
            HouseUI();
            Transform window = Prefab("New Prefab/MainHouseUI/RopeSkip Window");
            Widget<UIPanel>("RS_PropPanel", window);
            Labels(window, "RS_Prop", "RS_Score", "RS_TopScore", "RS_TopScoreIcon", "RS_ScoreIcon", "RS_GameProp");
            GameData.instance.GameToy_ID = ToyID;
            GameData.instance.Game_ID = 3; // the top score stored for the game
            GameData.instance.Game_TopScore = 7;
            GameObject toy = new GameObject("object_toy_rope");
            toy.AddComponent<AudioSource>();
            // The test drives the rope by setting this state's normalizedTime instead of letting
            // the clip play.
            AnimationState rope = toy.AddComponent<Animation>()["rope"];
            toy.AddComponent<RopeSkipManager>();

            // count-down 3, 2, 1, start, under the stored top score
            for (int i = 0; i < 50; i++)
            {
                // 50 frames of 0.1 s give 5 s, enough for the count-down to finish.
                PlayerLoop.RunFrame(0.1f);
            }
            Assert.Equal(DogsGameDefines.RS_WORD_GAMESTART, Text("RS_Prop"));
            Assert.Equal("7", Text("RS_TopScore"));

            // the rope turns as its clip plays (the score is the whole turns); a long frame carries it from 0.45 over
            // the half-turn check (0.51-0.59 of a turn, made once a frame) to 0.8, so the first pass goes unseen
            foreach (float turn in new[] { 0.2f, 0.45f, 0.8f, 1.2f })
            {
                // The whole part of normalizedTime is the number of turns made.
                rope.normalizedTime = turn;
                PlayerLoop.RunFrame(0.02f);
            }
            Assert.Equal("1", Text("RS_Score"));
            // One counted turn and nothing sent: the game is still running.
            Assert.Empty(Net.Sent);

            // the next pass is seen at 1.55 with the dog on the ground (never made to jump): game over with 1
            rope.normalizedTime = 1.55f;
            PlayerLoop.RunFrame(0.02f);
            Assert.Equal(new[] { Hex(SendCallback.C2LS_PlayJumpRopeGame(101, ToyID, 1)) }, Net.Sent);
            // At game over the rope's clip is stopped.
            Assert.False(toy.GetComponent<Animation>().IsPlaying("rope"));
        }

        // the bag's use button (UIHouse.DailyItemClick) on a rope: UIHouse.PlayToy asks the server to use it; its answer puts
        // the rope from its prefab on the dog; the game's result goes with the rope's id, and the manager's exit removes the rope
        [Fact]
        public void RopeFromTheBag_TheUsedRopeStartsItsGameOnTheDogAndItsExitRemovesIt()
        {
            Dog(newGameMain.GameScene._GAMEHOUSE);
            HouseUI();
            Transform window = Prefab("New Prefab/MainHouseUI/RopeSkip Window");
            Widget<UIPanel>("RS_PropPanel", window);
            Labels(window, "RS_Prop", "RS_Score", "RS_TopScore", "RS_TopScoreIcon", "RS_ScoreIcon", "RS_GameProp");
            Transform rope = Prefab("01_GameObject/Object/Toy/object_toy_rope");
            // The parts are added to the prefab itself, so the copy the answer makes has them.
            rope.gameObject.AddComponent<AudioSource>();
            rope.gameObject.AddComponent<Animation>();
            // what RopeSkipManager.OverTheGame turns back: the camera control, whose target is a bone of the dog
            new GameObject("Camera_Target").AddComponent<DogsCameraContorl>().enabled = false;
            PtCntUserGoodsInfo goods = new PtCntUserGoodsInfo();
            goods.GoodsID = ToyID;
            goods.UniqueID = "r1";
            goods.Num = 1;
            // The unique id "r1" must match the bag item's name below and the request's goods id.
            GameData.instance.RoleInfo.GoodsBag.Add(goods);
            PtCntUserDogInfo info = new PtCntUserDogInfo();
            info.UserDogID = 101;
            GameData.instance.RoleInfo.DogList.Add(info);
            // The rope is placed at the dog's position, which is checked after the answer.
            GameObject.Find("PetControl_7_101").transform.position = new Vector3(3, 0, 4);

            // the bag's item as UIHouse.CreateGoodOfGoodsBag makes it: named by the goods' unique id
            UIButton use = Widget<UIButton>("Good_Bg", new GameObject("r1").transform);
            use.scriptWithMethodToInvoke = UIHouse.instance;
            use.methodToInvoke = "DailyItemClick";
            use.Data = ToyID;
            // Tap invokes DailyItemClick on UIHouse with ToyID as its Data.
            use.Tap();
            Assert.Equal(new[] { Hex(protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_UseDogCareGoods(
                UserID, 101, ToyID, "r1", 1, 0, 0, 0)) }, Net.Sent);
            // No rope exists until the server's answer arrives.
            Assert.Null(GameObject.Find("object_toy_rope"));
            // Clearing leaves only the game's result to be checked later.
            Net.Sent.Clear();

            NetBehavior.instance.On_LS2C_UseDogCareGoodsOK(UserID, info, ToyID, new PtDogPropChangeList(), 0, 0, 0, 0, 0,
                new PtCntUserGoodsList(), 0);
            GameObject toy = GameObject.Find("object_toy_rope");
            Assert.NotNull(toy.GetComponent<RopeSkipManager>());
            Assert.Equal(new Vector3(3, 0, 4), toy.transform.position);

            // count-down 3, 2, 1, start; the rope's first pass finds the dog on the ground
            for (int i = 0; i < 50; i++)
            {
                PlayerLoop.RunFrame(0.1f);
            }
            Assert.Equal(DogsGameDefines.RS_WORD_GAMESTART, Text("RS_Prop"));
            // 0.55 falls inside the half-turn check while the dog is on the ground, so the game
            // ends with 0 turns.
            toy.GetComponent<Animation>()["rope"].normalizedTime = 0.55f;
            PlayerLoop.RunFrame(0.02f);
            Assert.Equal(new[] { Hex(SendCallback.C2LS_PlayJumpRopeGame(101, ToyID, 0)) }, Net.Sent);

            // the game-over window's exit (a button of the window's prefab) ends the game through the manager's exit
            RopeSkipManager.instance.OverTheGame();
            // Destroy takes effect at the end of a frame, so one frame must run before Find stops
            // finding the objects.
            PlayerLoop.RunFrame(0.02f);
            Assert.Null(GameObject.Find("object_toy_rope"));
            Assert.Null(GameObject.Find("RopeSkip Window(Clone)"));
        }

        [Fact]
        public void GuessCup_TheDogSitsAtTheTableThenTheCupsAreSwappedAndTheGameWaitsForAGuess()
        {
            AllPetManager dog = Dog(newGameMain.GameScene._GAMEHOUSE);
            HouseUI();
            Transform window = Prefab("New Prefab/MainHouseUI/GuessCup Window");
            Widget<UIPanel>("GC_PropPanel", window);
            Labels(window, "GC_Prop", "GC_Score", "GC_TopScore", "GC_TopScoreIcon", "GC_ScoreIcon", "GC_GameProp");
            // The desktop hangs under the table prefab, so every table copy has one.
            new GameObject("desktop").transform.parent = Prefab("01_GameObject/Object/Tool/fitment_furniture_table");
            GameData.instance.GameToy_ID = ToyID;
            GameData.instance.Game_ID = 3; // the top score stored for the game
            GameData.instance.Game_TopScore = 7;
            GameObject bowl = new GameObject("object_toy_bowl");
            for (int i = 0; i < 3; i++)
            {
                // The manager finds its cups as Cup_0 to Cup_2 under the bowl.
                new GameObject("Cup_" + i).transform.parent = bowl.transform;
            }
            bowl.AddComponent<GuessCupManager>();
            // It takes three frames for the dog to reach the stand-to-table clip.
            PlayerLoop.RunFrame(0.1f);
            PlayerLoop.RunFrame(0.1f);
            PlayerLoop.RunFrame(0.1f);
            Animation anim = dog.GetComponent<Animation>();
            Assert.True(anim.IsPlaying("golden_stand_table_p"));
            Assert.Equal("7", Text("GC_TopScore"));

            // the dog stands up to the table: in the clip's middle third it walks 2 forward to it
            AnimationState standTable = anim["golden_stand_table_p"];
            // 0.5 lies in the clip's middle third, where the walk to the table happens.
            standTable.normalizedTime = 0.5f;
            for (int i = 0; i < 10; i++)
            {
                PlayerLoop.RunFrame(0.1f);
            }
            // Starting from z = 0, the 2 forward ends at z = 2.
            Assert.Equal(2f, GameObject.Find("PetControl_7_101").transform.position.z, 3);
            standTable.normalizedTime = 0.9f;
            PlayerLoop.RunFrame(0.1f);
            // The score stays blank until the game has started.
            Assert.Equal("", Text("GC_Score"));

            // past 0.96 of the clip the game starts at 0; the cookie is put under a cup, the cups come down and
            // are swapped three times, then the dog stops watching them and the game waits for the player's guess
            standTable.normalizedTime = 0.97f;
            PlayerLoop.RunFrame(0.1f);
            Assert.Equal("0", Text("GC_Score"));
            Assert.True(anim.IsPlaying("golden_table_idle"));
            bool watched = false;
            for (int i = 0; i < 300; i++)
            {
                PlayerLoop.RunFrame(0.1f);
                // The flag records that at some frame the dog watched the cups, even though it
                // stops watching before the end.
                watched |= dog.mLookAtState == AllPetManager.LOOKAT_STATE.STATE_GUESSCUP;
            }
            Assert.True(watched);
            Assert.Equal(AllPetManager.LOOKAT_STATE.STATE_FREE, dog.mLookAtState);
            // By now the cookie is left at (1000, 1000, 0).
            Assert.Equal(new Vector3(1000, 1000, 0), GameObject.Find("object_toy_biscuits02(Clone)").transform.position);
            float[] slots = new float[3];
            for (int i = 0; i < 3; i++)
            {
                // Rounding hides float drift from the moves. The swaps change which cup holds
                // which slot, so the slots are sorted before comparing.
                slots[i] = (float)Math.Round(bowl.transform.Find("Cup_" + i).localPosition.x, 3);
            }
            Array.Sort(slots);
            Assert.Equal(new[] { -1f, 0f, 1f }, slots);
            Assert.Empty(Net.Sent);
        }

        [Fact]
        public void PushBall_ACoinTheDogReachesScoresAndLeavingSendsTheScore()
        {
            Dog(newGameMain.GameScene._GAMEHOUSE);
            HouseUI();
            Transform window = Prefab("New Prefab/MainHouseUI/PushBall Window");
            Widget<UIButton>("PushBallReturnBtn", window);
            Widget<UIPanel>("PB_PropPanel", window);
            Labels(window, "PB_Prop", "PB_Score", "PB_TopScore", "PB_TopScoreIcon", "PB_ScoreIcon", "PB_GameProp");
            // The arrow prefab's Shockwave is looked up by name, so its copies need it.
            Widget<ParticleSystem>("Shockwave", Prefab("01_GameObject/Object/Tool/object_tool_arrow"));
            GameData.instance.GameToy_ID = ToyID;
            new GameObject("object_toy_pushball").AddComponent<PushBallManager>();

            // a coin shows up on the floor after 3 s
            Transform coin = null;
            // The cap is 100 frames of 0.1 s (10 s). Until it shows, the coin sits above y = 1000,
            // so the loop waits for it to come below.
            for (int i = 0; i < 100 && (coin == null || coin.position.y > 1000f); i++)
            {
                PlayerLoop.RunFrame(0.1f);
                GameObject go = GameObject.Find("pushBalll_event(Clone)");
                coin = go == null ? null : go.transform;
            }
            Assert.True(coin.position.y < 1000f);

            // the dog pushes the ball onto it: one point, and a barrier is laid in the way
            GameObject.Find("PetControl_7_101").transform.position = coin.position;
            PlayerLoop.RunFrame(0.1f);
            Assert.Equal("1", Text("PB_Score"));
            Assert.NotNull(GameObject.Find("object_tool_barrier"));
            Assert.Empty(Net.Sent);

            // leaving, even with the return button tapped twice, sends the score once
            GameObject.Find("PushBallReturnBtn").GetComponent<UIButton>().Tap();
            // The second tap must not send a second result.
            GameObject.Find("PushBallReturnBtn").GetComponent<UIButton>().Tap();
            Assert.Equal(new[] { Hex(SendCallback.C2LS_PlayPushBallGame(101, ToyID, 1)) }, Net.Sent);
        }

        // a street fight whose result grants a draw (NetStreet.On_LS2C_StreetFightOverOK) opens the wheel in the contest
        // scene; the start tap asks LuckyDraw for that group, the wheel turns until the server's draw and stops on its
        // prize; the reward note's confirm goes back to the street
        [Fact]
        public void Turnplate_TheDrawAfterAStreetFightStopsOnTheServersPrizeThenReturnsToTheStreet()
        {
            // The reward note is shown in this note window.
            Jobs.BootAndLoginTests.NoteWindow();
            new GameObject("EZGUI_Camera").AddComponent<Camera>();
            new GameObject("TextureManager").AddComponent<TextureManager>();
            new GameObject("LoadingLevelControl").AddComponent<LoadingLevelControl>();
            // the wheel's window: the tip, the start button and the plate's twelve sectors
            Transform window = Prefab("New Prefab/MainHouseUI/Turnplate Window");
            Widget<SpriteText>("TS_Prop", window);
            Widget<UIButton>("TS_BG", window);
            Transform plate = new GameObject("TS_TrunPlate").transform;
            plate.parent = window;
            // The plate has twelve sectors, named 0 to 11, each with an "<i>_text" label.
            for (int i = 0; i < 12; i++)
            {
                new GameObject(i.ToString()).transform.parent = plate;
                Widget<SpriteText>(i + "_text", plate);
            }
            // the reward note's icon of gold
            Transform gold = Prefab("New Prefab/property Task/gold");
            gold.gameObject.AddComponent<UIButton>();
            Widget<SpriteText>("control_text", gold);
            new GameObject("UI Container").AddComponent<UIContest>();

            NetStreet.instance.On_LS2C_StreetFightOverOK(1, 1, 4, 1, 10, new PtIntKeyValueList(), 100, 20,
                new PtCntUserGoodsList(), 0);
            PlayerLoop.RunFrame(0.1f);
            Assert.Equal("50", Text("4_text"));

            GameObject.Find("TS_BG").GetComponent<UIButton>().Tap();
            // The start tap asks for the draw of group 1.
            Assert.Equal(new[] { Hex(protocol.StreetProto.ClientCallback.SendCallback.C2LS_LuckyDraw(1)) }, Net.Sent);
            // with no answer yet the wheel keeps turning
            for (int i = 0; i < 100; i++)
            {
                PlayerLoop.RunFrame(0.1f);
            }
            // The roll marker appears only once the wheel has stopped on a prize.
            Assert.Null(GameObject.Find("Turnplate_Roll(Clone)"));

            // LS2C_LuckyDrawOK: prize 5 of the group
            InStream drawn = Message(2479);
            foreach (int value in new[] { 1, 5, 2, 50 })
            {
                drawn.WriteInt(value);
            }
            Receive(drawn);
            for (int i = 0; i < 100; i++)
            {
                PlayerLoop.RunFrame(0.1f);
            }
            // Prize 5 lands on the sector named "4", so the sector names start at 0 where the
            // prizes start at 1.
            Assert.Equal("4", GameObject.Find("Turnplate_Roll(Clone)").transform.parent.name);
            // prize 5's sector lies between 210 and 240 degrees, the wheel stops 2 to 28 degrees short of its edge
            Assert.InRange(GameObject.Find("TS_TrunPlate").transform.localEulerAngles.z, 211f, 239f);

            Jobs.BootAndLoginTests.Tap("UINoteComFirmBtn");
            for (int i = 0; i < 3; i++)
            {
                PlayerLoop.RunFrame(0.1f);
            }
            // The note's confirm takes three frames to reach the street level.
            Assert.Equal("street", Application.loadedLevelName);
        }

        [Fact]
        public void WashDog_WhenTheShampooRunsOutTheWashIsSentWithItsDrops()
        {
            // the shipped shampoo: 10 s of washing that adds 50 to clean ("prop=percent=value")
            PtCntUserGoodsInfo bottles = new PtCntUserGoodsInfo();
            bottles.GoodsID = Shampoo;
            bottles.UniqueID = "s1";
            bottles.Num = 2;
            GameData.instance.RoleInfo.GoodsBag.Add(bottles);
            PtCntUserDogInfo info = new PtCntUserDogInfo();
            info.UserDogID = 101;
            // Clean 20 shows as a wash bar of 0.2 after the first frame.
            info.Clean = 20;
            GameData.instance.RoleInfo.DogList.Add(info);
            GameData.instance.UseShampooID = Shampoo;
            AllPetManager dog = Dog(newGameMain.GameScene._GAMEBATHROOM);

            // the bathroom: cameras, the drops' manager, the bath UI with its bars, buttons and labels
            Cameras();
            ((GameObject)Resources.Load("01_Particles/Object/Tool/getgold")).AddComponent<ParticleSystem>();
            new GameObject("GetDropManager").AddComponent<GetDropManager>();
            GameObject ui = new GameObject("UI Container");
            ui.AddComponent<UITutorial>();
            ui.AddComponent<UIBathroom>();
            new GameObject("WashingCleanBar").AddComponent<UIProgressBar>();
            new GameObject("ShampooBar").AddComponent<UIProgressBar>();
            Transform rota = new GameObject("CameraRota Window").transform;
            Widget<UIButton>("CameraRotaLeftBtn", rota);
            Widget<UIButton>("CameraRotaRightBtn", rota);
            new GameObject("BathTutorialArrow").AddComponent<UIButton>();
            new GameObject("LeftShampooNumText").AddComponent<SpriteText>();
            // UIBathroom's start-up reads the dog's Clean in this frame.
            PlayerLoop.RunFrame(0.1f);
            Assert.Equal(0.2f, UIBathroom.instance.WashValue, 3);

            new GameObject("WashDogGame").AddComponent<WashDogGame>();
            int frames = 0;
            // The cap is 200 frames (20 s), twice the shampoo's 10 s. The count of frames gives
            // the washing time.
            for (; frames < 200 && Net.Sent.Count == 0; frames++)
            {
                PlayerLoop.RunFrame(0.1f);
            }

            // the dog got clean 5 a second; every 0.1 of clean dropped exp and maturity
            float washed = frames * 0.1f;
            // With 10 s of washing: (20 + 5 * 10) / 100 = 0.7.
            Assert.Equal((20 + 5 * washed) / 100, UIBathroom.instance.WashValue, 3);
            Assert.False(dog.IsWashing);
            int drops = (int)UIBathroom.instance.Drop_Count_Time;
            Assert.True(drops > 0);
            // The seconds are rounded to the nearest whole one, so 9.6 s is sent as 10.
            byte[] sent = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_UseDogCareGoods(
                UserID, 101, Shampoo, "s1", (int)(washed + 0.5f), drops * DogsGameDefines.DOG_CLEAN_FOR_MATURITY_DROP,
                0, drops * DogsGameDefines.DOG_CLEAN_FOR_EXP_DROP);
            Assert.Equal(new[] { Hex(sent) }, Net.Sent);
        }
    }
}
