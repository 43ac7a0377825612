using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using DogsGameServer;
using protocol;
using UnityEngine;
using Xunit;

namespace Game.Tests.Server
{
    // The login as the program does it: the boot objects with the real classes, driven frame by frame, through
    // NetControl -> NetBase -> BriviNexService -> allocation -> proxy, against the server stand-in on this machine.
    public class LoginTests : IDisposable
    {
        const string Account = "dog@example.com";
        const string Password = "secret1";

        readonly short m_gamePort = DogsGameDefines.GamePort;
        readonly string m_prefsDir;
        readonly List<string> m_log = new List<string>();
        readonly GameServer m_server = new GameServer();
        NetControl m_net;

        public LoginTests()
        {
            m_prefsDir = Path.Combine(Path.GetTempPath(), "login-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_prefsDir);
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", m_prefsDir);
            PlayerLoop.Reset();
            // Clears any request still waiting from an earlier test, so a leftover answer check
            // cannot act on this test's connection.
            MyRequestChecker.ClearReq();
            m_server.Account = Account;
            m_server.Password = Password;
        }

        public void Dispose()
        {
            // m_net stays null when a test fails or ends before StartAndLogIn has built the
            // NetControl object.
            if (m_net != null)
            {
                m_net.netbase.Destroy();
            }
            m_server.Stop();
            DogsGameDefines.GamePort = m_gamePort;
            PlayerLoop.Reset();
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", null);
            try { Directory.Delete(m_prefsDir, true); } catch (IOException) { }
        }

        // the stand-in on the policy port, a free allocation port (the setting points there) and the HTTP address
        // of DogsGameDefines; then the boot objects, and the saved account logs in as UILogin.LoginWithAccount does
        void StartAndLogIn(string password)
        {
            m_server.Start(843, 0, 0, new Uri(DogsGameDefines.GAME_BROAD_PATH).Authority);
            DogsGameDefines.GamePort = (short)m_server.AllocPort;
            DogsGameDefines.loginMode = DogsGameDefines.LoginMode.Predefined;
            // The callback can run on other threads than the test's, so it locks m_log, and Logged
            // takes the same lock when it reads.
            Application.RegisterLogCallback((text, stack, type) => { lock (m_log) m_log.Add(text); });

            GameObject main = new GameObject("GameMain");
            main.AddComponent<GameData>();
            main.AddComponent<LoadingLevelControl>();
            main.AddComponent<newGameMain>();
            GameObject go = new GameObject("Net_Control");
            go.AddComponent<GameTimeManager>();
            m_net = go.AddComponent<NetControl>();
            // GameData.instance and m_net.netbase are used only after this first frame has run the
            // new components.
            PlayerLoop.RunFrame(0.02f);

            GameData.instance.SetLastSucessAccount(Account, password);
            m_net.netbase.m_NetConnectFor = (byte)DogsGameDefines.ConnectStyle.Login;
            m_net.netbase.SetANMac_Code(DogsGameDefines.CurMac_Code);
            m_net.netbase.SetANIsGuest(false);
            // The password handed to the connection is the one just saved, so a wrong password
            // given to StartAndLogIn reaches the server unchanged.
            m_net.netbase.SetANPW(GameData.instance.LastSucuessAccount, GameData.instance.LastSucessPw);
            m_net.ConnectAgent();
        }

        /// <summary>
        /// Runs 20 ms frames until done returns true, and fails the test after 20 seconds; the 5 ms
        /// sleep gives the server's threads time to answer between frames.
        /// </summary>
        static void Pump(Func<bool> done, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                PlayerLoop.RunFrame(0.02f);
                Thread.Sleep(5);
            }
        }

        bool Logged(string text)
        {
            lock (m_log)
            {
                // A prefix match, so a handler's name is enough whatever the logged line adds
                // after it, for example "ParseInfo " followed by the error key.
                return m_log.Exists(line => line.StartsWith(text));
            }
        }

