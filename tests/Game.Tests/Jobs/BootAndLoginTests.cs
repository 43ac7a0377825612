using System;
using protocol;
using UnityEngine;
using VirtualWorld;
using Xunit;

namespace Game.Tests.Jobs
{
    // The boot and session infrastructure, the login scene's screens and the kennel of a new account: the managers
    // and screens with the few widgets their code looks up by name, the server's answers delivered through NetBase.
    public class BootAndLoginTests : GameTest
    {
        /// <summary>
        /// The language sign is static. It is saved here and put back in Dispose, so the English
        /// set by the server-choice test does not reach later tests.
        /// </summary>
        readonly LocalizationManager.LanguageType m_language = LocalizationManager.LanguageSign;

        public BootAndLoginTests()
        {
            // MyRequestChecker is used statically, so requests left by an earlier test are cleared
            // first.
            MyRequestChecker.ClearReq();
        }

        public override void Dispose()
        {
            LocalizationManager.LanguageSign = m_language;
            base.Dispose();
        }

        internal static string Text(string name)
        {
            // Find returns null for a missing object, so an absent widget fails here with a
            // NullReferenceException, not with an assertion.
            return GameObject.Find(name).GetComponent<SpriteText>().Text;
        }

        // the holder of MyExceptionManager (kept across scenes with its parent) under the EZ GUI camera, the
        // "connecting" spinner and the prefabs of the floating message and of the cube note
        internal static void ExceptionManager()
        {
            new GameObject("EZGUI_Camera").AddComponent<Camera>();
            new GameObject("ConnectRolling");
            GameObject text = (GameObject)Resources.Load("New Prefab/public/MessageNoteText");
            // Prefabs loaded from Resources are shared by every test in the run. The missing
            // SpriteText marks a prefab not yet prepared, so its parts are added only once.
            if (text.GetComponent<SpriteText>() == null)
            {
                text.AddComponent<SpriteText>();
                Transform cube = ((GameObject)Resources.Load("New Prefab/public/CubeNoteObj")).transform;
                new GameObject("CubeBG").transform.parent = cube;
                Widget<SpriteText>("CubeNoteWord", cube);
            }
            GameObject manager = new GameObject("MyExceptionManager");
            manager.transform.parent = new GameObject("MessageRoot").transform;
            manager.AddComponent<MyExceptionManager>();
        }

        // MyNoteWindow's popup as it finds its parts, with no note left from an earlier test in its (static) queue
        internal static void NoteWindow()
        {
            Widget<SpriteText>("UINoteText1");
            Widget<SpriteText>("UINoteText2");
            Widget<UIScrollList>("UINoteItemList");
            Widget<UIStateToggleBtn>("UINoteDiamondIcon");
            Widget<UIButton>("UINoteComFirmBtn");
            Widget<UIButton>("UINoteCancleBtn");
            Widget<MyNoteWindow>("MyNoteWindow");
            // ClearMyNoteWindow goes through UINoteWindow.instance, and is called only after a
            // frame has let the new MyNoteWindow start.
            PlayerLoop.RunFrame(0.02f);
            UINoteWindow.instance.ClearMyNoteWindow();
        }

        internal static MyTextField TextField(string name, Transform parent = null)
        {
            MyTextField field = Widget<MyTextField>(name, parent);
            field.txt_fl = field.gameObject.AddComponent<UITextField>();
            field.Defont_Text = Widget<SpriteText>("DefontText", field.transform);
            // The shown text and the default text are one label here.
            field.show_text = field.Defont_Text;
            return field;
        }

