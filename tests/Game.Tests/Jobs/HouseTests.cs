using System;
using System.IO;
using System.Linq;
using protocol;
using UnityEngine;
using VirtualWorld;
using Xunit;

namespace Game.Tests.Jobs
{
    // The house screen's own data paths: the furniture layout saved, tattoos and clothes on the dog (the
    // answers NetBehavior takes into GameData), LBS discovery and goods exchange (UIHouse's requests).
    public class HouseTests : GameTest
    {
        static PtCntUserRoomSetInfo Furniture(string unique, EnumGoodsClass goodsclass, int posx)
        {
            PtCntUserRoomSetInfo set = new PtCntUserRoomSetInfo();
            set.FurnitureID = 1001;
            set.UniqueID = unique;
            set.C_GoodsClass = goodsclass;
            set.PosX = posx;
            return set;
        }

        static PtCntUserRoomSetList Sets(params PtCntUserRoomSetInfo[] sets)
        {
            PtCntUserRoomSetList list = new PtCntUserRoomSetList();
            foreach (PtCntUserRoomSetInfo set in sets)
            {
                list.Add(set);
            }
            return list;
        }

        static PtCntUserDogInfo MyDog()
        {
            PtCntUserDogInfo dog = new PtCntUserDogInfo();
            dog.UserDogID = 101;
            dog.DogItemID = 10001;
            GameData.instance.RoleInfo.DogList.Add(dog);
            return dog;
        }

        // the selected dog as newGameMain makes and selects it: "PetControl" holding the dog model (the shipped
        // placeholder of 01_GameObject/Dog/) with its AllPetManager
        static void SelectedDog()
        {
            newGameMain.instance.curScene = newGameMain.GameScene._GAMEHOUSE;
            newGameMain.instance.AddDogInScene(10001, 101, UserID);
            newGameMain.instance.SetSelectPet(101, UserID);
        }

        // the house screen as UIHouse.Init finds it (see Logic/MiniGameTests), with the screen messages of
        // MyExceptionManager and the tutorial of "UI Container"
        internal static UIHouse HouseUI()
        {
            BootAndLoginTests.ExceptionManager();
            GameObject container = new GameObject("UI Container");
            container.transform.parent = GameObject.Find("EZGUI_Camera").transform;
            container.AddComponent<UITutorial>();
            new GameObject("WaitConectingWindow").AddComponent<UIPanel>();
            new GameObject("ConnectProtect Window").AddComponent<UIPanel>();
            new GameObject("UI_loadingroll");
            UIHouse house = new GameObject("UIHouse").AddComponent<UIHouse>();
            PlayerLoop.RunFrame(0.02f);
            return house;
        }

        // the house scene: the widgets of HouseScene.txt, one a line "parent path|name|components" ("-" = the scene's
        // root), under the EZ GUI camera's "UI Container" with the tutorial, and UIHouse started on them; more widgets
        // (in the same form) may follow the file's
        internal static UIHouse HouseScene(params string[] more)
        {
            GameObject container = new GameObject("UI Container");
            container.transform.parent = GameObject.Find("EZGUI_Camera").transform;
            container.AddComponent<UITutorial>();
            foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Jobs", "HouseScene.txt")).Concat(more))
            {
                string[] widget = line.Split('|');
                GameObject go = new GameObject(widget[1]);
                go.transform.parent = widget[0] == "-" ? null : GameObject.Find(widget[0]).transform;
                foreach (string type in widget[2].Split(',', StringSplitOptions.RemoveEmptyEntries))
                {
                    go.AddComponent(typeof(UIButton).Assembly.GetType(type) ?? typeof(UIHouse).Assembly.GetType(type));
                }
                if (go.GetComponent<MyScrollList>() != null)
                {
                    go.GetComponent<MyScrollList>().Mover_List = go.GetComponent<UIScrollList>();
                }
                if (go.GetComponent<MyTextField>() != null)
                {
                    go.GetComponent<MyTextField>().txt_fl = go.GetComponent<UITextField>();
                }
                if (go.GetComponent<SpriteText>() != null && go.transform.parent != null && go.transform.parent.GetComponent<AutoSpriteControlBase>() != null)
                {
                    go.transform.parent.GetComponent<AutoSpriteControlBase>().spriteText = go.GetComponent<SpriteText>();
                }
            }
            UIHouse house = new GameObject("UIHouse").AddComponent<UIHouse>();
            PlayerLoop.RunFrame(0.02f);
            return house;
        }

        // house screen: on the house scene UIHouse.Init runs to its end (the scene's notes), and the Clan and
        // Activity buttons it binds open those windows in the L2 frame
        [Fact]
        public void HouseInitRunsToItsEndAndTheClanAndActivityButtonsOpenTheirWindows()
        {
            BootAndLoginTests.ExceptionManager();
            UIL2TypeWindow l2 = BootAndLoginTests.L2Window();
            l2.L2Type_rb = new UIRadioBtn[5];
            for (int i = 0; i < l2.L2Type_rb.Length; i++)
            {
                l2.L2Type_rb[i] = Widget<UIRadioBtn>("Tab" + i);
            }
            UIClan clan = Widget<UIClan>("UIClan");
            UIActivity activity = Widget<UIActivity>("UIActivity");
            foreach (BaseUIContent window in new BaseUIContent[] { clan, activity })
            {
                window.gameObject.AddComponent<UIPanel>();
                window.UIParent = window;
            }
            BaseUIContent create = Widget<BaseUIContent>("ClanCreat", clan.transform);
            create.UIParent = clan;
            newGameMain.instance.curScene = newGameMain.GameScene._GAMEHOUSE;
            GameData.instance.HasBuyNewDog = true;
            HouseScene();
            Assert.Equal(DogsGameDefines.NoteNewBuyDogSucess, ScreenMessage());

            BootAndLoginTests.Tap("Clan Btn");
            Assert.True(clan.IsON && create.IsON);
            Assert.Equal(DogsGameDefines.ClanWord, l2.Cur_Show_Name);
            BootAndLoginTests.Tap("UIActivtyBtn");
            Assert.True(activity.IsON);
            Assert.False(clan.IsON);
            Assert.Equal(DogsGameDefines.ActivityWord, l2.Cur_Show_Name);
        }

