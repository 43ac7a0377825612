using System;
using System.Collections.Generic;
using protocol;
using protocol.MallProto.ClientCallback;
using UnityEngine;
using VirtualWorld;
using Xunit;

namespace Game.Tests.Jobs
{
    // The shop, gifts, activities, sign-in and lucky cards: the screens' requests through NetBase and the
    // server's answers through NetBase's MallProto receiver back to the waiting MyRequestChecker and the screen
    public class ShopAndGiftTests : GameTest
    {
        /// <summary>
        /// The fixed game time that the sign-in, cooling and activity times below are built from,
        /// so no outcome depends on the real clock.
        /// </summary>
        static readonly DateTime Now = new DateTime(2026, 12, 10, 12, 0, 0);

        public ShopAndGiftTests()
        {
            // This is cleared here and again in Dispose, so that no test starts with another
            // test's checker state.
            MyRequestChecker.ClearReq();
            // the game clock on Net_Control, set from the server's time as NetBase sets it
            GameObject.Find("Net_Control").AddComponent<GameTimeManager>();
            // the screen messages (MyExceptionManager under "MessageRoot", as in the first scene)
            BootAndLoginTests.ExceptionManager();
            // One frame lets the components just added run their Start before the clock is set on
            // them.
            PlayerLoop.RunFrame(0.02f);
            // A throwaway NetBase serves only as the time source and is destroyed at once. The
            // time string uses the same format as every server time in this file.
            NetBase timesource = new NetBase();
            GameTimeManager.instance.SetServerTime(Now.ToString("yyyy-MM-dd HH:mm:ss"), timesource);
            timesource.Destroy();
        }

        public override void Dispose()
        {
            MyRequestChecker.ClearReq();
            base.Dispose();
        }

        // a screen of the note window as the scene holds it: its widgets set on its fields, then shown
        static T Screen<T>(string name) where T : BaseUIContent
        {
            GameObject go = new GameObject(name);
            // Kept inactive, so Unity runs none of the screen's Awake or OnEnable until its fields
            // are set and it is shown.
            go.SetActive(false);
            return go.AddComponent<T>();
        }

        // a screen that signs or takes a gift (benefit, present, sign-in): the sign texts and button that these screens
        // hold under the same names
        static T SignScreen<T>(string name) where T : BaseUIContent
        {
            T screen = Screen<T>(name);
            // These fields are reached through dynamic so one helper serves every screen type that
            // has them. A screen without one of these fields fails only when the test runs.
            dynamic widgets = screen;
            widgets.SignInText = Widget<SpriteText>("SignInText");
            widgets.SignNumText = Widget<SpriteText>("SignNumText");
            widgets.BtnShowText = Widget<SpriteText>("BtnShowText");
            widgets.SignBtn = Widget<UIStateToggleBtn>("SignBtn");
            return screen;
        }

        static PtCntActivityInfo Activity(int id, byte state, string param, string award)
        {
            PtCntActivityInfo info = new PtCntActivityInfo();
            info.ActivityID = id;
            info.ActivityName = info.ActivityDescribe = info.CondDescribe = "";
            // The activity runs across Now, so it is live in every test.
            info.ActivityStartTime = "2026-12-01 00:00:00";
            info.ActivityEndTime = "2026-12-31 00:00:00";
            info.ActiveParam = param;
            info.AwardDescribe = award;
            info.State = state;
            return info;
        }

        // the mall list the server opens replaces the catalogue price that the shop's buy checks the
        // player's diamonds against (catalogue: 10 diamonds; mall: 30)
        [Fact]
        public void TheOpenedMallsPriceIsWhatTheShopChecksTheDiamondsAgainst()
        {
            // 20 diamonds cover the catalogue price of 10 but not the mall price of 30.
            GameData.instance.AccountInfo.Cash = 20;
            // Membership expired before Now, so the check runs for a non-member.
            GameData.instance.RoleInfo.MemberExpireTime = "2026-01-01 00:00:00";
            Assert.True(MyExceptionManager.instance.CheckRoleAccount(98001));

            PtCntGoodsMallInfo goods = new PtCntGoodsMallInfo();
            goods.ViewClass = "other";
            goods.GoodsID = 98001;
            goods.CurrCashPrice = 30;
            // The answer is an int and a string, then the goods list: its count as a ushort (1)
            // and each goods.
            InStream msg = Message(1256);
            msg.WriteInt(0);
            msg.WriteString("");
            msg.WriteUShort(1);
            METHODS.PtCntGoodsMallInfo_Write(msg, goods);
            Receive(msg);

            Assert.Equal(30, GameData.instance.MallInfoList[98001].CurrCashPrice);
            // The same 20 diamonds now fall short, because 20 < 30.
            Assert.False(MyExceptionManager.instance.CheckRoleAccount(98001));
        }