        // the login scene's "UI Container" with UILogin and the windows, fields and buttons that UILogin.Init finds
        static UILogin LoginScene()
        {
            ExceptionManager();
            NoteWindow();
            Transform login = Widget<UIPanel>("Login Window").transform;
            foreach (string button in new[] { "LoginBtn", "RegisterBtn", "FindPasswordBtn", "MacLoginBtn" })
            {
                Widget<UIButton>(button, login);
            }
            Transform registration = Widget<UIPanel>("Registration Window").transform;
            Widget<UIButton>("RegiConfirmBtn", registration);
            Widget<UIButton>("RegiCancelBtn", registration);
            Widget<UIButton>("InputAccountColseBtn", registration);
            Widget<UIButton>("InputPassWordColseBtn", registration);
            foreach (string panel in new[] { "Protect Window", "FindPwPal", "GameStart Window" })
            {
                Widget<UIPanel>(panel);
            }
            TextField("AccountBox");
            MyTextField password = TextField("PassWordBox");
            TextField("InputAccount");
            TextField("InputPassWord");
            TextField("FindMyPwFld");
            foreach (string label in new[] { "LoginTextBG", "FastRegisterTextBG", "ConfirmLabel_BG", "CancelLabel_BG",
                "FindPasswordTextBG", "GameStartVersionText", "GameStartCurAccontText" })
            {
                Widget<SpriteText>(label);
            }
            foreach (string button in new[] { "ChangeAccountBtn", "BackToLoginBtn", "ComFirmFindBtn", "GameStartLeftBtn",
                "GameStartRightBtn", "GameStartBtn", "LoginWithFacebook", "ChooseSeverBtn", "UserAgreementBtn",
                "PrivacyAgreementBtn" })
            {
                Widget<UIButton>(button);
            }
            new GameObject("LoginFunctionPal");
            new GameObject("AccontChangeFunctionPal");
            Widget<UIScrollList>("LocalAccountList");
            GameObject container = new GameObject("UI Container");
            // EZGUI_Camera is created by ExceptionManager. Without that earlier call, Find returns
            // null here.
            container.transform.parent = GameObject.Find("EZGUI_Camera").transform;
            UILogin ui = container.AddComponent<UILogin>();
            // Set before the frame that starts UILogin, so its Init finds the toggle.
            ui._passwordControl = Widget<UIStateToggleBtn>("PasswordControl", password.transform);
            PlayerLoop.RunFrame(0.02f);
            return ui;
        }

        internal static void Tap(string name)
        {
            GameObject.Find(name).GetComponent<UIButton>().Tap();
        }

        // MyExceptionManager.CheckAccountNum: a price above the gold or the diamonds is refused with the offer to
        // buy that currency, whose confirm runs what the screen registered; a price within both passes
        [Fact]
        public void AccountCheckRefusesAPriceAboveTheMoneyAndOffersToBuy()
        {
            ExceptionManager();
            NoteWindow();
            GameData.instance.RoleInfo.Gold = 50;
            GameData.instance.AccountInfo.Cash = 3;
            bool buyGold = false;
            MyExceptionManager.instance.SetEmptyAccountBuyGoldDel(() => buyGold = true);

            // Prices equal to the holdings (50 gold, 3 diamonds) pass; the limit is inclusive.
            Assert.True(MyExceptionManager.instance.CheckAccountNum(50, 3));
            // One gold over (51 against 50) is refused, even with no diamonds asked.
            Assert.False(MyExceptionManager.instance.CheckAccountNum(51, 0));
            Assert.Equal(DogsGameDefines.BuyDogNoMoney_INFO + DogsGameDefines.WannaBuyNow_Show_Text, Text("UINoteText1"));
            // The confirm runs the delegate registered through SetEmptyAccountBuyGoldDel.
            Tap("UINoteComFirmBtn");
            Assert.True(buyGold);
            // Gold 0 is within the limit, but 4 diamonds against 3 are refused with the diamond
            // text.
            Assert.False(MyExceptionManager.instance.CheckAccountNum(0, 4));
            Assert.Equal(DogsGameDefines.BuyDogNoDiamond_INFO + DogsGameDefines.WannaBuyNow_Show_Text, Text("UINoteText1"));
        }