        // practice: when the practice has run out of biscuits (5001), the player buys their pack (98009, 5 diamonds
        // of 7); the bought biscuits go to the practice (other goods arriving before them do not), which holds one out
        // to the dog with the ones left counted, and the next tap on the biscuit feeds it and asks the motion; the
        // compressed biscuits' pack (98013, 10 diamonds) is not bought with 7
        [Fact]
        public void BiscuitBoughtWhenThePracticeRanOutIsUsedByThePractice()
        {
            BootAndLoginTests.ExceptionManager();
            BootAndLoginTests.NoteWindow();
            BootAndLoginTests.L2Window();
            Widget<UIPanel>("Practice Window");
            SelectedDog();
            UIHouse house = HouseScene();
            Transform food = new GameObject("FoodForPractice Item").transform;
            SpriteText left = Widget<SpriteText>("FoodForPracticeNum", food);
            UIButton biscuit = Widget<UIButton>("FoodForPracticeBt", food);
            biscuit.data = 5001;
            biscuit.scriptWithMethodToInvoke = house;
            biscuit.methodToInvoke = "ShowCookiIsEmpty";
            GameObject.Find("Net_Control").AddComponent<GameTimeManager>();
            GameData.instance.AccountInfo.Cash = 7;
            GameData.instance.RoleInfo.MemberExpireTime = "2026-01-01 00:00:00";
            Net.Sent.Clear();

            biscuit.Tap();
            BootAndLoginTests.Tap("UINoteComFirmBtn");
            Assert.Equal(Hex(protocol.MallProto.ClientCallback.SendCallback.C2LS_BuyGoods(0, 98009, 1, EnumMoneyType.EMT_Cash)), Assert.Single(Net.Sent));
            PtCntUserGoodsInfo goods = new PtCntUserGoodsInfo();
            goods.UniqueID = "b1";
            goods.Num = 5;
            goods.ExpireTime = "";
            goods.C_GoodsName = "";
            foreach (int id in new[] { 98009, 5001 })
            {
                goods.GoodsID = id;
                InStream received = Message(1194); // LS2C_ReceiveUserGoods2C: the received goods, then the bag's
                METHODS.PtCntUserGoodsInfo_Write(received, goods);
                METHODS.PtCntUserGoodsInfo_Write(received, goods);
                Receive(received);
                Assert.Equal(id == 5001 ? "4" : "", left.Text);
            }

            biscuit.Tap();
            Assert.Equal(Hex(protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_DogMotionTrain(101, 0, 0, 0)), Net.Sent.Last());
            biscuit.data = 5002;
            biscuit.methodToInvoke = "ShowCookiIsEmpty";
            biscuit.Tap();
            BootAndLoginTests.Tap("UINoteComFirmBtn");
            Assert.Equal(2, Net.Sent.Count);
        }

        // the follow camera, kept from scene to scene: "Camera_Target" and the main camera under it
        internal static void FollowCamera()
        {
            GameObject target = new GameObject("Camera_Target");
            target.AddComponent<DogsCameraContorl>();
            new GameObject("Main Camera").AddComponent<Camera>().transform.parent = target.transform;
        }

        // the bag's list item (Good_BG2) with its parts, and the buttons of the goods' icons (under their folder)
        static void BagItem(string folder, params string[] icons)
        {
            Transform item = ((GameObject)Resources.Load("New Prefab/LittleSquareItem/Good_BG2")).transform;
            item.gameObject.AddComponent<UIListItemContainer>();
            Widget<UIProgressBar>("Good_TimeLimit", item);
            Widget<UIButton>("GoodClear_Btn", item);
            Widget<UIButton>("Good_Bg", item);
            new GameObject("Good_Used").transform.parent = item;
            Widget<SpriteText>("GoodBuffer_1", item);
            foreach (string icon in icons)
            {
                ((GameObject)Resources.Load(folder + icon)).AddComponent<UIButton>();
            }
        }

        // the house entered as the game enters it (newGameMain.ChangeGameScene through "LoadingLevel"), which puts the
        // dog in it and the follow camera behind the dog
        static void EnterTheHouse()
        {
            FollowCamera();
            GameObject.Find("GameMain").AddComponent<LoadingLevelControl>();
            PlayerLoop.RunFrame(0.02f);
            newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
            Start.GameMainTests.RunUntilLoaded("house");
        }