        // the daily benefit asks for activity list 3; an untaken day can be taken, and once taken the button
        // only says so
        [Fact]
        public void TheDailyBenefitIsTakenOnceADay()
        {
            UIBenefitContent screen = SignScreen<UIBenefitContent>("Benefit");
            screen.Show(null);
            // Show sends its request at once, so it is the last one sent.
            Assert.Equal(Hex(SendCallback.C2LS_GetActivityList(3)), Net.Sent[Net.Sent.Count - 1]);

            InStream list = Message(2745);
            list.WriteByte(3);
            list.WriteUShort(1);
            // The count is drawn as PassDays over TotalDays: 2 of 7 gives "2 / 7".
            METHODS.PtCntActivityInfo_Write(list, Activity(301, 0, "TotalDays=7;PassDays=2", ""));
            Receive(list);
            Assert.Equal("2 / 7", screen.SignNumText.Text);

            screen.OnClick(null);
            Assert.Equal(Hex(SendCallback.C2LS_TakeDayPresent4ChargeAward(301)), Net.Sent[Net.Sent.Count - 1]);
            InStream taken = Message(2772);
            taken.WriteInt(301);
            // The answer carries the activity again, now in state 1 with PassDays 3, and the
            // screen redraws from it.
            METHODS.PtCntActivityInfo_Write(taken, Activity(301, 1, "TotalDays=7;PassDays=3", ""));
            taken.WriteInt(20);
            Receive(taken);
            Assert.Equal("3 / 7", screen.SignNumText.Text);

            // Sent is counted first, so the second click is shown to send nothing at all.
            int sent = Net.Sent.Count;
            screen.OnClick(null);
            Assert.Equal(sent, Net.Sent.Count);
            Assert.Equal(DogsGameDefines.TodayAlreadyTake, ScreenMessage());
        }

        // a level-up gift is taken only at its level; once taken the list is asked for again
        [Fact]
        public void ALevelUpGiftIsTakenOnlyAtItsLevel()
        {
            // At level 10, gift 201's condition "10" is reached and gift 202's "20" is not.
            GameData.instance.RoleInfo.Level = 10;
            PtCntActivityInfo gift10 = Activity(201, 0, "", "500|20");
            gift10.CondDescribe = "10";
            PtCntActivityInfo gift20 = Activity(202, 0, "", "1000|50");
            gift20.CondDescribe = "20";
            PtCntActivityList list = new PtCntActivityList();
            list.Add(gift10);
            list.Add(gift20);
            List<LevelGiftInfo> gifts = LevelGiftInfo.GetLevelGiftList(list);
            UILevelUp screen = Screen<UILevelUp>("LevelUpGift");
            UILevelGiftItem level20 = Widget<UILevelGiftItem>("Gift202");
            level20.ShowData = gifts[1];
            UILevelGiftItem level10 = Widget<UILevelGiftItem>("Gift201");
            level10.ShowData = gifts[0];

            screen.CollectLevelUpGift(level20);
            // The list is empty, so the refused gift sent no request of any kind.
            Assert.Empty(Net.Sent);
            Assert.Equal(DogsGameDefines.LevelRequestNotEnough, ScreenMessage());

            screen.CollectLevelUpGift(level10);
            Assert.Equal(Hex(SendCallback.C2LS_TakeActivityAward(2, 201)), Net.Sent[Net.Sent.Count - 1]);
            InStream taken = Message(2751);
            taken.WriteByte(2);
            taken.WriteInt(201);
            taken.WriteInt(20);
            taken.WriteInt(500);
            taken.WriteUShort(0);
            Receive(taken);
            // After the award answer, the screen asks for list 2 again.
            Assert.Equal(Hex(SendCallback.C2LS_GetActivityList(2)), Net.Sent[Net.Sent.Count - 1]);
        }

