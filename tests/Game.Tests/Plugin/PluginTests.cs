using System;
using System.Collections.Generic;
using System.IO;
using CalneTia;
using protocol;
using UnityEngine;
using Xunit;

namespace Game.Tests.Plugin
{
    // The platform glue (PluginAgent and its managers) on a player that is not on Android: no store, no share
    // plugin, no ads; answers of the Java side are sent to the managers by name, as UnitySendMessage does.
    public class PluginTests : SceneTest
    {
        public PluginTests()
        {
            // AndroidJavaObject.Calls is static and outlives a test, so it is emptied first;
            // otherwise the "share" check below could see calls from an earlier test.
            AndroidJavaObject.Calls.Clear();
        }

        // the boot objects the agent leans on (net, game data, the screen messages), then the agent itself
        static PluginAgent StartAgent()
        {
            new GameObject("Net_Control").AddComponent<NetControl>();
            GameObject main = new GameObject("GameMain");
            main.AddComponent<GameData>();
            main.AddComponent<LoadingLevelControl>();
            main.AddComponent<newGameMain>();
            // The player appears logged in, with a role of user 7 and a login name.
            PtCntUserRoleInfo role = new PtCntUserRoleInfo();
            role.UserID = 7;
            GameData.instance.SetUserRoleList(role);
            GameData.instance.AccountInfo.LoginName = "dog@example.com";

            Jobs.BootAndLoginTests.ExceptionManager();
            // One frame first, so the boot objects have run their start-up before the agent is
            // asked for.
            PlayerLoop.RunFrame(0.02f);

            PluginAgent agent = PluginAgent.Instance;
            // A second frame gives the agent its own start-up; the tests look for the managers by
            // name only after it.
            PlayerLoop.RunFrame(0.02f);
            return agent;
        }

        [Fact]
        public void AgentStartReachesEveryManager()
        {
            StartAgent();

            Assert.NotNull(GameObject.Find("ShareManager"));
            Assert.NotNull(GameObject.Find("PurchaseManager"));
            Assert.NotNull(GameObject.Find("UnityAdsAgent"));
            Assert.NotNull(GameObject.Find("AdsManager"));
            Assert.NotNull(GameObject.Find("GameCenter"));
        }

        [Fact]
        public void APurchaseFromTheShopEndsUnpaid()
        {
            PluginAgent agent = StartAgent();
            List<PayResultCode> results = new List<PayResultCode>();
            PurchaseManager.Instance.OnPayResultEvent += (result, msg) => results.Add(result);
            DiamondInfo diamond = new DiamondInfo();
            diamond.ProductID = "diamond_60";
            diamond.ProductID_Ali = "ali_diamond_60";
            diamond.Price = 6;

            // the shop's buy button: off Android GoPay keeps the diamond and opens no pay dialog
            agent.GoPay(diamond);
            // GoPay alone reports nothing; a result comes only once the pay dialog's answer
            // arrives.
            Assert.Empty(results);
            // the pay dialog's answer: Alipay, with its order request
            agent.gameObject.SendMessage("OnSelectPayView", "Ali");

            // Exactly one Failed result, and the CANNOT_BUY text on the screen.
            Assert.Equal(new[] { PayResultCode.Failed }, results);
            Assert.Equal(DogsGameDefines.CANNOT_BUY, ScreenMessage());
        }

        [Fact]
        public void AShareResultReachesShareManagersCallback()
        {
            StartAgent();
            List<ShareResultCode> results = new List<ShareResultCode>();
            ShareManager.Instance.OnShareResultEvent += result => results.Add(result);
            ShareInfo info = new ShareInfo();
            info.msg = DogsGameDefines.WB_SHARE_PIC_NOTE + 7;
            info.imagePath = Application.persistentDataPath + "/SavedScreen.png";

            // no share plugin is loaded here: nothing is shared, nothing answers
            ShareManager.Instance.ShareByMode(info, ShareMode.Weixin);
            Assert.Empty(results);
            // The Java side was never asked to share.
            Assert.DoesNotContain(AndroidJavaObject.Calls, call => call.Method == "share");

            // the share plugin's answer "<plugin>;<code>"
            GameObject.Find("ShareManager").SendMessage("OnShareResult", "ShareWeiXin;" + (int)ShareResultCode.Success);

            // One Success result, from the code after the ';', and the share-success text on the
            // screen.
            Assert.Equal(new[] { ShareResultCode.Success }, results);
            Assert.Equal(DogsGameDefines.SHARE_PIC_SUCCESS, ScreenMessage());
        }

        [Fact]
        public void AShareAnswerWithoutACodeIsDropped()
        {
            StartAgent();
            List<ShareResultCode> results = new List<ShareResultCode>();
            ShareManager.Instance.OnShareResultEvent += result => results.Add(result);

            // With no ";<code>" part, no result is raised, and the answer does not throw.
            ShareManager.Instance.OnShareResult("ShareWeibo");

            Assert.Empty(results);
        }

        [Fact]
        public void AdsAreNeverReadyAndTheShopSaysSo()
        {
            StartAgent();

            // UIHouse.WatchADCall for YouMi
            AdsManager.Instance.ShowAds(AdsMode.AdsYouMi);

            // YouMi is never ready here, so the retry text is shown.
            Assert.Equal(DogsGameDefines.RetryWhenAdsNotShow, ScreenMessage());
        }

        [Fact]
        public void TheServersDailyLimitStopsWatchingAds()
        {
            StartAgent();
            NetBase netbase = NetControl.instance.netbase;
            // Before any count arrives from the server, watching is allowed.
            Assert.True(AdsManager.Instance.CanContinueToWatchAds("YouMi"));

            // With 3 and 2 in these places, watching may still go on.
            netbase.On_LS2C_GetCntAdCountOK("YouMi", 10, 50, 3, 2, "2026-12-10 08:00:00", 0);
            Assert.True(AdsManager.Instance.CanContinueToWatchAds("YouMi"));

            netbase.On_LS2C_GetCntAdCountOK("YouMi", 11, 55, 3, 3, "2026-12-10 09:00:00", 0);
            // With 3 and 3 the limit is reached, and YouMi stops.
            Assert.False(AdsManager.Instance.CanContinueToWatchAds("YouMi"));
            // The limit is kept per ad name, so Admob is untouched by YouMi's count.
            Assert.True(AdsManager.Instance.CanContinueToWatchAds("Admob"));
        }
    }
}
