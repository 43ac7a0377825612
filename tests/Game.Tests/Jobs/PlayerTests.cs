using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using protocol;
using UnityEngine;
using VirtualWorld;
using Xunit;
using BehaviorSend = protocol.BehaviorProto.ClientCallback.SendCallback;
using static Game.Tests.Jobs.BootAndLoginTests;

namespace Game.Tests.Jobs
{
    // Player information (the kennel is in BootAndLoginTests): the screens with the widgets
    // their code looks up by name or holds from the scene, what they hand to NetBase read off Net.Sent.
    public class PlayerTests : GameTest
    {
        public PlayerTests()
        {
            // xUnit makes a new class instance for each test, so every test starts with no pending
            // requests.
            MyRequestChecker.ClearReq();
        }

        static PtCntUserDogInfo Dog(int id, byte state)
        {
            PtCntUserDogInfo dog = new PtCntUserDogInfo();
            dog.UserDogID = id;
            dog.DogItemID = 10001;
            dog.NickName = "Dog" + id;
            dog.State = state;
            // Each dog is also added to the role's dog list.
            GameData.instance.RoleInfo.DogList.Add(dog);
            return dog;
        }

        // the widgets a screen holds from the scene (its public EZ GUI and GameObject fields), as children of it
        static void SceneParts(MonoBehaviour screen)
        {
            foreach (FieldInfo f in screen.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // Fields the screen already holds are kept.
                if (f.GetValue(screen) is UnityEngine.Object existing && existing != null)
                {
                    continue;
                }
                GameObject go = new GameObject(f.Name);
                go.transform.parent = screen.transform;
                if (f.FieldType == typeof(GameObject))
                {
                    f.SetValue(screen, go);
                }
                else if (typeof(Component).IsAssignableFrom(f.FieldType) && f.FieldType.Assembly != typeof(UIHouse).Assembly)
                {
                    f.SetValue(screen, go.AddComponent(f.FieldType));
                }
            }
        }

        // UIPlayerDetail: the L2 frame gets the tabs of the player's level (the gift exchange from level 5);
        // the first tab shows the owner's page, the dogs tab its page with the count of dogs out of the limit
        [Fact]
        public void PlayerDetailOffersTheTabsOfTheLevelAndShowsTheChosenOne()
        {
            new GameObject("EZGUI_Camera").AddComponent<Camera>();
            GameObject container = new GameObject("UI Container");
            container.transform.parent = GameObject.Find("EZGUI_Camera").transform;
            container.AddComponent<UITutorial>();
            Widget<UIPanel>("WaitConectingWindow");
            Widget<UIPanel>("ConnectProtect Window");
            new GameObject("UI_loadingroll");
            new GameObject("UIHouse").AddComponent<UIHouse>();
            UIL2TypeWindow l2 = L2Window();
            Transform tabs = new GameObject("L2Tabs").transform;
            // There are seven tabs. At level 3 only four are labelled and tab 4 is hidden.
            l2.L2Type_rb = new UIRadioBtn[7];
            for (int i = 0; i < l2.L2Type_rb.Length; i++)
            {
                l2.L2Type_rb[i] = Widget<UIRadioBtn>("Tab" + i, tabs);
            }
            UIPlayerDetail detail = Widget<UIPlayerDetail>("UIPlayerDetail");
            detail.gameObject.AddComponent<UIPanel>();
            // The screen is its own parent.
            detail.UIParent = detail;
            Widget<SpriteText>("CatNum", detail.transform);
            Dictionary<string, BaseUIContent> pages = new Dictionary<string, BaseUIContent>();
            foreach (string page in new[] { "PlayerOwner", "SelectDog", "DogsCollect", "DogsDonation" })
            {
                pages[page] = Widget<BaseUIContent>(page);
                pages[page].UIParent = detail;
            }
            newGameMain.instance.curScene = newGameMain.GameScene._GAMEHOUSE;
            // Level 3 is below 5, so the gift tab stays away.
            GameData.instance.RoleInfo.Level = 3;
            GameData.instance.RoleInfo.C_OwnDogsLimit = 6;
            Dog(101, 0);
            // Dogs in states 0 and 1 both count, so the dogs tab shows 2 of the limit 6.
            Dog(102, 1);
            PlayerLoop.RunFrame(0.02f);

            BaseUIContent.SelectOne("UIPlayerDetail", 0);
            Assert.Equal(new[] { "Label_PlayerOwner", "Label_SelectDog", "Label_DogsCollect", "Label_DogsDonation" },
                l2.L2Type_rb.Take(4).Select(rb => rb.name));
            Assert.True(l2.L2Type_rb[4].IsHidden());
            Assert.True(pages["PlayerOwner"].IsON);
            l2.L2Type_rb[1].Tap();

            Assert.True(pages["SelectDog"].IsON);
            Assert.False(pages["PlayerOwner"].IsON);
            Assert.True(detail.IsON);
            Assert.Equal("2/6", Text("CatNum"));
        }