        // practice: the house scene with the Practice Button, the camera ("Camera_Target" and the main camera), the
        // practice's biscuit (FoodForPracticeBt beside its count), the motion list's items as the scene holds them
        // (Style_standtouch and PraticeItem), and the dog, who knows lie down (2: the gestures "down", "down") and play dead
        // (3: "left", "down" or "right", "down"), has bones, and 3 biscuits (5001) in the bag; the art of each gesture (not
        // shipped) gets its Start 200 above its End, 500 in front of the UI camera
        static void PracticeScene()
        {
            PtCntUserDogInfo dog = MyDog();
            dog.Bones = 5;
            foreach (short id in new short[] { 2, 3 })
            {
                PtCntUserDogMotionInfo motion = new PtCntUserDogMotionInfo();
                motion.MotionID = id;
                dog.MotionList.Add(motion);
            }
            PtCntUserGoodsInfo biscuits = new PtCntUserGoodsInfo();
            biscuits.GoodsID = 5001;
            biscuits.Num = 3;
            GameData.instance.RoleInfo.GoodsBag.Add(biscuits);
            EnterTheHouse();
            BootAndLoginTests.ExceptionManager();
            Widget<UIPanel>("Practice Window");
            Widget<GetDropManager>("GetDropManager");
            Widget<TextureManager>("TextureManager");
            Transform food = new GameObject("FoodForPractice Item").transform;
            Widget<SpriteText>("FoodForPracticeNum", food);
            Widget<UIButton>("FoodForPracticeBt", food);
            foreach (string name in new[] { "Style_standtouch", "PraticeItem" })
            {
                Transform item = ((GameObject)Resources.Load("New Prefab/dogsaction/" + name)).transform;
                item.gameObject.AddComponent<UIListItemContainer>();
                UIButton button = Widget<UIButton>("MotionBt", item);
                SpriteText rate = Widget<SpriteText>("motionrate", item);
                if (name == "PraticeItem")
                {
                    UIPraticeItem pratice = item.gameObject.AddComponent<UIPraticeItem>();
                    pratice.MotionButton = button;
                    pratice.SkillNum = rate;
                    pratice.MotionName = Widget<SpriteText>("MotionName", item);
                    pratice.DogsStar = Widget<UIDogsStarIcon>("DogsStar", item);
                    pratice.IconPosi = new GameObject("IconPosi");
                    pratice.IconPosi.transform.parent = item;
                }
            }
            HouseScene("PlayerControl Window|Practice Button|UIButton", "PlayerControl Window|PlayerCrlCloseBtn|UIButton",
                "ChangeState Window|PracticeReturnBtn|UIButton", "-|DailyBehaviour Window|UIPanel", "-|CallDogAttributeSign Window|UIPanel");
            foreach (string gesture in new[] { "down", "left", "right" })
            {
                Transform path = ((GameObject)Resources.Load("New Prefab/Motion/" + gesture)).transform;
                path.position = new Vector3(0f, 0f, 500f);
                foreach (string part in new[] { "Start", "End" })
                {
                    Transform end = new GameObject(part).transform;
                    end.parent = path;
                    end.localPosition = new Vector3(0f, part == "Start" ? 100f : -100f, 0f);
                }
            }
        }

        // the Practice Button tapped and frames run (10 s) till the dog has come and the motion list shows; the button of
        // the list's item (1: lie down, 2: play dead)
        static UIButton CallTheDog(int item = 1)
        {
            BootAndLoginTests.Tap("PlayerControl Window/Practice Button");
            for (int i = 0; i < 500; i++)
            {
                PlayerLoop.RunFrame(0.02f);
            }
            return GameObject.Find("PracticeScrollList").GetComponent<UIScrollList>().GetItem(item).gameObject.GetComponent<UIPraticeItem>().MotionButton;
        }

        static UIButton PracticeMotion(SentMessages net, int item = 1)
        {
            PracticeScene();
            UIButton motion = CallTheDog(item);
            net.Sent.Clear();
            return motion;
        }

        // practice: the Practice Button calls the dog: it runs to the call point, the camera takes the practice pose and
        // CallDog is sent for the dog, whose energy shows; the list holds the first motion (stand) and the dog's motions,
        // lie down's button shows its first gesture; the player-control bar's close button closes the behaviour window
        // that is open
        [Fact]
        public void PracticeButtonCallsTheDogAndListsItsMotions()
        {
            PracticeScene();
            UIStateToggleBtn daily = GameObject.Find("Daily Button").GetComponent<UIStateToggleBtn>();
            daily.ToggleState();
            BootAndLoginTests.Tap("PlayerControl Window/PlayerCrlCloseBtn");
            Assert.Equal(0, daily.StateNum);
            Net.Sent.Clear();

            UIButton liedown = CallTheDog();
            Assert.True(Vector3.Distance(DogsCameraContorl.instance.Practice_Dog_Move_Target, newGameMain.instance.selectPetControl.transform.position) < 0.5f);
            Assert.Equal(Hex(protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_CallDog(101)), Assert.Single(Net.Sent));
            Assert.Equal(3, GameObject.Find("PracticeScrollList").GetComponent<UIScrollList>().Count);
            Assert.StartsWith("5/", GameObject.Find("CallDogsEnergyBar").GetComponent<SpriteText>().Text);
            Assert.Null(GameObject.Find("down(Clone)"));
            liedown.Tap();
            Assert.NotNull(GameObject.Find("down(Clone)"));
        }

        // where a part (Start, End) of the gesture's path shown is on the screen
        static Vector3 OnScreen(string part, string gesture = "down")
        {
            return UIHouse.instance.EZGUI_Camera.WorldToScreenPoint(GameObject.Find(gesture + "(Clone)/" + part).transform.position);
        }

        // a stroke with the mouse: pressed at one point in a frame, let go at another in the next
        static void Stroke(Vector3 from, Vector3 to)
        {
            Input.mousePosition = from;
            Input.SetMouseButton(0, true);
            PlayerLoop.RunFrame(0.02f);
            Input.mousePosition = to;
            Input.SetMouseButton(0, false);
            PlayerLoop.RunFrame(0.02f);
        }

        // practice: a motion chosen in the practice is drawn, a stroke from the Start to the End of each gesture's
        // path (let go 60 beside it: great); the dog does it, the rating shows and so do the practice biscuits with
        // the bag's counts; the biscuit held out and given asks the motion's training with that rating
        [Fact]
        public void MotionDrawnAlongItsGesturesIsRatedAndTheBiscuitGivenAsksItsTraining()
        {
            PracticeMotion(Net).Tap();
            Stroke(OnScreen("Start"), OnScreen("End") + new Vector3(60f, 0f, 0f));
            Stroke(OnScreen("Start"), OnScreen("End") + new Vector3(60f, 0f, 0f));
            Assert.Equal(AllPetManager._PET_STATE.PET_STAND, newGameMain.instance.selectDogManager.curState);
            Assert.False(newGameMain.instance.selectDogManager.mDoMotionFaild);
            for (int i = 0; i < 20; i++)
            {
                PlayerLoop.RunFrame(0.02f);
            }
            Assert.Equal("liedowntouch", newGameMain.instance.selectDogManager.CurrentSMState);
            Assert.NotNull(GameObject.Find("Great(Clone)"));
            Assert.Equal("3", GameObject.Find("5001/FoodForPracticeNum").GetComponent<SpriteText>().Text);
            Assert.Equal("0", GameObject.Find("5002/FoodForPracticeNum").GetComponent<SpriteText>().Text);

            BootAndLoginTests.Tap("5001/FoodForPracticeBt");
            BootAndLoginTests.Tap("5001/FoodForPracticeBt");
            Assert.Equal(Hex(protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_DogMotionTrain(101, 2, 0, 2)), Assert.Single(Net.Sent));
        }