        // GameTimeManager: only the login's NetBase sets the server time; from then on the clock runs from it and
        // the link is kept alive with a ping every CONNECT_TO_SERVER_TIME
        [Fact]
        public void ServerTimeFromTheLoginRunsTheClockAndPingsTheServer()
        {
            GameTimeManager clock = GameObject.Find("Net_Control").AddComponent<GameTimeManager>();
            PlayerLoop.RunFrame(0.02f);
            DateTime server = new DateTime(2026, 3, 1, 8, 0, 0);

            // This caller is not a NetBase made for the login, so the clock must stay unset. The
            // check only asks that it be more than a year before the server time.
            clock.SetServerTime("2026-03-01 08:00:00", this);
            Assert.True(clock.Local_Time < server.AddYears(-1));
            NetBase login = new NetBase();
            clock.SetServerTime("2026-03-01 08:00:00", login);
            login.Destroy();
            // One frame a second longer than CONNECT_TO_SERVER_TIME makes a single ping due. Sent
            // must then hold exactly that message and nothing else.
            PlayerLoop.RunFrame(DogsGameDefines.CONNECT_TO_SERVER_TIME + 1f);

            // The upper bound leaves room for the clock to have moved on by the frame just run.
            Assert.InRange(clock.Local_Time, server, server.AddSeconds(30));
            Assert.Equal(new[] { Hex(protocol.ServerCommunit_PS6C.ClientCallback.SendCallback.C2PS_ActivePingCnt()) }, Net.Sent);
        }

        // AutoReLoginPart: it logs in with the saved account; when the network is interrupted it shows the
        // "Network Interrupt" window, whose re-login button connects again with the saved account
        [Fact]
        public void NetworkInterruptShowsTheReloginWindowThatLogsInAgain()
        {
            Transform prefab = ((GameObject)Resources.Load("New Prefab/MainHouseUI/Network Interrupt")).transform;
            Transform panel = Widget<UIPanel>("NoticeReStartPanel", prefab).transform;
            Widget<UIButton>("ReStartBtn", panel);
            Widget<UIButton>("GameQuitBtn", panel);
            Widget<SpriteText>("Notice Word", panel);
            GameData.instance.m_Account = "dog@example.com";
            GameData.instance.m_Password = "secret1";
            new GameObject("AutoReLogin").AddComponent<AutoReLoginPart>();
            PlayerLoop.RunFrame(0.02f);
            // The login is read only after a second, longer frame has run.
            PlayerLoop.RunFrame(0.1f);
            Assert.Equal("dog@example.com", Net.m_account);
            Assert.Equal(DogsGameDefines.LAST_GAME_NETWORK_IP, Net.m_pasAddr);

            Net.isNetWorkInterrupt = true;
            PlayerLoop.RunFrame(0.02f);
            // The flag is reset when the interrupt is handled, so a false value shows it was
            // taken.
            Assert.False(Net.isNetWorkInterrupt);
            Assert.Equal(DogsGameDefines.NETWORK_INTERRUPT_RELOGIN, Text("Notice Word"));
            // Cleared so the later assert proves the re-login set the account again, rather than
            // it being left over.
            Net.m_account = string.Empty;
            Tap("ReStartBtn");

            Assert.Equal("dog@example.com", Net.m_account);
            Assert.Equal("secret1", Net.m_password);
        }

        // a refused reconnect (PS2C_ReconnUseXcodeFail) also logs in again with the account in use, through the
        // AutoReLoginPart that newGameMain.NetworkInterruptForReStart adds; a second one, through the part it has
        [Fact]
        public void EachRefusedReconnectLogsInAgain()
        {
            Net.m_account = "dog@example.com";
            InStream fail = new InStream();
            fail.WriteShort(1955);
            PtKeyValueInfo error = new PtKeyValueInfo();
            error.Key = "1";
            error.Value = "xcode";
            METHODS.PtKeyValueInfo_Write(fail, error);
            fail.WriteInt(UserID);
            fail.WriteString("xcode");
            fail.WriteLong(0);
            // The first round has to add an AutoReLoginPart; the second must reuse the one already
            // there.
            for (int i = 0; i < 2; i++)
            {
                // Cleared each round, so every round has to connect again to pass.
                Net.m_pasAddr = string.Empty;
                // Given straight to OnReceive, without the 1005 wrapper that Receive adds.
                Net.OnReceive(0, fail.GetByteStream());
                PlayerLoop.RunFrame(0.02f);
                PlayerLoop.RunFrame(0.1f);
                Assert.Equal(DogsGameDefines.LAST_GAME_NETWORK_IP, Net.m_pasAddr);
            }
            Assert.Equal("dog@example.com", Net.m_account);
        }