        // a charge gift shows its award (gold|diamonds|goods) by name and count; its Collect button takes the
        // award (activity type 5) once, and only a gift the server offers (state 0)
        [Fact]
        public void AChargeGiftIsTakenOnceByItsCollectButton()
        {
            Widget<UIGiftPackage>("GiftPackage");
            UIChargeGiftItem gift = Widget<UIChargeGiftItem>("ChargeGift");
            gift.RewardBtnShowText = Widget<SpriteText>("RewardBtnShowText");
            gift.RewardShowText = Widget<SpriteText>("RewardShowText");
            // One widget serves all three texts because the test reads none of them.
            gift.LevelRequsestShowText = gift.NeedLevel = gift.RewardText = Widget<SpriteText>("ChargeGiftText");
            // In state 2 the gift is not offered. Its award "0|20|0" is 20 diamonds and no gold or
            // goods, shown as "X 20".
            gift.SetRefresh(Activity(501, 2, "", "0|20|0"));
            Assert.Equal(DogsGameDefines.RewardContextValue + DogsGameDefines.DiamondWord + " X 20", gift.RewardShowText.Text);
            gift.OnClick(null);
            Assert.Empty(Net.Sent);
            Assert.Equal(DogsGameDefines.ActivitCannotGet, ScreenMessage());

            // The state is changed on the ShowData object the item holds, which its click reads.
            gift.ShowData.State = 0;
            gift.OnClick(null);
            // Comparing the whole list proves this click sent exactly one request.
            Assert.Equal(new[] { Hex(SendCallback.C2LS_TakeActivityAward(5, 501)) }, Net.Sent);
            InStream taken = Message(2751);
            taken.WriteByte(5);
            taken.WriteInt(501);
            taken.WriteInt(0);
            taken.WriteInt(100);
            taken.WriteUShort(0);
            Receive(taken);
            // Once taken, the button text is a single space.
            Assert.Equal(" ", gift.RewardBtnShowText.Text);

            gift.OnClick(null);
            // There is still only one request: the third click sends nothing.
            Assert.Single(Net.Sent);
            Assert.Equal(DogsGameDefines.HasCollect, ScreenMessage());
        }

        // the first-recharge award is asked for with the diamonds typed in, by VIPs only
        [Fact]
        public void TheFirstRechargeAwardIsForVIPsOnly()
        {
            // 500 diamonds cover the 300 typed, so only the VIP rule refuses the first click.
            GameData.instance.AccountInfo.Cash = 500;
            UIFirstRechangeContent screen = Screen<UIFirstRechangeContent>("FirstRecharge");
            screen.InputDiamondNum = Widget<MyTextField>("InputDiamondNum");
            screen.InputDiamondNum.txt_fl = Widget<UITextField>("InputField");
            screen.InputDiamondNum.Text = "300";

            screen.OnClick(null);
            Assert.Empty(Net.Sent);
            Assert.Equal(DogsGameDefines.OnlyToVIp, ScreenMessage());

            GameData.instance.RoleInfo.C_IsVip = 1;
            screen.OnClick(null);
            Assert.Equal(Hex(SendCallback.C2LS_TakeGodOfWealthAward(101, 300)), Net.Sent[Net.Sent.Count - 1]);
        }

        // the present activity shows the goods it gives; taken once, the button then says it was taken
        [Fact]
        public void ThePresentActivityShowsItsGoodsAndIsTakenOnce()
        {
            UISendGiftContent screen = SignScreen<UISendGiftContent>("SendGift");
            screen.Show(null);
            Assert.Equal(Hex(SendCallback.C2LS_GetPresentActivityInfo(4)), Net.Sent[Net.Sent.Count - 1]);

            InStream info = Message(3086);
            info.WriteByte(4);
            METHODS.PtCntActivityInfo_Write(info, Activity(401, 0, "", "0|0|1008"));
            Receive(info);
            // The award "0|0|1008" is goods 1008 alone, shown by its item name with "X 1".
            Assert.Equal(DogsGameDefines.CanGetGiftNote + GoodsManager.instance.GetItemName(1008) + " X 1", screen.SignNumText.Text);

            screen.OnClick(null);
            Assert.Equal(Hex(SendCallback.C2LS_TakeActivityAward(4, 401)), Net.Sent[Net.Sent.Count - 1]);
            InStream taken = Message(2751);
            taken.WriteByte(4);
            taken.WriteInt(401);
            taken.WriteInt(0);
            taken.WriteInt(0);
            taken.WriteUShort(0);
            Receive(taken);

            int sent = Net.Sent.Count;
            screen.OnClick(null);
            Assert.Equal(sent, Net.Sent.Count);
            Assert.Equal(DogsGameDefines.AlreadyGetGift, ScreenMessage());
        }