        // UIPlayerOwnerContent: a scene dog of the player's own is given the order picked on the order bar, and the
        // dog that had that order takes the old one in its place (SetDogFightOrd with both)
        [Fact]
        public void PickedFightOrderIsSwappedWithTheDogThatHadIt()
        {
            GameObject bar = (GameObject)Resources.Load("New Prefab/UIPlayerDogsDetail/DogsSelectOrderBar");
            // The bar prefab is a shared asset, so its parts are added only the first time.
            if (bar.GetComponent<DogsSelectOrderBar>() == null)
            {
                DogsSelectOrderBar prefab = bar.AddComponent<DogsSelectOrderBar>();
                prefab.OrederNoteText = Widget<SpriteText>("OrederNoteText", bar.transform);
                for (int i = 0; i < prefab.OrderBtn.Length; i++)
                {
                    prefab.OrderBtn[i] = Widget<UIButton>("OrderBtn" + (i + 1), bar.transform);
                    prefab.OrderBtn[i].scriptWithMethodToInvoke = prefab;
                    // The buttons count from 1: OrderBtn1 calls ClickSlectOrder_1.
                    prefab.OrderBtn[i].methodToInvoke = "ClickSlectOrder_" + (i + 1);
                }
            }
            // Dog 101 has order 1 and dog 102 has order 2. Picking 1 for 102 gives 101 order 2 and
            // 102 order 1.
            Dog(101, 0).FightOrd = 1;
            PtCntUserDogInfo picked = Dog(102, 0);
            picked.FightOrd = 2;
            UIPlayerOwnerContent owner = Widget<UIPlayerOwnerContent>("PlayerOwner");
            owner.UIParent = owner;
            UISceneDogsItem item = Widget<UISceneDogsItem>("SceneDog2");
            SceneParts(item);
            item.ShowData = picked;
            item.HasDog = true;
            PlayerLoop.RunFrame(0.02f);
            // Player info is set after the frame, once the screens have started.
            InfoExChange.instance.SetPlayerInfo();

            owner.SelectDogFightOrder(item, item.transform);
            Tap("OrderBtn1");

            PtIntKeyValueList order = new PtIntKeyValueList();
            order.Add(new PtIntKeyValueInfo { Key = 101, Value = 2 });
            order.Add(new PtIntKeyValueInfo { Key = 102, Value = 1 });
            Assert.Equal(new[] { Hex(BehaviorSend.C2LS_SetDogFightOrd(order)) }, Net.Sent);
        }