        // InfoExChange.SetPlayerInfo: the player shown is the visited one in a friend's house, the own role elsewhere
        [Fact]
        public void PlayerShownIsTheVisitedOneInAFriendsHouse()
        {
            PtCntUserRoleInfo friend = new PtCntUserRoleInfo();
            friend.UserID = 8;
            GameData.instance.VisitUserRoleInfo = friend;

            // The scene is set before SetPlayerInfo, which decides by it.
            newGameMain.instance.curScene = newGameMain.GameScene._FRIENDSHOUSE;
            InfoExChange.instance.SetPlayerInfo();
            Assert.Equal(8, InfoExChange.instance.CurPlayerShowInfo.info.UserID);
            Assert.False(InfoExChange.instance.CurPlayerShowInfo.IsSelf);

            newGameMain.instance.curScene = newGameMain.GameScene._GAMEHOUSE;
            InfoExChange.instance.SetPlayerInfo();
            Assert.True(InfoExChange.instance.CurPlayerShowInfo.IsSelf);
        }

        // MyNativeRoleData: the rob time saved for the role ("RoleInfo"+id) is read back, so the peace card
        // cools down for PeaceCardCoolTime hours after a rob
        [Fact]
        public void RobTimeSavedForTheRoleKeepsTheProtectCardCooling()
        {
            GameObject.Find("Net_Control").AddComponent<GameTimeManager>();
            ExceptionManager();
            PlayerLoop.RunFrame(0.02f);
            // Before any rob time is saved, the card can be used.
            Assert.True(MyExceptionManager.instance.CanUseProtectCard());

            MyExceptionManager.instance.SetRobEndTime();

            // With id 7, the saved time is read from the key "RoleInfo7".
            NativeDataManager.instance.PlayerId = UserID;
            Assert.NotEqual(string.Empty, NativeDataManager.instance.LastRobTime);
            Assert.False(MyExceptionManager.instance.CanUseProtectCard());
        }

        static BaseUIContent Content(string name, BaseUIContent parent)
        {
            BaseUIContent content = new GameObject(name).AddComponent<BaseUIContent>();
            // A root content is its own UIParent.
            content.UIParent = parent == null ? content : parent;
            return content;
        }

        // BaseUIContent.SelectOne: the content registered under the name shows and its siblings hide;
        // the next SelectOne closes it first, CloseLastUI closes the last one
        [Fact]
        public void SelectOneShowsTheContentAndHidesItsSiblings()
        {
            BaseUIContent main = Content("UIMainTest", null);
            BaseUIContent owner = Content("PlayerOwnerTest", main);
            BaseUIContent select = Content("SelectDogTest", main);
            // The contents start in this frame, before SelectOne looks them up by name.
            PlayerLoop.RunFrame(0.02f);

            BaseUIContent.SelectOne("SelectDogTest");
            Assert.True(select.IsON);
            Assert.False(owner.IsON);
            BaseUIContent.SelectOne("PlayerOwnerTest");
            Assert.True(owner.IsON);
            Assert.False(select.IsON);
            // The parent stays on; only its children are swapped.
            Assert.True(main.IsON);

            BaseUIContent.CloseLastUI();
            Assert.False(owner.IsON);
            Assert.Null(BaseUIContent.LastUIContent);
        }