        // a gift code is exchanged and the field emptied when the server answers; an empty code is not sent
        [Fact]
        public void AGiftCodeIsExchangedAndAnEmptyOneRefused()
        {
            UIGiftExchange screen = Screen<UIGiftExchange>("GiftExchange");
            screen.ExchangeInput = Widget<MyTextField>("ExchangeInput");
            screen.ExchangeInput.txt_fl = Widget<UITextField>("ExchangeField");
            // An empty code is refused before anything is sent.
            screen.ExchangeInput.Text = "";
            screen.GiftExchangeClick(null);
            Assert.Empty(Net.Sent);
            Assert.Equal(DogsGameDefines.InputCannotBeEmpty, ScreenMessage());

            screen.ExchangeInput.Text = "DOG-2026";
            screen.GiftExchangeClick(null);
            Assert.Equal(Hex(SendCallback.C2LS_ExchangeActiveCard("DOG-2026")), Net.Sent[Net.Sent.Count - 1]);

            InStream ok = Message(1833);
            ok.WriteString("DOG-2026");
            ok.WriteInt(1008);
            ok.WriteInt(2);
            ok.WriteUShort(0);
            Receive(ok);
            // The answer echoes the same code, and the field is emptied only then.
            Assert.Equal(string.Empty, screen.ExchangeInput.Text);
        }

        // the server's continuous-login award (here gold) is kept for the daily reward window, which checks
        // the days logged in (the rest left open), rolls on the last one, and is gone once collected
        [Fact]
        public void TheDailyRewardChecksTheDaysLoggedInAndClosesOnCollect()
        {
            // The answer is five ints: 3 days logged in and 200 gold.
            InStream award = Message(1842);
            award.WriteInt(3);
            award.WriteInt(0);
            award.WriteInt(200);
            award.WriteInt(0);
            award.WriteInt(0);
            Receive(award);
            // These are kept as 3 days, reward id 2 and a count of 200.
            Assert.Equal(new[] { 3, 2, 200 }, new[] { GameData.instance.continuedays, GameData.instance.dailyrewardid, GameData.instance.dailyrewardnum });

            UIDailyReward window = Widget<UIDailyReward>("UIDailyReward");
            window.Title = Widget<SpriteText>("Title");
            window.CollectBtn = Widget<UIButton>("Login Reward Collect");
            window.DailyRewardList = Widget<UIScrollList>("Login Reward ScrollList");
            window.dailyreward_roll = new GameObject("dailyreward_roll");
            // Five day rows, each with the Check and Chance children that the window hides by
            // moving them to z -1000.
            UIListItemContainer[] days = new UIListItemContainer[5];
            for (int i = 0; i < days.Length; i++)
            {
                days[i] = Widget<UIListItemContainer>("Login Reward ListContainer");
                new GameObject("Login Reward Check").transform.parent = days[i].transform;
                new GameObject("Login Reward Chance").transform.parent = days[i].transform;
                window.DailyRewardList.AddItem(days[i]);
            }
            window.ShowDay(GameData.instance.continuedays);
            // Several frames run, so the window's per-frame work is done before the rows are read.
            for (int i = 0; i < 6; i++)
            {
                PlayerLoop.RunFrame(0.02f);
            }

            for (int i = 0; i < days.Length; i++)
            {
                // Rows before the fourth (days 1 to 3 logged in) hide Chance, and later rows hide
                // Check. The roll is cloned only onto the third row, the last day logged in.
                string hidden = i < 3 ? "Login Reward Chance" : "Login Reward Check";
                Assert.Equal(-1000f, days[i].transform.FindChild(hidden).localPosition.z);
                Assert.Equal(i == 2, days[i].transform.FindChild("dailyreward_roll(Clone)") != null);
            }
            // The fifth row is labelled from day 4 with the "more than" text added, not as day 5.
            Assert.Equal(4 + DogsGameDefines.Attribute_Days_SHOW_Text + DogsGameDefines.MoreThan_show_text, days[4].Text);

            window.CollectBtn.Tap();
            // Collecting removes the window object from the scene.
            Assert.Null(GameObject.Find("UIDailyReward"));
        }