        // UIPlayerSelectDog: a dog put away is tied up when the window closes (TieAndUntieDog); once the server
        // confirms, the dogs left out get their fight order (SetDogFightOrd) and the tied one leaves the scene
        [Fact]
        public void DogsPutAwayAreTiedUpAndTheOthersOrderedWhenTheWindowCloses()
        {
            newGameMain.instance.curScene = newGameMain.GameScene._GAMEHOUSE;
            Dog(101, 0);
            Dog(102, 0);
            newGameMain.instance.AddDogInScene(10001, 101, UserID);
            newGameMain.instance.AddDogInScene(10001, 102, UserID);
            newGameMain.instance.SetSelectPet(101, UserID);
            UIPlayerSelectDog select = Widget<UIPlayerSelectDog>("PlayerSelect");
            select.UIParent = select;
            PlayerLoop.RunFrame(0.02f);
            select.SetListShow(GameData.instance.RoleInfo.DogList);
            UIStateToggleBtn putAway = Widget<UIStateToggleBtn>("0");
            // The toggle stands for dog 101, the one put away.
            putAway.data = 101;

            select.SelectDogToggleManager(putAway);
            // Closing the window sends the tie of 101. The untie list is empty.
            select.Hide(null);
            PtIntList tied = new PtIntList();
            tied.Add(101);
            Assert.Equal(new[] { Hex(BehaviorSend.C2LS_TieAndUntieDog(tied, new PtIntList())) }, Net.Sent);

            PtIntKeyValueList result = new PtIntKeyValueList();
            // The server confirms dog 101 with value 1.
            result.Add(new PtIntKeyValueInfo { Key = 101, Value = 1 });
            InStream ok = new InStream();
            ok.WriteShort(0x8F6);
            METHODS.PtIntKeyValueList_Write(ok, result);
            Receive(ok);

            PtIntKeyValueList order = new PtIntKeyValueList();
            order.Add(new PtIntKeyValueInfo { Key = 102, Value = 1 });
            // The second send gives 102, the only dog left out, order 1.
            Assert.Equal(Hex(BehaviorSend.C2LS_SetDogFightOrd(order)), Net.Sent[1]);
            // The tied dog 101 has left the scene.
            newGameMain.SceneDogs left = Assert.Single(newGameMain.instance.dogList);
            Assert.Equal(102, left.dog_ID);
        }

        // DogConllectInfo: every breed of the dog table is listed, those the player once had with their icon,
        // the others unknown; the count shown is collected/all
        [Fact]
        public void CollectionCountsTheBreedsThePlayerOnceHad()
        {
            DogsInfoConfig.instance.LoadConfig("DogConfigs/PtDogInfo");

            // The collected breeds are given as comma-separated item ids, here two of them.
            List<DogConllectInfo> list = DogConllectInfo.CalCollectList("10001,10003");

            Assert.Equal(DogsInfoConfig.instance.DogDict.Count, list.Count);
            Assert.Equal(list.Count - 2, list.FindAll(d => d.DogsIcon == "UnKnowDog").Count);
            Assert.Equal("2/" + list.Count, DogConllectInfo.GetCollectDogShowText(list));
        }

        // PlayerShowInfo donation: the level of an attribute rises at 1, 3, 6, 10... dogs given, charm by 5 a level,
        // agile and stamina by 2; the count shown stops at the last step
        [Fact]
        public void DonationLevelsFollowTheDogsGiven()
        {
            PtCntUserSelfInfo self = new PtCntUserSelfInfo();
            // Charm with 5 dogs passes steps 1 and 3, which is Lv.2 and +10 at 5 per level; the
            // next step is 6. Agile with 6 dogs reaches step 6, which is +6 at 2 per level; the
            // next step is 10.
            self.C_DestroyDogNum4Charm = 5;
            self.C_DestroyDogNum4Agile = 6;
            self.C_DestroyDogNum4Stamina = 400;

            Assert.Equal("Lv.2", PlayerShowInfo.GetDestroyDogAtriLev(self, DatonionDogState.Donation_Charm));
            Assert.Equal("+10", PlayerShowInfo.GetDestroyDogAtriPlus(self, DatonionDogState.Donation_Charm));
            Assert.Equal("5/6", PlayerShowInfo.GetDestroyDogNumText(self, DatonionDogState.Donation_Charm));
            Assert.Equal("+6", PlayerShowInfo.GetDestroyDogAtriPlus(self, DatonionDogState.Donation_Agile));
            Assert.Equal("6/10", PlayerShowInfo.GetDestroyDogNumText(self, DatonionDogState.Donation_Agile));
            // Four hundred dogs is past the last step, so the count shows 300/Max.
            Assert.Equal("300/Max", PlayerShowInfo.GetDestroyDogNumText(self, DatonionDogState.Donation_Stamina));
        }