        // UILogin.RegiConfirm: a password under six characters is refused; a good account is registered and,
        // when the server confirms it (AS2C_UserRegAccountOK), remembered and filled into the login fields; each
        // field's close button clears that field
        [Fact]
        public void RegistrationIsCheckedAndTheNewAccountFillsTheLogin()
        {
            LoginScene();
            MyTextField account = GameObject.Find("InputAccount").GetComponent<MyTextField>();
            MyTextField password = GameObject.Find("InputPassWord").GetComponent<MyTextField>();
            account.Text = "typo@example.com";
            password.Text = "typo";
            // Only the account field is cleared; the password keeps "typo".
            Tap("InputAccountColseBtn");
            Assert.Equal(new[] { string.Empty, "typo" }, new[] { account.Text, password.Text });
            Tap("InputPassWordColseBtn");
            Assert.Equal(string.Empty, password.Text);
            account.Text = "new@example.com";
            // Five characters are refused; the six below pass.
            password.Text = "12345";
            Tap("RegiConfirmBtn");
            Assert.Equal(DogsGameDefines.Register_PassWord_Check_Note, ScreenMessage());

            account.Text = "new@example.com";
            password.Text = "123456";
            Tap("RegiConfirmBtn");
            Assert.Equal((byte)DogsGameDefines.ConnectStyle.Register, Net.m_NetConnectFor);
            InStream ok = new InStream();
            ok.WriteShort(1177);
            ok.WriteInt(9);
            ok.WriteString("new@example.com");
            Receive(ok);

            // The answer carries only the account. The password shown comes from what was typed at
            // registration.
            Assert.Equal("new@example.com", GameObject.Find("AccountBox").GetComponent<MyTextField>().Text);
            Assert.Equal("123456", GameObject.Find("PassWordBox").GetComponent<MyTextField>().Text);
            Assert.True(GameData.instance.AccounDict.ContainsKey("new@example.com"));
        }

        // UILogin find password: the button opens the panel with an empty field; an address that is no e-mail
        // is refused before anything is asked of the server
        [Fact]
        public void FindPasswordRefusesAnAddressThatIsNoEmail()
        {
            LoginScene();
            MyTextField field = GameObject.Find("FindMyPwFld").GetComponent<MyTextField>();
            field.Text = "old text";
            Tap("FindPasswordBtn");
            // Opening the panel clears the earlier text.
            Assert.Equal(string.Empty, field.Text);

            // A text with no '@' is refused without contacting the server.
            field.Text = "dog-at-example";
            Tap("ComFirmFindBtn");

            Assert.Equal(DogsGameDefines.Register_Account_Check_Note, ScreenMessage());
        }

        // UILogin account history: the saved accounts are listed; deleting one (its delete toggle, then the
        // confirm button) takes it off the list and out of the saved accounts
        [Fact]
        public void AccountHistoryListsTheSavedAccountsAndForgetsADeletedOne()
        {
            GameObject item = (GameObject)Resources.Load("New Prefab/public/AccountInfo Item");
            // The prefab is shared by the whole run, so its parts are added only once.
            if (item.GetComponent<UIListItemContainer>() == null)
            {
                item.AddComponent<UIListItemContainer>();
                Widget<UIStateToggleBtn>("DelAccountInfoBtn", item.transform);
                Widget<UIButton>("SelectAccInfoBtn", item.transform);
                Widget<UIButton>("DelAccountBtn", item.transform);
            }
            GameData.instance.CreatAcountInfo("one@example.com", "secret1");
            GameData.instance.CreatAcountInfo("two@example.com", "secret2");
            LoginScene();
            UIScrollList list = GameObject.Find("LocalAccountList").GetComponent<UIScrollList>();

            Tap("ChangeAccountBtn");
            Assert.Equal(2, list.Count);
            UIListItemContainer first = (UIListItemContainer)list.GetItem(0);
            // Read before deletion, since the item leaves the list.
            string forgotten = first.Text;
            // Both steps are needed: the toggle arms the delete, and the button carries it out.
            first.GetComponentInChildren<UIStateToggleBtn>().Tap();
            first.transform.Find("DelAccountBtn").GetComponent<UIButton>().Tap();

            Assert.Equal(1, list.Count);
            Assert.False(GameData.instance.AccounDict.ContainsKey(forgotten));
        }