        // practice: a stroke drawn the wrong way, from the path's End to its Start, misses it: the motion fails, no
        // biscuit shows and nothing is asked
        [Fact]
        public void StrokeOffThePathFailsTheMotion()
        {
            PracticeMotion(Net).Tap();
            Stroke(OnScreen("End"), OnScreen("Start"));
            Assert.True(newGameMain.instance.selectDogManager.mDoMotionFaild);
            for (int i = 0; i < 20; i++)
            {
                PlayerLoop.RunFrame(0.02f);
            }
            Assert.Equal("think", newGameMain.instance.selectDogManager.CurrentSMState);
            Assert.Null(GameObject.Find("5001"));
            Assert.Empty(Net.Sent);
        }

        // practice: play dead drawn with the other hand's gestures ("right", "down"; the practice picks a hand at random,
        // a stroke off the path drops the one picked) makes the dog play dead to the right
        [Fact]
        public void PlayDeadDrawnWithTheRightHandsGesturesIsDoneToTheRight()
        {
            UIButton playdead = PracticeMotion(Net, 2);
            playdead.Tap();
            while (GameObject.Find("right(Clone)") == null)
            {
                Stroke(OnScreen("End", "left"), OnScreen("Start", "left"));
                playdead.Tap();
            }
            Stroke(OnScreen("Start", "right"), OnScreen("End", "right"));
            Stroke(OnScreen("Start"), OnScreen("End"));
            for (int i = 0; i < 20; i++)
            {
                PlayerLoop.RunFrame(0.02f);
            }
            Assert.Equal("Rplaydeadtouch", newGameMain.instance.selectDogManager.CurrentSMState);
        }

        // furniture layout: the saved layout's answer moves, removes and adds the room's furniture in GameData;
        // wallpaper, carpet and floor entries of the answer are left to their own requests
        [Fact]
        public void SavedLayoutMovesRemovesAndAddsTheRoomsFurniture()
        {
            PtCntUserRoomInfo room = new PtCntUserRoomInfo();
            room.RoomID = 1;
            room.RoomSet = Sets(Furniture("a", EnumGoodsClass.EGC_Furniture, 1), Furniture("b", EnumGoodsClass.EGC_Furniture, 2),
                Furniture("w", EnumGoodsClass.EGC_Wallpaper, 0));
            GameData.instance.RoleInfo.RoomList.Add(room);

            // LS2C_RoomSetSaveAllOK: room, removed, failed to remove, moved, added, failed to add
            InStream answer = Message(0x545);
            answer.WriteShort(1);
            METHODS.PtCntUserRoomSetList_Write(answer, Sets(Furniture("b", EnumGoodsClass.EGC_Furniture, 2), Furniture("w", EnumGoodsClass.EGC_Wallpaper, 0)));
            METHODS.PtCntUserRoomSetList_Write(answer, Sets());
            METHODS.PtCntUserRoomSetList_Write(answer, Sets(Furniture("a", EnumGoodsClass.EGC_Furniture, 5)));
            METHODS.PtCntUserRoomSetList_Write(answer, Sets(Furniture("c", EnumGoodsClass.EGC_Furniture, 3), Furniture("k", EnumGoodsClass.EGC_Carpet, 0)));
            METHODS.PtRoomSetChangeList_Write(answer, new PtRoomSetChangeList());
            Receive(answer);

            PtCntUserRoomSetInfo[] sets = room.RoomSet.Cast<PtCntUserRoomSetInfo>().ToArray();
            Assert.Equal(new[] { "a", "w", "c" }, sets.Select(s => s.UniqueID));
            Assert.Equal(5, sets[0].PosX);
        }

        // furniture: the Furniture Button opens the furniture window, whose list (Furn_all) shows the bag's wallpaper
        // (32001) and sofa (31001) as CreateFurniOfUserHouse makes them; an item pressed and the pointer held over the
        // room (off the UI): the wallpaper goes on the house's wall and its item shows in use; the sofa is created in
        // "Furniture" and FurniControlManager moves it with the pointer. The scene's "Furniture Manager" finds
        // "Furniture" and the wall and floor meshes; the sofa's model holds its FurniControl, the list's item prefab
        // (Good_BG2) its parts, each furniture icon its button
        [Fact]
        public void FurnitureDraggedFromTheBagGoesIntoTheRoom()
        {
            BootAndLoginTests.ExceptionManager();
            new GameObject("Furniture");
            Renderer wall = Widget<Renderer>("wall_01");
            Widget<Renderer>("floor_02");
            Widget<FurniControlManager>("Furniture Manager");
            ((GameObject)Resources.Load("01_GameObject/furnitureModel/furniture/sofa_01")).AddComponent<FurniControl>();
            Widget<SmallAnimCreate>("SmallAnimCreate");
            Widget<TextureManager>("TextureManager");
            new GameObject("camera_1");
            FollowCamera();
            BagItem("New Prefab/furniture/", "wall_01", "sofa_01");
            GameClock();
            foreach (int id in new[] { 32001, 31001 })
            {
                PtCntUserGoodsInfo goods = new PtCntUserGoodsInfo();
                goods.GoodsID = id;
                goods.UniqueID = id == 32001 ? "w1" : "s1";
                goods.Num = 1;
                goods.ExpireTime = "2027-01-01 00:00:00";
                GameData.instance.RoleInfo.GoodsBag.Add(goods);
            }
            newGameMain.instance.curScene = newGameMain.GameScene._GAMEHOUSE;
            HouseScene("-|PlayerFurniContorl Window|UIPanel", "-|Furniture Window|UIPanel", "-|FurnitureBehaviour Window|UIPanel");
            GameObject.Find("Furniture Button").GetComponent<UIStateToggleBtn>().ToggleState();
            for (int i = 0; i < 20; i++)
            {
                PlayerLoop.RunFrame(0.02f);
            }
            Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0f);