        [Fact]
        public void SavedAccountLogsInAndGoesToTheHouse()
        {
            m_server.RoleName = "Anna";
            m_server.Dogs.Add(new GameServer.Dog { ItemID = 101, NickName = "Bello", Gender = 1 });
            StartAndLogIn(Password);

            Pump(() => Application.loadedLevelName == "house", "the house scene");

            Assert.Equal(newGameMain.GameScene._GAMEHOUSE, newGameMain.instance.curScene);
            Assert.Equal(Account, GameData.instance.AccountInfo.LoginName);
            Assert.Equal(GameServer.UserID, GameData.instance.LastSucessID);
            Assert.Equal("Anna", GameData.instance.RoleInfo.RoleName);
            Assert.Equal(GameServer.UserID, GameData.instance.RoleSelfInfo.UserID);
            PtCntUserDogInfo dog = (PtCntUserDogInfo)Assert.Single(GameData.instance.RoleInfo.DogList);
            Assert.Equal(101, dog.DogItemID);
            Assert.Equal("Bello", dog.NickName);
            Assert.Empty(GameData.instance.RoleInfo.GoodsBag);
            Assert.False(GameData.instance.choosedog);
            // A non-zero key shows that the key sent during the login was stored.
            Assert.NotEqual(0, GameData.instance.UserEncryptKey);
            Assert.NotNull(m_net.GetComponent<ChatManager>());
            // The reconnect xcode arrives during a normal login; the reconnect test relies on it.
            Assert.True(Logged("On_PS2C_SendReconnXcode"));

            // the shop's lists, asked after the login, from the shipped mall tables
            Pump(() => GameData.instance.PatternMallList.Count > 0, "the pattern mall");
            // Prices come from the shipped mall tables, looked up by item id 98001 and pattern
            // index 1.
            Assert.Equal(10, GameData.instance.MallInfoList[98001].CurrCashPrice);
            Assert.Equal(500, GameData.instance.PatternMallList[1].CurrGoldPrice);
        }

        [Fact]
        public void WrongPasswordEndsInTheLoginFailureWithTheServersKey()
        {
            m_server.RoleName = "Anna";
            StartAndLogIn("wrong-password");

            Pump(() => Logged("On_AS2C_UserLoginFail"), "the login failure");
            // One more frame runs after the failure is logged, so the state that the asserts read
            // has been updated.
            PlayerLoop.RunFrame(0.02f);

            // the key is the shipped text of a wrong password
            Assert.True(Logged("ParseInfo " + GameServer.ErrWrongPassword));
            Assert.Contains(ServerLanguageInfoConfig.ParseInfo(GameServer.ErrWrongPassword), new[] { "The password is wrong", "密码错误" });
            // The failed login leaves no saved account, the scene stays at InitGame and no role
            // name is set.
            Assert.Equal(string.Empty, GameData.instance.LastSucuessAccount);
            Assert.Equal(newGameMain.GameScene.InitGame, newGameMain.instance.curScene);
            Assert.Null(GameData.instance.RoleInfo.RoleName);
            Assert.False(Logged("On_AS2C_UserLoginOK"));
        }

        [Fact]
        public void NewAccountGoesToTheKennelAndItsNewRoleToTheHouse()
        {
            StartAndLogIn(Password);

            // This server has no role name set, so the account has no role and the login ends in
            // the kennel rather than the house.
            Pump(() => Application.loadedLevelName == "kennel", "the kennel scene");
            Assert.Equal(newGameMain.GameScene._GAMEKENNEL, newGameMain.instance.curScene);
            Assert.True(GameData.instance.choosedog);

            // the kennel's choice, as UIKennel sends it
            m_net.netbase.CreateUserRole("Anna", 1, "icon1", "2000-01-01", "home", 1, 102, "Rex", 0);
            Pump(() => Application.loadedLevelName == "house", "the house scene after the role was created");

            Assert.Equal("Anna", GameData.instance.RoleInfo.RoleName);
            PtCntUserDogInfo dog = (PtCntUserDogInfo)Assert.Single(GameData.instance.RoleInfo.DogList);
            Assert.Equal(102, dog.DogItemID);
            Assert.Equal("Rex", dog.NickName);
            Assert.Equal("Anna", m_server.RoleName);
        }

        // the server drops the link while it runs: the game reconnects with the xcode it was given and the server
        // takes it back (1954), so the game goes on where it was, with no new login
        [Fact]
        public void DroppedLinkReconnectsWithTheXcodeInsteadOfLoggingInAgain()
        {
            m_server.RoleName = "Anna";
            m_server.Dogs.Add(new GameServer.Dog { ItemID = 101, NickName = "Bello", Gender = 1 });
            StartAndLogIn(Password);
            Pump(() => Application.loadedLevelName == "house", "the house scene");

            // Only the links are dropped; the server keeps running, so it can accept the xcode
            // reconnect.
            m_server.DropLinks();
            Pump(() => Logged("On_PS2C_ReconnUseXcodeOK"), "the reconnect");

            Assert.True(Logged("SendReconnUseXcode"));
            Assert.False(Logged("On_PS2C_ReconnUseXcodeFail"));
            lock (m_log)
            {
                // Exactly one login-OK line over the whole test shows that the reconnect did not
                // log in again.
                Assert.Single(m_log, line => line.StartsWith("On_AS2C_UserLoginOK"));
            }
            Assert.Equal(newGameMain.GameScene._GAMEHOUSE, newGameMain.instance.curScene);
        }
    }
}