        // ChooseServerItem: the server list "host,port,name,lang|..." is read; without a saved choice the default
        // index of the player's language is chosen (an index past the list takes the last), a saved choice stays
        [Fact]
        public void ServerChoiceTakesTheLanguagesDefaultUnlessOneIsSaved()
        {
            // The last entry has too few fields. The choices below all come from the two full
            // entries.
            const string servers = "127.0.0.1,9100,一服,One|localhost,9101,二服,Two|broken";
            LocalizationManager.LanguageSign = LocalizationManager.LanguageType.English;
            // English maps to index 1, the second server: localhost, port 9101.
            ChooseServerItem.SetGameServerDefaultSelectOptions("cn:0|en:1");

            ChooseServerItem.SetNewerstServer(servers);
            Assert.Equal("localhost", NativeDataManager.TypeGetServerChoice());
            Assert.Equal(9101, ChooseServerItem.CurChooseServerItem.Port);
            Assert.Equal("Two", ChooseServerItem.GetServerItemName());

            NativeDataManager.SetServerChoice("127.0.0.1");
            // Index 5 is past the two-server list, but the saved choice is kept over it.
            ChooseServerItem.SetGameServerDefaultSelectOptions("en:5");
            ChooseServerItem.SetNewerstServer(servers);
            Assert.Equal("127.0.0.1", NativeDataManager.TypeGetServerChoice());

            // With the saved choice removed, "en:5" applies. Index 5 past two servers takes the
            // last one, localhost.
            PlayerPrefs.DeleteKey("ServerChoice");
            ChooseServerItem.SetNewerstServer(servers);
            Assert.Equal("localhost", NativeDataManager.TypeGetServerChoice());
        }

        // the L2 popup frame (UIL2TypeWindow) with the panels and buttons its Start finds
        internal static UIL2TypeWindow L2Window()
        {
            Widget<UIPanel>("Protect Window");
            Widget<UIPanel>("Public L2 Panel");
            Widget<UIPanel>("L2ShowWindow");
            Widget<UIButton>("PublicL2CloseBtn", new GameObject("ShopRight").transform);
            Widget<UIButton>("L2LeftChangeBtn");
            Widget<UIButton>("L2LeftBackBtn");
            UIL2TypeWindow l2 = Widget<UIL2TypeWindow>("UIL2TypeWindow");
            l2.SqiltString = Widget<UIButton>("SqiltString");
            return l2;
        }

        // the game notice: UILogin.SetBroadContent opens "UIL2Broad" in the L2 frame with the notice's text
        [Fact]
        public void NoticeShowsInTheBroadWindow()
        {
            Transform text = ((GameObject)Resources.Load("New Prefab/MainHouseUI/SettingDetailText")).transform;
            // Prepared only once, because the prefab is shared across tests.
            if (text.Find("SettingText1") == null)
            {
                Widget<SpriteText>("SettingText1", text);
            }
            L2Window();
            UIL2Broad broad = Widget<UIL2Broad>("UIL2Broad");
            broad.gameObject.AddComponent<UIPanel>();
            // Its own UIParent, like a root content.
            broad.UIParent = broad;
            broad.NoteScroller = Widget<UIScrollList>("NoteScroller");
            UILogin login = LoginScene();

            login.SetBroadContent("Servers are down tonight");

            UIListItemContainer item = (UIListItemContainer)broad.NoteScroller.GetItem(0);
            Assert.Equal("Servers are down tonight", item.transform.Find("SettingText1").GetComponent<SpriteText>().Text);
            Assert.True(UIL2TypeWindow.instance.L2TypeWindowShowFlag);
        }

        // NetBase.On_PAS2C_AllocEntryPSResult: a server version above the client's asks UILogin to update; the
        // download address comes from this machine's server, and without one the player is told so
        [Fact]
        public void NewerServerVersionLeadsToTheUpdateCheck()
        {
            LoginScene();
            InStream alloc = new InStream();
            alloc.WriteShort(1604);
            alloc.WriteString("ps");
            alloc.WriteString("127.0.0.1");
            alloc.WriteShort(9101);
            alloc.WriteString("1.6.0");

            Net.OnReceive(0, alloc.GetByteStream());
            // The note may only show after several frames. Real time is bounded at ten seconds, so
            // a missing note fails the assert instead of hanging.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (string.IsNullOrEmpty(Text("UINoteText1")) && DateTime.Now < end)
            {
                PlayerLoop.RunFrame(0.02f);
                System.Threading.Thread.Sleep(5);
            }

            Assert.Equal(DogsGameDefines.GET_GAME_VERSION_FAIL, Text("UINoteText1"));
            // An empty address means no connection was opened.
            Assert.Equal(string.Empty, Net.m_pasAddr);
        }