            Input.SetMouseButton(0, true);
            GameObject.Find("Good_List/w1/Good_Bg").GetComponent<UIButton>().Tap();
            PlayerLoop.RunFrame(0.02f);
            Assert.Equal("wall_01", wall.material.mainTexture.name);
            Assert.Equal(-5f, GameObject.Find("w1/Good_Used").transform.localPosition.z);

            Input.SetMouseButton(0, false);
            PlayerLoop.RunFrame(0.02f);
            Input.SetMouseButton(0, true);
            GameObject.Find("Good_List/s1/Good_Bg").GetComponent<UIButton>().Tap();
            PlayerLoop.RunFrame(0.02f);
            Input.mousePosition += new Vector3(50f, 0f, 0f);
            PlayerLoop.RunFrame(0.02f);
            Assert.Equal(FURNI_STATE.Furni_Moving, FurniControlManager.instance.Furni_State);
            Assert.Same(GameObject.Find("Furniture/s1_31001").GetComponent<FurniControl>(), FurniControlManager.instance.Cur_Furni);
        }

        // tattoo: the Beauty map item lists the patterns, and the tapped one's art goes on the dog's body, also after
        // a wear answer for a dog in a coat (21002, which covers its chest); its cancel and the return button put the
        // dog's own pattern back; the drawn pattern joins the dog's patterns and the ones it covers leave; clearing adds none
        [Fact]
        public void DrawnPatternReplacesTheCoveredOnes()
        {
            PtCntUserDogInfo dog = MyDog();
            PtCntUserDogPatternInfo old = new PtCntUserDogPatternInfo();
            old.PatternID = 5;
            old.C_PatternName = "star";
            old.PatternPos = "0,0";
            dog.PatternList.Add(old);
            PtCntUserDogEquipInfo coat = new PtCntUserDogEquipInfo();
            coat.EquipID = 21002;
            coat.UniqueID = "c0";
            dog.EquipList.Add(coat);
            EnterTheHouse();
            PlayerLoop.RunFrame(0.02f);
            Receive(WearUp(21001, "u1"));
            BootAndLoginTests.ExceptionManager();
            foreach (string name in new[] { "pattern_item", "pattern_0" })
            {
                Transform item = ((GameObject)Resources.Load("New Prefab/LittleSquareItem/" + name)).transform;
                item.gameObject.AddComponent<UIListItemContainer>();
                Widget<UIButton>("pic", item);
                Widget<SpriteText>("name", item);
                Widget<SpriteText>("price", item);
                Widget<UIStateToggleBtn>("Icon", item);
            }
            foreach (int id in new[] { 1, 2 })
            {
                GameData.instance.PatternMallList[id] = new PtCntPatternMallInfo();
            }
            HouseScene();
            BootAndLoginTests.Tap("Item_Beauty");
            for (int i = 0; i < 10; i++)
            {
                PlayerLoop.RunFrame(0.02f);
            }
            GameObject.Find("Good_List").GetComponent<UIScrollList>().GetItem(2).transform.Find("pic").GetComponent<UIButton>().Tap();
            Assert.Equal("heart(Clone)", GameObject.Find("dog_body").GetComponent<SkinnedMeshRenderer>().sharedMaterial.GetTexture("_DecalTex").name);
            BootAndLoginTests.Tap("BottomFrameLeftBtn");
            BootAndLoginTests.Tap("CommonReturnBtn");
            Assert.Equal("star(Clone)", newGameMain.instance.selectPetModel.GetComponent<SkinnedMeshRenderer>().sharedMaterial.GetTexture("_DecalTex").name);

            Receive(DrawPattern(7, "0.1,0.2,1,1,1", 5));
            PtCntUserDogPatternInfo drawn = (PtCntUserDogPatternInfo)Assert.Single(dog.PatternList);
            Assert.Equal(7, drawn.PatternID);
            Assert.Equal("0.1,0.2,1,1,1", drawn.PatternPos);

            Receive(DrawPattern(0, " ", 7));
            Assert.Empty(dog.PatternList);
        }

        // LS2C_DogWearUpOK: dog 101, the equipment
        static InStream WearUp(int equipid, string unique)
        {
            InStream msg = Message(0x527);
            msg.WriteInt(101);
            PtCntUserDogEquipInfo equip = new PtCntUserDogEquipInfo();
            equip.EquipID = equipid;
            equip.UniqueID = unique;
            METHODS.PtCntUserDogEquipInfo_Write(msg, equip);
            return msg;
        }

        // LS2C_DogDrawPatternOK: dog, goods, goods unique id, reset all, pattern, its place, cash, gold, the removed
        static InStream DrawPattern(int patternid, string pos, int removedid)
        {
            InStream msg = Message(0xA09);
            msg.WriteInt(101);
            msg.WriteInt(99004);
            msg.WriteString(" ");
            msg.WriteByte(1);
            msg.WriteInt(patternid);
            msg.WriteString(pos);
            msg.WriteInt(10);
            msg.WriteInt(0);
            PtKeyValueList removed = new PtKeyValueList();
            PtKeyValueInfo one = new PtKeyValueInfo();
            one.Key = removedid.ToString();
            one.Value = "";
            removed.Add(one);
            METHODS.PtKeyValueList_Write(msg, removed);
            return msg;
        }