        // UIPlayerChange: the page opens with the role's profile; a changed city is committed as ModifyRoleInfo
        // with the rest of the profile as it was, and no rename while the nickname stays
        [Fact]
        public void ChangedProfileIsSentWithTheRestAsItWas()
        {
            GameObject.Find("Net_Control").AddComponent<GameTimeManager>();
            Widget<UIButton>("ChangeRoleImage");
            UIPlayerChange change = Widget<UIPlayerChange>("PlayerChange");
            change.UIParent = change;
            foreach (FieldInfo f in typeof(UIPlayerChange).GetFields())
            {
                if (f.FieldType == typeof(MyTextField))
                {
                    // Each text field gets its own input under the page.
                    f.SetValue(change, TextField(f.Name, change.transform));
                }
            }
            SceneParts(change);
            foreach (string label in new[] { "nickname_show_context", "gender_show_context", "city_show_context_2",
                "changeicon_show_context", "birth_show_context_2", "changesignatur_show_context", "GreenBtn_Player_Text" })
            {
                Widget<SpriteText>(label, change.PlentyTextObject);
            }
            PtCntUserRoleInfo role = GameData.instance.RoleInfo;
            role.RoleName = "Anna";
            role.Gender = 2;
            role.Birthday = "1990-05-07";
            role.City = "Rome";
            role.Signature = "Woof";
            role.Country = "IT";
            PlayerLoop.RunFrame(0.02f);
            InfoExChange.instance.SetPlayerInfo();
            BaseUIContent.SelectOne("PlayerChange");
            Assert.Equal("Rome", change.ChangeCity.Text);

            change.ChangeCity.Text = "Milan";
            // The nickname is unchanged, so no rename goes out and the modify info carries no
            // name.
            change.ClickChangeInfoCommted(null);

            PtUserRoleModifyInfo info = new PtUserRoleModifyInfo();
            info.Gender = 2;
            info.Birthday = "1990-05-07";
            info.Country = "IT";
            info.City = "Milan";
            info.Signature = "Woof";
            Assert.Equal(new[] { Hex(BehaviorSend.C2LS_ModifyRoleInfo(info)) }, Net.Sent);

            // a day the newly chosen month has not is refused: February and 31 keep the day as it was
            MyRequestChecker.ClearReq();
            // Typed text goes to the focused field, so focus is moved to each field and then
            // cleared.
            UIManager.instance.FocusObject = change.ChangeBirthday_Month.txt_fl;
            change.ChangeBirthday_Month.txt_fl.TypeText("2");
            UIManager.instance.FocusObject = change.ChangeBirthday_Day.txt_fl;
            change.ChangeBirthday_Day.txt_fl.TypeText("31");
            UIManager.instance.FocusObject = null;
            change.ClickChangeInfoCommted(null);
            // February has no 31st, so the day stays 07 and only the month changes.
            info.Birthday = "1990-02-07";
            Assert.Equal(Hex(BehaviorSend.C2LS_ModifyRoleInfo(info)), Net.Sent.Last());
        }

        // UIPlayerMainInfo: the HUD shows the player's gold and diamonds; the gold bag's level-up asks first and,
        // with the gold it costs, sends GoldBagLvlUp
        [Fact]
        public void HudShowsTheMoneyAndTheGoldBagLevelUpIsAskedForThenSent()
        {
            GameObject.Find("Net_Control").AddComponent<GameTimeManager>();
            ExceptionManager();
            NoteWindow();
            UIPlayerMainInfo hud = Widget<UIPlayerMainInfo>("Player Window");
            SceneParts(hud);
            newGameMain.instance.curScene = newGameMain.GameScene._GAMEHOUSE;
            PtCntUserRoleInfo role = GameData.instance.RoleInfo;
            // The role has 120 gold, more than the 80 the level-up needs.
            role.Gold = 120;
            role.C_GoldBagMax = 100;
            role.C_GoldBagUpdNeed = 80;
            // Both times are long past.
            role.ProtectEndTime = "2000-01-01 00:00:00";
            role.TakeGoldBagTime = "2000-01-01 00:00:00";
            GameData.instance.AccountInfo.Cash = 9;
            PlayerLoop.RunFrame(0.02f);

            InfoExChange.instance.SetPlayerInfo();
            Assert.Equal("120", hud.PlayerGoldText.Text);
            Assert.Equal("9", hud.PlayerDiamondText.Text);
            hud.SpeedUpGoldBag.Tap();
            // Nothing goes out before the player confirms.
            Assert.Empty(Net.Sent);
            Tap("UINoteComFirmBtn");

            Assert.Equal(new[] { Hex(BehaviorSend.C2LS_GoldBagLvlUp()) }, Net.Sent);
        }
    }
}