        // the kennel scene's "UI Container" with UIKennel and the widgets UIKennel.Init finds; the list item prefab
        // of a dog with the parts CreateDogItems fills
        static void KennelScene()
        {
            ExceptionManager();
            NoteWindow();
            foreach (string label in new[] { "DogsNameLabel_BG", "DogsgenderLabel_BG", "Adopt_BG", "UNLock_BG",
                "PlayerGoldText", "PlayerDiamondText", "TapjoyTxt", "AdScoreNumTxt" })
            {
                Widget<SpriteText>(label);
            }
            Widget<UITextField>("InputDogName");
            Widget<UIButton>("TutorialArrow");
            Widget<UIButton>("Label_Tapjoy");
            Transform choose = Widget<UIPanel>("ChooseDogs Window").transform;
            GameObject background = new GameObject("ChooseDogs BG");
            background.transform.parent = choose;
            Widget<UIButton>("ChooseDogs Center", background.transform);
            Widget<UIButton>("SelectDogsOK Btn", choose);
            Transform buy = Widget<UIPanel>("BuyDog Window").transform;
            Widget<UIButton>("BuyConfirm", buy);
            Widget<UIButton>("BuyCancel", buy);
            foreach (string panel in new[] { "ChangeScene Window", "WaitConectingWindow", "ConnectProtect Window",
                "UNLockBuyDog Window", "Shop Window", "Protect Window", "DiamondShopWindow" })
            {
                Widget<UIPanel>(panel);
            }
            Transform rights = Widget<UIPanel>("SpecialRightWidow").transform;
            foreach (string label in new[] { "VipRightText", "VipRightTitle", "MemberRightTitle", "MemberRightText" })
            {
                Widget<SpriteText>(label, rights);
            }
            Widget<UIRadioBtn>("Boy", buy);
            Widget<UIRadioBtn>("Girl", buy);
            Widget<UIRadioBtn>("ChnDiamond_Btn");
            Widget<UIScrollList>("Dogs_List");
            Widget<UIScrollList>("ShopItem_List");
            Widget<UIListItemContainer>("ShopList_Mover");
            Widget<UIStateToggleBtn>("ShopsPointers");
            new GameObject("UI_loadingroll");
            new GameObject("Player Window");
            GameObject item = (GameObject)Resources.Load("New Prefab/LittleSquareItem/Dog_BG");
            item.AddComponent<UIListItemContainer>();
            Widget<UIStateToggleBtn>("Dog_GoldOrDiamond", item.transform);
            Widget<SpriteText>("Dog_Cost", item.transform);
            Widget<UIRadioBtn>("Dog_Bg_Inner", item.transform);
            Widget<SpriteText>("DogBreed", item.transform);
            Widget<UIButton>("Dog_Bg", item.transform);
            Widget<UIButton>("LockBtn", item.transform);
            GameObject container = new GameObject("UI Container");
            // EZGUI_Camera must already exist, made by ExceptionManager above.
            container.transform.parent = GameObject.Find("EZGUI_Camera").transform;
            container.AddComponent<UIKennel>();
        }