        // cloth: the dog entering the house wears its equipment (the hat on the bone its BONE names) and its pattern
        // on its body; the wardrobe (the Clothes Button's list) shows the worn hat and the bagged coat with their time
        // left (Data02, their lifetime); a row's tap wears the coat up or takes the hat off; worn up, the coat joins the
        // dog's equipment, taken off the hat leaves
        [Fact]
        public void ClothWornUpAndTakenOffFollowsTheDogsEquipment()
        {
            PtCntUserDogInfo dog = MyDog();
            PtCntUserDogEquipInfo hat = new PtCntUserDogEquipInfo();
            hat.EquipID = 21001;
            hat.UniqueID = "u0";
            hat.ExpireTime = "2027-01-01 00:00:00";
            dog.EquipList.Add(hat);
            PtCntUserGoodsInfo coat = new PtCntUserGoodsInfo();
            coat.GoodsID = 21002;
            coat.UniqueID = "c1";
            coat.Num = 1;
            coat.ExpireTime = "2027-01-01 00:00:00";
            GameData.instance.RoleInfo.GoodsBag.Add(coat);
            PtCntUserDogPatternInfo heart = new PtCntUserDogPatternInfo();
            heart.C_PatternName = "heart";
            heart.PatternPos = "0.1,0.2";
            dog.PatternList.Add(heart);
            EnterTheHouse();
            PlayerLoop.RunFrame(0.02f);
            Assert.Equal("Bip01 Head", HelperTool.FindChildGameObject(newGameMain.instance.selectPetModel, "hat_01").transform.parent.name);
            Assert.Equal("heart(Clone)", GameObject.Find("dog_body").GetComponent<SkinnedMeshRenderer>().sharedMaterial.GetTexture("_DecalTex").name);

            BootAndLoginTests.ExceptionManager();
            BagItem("New Prefab/clothes/", "hat_01", "coat_01");
            GameClock();
            Widget<TextureManager>("TextureManager");
            HouseScene("-|ColthBehaviour Window|UIPanel");
            GameObject.Find("Clothes Button").GetComponent<UIStateToggleBtn>().ToggleState();
            for (int i = 0; i < 20; i++)
            {
                PlayerLoop.RunFrame(0.02f);
            }
            UIScrollList rows = GameObject.Find("Good_List").GetComponent<UIScrollList>();
            Assert.Equal(new[] { "u0", "c1" }, Enumerable.Range(0, rows.Count).Select(i => rows.GetItem(i).gameObject.name));
            Assert.InRange(GameObject.Find("c1/Good_TimeLimit").GetComponent<UIProgressBar>().Value, 0.3f, 0.4f);
            GameObject.Find("Good_List/c1/Good_Bg").GetComponent<UIButton>().Tap();
            Assert.Equal(Hex(protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_DogWearUp(101, 21002, "c1")), Net.Sent.Last());
            GameObject.Find("Good_List/u0/Good_Bg").GetComponent<UIButton>().Tap();
            Assert.Equal(Hex(protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_DogWearDown(101, 21001, "u0")), Net.Sent.Last());

            Receive(WearUp(21002, "c1"));
            Assert.Equal(new[] { "u0", "c1" }, dog.EquipList.Cast<PtCntUserDogEquipInfo>().Select(equip => equip.UniqueID));
            Assert.NotNull(newGameMain.instance.selectPetModel.GetComponent<SkinnedMeshRenderer>().sharedMaterial);

            // LS2C_DogWearDownOK: dog, goods, unique id
            InStream down = Message(0x52A);
            down.WriteInt(101);
            down.WriteInt(21001);
            down.WriteString("u0");
            Receive(down);
            Assert.Equal("c1", ((PtCntUserDogEquipInfo)Assert.Single(dog.EquipList)).UniqueID);
        }

        // care: the bag's use button (UIHouse.DailyItemClick) on the shipped care goods: the dog runs to its bowl and
        // eats the food till its time (Data06) is up, drinks the water till the return button; each sends the seconds
        // eaten and the drops; the medicine treats the sick dog at once; the shampoo takes the dog to the bathroom,
        // whose wash sends it (Logic/MiniGameTests)
        [Fact]
        public void CareGoodsFromTheBagSendTheirRequests()
        {
            BootAndLoginTests.ExceptionManager();
            PtCntUserDogInfo dog = MyDog();
            dog.Illness = 1;
            SelectedDog();
            HouseScene();
            new GameObject("LoadingLevelControl").AddComponent<LoadingLevelControl>();
            new GameObject("GetDropManager").AddComponent<GetDropManager>();
            Net.Sent.Clear();
            new GameObject("object_tool_food").transform.position = new Vector3(0, 0, 5);
            new GameObject("object_tool_water").transform.position = new Vector3(5, 0, 0);

            foreach (int goodsid in new[] { 4001, 4002, 6001, 4003 })
            {
                PtCntUserGoodsInfo goods = new PtCntUserGoodsInfo();
                goods.GoodsID = goodsid;
                goods.UniqueID = "g" + goodsid;
                goods.Num = 1;
                GameData.instance.RoleInfo.GoodsBag.Add(goods);
                UIButton use = Widget<UIButton>("Good_Bg", new GameObject(goods.UniqueID).transform);
                use.scriptWithMethodToInvoke = UIHouse.instance;
                use.methodToInvoke = "DailyItemClick";
                use.Data = goodsid;
                use.Tap();
                // 12 s for the food (its 10 s run out), 6 s for the water, then its return button
                for (int frame = 0; frame < (goodsid == 4001 ? 600 : goodsid == 4002 ? 300 : 0); frame++)
                {
                    PlayerLoop.RunFrame(0.02f);
                }
                if (goodsid == 4002)
                {
                    BootAndLoginTests.Tap("ChangeState Window/DogFoodReturnBtn");
                }
            }
            Assert.Equal(new[] {
                Hex(protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_UseDogCareGoods(UserID, 101, 4001, "g4001", 10, 20, 0, 20)),
                Hex(protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_UseDogCareGoods(UserID, 101, 4002, "g4002", 4, 10, 0, 10)),
                Hex(protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_TreatDogIllness(UserID, 101, 6001, "g6001")),
            }, Net.Sent);
            Assert.Equal(4003, GameData.instance.UseShampooID);
            Assert.Equal(newGameMain.GameScene._GAMEBATHROOM, newGameMain.instance.curScene);
        }