        // the sign-in count is asked for when the window opens; last signed yesterday, today can be signed
        [Fact]
        public void SignInIsOfferedTheDayAfterTheLastOne()
        {
            UISignInContent screen = SignScreen<UISignInContent>("SignIn");
            screen.NextSignText = Widget<SpriteText>("NextSignText").gameObject.AddComponent<CountDownText>();
            screen.Show(null);
            Assert.Equal(Hex(SendCallback.C2LS_QuerySignInTimes()), Net.Sent[Net.Sent.Count - 1]);

            InStream times = Message(2757);
            times.WriteByte(2);
            // The last sign-in was a day before Now, with 2 of 7 signed.
            times.WriteString(Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"));
            times.WriteByte(7);
            Receive(times);
            Assert.Equal("2 / 7", screen.SignNumText.Text);

            screen.OnClick(null);
            Assert.Equal(Hex(SendCallback.C2LS_SignIn()), Net.Sent[Net.Sent.Count - 1]);
        }

        // signed in today already: the button says so and nothing is sent
        [Fact]
        public void SignInIsRefusedOnTheDayOfTheLastOne()
        {
            UISignInContent screen = SignScreen<UISignInContent>("SignIn");
            screen.NextSignText = Widget<SpriteText>("NextSignText").gameObject.AddComponent<CountDownText>();
            screen.Show(null);
            InStream times = Message(2757);
            times.WriteByte(3);
            // The last sign-in was two hours before Now, on the same day, so today is already
            // signed.
            times.WriteString(Now.AddHours(-2).ToString("yyyy-MM-dd HH:mm:ss"));
            times.WriteByte(7);
            Receive(times);

            int sent = Net.Sent.Count;
            screen.OnClick(null);
            Assert.Equal(sent, Net.Sent.Count);
            Assert.Equal(DogsGameDefines.CanNotSignNote, ScreenMessage());
        }

        // a lucky-card group whose cooling time has passed swings for free; the server's card is a dog chest
        // in the bag, which is opened, and the group's misses and next free time are taken from the answer
        [Fact]
        public void ALuckyCardGroupPastItsCoolingSwingsFreeAndOpensTheChestItGives()
        {
            PtCntUserGoodsInfo chest = new PtCntUserGoodsInfo();
            chest.GoodsID = 61001;
            chest.UniqueID = "chest-1";
            chest.Num = 1;
            chest.C_GoodsClass = EnumGoodsClass.EGC_DogChest;
            GameData.instance.RoleInfo.GoodsBag.Add(chest);
            SwingDogInfo group = new SwingDogInfo();
            group.GroupID = 1;
            group.Price = 100;
            // UpdateTime is the next free time. One minute ago means this swing is free, and the
            // next free time is the answer's time plus CoolingTime.
            group.CoolingTime = 3600;
            group.HasCooling = true;
            group.UpdateTime = Now.AddMinutes(-1);
            UISwingDogContent screen = Screen<UISwingDogContent>("SwingDog");
            screen.FirstRechangeList = Widget<UIScrollList>("FirstRechangeList");
            UISwingDogItem item = Widget<UISwingDogItem>("SwingItem1");
            item.ShowData = group;

            screen.SwingDog(item);
            Assert.Equal(Hex(SendCallback.C2LS_FreshCowry(1, 0)), Net.Sent[Net.Sent.Count - 1]);

            InStream ok = Message(2739);
            ok.WriteInt(1);
            ok.WriteByte(0);
            ok.WriteInt(0);
            // The answer carries the goods 61001 (the bag's chest), a count of 1, 4 misses, and
            // "group=next time" pairs.
            ok.WriteInt(5);
            ok.WriteInt(61001);
            ok.WriteInt(1);
            ok.WriteInt(4);
            ok.WriteString("1=" + Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Receive(ok);

            // The chest is opened by its goods id together with the bag's unique id.
            Assert.Equal(Hex(SendCallback.C2LS_OpenDogChest(61001, "chest-1")), Net.Sent[Net.Sent.Count - 1]);
            Assert.Equal(4, group.UnSucessCount);
            // The answer's time plus 3600 seconds of cooling gives Now plus one hour.
            Assert.Equal(Now.AddHours(1), group.UpdateTime);
        }

        // a group still cooling costs diamonds: with too few nothing is swung
        [Fact]
        public void ALuckyCardGroupStillCoolingIsNotSwungWithoutTheDiamonds()
        {
            // 50 diamonds are below the price of 100, and the next free time is 30 minutes ahead.
            GameData.instance.AccountInfo.Cash = 50;
            SwingDogInfo group = new SwingDogInfo();
            group.GroupID = 1;
            group.Price = 100;
            group.HasCooling = true;
            group.UpdateTime = Now.AddMinutes(30);
            UISwingDogContent screen = Screen<UISwingDogContent>("SwingDog");
            UISwingDogItem item = Widget<UISwingDogItem>("SwingItem1");
            item.ShowData = group;

            screen.SwingDog(item);

            Assert.Empty(Net.Sent);
        }
    }
}