        // UIKennel: a new account's kennel lists the dogs the server offers; the dog chosen from the list stands
        // in the kennel with the camera behind it, the adopt confirm creates the role with it and the typed name and
        // sex, and the server's answer takes the player to the house with that dog, its state machine and avatar
        // running
        [Fact]
        public void KennelCreatesTheRoleWithTheChosenDogAndGoesToTheHouse()
        {
            GameTimeManager clock = GameObject.Find("Net_Control").AddComponent<GameTimeManager>();
            GameObject.Find("GameMain").AddComponent<LoadingLevelControl>();
            HouseTests.FollowCamera();
            newGameMain.instance.curScene = newGameMain.GameScene._GAMEKENNEL;
            GameData.instance.choosedog = true;
            KennelScene();
            // SetServerTime follows this frame, because GameTimeManager's Start clears the time.
            PlayerLoop.RunFrame(0.02f);
            NetBase login = new NetBase();
            clock.SetServerTime("2026-03-01 08:00:00", login);      // the server time, as the login gave it
            login.Destroy();
            // After the kennel starts, the request for the buyable breeds is the only message
            // sent.
            Assert.Equal(new[] { Hex(protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_GetDogCanBuyListInfo()) }, Net.Sent);

            // LS2C_GetDogCanBuyListInfoOK: the breeds that can be bought
            InStream offer = Message(0xC17);
            PtIntKeyValueList breeds = new PtIntKeyValueList();
            foreach (int breed in new[] { 10001, 10002 })
            {
                PtIntKeyValueInfo one = new PtIntKeyValueInfo();
                one.Key = breed;
                one.Value = 1;
                breeds.Add(one);
            }
            METHODS.PtIntKeyValueList_Write(offer, breeds);
            Receive(offer);
            UIScrollList list = GameObject.Find("Dogs_List").GetComponent<UIScrollList>();
            // The list shows every configured dog, not only the two breeds offered.
            Assert.Equal(DogsInfoConfig.instance.DogList.Count, list.Count);
            GameObject.Find("husky").transform.Find("Dog_Bg").GetComponent<UIButton>().Tap();
            PlayerLoop.RunFrame(0.02f);
            Assert.Equal("husky", newGameMain.instance.selectPetModel.name);
            // A second frame passes before the camera position is checked.
            PlayerLoop.RunFrame(0.02f);
            Start.GameMainTests.SelectedDogIsInFrontOfTheCamera();

            GameObject.Find("InputDogName").GetComponent<UITextField>().Text = "Rex";
            GameObject.Find("Boy").GetComponent<UIRadioBtn>().Tap();
            Tap("BuyConfirm");
            PtUserRoleCreateInfo create = new PtUserRoleCreateInfo();
            // The expected request leaves the role's name, icon, birthday and room empty with
            // gender 2. It carries 10002 as the chosen dog's item id and 1 for the Boy button.
            create.RoleName = string.Empty;
            create.Gender = 2;
            create.Icon = string.Empty;
            create.Birthday = string.Empty;
            create.RoomName = string.Empty;
            create.DogItemID = 10002;
            create.DogNickName = "Rex";
            create.DogGender = 1;
            // Index 1, since index 0 holds the breed-list request.
            Assert.Equal(Hex(protocol.UserLoginProto.ClientCallback.SendCallback.C2LS_UserCreateRole(create)), Net.Sent[1]);

            // LS2C_UserCreateRoleOK_Send1, _Send2 (no goods), _Send6 (the dog), _SendOver
            PtCntUserRoleInfo role = new PtCntUserRoleInfo();
            role.UserID = UserID;
            role.RoleName = "Anna";
            InStream send1 = Message(1168);
            send1.WriteInt(UserID);
            METHODS.PtCntUserRoleInfo_Write(send1, role);
            METHODS.PtCntUserSelfInfo_Write(send1, new PtCntUserSelfInfo());
            Receive(send1);
            InStream send2 = Message(1169);
            send2.WriteInt(UserID);
            send2.WriteByte(0);
            // A count of 0: no goods follow.
            send2.WriteUShort(0);
            Receive(send2);
            PtCntUserDogInfo dog = new PtCntUserDogInfo();
            dog.UserDogID = 101;
            dog.DogItemID = 10002;
            dog.NickName = "Rex";
            InStream send6 = Message(1170);
            send6.WriteInt(UserID);
            send6.WriteByte(0);
            // A count of 1, followed by the one dog written next.
            send6.WriteUShort(1);
            METHODS.PtCntUserDogInfo_Write(send6, dog);
            Receive(send6);
            InStream over = Message(1171);
            over.WriteInt(UserID);
            over.WriteInt(0);
            over.WriteInt(0);
            Receive(over);
            // Up to 20 frames for the house level to load. The extra frame after it lets the dog's
            // state machine and avatar start.
            for (int i = 0; i < 20 && Application.loadedLevelName != "house"; i++)
            {
                PlayerLoop.RunFrame(0.02f);
            }
            PlayerLoop.RunFrame(0.02f);

            Assert.Equal("house", Application.loadedLevelName);
            AllPetManager mine = newGameMain.instance.selectDogManager;
            Assert.Equal(101, mine.dog_id);
            Assert.Equal(10002, mine.dog_itemid);
            Assert.Equal("stand", mine.CurrentSMState);
            Assert.NotNull(mine.alteravatar);
        }
    }
}