        // cloth shop: a cloth tried on in the shop hangs on the dog: the hat on the bone its BONE names, placed as
        // AvatarAdjust gives it for the breed; the coat, a dress, bent by the bones AvatarBones lists; closing the
        // shop combines the dog's meshes again
        [Fact]
        public void ClothTriedOnInTheShopHangsOnTheDogsBones()
        {
            BootAndLoginTests.ExceptionManager();
            MyDog();
            SelectedDog();
            Widget<UIPanel>("ClothShop Window");
            Widget<TextureManager>("TextureManager");
            UIHouse house = HouseScene();
            GameObject dog = newGameMain.instance.selectPetModel;
            BootAndLoginTests.Tap("Item_Cloth");

            // a shop item as UIHouse.CreatShopItem binds it: the try-on button beside its radio "Good_Bg_Inner"
            foreach (int cloth in new[] { 21001, 21002 })
            {
                if (cloth == 21002)
                {
                    GameObject.Find("ShopLabel_Body").GetComponent<UIRadioBtn>().Value = true;
                }
                Transform item = new GameObject("item" + cloth).transform;
                Widget<UIRadioBtn>("Good_Bg_Inner", item);
                UIButton tryon = Widget<UIButton>("ShopItemBuyBtn", item);
                tryon.Data = cloth;
                tryon.scriptWithMethodToInvoke = house;
                tryon.methodToInvoke = "ShopTryClothClick";
                tryon.Tap();
            }
            Transform hat = HelperTool.FindChildGameObject(dog, "hat_01").transform;
            Assert.Equal("Bip01 Head", hat.parent.name);
            Assert.Equal(new Vector3(0f, 0.15f, 0.02f), hat.localPosition);
            SkinnedMeshRenderer coat = HelperTool.FindChildGameObject(dog, "coat_01").GetComponent<SkinnedMeshRenderer>();
            Assert.Equal(new[] { "Bip01 Spine", "Bip01 Spine1", "Bip01 Neck" }, coat.bones.Select(b => b.name));

            BootAndLoginTests.Tap("CommonReturnBtn");
            Assert.NotNull(dog.GetComponent<SkinnedMeshRenderer>().sharedMesh);
        }

        // diamond shop: the map's diamond shop opens on its diamond tab, whose list shows the shipped offers (2, on one
        // page of 8); so does its gold tab
        [Fact]
        public void DiamondShopShowsTheShippedDiamondAndGoldOffers()
        {
            BootAndLoginTests.ExceptionManager();
            UIL2TypeWindow l2 = BootAndLoginTests.L2Window();
            l2.L2Type_rb = new UIRadioBtn[4];
            for (int i = 0; i < l2.L2Type_rb.Length; i++)
            {
                l2.L2Type_rb[i] = Widget<UIRadioBtn>("Tab" + i);
            }
            // the offers' items as their prefabs hold them
            foreach (string name in new[] { "Diamond_Item_En", "Gold_Item" })
            {
                Transform item = ((GameObject)Resources.Load("New Prefab/LittleSquareItem/" + name)).transform;
                Widget<SpriteText>("Diamod_Num", item);
                Widget<SpriteText>("Diamond_Cost", item);
                Widget<UIButton>("ShopItemBuyBtn", item);
                Widget<UIStateToggleBtn>("Price_Icon", item);
            }
            HouseScene("-|Item_Places|UIPanel", "-|Item_Shop|UIPanel", "-|Shop Window|UIPanel", "-|DiamondShopWindow|UIPanel");
            UIScrollList offers = GameObject.Find("ShopItem_List").GetComponent<UIScrollList>();

            BootAndLoginTests.Tap("Item_Diamond");
            Assert.Equal(1, offers.Count);
            GameObject.Find("ShopLabel_Gold").GetComponent<UIRadioBtn>().Value = true;
            Assert.Equal(1, offers.Count);
        }

        // nursery: the baby dogs' answer (MS2C_GetBabyDogResult) to the nursery's own refresh after a take-in, which
        // clears UINursery.CanChangeScene, leaves the scene as it is; the map's Nursery asks for them and their answer
        // loads the nursery
        [Fact]
        public void BabyDogAnswerLoadsTheNurseryOnlyWhenTheMapAskedIt()
        {
            BootAndLoginTests.ExceptionManager();
            GameObject.Find("GameMain").AddComponent<LoadingLevelControl>();
            newGameMain.instance.curScene = newGameMain.GameScene._GAMEHOUSE;
            HouseScene();
            InStream answer = Message(2642);
            answer.WriteByte(0);
            METHODS.PtUserBabyDogList_Write(answer, new PtUserBabyDogList());

            UINursery.CanChangeScene = false;
            Receive(answer);
            Assert.Equal(newGameMain.GameScene._GAMEHOUSE, newGameMain.instance.curScene);

            BootAndLoginTests.Tap("Item_Nursery");
            Assert.Equal(Hex(protocol.MarryProto.ClientCallback.SendCallback.C2MS_GetBabyDog()), Net.Sent.Last());
            Receive(answer);
            Start.GameMainTests.RunUntilLoaded("babyhouse");
            Assert.Equal(newGameMain.GameScene._GAMENURSERY, newGameMain.instance.curScene);
            Assert.Equal("babyhouse", Application.loadedLevelName);
        }

        // nursery: the phone's answer that the invite message went out shows the sent note
        [Fact]
        public void NurseryInviteSentShowsTheSentNote()
        {
            ClanTests.ScreenMessages();
            UINursery nursery = Widget<UINursery>("UINursery");

            nursery.InviteSendMsgSuccess(string.Empty);

            Assert.Equal(DogsGameDefines.SEND_NOTE_SUCCESS, ScreenMessage());
        }

        // discover: the explore times left show on the discover window; the golden box opens once, one explore
        // of the place without diamonds
        [Fact]
        public void GoldenBoxOpensOnceForOneExplore()
        {
            SelectedDog();
            UIHouse house = HouseUI();
            SpriteText times = new GameObject("DiscoverTime").AddComponent<SpriteText>();

            // LS2C_GetLeftLbsAddrExploreTimesOK
            InStream left = Message(2169);
            left.WriteByte(3);
            Receive(left);
            Assert.Equal("3", times.Text);

            house.OpenGoldenBox(null);
            house.OpenGoldenBox(null);
            Assert.Equal(Hex(protocol.StreetProto.ClientCallback.SendCallback.C2MS_LbsAddrExplore(0, 101, 0)), Assert.Single(Net.Sent));
        }

        // collect: a small animal caught at home drops a shell (51001), the last one the sofa's exchange (31001) needs;
        // picked up, it shows the collect window with the bag's counts; when it has flown there and is counted, the
        // window closes in the next frame
        [Fact]
        public void CollectWindowClosesTheFrameAfterTheDropIsCounted()
        {
            BootAndLoginTests.ExceptionManager();
            MyDog();
            SelectedDog();
            GameObject camera = new GameObject("Main Camera");
            camera.AddComponent<Camera>();
            camera.transform.position = new Vector3(0f, 2f, -6f);
            Widget<TextureManager>("TextureManager");
            Widget<GetDropManager>("GetDropManager");
            foreach (int id in new[] { 51001, 51002, 51003, 51004 })
            {
                PtCntUserGoodsInfo goods = new PtCntUserGoodsInfo();
                goods.GoodsID = id;
                goods.Num = id == 51001 ? 2 : 3;
                GameData.instance.RoleInfo.GoodsBag.Add(goods);
                string name = GoodsManager.instance.Collect_GetDictInfo(id).Icon;
                ((GameObject)Resources.Load("New Prefab/Collect/" + name)).AddComponent<UIButton>();
            }
            // the shell's drop as its art holds it: the model with its animation and DropControl
            GameObject model = new GameObject("shell");
            model.transform.parent = ((GameObject)Resources.Load("01_Particles/Object/item/shell_01")).transform;
            model.AddComponent<Animation>();
            model.AddComponent<DropControl>();
            ((GameObject)Resources.Load("01_Particles/Object/Tool/getgold")).AddComponent<ParticleSystem>();
            // the collect window, 500 in front of the UI camera: the icons' places and counts, the exchange's goods
            UIPanel collect = Widget<UIPanel>("Collect Window");
            for (int i = 1; i <= 4; i++)
            {
                Transform place = new GameObject("CollectIconPosi" + i).transform;
                place.parent = collect.transform;
                place.position = new Vector3(i * 60f, 0f, 0f);
                Widget<SpriteText>("CollectNum" + i, collect.transform);
            }
            new GameObject("ExChangeIconPosi").transform.parent = collect.transform;
            Widget<SpriteText>("ExChangeNameText", collect.transform);
            collect.transform.position = new Vector3(0f, 0f, 500f);
            HouseScene();

            // LS2C_CaptureSmallAnimalInHomeOK: dog, the butterfly, exp, the goods dropped
            InStream caught = Message(0x89E);
            caught.WriteInt(101);
            caught.WriteInt(1);
            caught.WriteInt(0);
            caught.WriteUShort(1);
            PtCntUserGoodsInfo shell = new PtCntUserGoodsInfo();
            shell.GoodsID = 51001;
            shell.Num = 1;
            shell.UniqueID = "";
            shell.ExpireTime = "";
            shell.C_GoodsName = "";
            METHODS.PtCntUserGoodsInfo_Write(caught, shell);
            Receive(caught);
            for (int i = 0; i < 100 && collect.LastTransition != UIPanelManager.SHOW_MODE.BringInForward; i++)
            {
                PlayerLoop.RunFrame(0.02f);
            }
            Assert.Equal("2/3", GameObject.Find("Collect Window/CollectNum1").GetComponent<SpriteText>().Text);
            for (int i = 0; i < 500 && GameObject.Find("drop_collect_furni") != null; i++)
            {
                Assert.Equal(UIPanelManager.SHOW_MODE.BringInForward, collect.LastTransition);
                PlayerLoop.RunFrame(0.02f);
            }
            Assert.Equal("3/3", GameObject.Find("Collect Window/CollectNum1").GetComponent<SpriteText>().Text);
            PlayerLoop.RunFrame(0.02f);
            Assert.Equal(UIPanelManager.SHOW_MODE.BringInBack, collect.LastTransition);
        }

        // exchange: a free exchange goes to the server in the way its config gives; one that costs diamonds waits
        // for the player's yes
        [Fact]
        public void FreeExchangeGoesStraightAndAPricedOneWaits()
        {
            UIHouse house = HouseUI();
            UIButton exchange = new GameObject("31001").AddComponent<UIButton>();
            exchange.Data = 20;
            house.ExchangeTOServer(exchange);
            Assert.Empty(Net.Sent);

            exchange.Data = 0;
            house.ExchangeTOServer(exchange);
            byte way = GoodsExchangeConfig.ExchangeGoodsList[31001].ExchangeWay;
            Assert.Equal(Hex(protocol.MallProto.ClientCallback.SendCallback.C2LS_GoodsExchange(31001, way, 0)), Assert.Single(Net.Sent));
        }
    }
}
