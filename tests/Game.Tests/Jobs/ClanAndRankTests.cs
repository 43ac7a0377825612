/*
 * Drives the clan and ranking screens end to end without a server: each test builds a screen's
 * widgets by name, calls its click or Show handler, feeds a hand-built server answer through
 * Receive, and asserts on the requests in Net.Sent, the player's data in GameData and
 * ClanShowInfo, the rows in the screen's scroll list and the text ScreenMessage reports. Server
 * answers are written field by field in the message's order, with the matching METHODS writer for
 * each structured part, so the order of the Write calls must match what the client reads. Most
 * tests end by checking that MyRequestChecker has no waiting request, which shows the answer
 * released the request the click opened.
 */
using System;
using System.Collections.Generic;
using protocol;
using protocol.GuildProto.ClientCallback;
using UnityEngine;
using VirtualWorld;
using Xunit;

namespace Game.Tests.Jobs
{
    // The clan screens (BaseUIContents on their widgets) and their answers through NetGuild and MyRequestChecker
    public class ClanTests : GameTest
    {
        /// <summary>
        /// The clan id used by every guild, member, application and message these tests build, so
        /// requests and answers always refer to the same clan.
        /// </summary>
        const int GuildID = 12;

        /// <summary>
        /// xUnit builds a fresh instance for each test, so clearing the request checker here keeps
        /// a request left waiting by an earlier test from failing this test's final CurRChecker
        /// check.
        /// </summary>
        public ClanTests()
        {
            MyRequestChecker.ClearReq();
        }

        /// <summary>
        /// A text field is two widgets: the MyTextField itself and its inner UITextField, found by
        /// the name with "_txt" appended and wired into txt_fl so that setting Text reaches an
        /// input widget.
        /// </summary>
        static MyTextField TextField(string name)
        {
            MyTextField field = Widget<MyTextField>(name);
            field.txt_fl = Widget<UITextField>(name + "_txt");
            return field;
        }

        // the screen messages as MyExceptionManager shows them (its text prefab and the EZ GUI camera)
        internal static void ScreenMessages()
        {
            // The frame run after setting up the exception manager lets the objects it builds be
            // ready before a test reads ScreenMessage.
            BootAndLoginTests.ExceptionManager();
            PlayerLoop.RunFrame(0.02f);
        }

        /// <summary>
        /// The chairman argument decides leadership: passing UserID makes the test player the
        /// clan's leader, while any other id, such as 99, leaves the player an ordinary member.
        /// </summary>
        static PtGuildInfo Guild(int chairman)
        {
            PtGuildInfo guild = new PtGuildInfo();
            guild.GuildID = GuildID;
            guild.GuildName = "Pack";
            guild.Level = 2;
            guild.C_ChairUserID = chairman;
            return guild;
        }

        // the create button sends the name; the server's guild makes the player its member and the screen's clan
        [Fact]
        public void CreatingAClanSendsItsNameAndTheAnswerMakesThePlayerItsMember()
        {
            // Gold is set to exactly 100000, the creation cost the create screen shows, so the
            // cost check passes with nothing to spare.
            ScreenMessages();
            UIClanCreat screen = Widget<UIClanCreat>("ClanCreat");
            screen.ClanName = TextField("ClanName");
            screen.ClanIntro = TextField("ClanIntro");
            screen.ClanName.Text = "Pack";
            screen.ClanIntro.Text = "dogs";
            GameData.instance.RoleInfo.Gold = 100000;

            screen.CreatClick(null);
            // Exactly one request must have gone out, carrying the typed name and intro; the 0 and
            // the empty string are sent as they stand.
            Assert.Equal(new[] { Hex(SendCallback.C2RS_CreateGuild("Pack", 0, "dogs", string.Empty)) }, Net.Sent);

            // The answer's guild names the player as chairman, which the asserts below expect to
            // produce both membership and leadership.
            InStream ok = Message(2847); // RS2C_CreateGuildOK
            METHODS.PtGuildInfo_Write(ok, Guild(UserID));
            ok.WriteInt(100000);
            Receive(ok);

            Assert.Equal(GuildID, GameData.instance.RoleInfo.InGuildID);
            Assert.Equal("Pack", GameData.instance.RoleInfo.InGuildName);
            Assert.Equal(GuildID, ClanShowInfo.instance.MyGuildInfo.GuildID);
            Assert.True(ClanShowInfo.instance.IClanLeader);
            // A null checker means the creation answer closed the request opened by CreatClick.
            Assert.Null(MyRequestChecker.CurRChecker);
        }

        // no request without a name, nor with less gold than the clan costs; a refused creation leaves no clan
        [Fact]
        public void ClanCreationNeedsANameAndTheGoldAndARefusalLeavesNoClan()
        {
            // Two refused attempts come first: an empty name with enough gold, then a name with
            // 99999 gold, one short of the 100000 cost; neither may send anything.
            ScreenMessages();
            UIClanCreat screen = Widget<UIClanCreat>("ClanCreat");
            screen.ClanName = TextField("ClanName");
            screen.ClanIntro = TextField("ClanIntro");
            screen.ClanName.Text = string.Empty;
            screen.ClanIntro.Text = string.Empty;
            GameData.instance.RoleInfo.Gold = 100000;
            screen.CreatClick(null);

            screen.ClanName.Text = "Pack";
            GameData.instance.RoleInfo.Gold = 99999;
            screen.CreatClick(null);
            // Checked only after both refused clicks, so it proves that neither one sent a
            // request.
            Assert.Empty(Net.Sent);

            // With the gold restored to 100000 the third click sends the only request, and the
            // failure answer, an error key and value followed by the clan name, must leave
            // InGuildID at 0.
            GameData.instance.RoleInfo.Gold = 100000;
            screen.CreatClick(null);
            InStream fail = Message(2846); // RS2C_CreateGuildFail
            PtKeyValueInfo err = new PtKeyValueInfo();
            err.Key = "err";
            err.Value = "10600";
            METHODS.PtKeyValueInfo_Write(fail, err);
            fail.WriteString("Pack");
            Receive(fail);

            Assert.Single(Net.Sent);
            Assert.Equal(0, GameData.instance.RoleInfo.InGuildID);
            // The refusal must also release the waiting request, just as a success would.
            Assert.Null(MyRequestChecker.CurRChecker);
        }

        // a player with no clan opens clan creation, its cost shown and, leading no clan, no change button
        [Fact]
        public void APlayerWithNoClanOpensClanCreation()
        {
            // ResetDate clears the clan info the screen reads, so the player counts as having no
            // clan and the second-level window's left change button is expected to stay hidden.
            ClanShowInfo.instance.ResetDate();
            UIL2TypeWindow l2 = BootAndLoginTests.L2Window();
            // One frame lets the L2 window and its buttons set themselves up before the create
            // screen is shown.
            PlayerLoop.RunFrame(0.02f);
            UIClanCreat screen = Widget<UIClanCreat>("ClanCreat");
            screen.ClanName = TextField("ClanName");
            screen.ClanIntro = TextField("ClanIntro");
            screen.ClanName.show_text = Widget<SpriteText>("ClanName_show");
            screen.ClanIntro.show_text = Widget<SpriteText>("ClanIntro_show");
            screen.ClanCreatBtn = Widget<UIButton>("ClanCreatBtn");
            screen.NeedCost = Widget<SpriteText>("NeedCost");
            screen.NeedCostIcon = Widget<UIStateToggleBtn>("NeedCostIcon");

            screen.Show(null);

            // The cost is read from the game's data, not from the test, and must show as the plain
            // number 100000.
            Assert.Equal("100000", screen.NeedCost.Text);
            Assert.True(l2.LeftChangeBtn.IsHidden());
        }

        // the sign-in page reads the member's last sign-in; a free sign-in goes once a day and raises the clan
        [Fact]
        public void FreeSignInGoesOnceADayAndTheAnswerRaisesTheClan()
        {
            ScreenMessages();
            // The fixed game clock makes the day comparison of sign-in times give the same result
            // on every run.
            GameClock();
            GameData.instance.RoleInfo.InGuildID = GuildID;
            // Guild(99) makes the player a member, not the leader, of the clan being signed into.
            ClanShowInfo.instance.MyGuildInfo = Guild(99);
            UIClanSign screen = Widget<UIClanSign>("ClanSign");
            screen.FreeSignGetXP = Widget<SpriteText>("FreeSignGetXP");
            screen.PaySignGetXP = Widget<SpriteText>("PaySignGetXP");
            screen.PaySignCost = Widget<SpriteText>("PaySignCost");
            screen.ClanSignNote = Widget<SpriteText>("ClanSignNote");
            screen.PaySignBtnText = Widget<SpriteText>("PaySignBtnText");
            screen.FreeSignBtnText = Widget<SpriteText>("FreeSignBtnText");
            // The countdown text is a CountDownText component added to the SpriteText widget's
            // object, so both sit on the same GameObject.
            screen.SignInCountDown = Widget<SpriteText>("SignInCountDown").gameObject.AddComponent<CountDownText>();
            screen.FreeSign = Widget<UIStateToggleBtn>("FreeSign");
            screen.PaySign = Widget<UIStateToggleBtn>("PaySign");

            // Show asks the server for the player's own member record first; the sign-in click
            // after the answer relies on that record's last sign-in time.
            screen.Show(null);
            InStream member = Message(2917); // RS2C_ViewGuildMemberOK
            PtGuildMemberInfo me = new PtGuildMemberInfo();
            me.GuildID = GuildID;
            me.UserID = UserID;
            me.JoinTime = "2026-11-01 08:00:00";
            me.LastSignInTime = "2026-12-09 09:00:00";
            METHODS.PtGuildMemberInfo_Write(member, me);
            Receive(member);
            // The click must send a sign-in of the activity mood type, as the asserted request
            // list shows second after the member view.
            screen.ClickFreeSignIn(null);

            Assert.Equal(new[] {
                Hex(SendCallback.C2RS_ViewGuildMember(GuildID, UserID)),
                Hex(SendCallback.C2RS_GuildSignIn(GuildID, (byte)ClanSignMOODType.MOODTYPE_ACTIVITY)) }, Net.Sent);

            // The answer's fields follow the message layout; the byte 3 and the int 40 become the
            // clan's new Level and Exp, and the time string becomes the member's LastSignInTime,
            // as the asserts check.
            InStream ok = Message(2906); // RS2C_GuildSignInOK
            ok.WriteInt(GuildID);
            ok.WriteByte(0);
            ok.WriteString("2026-12-10 12:00:05");
            ok.WriteInt(0);
            ok.WriteInt(1);
            ok.WriteByte(3);
            ok.WriteInt(40);
            Receive(ok);

            Assert.Equal(3, ClanShowInfo.instance.MyGuildInfo.Level);
            Assert.Equal(40, ClanShowInfo.instance.MyGuildInfo.Exp);
            Assert.Equal("2026-12-10 12:00:05", ClanShowInfo.instance.MyMemberInfo.LastSignInTime);

            // the same day again: no request, the screen says so
            screen.ClickFreeSignIn(null);
            // Still two requests: the sign-in time just stored falls on the clock's current day,
            // so the second click is refused with CanNotSignNote and sends nothing.
            Assert.Equal(2, Net.Sent.Count);
            Assert.Equal(DogsGameDefines.CanNotSignNote, ScreenMessage());
        }

        // the clan list as its prefab holds it: the scroll list, a shelf prefab and an item prefab
        static UIClanRankList ClanList()
        {
            // The scroll list, the UIScrollList it moves and the UIClanRankList all sit on one
            // object, matching how the list's prefab holds them.
            GameObject listobj = new GameObject("ClanRankList");
            MyScrollList scroll = listobj.AddComponent<MyScrollList>();
            scroll.Mover_List = listobj.AddComponent<UIScrollList>();
            UIClanRankList list = listobj.AddComponent<UIClanRankList>();
            list.MyShelfList = scroll;
            list.ShelfPrefab.Prefab = Widget<BaseMyUIShelfObj>("Shelf").gameObject;
            UIClanRankItem item = Widget<UIClanRankItem>("ClanRankItem");
            item.Name = Widget<SpriteText>("Name");
            item.Population = Widget<SpriteText>("Population");
            item.ClanLevelText = Widget<SpriteText>("ClanLevelText");
            item.LevelBtn = Widget<UIButton>("LevelBtn");
            item.JoinBtn = Widget<UIButton>("JoinBtn");
            // Re-parenting the text and button widgets under the item makes them children of the
            // item prefab, so each row copied from it carries its own set of widgets.
            foreach (Component part in new Component[] { item.Name, item.Population, item.ClanLevelText, item.LevelBtn, item.JoinBtn })
            {
                part.transform.parent = item.transform;
            }
            list.ItemPrefab.Prefab = item.gameObject;
            return list;
        }

        // the clan list shows the server's page of clans; joining one sends the application
        [Fact]
        public void ClanListShowsTheServersPageAndJoinSendsTheApplication()
        {
            ScreenMessages();
            UIClanRank screen = Widget<UIClanRank>("ClanRank");
            screen.ClanList = ClanList();
            // One frame before Show lets the list and its scroll components initialise.
            PlayerLoop.RunFrame(0.02f);

            screen.Show(null);
            // The page answer's leading ints follow the message layout; the guild count is written
            // as a ushort, 1 here, before the single guild.
            InStream page = Message(2861); // RS2C_GetGuildListResult
            page.WriteInt(1);
            page.WriteInt(30);
            page.WriteInt(4);
            page.WriteUShort(1); // PtGuildList: the count, then the guilds
            METHODS.PtGuildInfo_Write(page, Guild(99));
            Receive(page);
            // The first row's item is found among the children of the scroll list's first entry,
            // which holds the shelf built from the shelf prefab.
            UIClanRankItem shown = screen.ClanList.MyShelfList.Mover_List.GetItem(0).gameObject.GetComponentInChildren<UIClanRankItem>();
            Assert.Equal("Pack", shown.Name.Text);
            // Guild level 2 is shown with a "Lv." prefix.
            Assert.Equal("Lv.2", shown.ClanLevelText.Text);

            shown.JoinClick(null);
            // The apply answer carries only the clan id; the screen must report
            // ClanApplyAlreadySend and release the waiting request.
            InStream ok = Message(2870); // LS2C_ApplyJoinGuildOK
            ok.WriteInt(GuildID);
            Receive(ok);

            // Exactly two requests in order: page 1 of size 30 sent by Show, then the join
            // application for clan 12.
            Assert.Equal(new[] { Hex(SendCallback.C2RS_GetGuildList(1, 30)), Hex(SendCallback.C2LS_ApplyJoinGuild(GuildID)) }, Net.Sent);
            Assert.Equal(DogsGameDefines.ClanApplyAlreadySend, ScreenMessage());
            Assert.Null(MyRequestChecker.CurRChecker);
        }

        // the news that a member was kicked clears the clan only when the player is that member
        [Fact]
        public void KickedOffNewsClearsTheClanOnlyOfTheKickedPlayer()
        {
            // The player joins clan 12 as a plain member (chairman 99) before any kick news
            // arrives.
            GameData.instance.UpdateRoleClanInfo(Guild(99), false);

            // Another member's kick (user 8) must leave the player's clan unchanged.
            Receive(Kicked(8));
            Assert.Equal(GuildID, GameData.instance.RoleInfo.InGuildID);

            // The kick naming the player's own UserID clears both the clan id and the clan name.
            Receive(Kicked(UserID));
            Assert.Equal(0, GameData.instance.RoleInfo.InGuildID);
            Assert.Equal(string.Empty, GameData.instance.RoleInfo.InGuildName);
        }

        /// <summary>
        /// The kick news carries the clan id, the kicked user's id and a role name, in that order.
        /// </summary>
        static InStream Kicked(int user)
        {
            InStream msg = Message(2895); // RS2C_NotifyHasOneKickedOffGuild
            msg.WriteInt(GuildID);
            msg.WriteInt(user);
            msg.WriteString("rex");
            return msg;
        }

        // a new chairman named by the server makes the clan's leader another player
        [Fact]
        public void ChairmanChangeMovesTheLeadership()
        {
            // Both GameData and ClanShowInfo must record the player as chairman; with RoleName
            // set, the leader name read back is the player's own, "me".
            GameData.instance.UpdateRoleClanInfo(Guild(UserID), false);
            ClanShowInfo.instance.MyGuildInfo = Guild(UserID);
            GameData.instance.RoleInfo.RoleName = "me";
            Assert.Equal("me", ClanShowInfo.instance.MyGuildLeaderName);

            InStream msg = Message(2899); // RS2C_NotifyGuildChairmanChanged
            // The leading int is written as the player's UserID, followed by the new chairman's
            // member record, user 8 named "rex".
            msg.WriteInt(UserID);
            PtGuildMemberInfo chairman = new PtGuildMemberInfo();
            chairman.GuildID = GuildID;
            chairman.UserID = 8;
            chairman.C_RoleName = "rex";
            METHODS.PtGuildMemberInfo_Write(msg, chairman);
            Receive(msg);

            // After the change the player is no longer leader and the leader name comes from the
            // new chairman's record.
            Assert.False(ClanShowInfo.instance.IClanLeader);
            Assert.Equal("rex", ClanShowInfo.instance.MyGuildLeaderName);
        }

        // leaving the clan (quit or disband) answered by the server clears the player's clan
        [Fact]
        public void QuitAnsweredClearsTheClan()
        {
            GameData.instance.UpdateRoleClanInfo(Guild(99), false);
            // A non-zero clan score of 30 shows that leaving resets the score to 0 along with the
            // clan.
            GameData.instance.RoleInfo.GuildScore = 30;

            InStream msg = Message(2890); // RS2C_QuitGuildOK
            msg.WriteInt(GuildID);
            Receive(msg);

            Assert.Equal(0, GameData.instance.RoleInfo.InGuildID);
            Assert.Equal(0, GameData.instance.RoleInfo.GuildScore);
        }

        // a quit or a disband that the server refuses leaves the player on the clan's page, not on clan creation
        [Fact]
        public void ARefusedQuitOrDisbandStaysOnTheClansPage()
        {
            ScreenMessages();
            // The note window supplies the confirm button that quit and disband ask for before
            // their request is sent.
            BootAndLoginTests.NoteWindow();
            GameData.instance.UpdateRoleClanInfo(Guild(99), false);
            ClanShowInfo.instance.MyGuildInfo = Guild(99);
            UIClanDetail screen = Widget<UIClanDetail>("ClanDetail");

            // Both refusals run through the same steps: ManagerClick triggers the quit and
            // ClanDisbandClick the disband, each confirmed by tapping UINoteComFirmBtn, then
            // answered with a failure of the same shape.
            foreach (short fail in new short[] { 2889, 2901 }) // RS2C_QuitGuildFail, RS2C_DisbandGuildFail
            {
                // LastUIContent is reset before each round so that the assert afterwards proves
                // the refusal did not move the player off this screen.
                BaseUIContent.LastUIContent = screen;
                if (fail == 2889)
                    screen.ManagerClick(null);
                else
                    screen.ClanDisbandClick(null);
                BootAndLoginTests.Tap("UINoteComFirmBtn");
                InStream msg = Message(fail);
                PtKeyValueInfo err = new PtKeyValueInfo();
                err.Key = "err";
                err.Value = "10600";
                METHODS.PtKeyValueInfo_Write(msg, err);
                msg.WriteInt(GuildID);
                Receive(msg);

                Assert.Same(screen, BaseUIContent.LastUIContent);
                Assert.Null(MyRequestChecker.CurRChecker);
            }
            // One request per round, in loop order: the quit first, then the disband.
            Assert.Equal(new[] { Hex(SendCallback.C2RS_QuitGuild(GuildID)), Hex(SendCallback.C2RS_DisbandGuild(GuildID)) }, Net.Sent);
        }

        // a shelf list of the clan and rank screens as its prefab holds it: the scroll list, a shelf prefab and an item
        // prefab
        internal static TList ShelfList<TList, TItem, TData>(TItem item)
            where TList : BaseMyShelfList<TItem, TData> where TItem : BaseMyListDateItem<TData>
        {
            // As in ClanList, one GameObject carries the MyScrollList, the UIScrollList it moves
            // and the TList itself; unlike ClanList the caller builds and wires the item prefab's
            // widgets before passing it in.
            GameObject listobj = new GameObject(typeof(TList).Name);
            MyScrollList scroll = listobj.AddComponent<MyScrollList>();
            scroll.Mover_List = listobj.AddComponent<UIScrollList>();
            TList list = listobj.AddComponent<TList>();
            list.MyShelfList = scroll;
            list.ShelfPrefab.Prefab = Widget<BaseMyUIShelfObj>("Shelf").gameObject;
            list.ItemPrefab.Prefab = item.gameObject;
            return list;
        }

        /// <summary>
        /// Collects the item component of each row in the scroll list's order, so tests can compare
        /// shown rows against the server's order; a row without a TItem in its children adds null.
        /// </summary>
        static List<TItem> Shown<TItem>(MyScrollList list) where TItem : Component
        {
            List<TItem> shown = new List<TItem>();
            for (int i = 0; i < list.Mover_List.Count; i++)
            {
                shown.Add(list.Mover_List.GetItem(i).gameObject.GetComponentInChildren<TItem>());
            }
            return shown;
        }

        // a member who joins while the member list is open comes first in it, with no feeds of the day
        [Fact]
        public void AMemberWhoJoinsWhileTheListIsOpenComesFirstInIt()
        {
            // Adds GameTimeManager to the existing Net_Control object; the member list needs game
            // time for its per-day feed count.
            GameObject.Find("Net_Control").AddComponent<GameTimeManager>();
            GameData.instance.UpdateRoleClanInfo(Guild(UserID), false);
            ClanShowInfo.instance.MyGuildInfo = Guild(UserID);
            UIClanMemberItem item = Widget<UIClanMemberItem>("ClanMemberItem");
            // Each item widget is created under the item's transform so that it becomes part of
            // the row prefab.
            item.SignInInfo = Widget<SpriteText>("SignInInfo", item.transform);
            item.Name = Widget<SpriteText>("Name", item.transform);
            item.ID = Widget<SpriteText>("ID", item.transform);
            item.LevelBtn = Widget<UIButton>("LevelBtn", item.transform);
            item.KickOutBtn = Widget<UIButton>("KickOutBtn", item.transform);
            item.ChangeLeaderBtn = Widget<UIButton>("ChangeLeaderBtn", item.transform);
            item.PlayerPhoto = Widget<SimpleSprite>("PlayerPhoto", item.transform);
            item.contributeTimes = Widget<SpriteText>("contributeTimes", item.transform);
            UIClanMember screen = Widget<UIClanMember>("ClanMember");
            screen.ClanList = ShelfList<UIClanMemberList, UIClanMemberItem, GuildMemberData>(item);
            // One frame before Show lets the list initialise.
            PlayerLoop.RunFrame(0.02f);
            screen.Show(null);

            // The join news is the new member's record followed by the clan name and an int of 0.
            InStream joined = Message(2885); // RS2C_NotifyHasOneJoinGuild
            PtGuildMemberInfo rex = new PtGuildMemberInfo();
            rex.GuildID = GuildID;
            rex.UserID = 8;
            rex.C_RoleName = "rex";
            METHODS.PtGuildMemberInfo_Write(joined, rex);
            joined.WriteString("Pack");
            joined.WriteInt(0);
            Receive(joined);

            // The list shows only the joined member, and his feed count of the day reads as the
            // contributeTimes label followed by 0.
            UIClanMemberItem shown = Assert.Single(Shown<UIClanMemberItem>(screen.ClanList.MyShelfList));
            Assert.Equal("rex", shown.Name.Text);
            Assert.Equal(DogsGameDefines.contributeTimes + 0, shown.contributeTimes.Text);
        }

        // a changed name goes to the server for the change's 10 diamonds, not with fewer; the answer's clan is
        // the one the player's data and the clan screens then show
        [Fact]
        public void ClanChangeCostsTenDiamondsAndTheAnswerRenamesTheClan()
        {
            ScreenMessages();
            PtGuildInfo guild = Guild(UserID);
            guild.GuildPurpose = "dogs";
            guild.GuildBroad = "hi";
            GameData.instance.UpdateRoleClanInfo(guild, false);
            ClanShowInfo.instance.MyGuildInfo = guild;
            // Cash 9 is one diamond short of the change's cost of 10, so the first change click
            // must send nothing.
            GameData.instance.AccountInfo.Cash = 9;
            UIClanChange screen = Widget<UIClanChange>("ClanChange");
            screen.ClanName = TextField("ClanName");
            screen.ClanIntro = TextField("ClanIntro");
            screen.ClanName.show_text = Widget<SpriteText>("ClanName_show");
            screen.ClanIntro.show_text = Widget<SpriteText>("ClanIntro_show");
            screen.ChangeClanInfoBtn = Widget<UIButton>("ChangeClanInfoBtn");
            screen.NeedCostIcon = Widget<UIStateToggleBtn>("NeedCostIcon");
            screen.NeedCost = Widget<SpriteText>("NeedCost");
            screen.NeedCostText = Widget<SpriteText>("NeedCostText");
            screen.Show(null);
            // Show fills the name field from the clan's current name, and the cost text reads 10.
            Assert.Equal("Pack", screen.ClanName.Text);
            Assert.Equal("10", screen.NeedCost.Text);

            screen.ClanName.Text = "Pride";
            screen.ClickChangeClan(null);
            Assert.Empty(Net.Sent);
            GameData.instance.AccountInfo.Cash = 10;
            screen.ClickChangeClan(null);
            // Only the name changes; the purpose "dogs" and the board text "hi" are sent back
            // unchanged from the clan's data.
            Assert.Equal(new[] { Hex(SendCallback.C2RS_ModifyGuildInfo(GuildID, "Pride", 0, "dogs", "hi")) }, Net.Sent);

            InStream ok = Message(2855); // RS2C_ModifyGuildInfoOK
            PtGuildInfo renamed = Guild(UserID);
            renamed.GuildName = "Pride";
            METHODS.PtGuildInfo_Write(ok, renamed);
            // The answer's guild carries the new name, and both ClanShowInfo and the player's
            // InGuildName take it.
            ok.WriteInt(10);
            Receive(ok);

            Assert.Equal("Pride", ClanShowInfo.instance.MyGuildInfo.GuildName);
            Assert.Equal("Pride", GameData.instance.RoleInfo.InGuildName);
            Assert.Equal(DogsGameDefines.ChangeRoleInfoText, ScreenMessage());
            Assert.Null(MyRequestChecker.CurRChecker);
        }

        // no search without a name; the typed name is searched and the server's answer empties the field
        [Fact]
        public void ClanSearchNeedsANameAndTheAnswerEmptiesTheField()
        {
            ScreenMessages();
            UIClanFind screen = Widget<UIClanFind>("ClanFind");
            screen.ClanFindTxf = TextField("ClanFindTxf");
            // A single space counts as empty input: no request goes out and InputCannotBeEmpty is
            // shown.
            screen.ClanFindTxf.Text = " ";
            screen.ClickFind(null);
            Assert.Equal(DogsGameDefines.InputCannotBeEmpty, ScreenMessage());

            screen.ClanFindTxf.Text = "Pack";
            screen.ClickFind(null);
            InStream ok = Message(2867); // RS2C_SearchGuildOK
            ok.WriteString("Pack");
            // As in the clan list page, the count is written as a ushort before the guild.
            ok.WriteUShort(1); // PtGuildList: the count, then the guilds
            METHODS.PtGuildInfo_Write(ok, Guild(99));
            Receive(ok);

            Assert.Equal(new[] { Hex(SendCallback.C2RS_SearchGuild("Pack")) }, Net.Sent);
            // The answer empties the search field and releases the waiting request.
            Assert.Equal(string.Empty, screen.ClanFindTxf.Text);
            Assert.Null(MyRequestChecker.CurRChecker);
        }

        static PtGuildJoinApplyInfo Apply(int user, string name)
        {
            // A join application from the given user to this test's clan; only the id and role
            // name are set.
            PtGuildJoinApplyInfo apply = new PtGuildJoinApplyInfo();
            apply.GuildID = GuildID;
            apply.UserID = user;
            apply.C_RoleName = name;
            return apply;
        }

        // the manager lists the clan's join requests (as ClanDetail keeps the server's page); an agreed one
        // the server confirms leaves the list, and so does one another manager already handled (error 10651)
        [Fact]
        public void AuditedJoinRequestsLeaveTheList()
        {
            ScreenMessages();
            PtGuildJoinApplyList applies = new PtGuildJoinApplyList();
            applies.Add(Apply(8, "rex"));
            applies.Add(Apply(9, "max"));
            // The two applications are stored as page 1 of the clan's application pages, which the
            // manager screen shows; ClanApply[1] is read back at the end.
            ClanShowInfo.instance.ClanApply.ProcessData(applies, 1);
            UIClanManagerItem item = Widget<UIClanManagerItem>("ClanManagerItem");
            item.Name = Widget<SpriteText>("Name", item.transform);
            item.ID = Widget<SpriteText>("ID", item.transform);
            item.LevelBtn = Widget<UIButton>("LevelBtn", item.transform);
            item.AgreeText = Widget<SpriteText>("AgreeText", item.transform);
            item.RefuseText = Widget<SpriteText>("RefuseText", item.transform);
            item.PlayerPhoto = Widget<SimpleSprite>("PlayerPhoto", item.transform);
            UIClanManager screen = Widget<UIClanManager>("ClanManager");
            screen.ClanList = ShelfList<UIClanManagerList, UIClanManagerItem, PtGuildJoinApplyInfo>(item);
            PlayerLoop.RunFrame(0.02f);
            screen.Show(null);
            List<UIClanManagerItem> shown = Shown<UIClanManagerItem>(screen.ClanList.MyShelfList);
            // Rows follow the stored order: rex, then max.
            Assert.Equal(new[] { "rex", "max" }, shown.ConvertAll(i => i.Name.Text));

            shown[0].AgreeClick(null);
            InStream ok = Message(2879); // RS2C_AuditGuildJoinApplyOK
            ok.WriteInt(GuildID);
            ok.WriteInt(8);
            // The confirmation repeats the clan, the user (8) and the decision byte 1 that the
            // agree request carried.
            ok.WriteByte(1);
            Receive(ok);
            shown[1].RefuseClick(null);
            InStream handled = Message(2878); // RS2C_AuditGuildJoinApplyFail
            PtKeyValueInfo err = new PtKeyValueInfo();
            err.Key = "err";
            // The failure carrying 10651 refers to user 9 with the refuse byte 0; although
            // refused, it still removes max's row.
            err.Value = "10651";
            METHODS.PtKeyValueInfo_Write(handled, err);
            handled.WriteInt(GuildID);
            handled.WriteInt(9);
            handled.WriteByte(0);
            Receive(handled);

            Assert.Equal(new[] {
                Hex(SendCallback.C2RS_AuditGuildJoinApply(GuildID, 8, 1)),
                Hex(SendCallback.C2RS_AuditGuildJoinApply(GuildID, 9, 0)) }, Net.Sent);
            // Both rows leave the scroll list and page 1 of the stored applications, and no
            // request stays waiting.
            Assert.Equal(0, screen.ClanList.MyShelfList.Mover_List.Count);
            Assert.Empty(ClanShowInfo.instance.ClanApply[1]);
            Assert.Null(MyRequestChecker.CurRChecker);
        }

        // the clan lottery needs 100 clan points; with them it draws in the clan's group (15)
        [Fact]
        public void ClanLotteryNeedsAHundredPoints()
        {
            ScreenMessages();
            // A score of 99, one short of the 100 needed, produces ClanScoreLack without a
            // request; raising it to 100 lets the click send.
            GameData.instance.RoleInfo.GuildScore = 99;
            UIClanLottery screen = Widget<UIClanLottery>("ClanLottery");
            screen.SignInText = Widget<SpriteText>("SignInText");
            screen.BtnShowText = Widget<SpriteText>("BtnShowText");
            screen.ClanScoreText = Widget<SpriteText>("ClanScoreText");
            screen.SignBtn = Widget<UIStateToggleBtn>("SignBtn");
            screen.Show(null);
            screen.OnClick(null);
            Assert.Equal(DogsGameDefines.ClanScoreLack, ScreenMessage());

            GameData.instance.RoleInfo.GuildScore = 100;
            screen.OnClick(null);
            InStream ok = Message(3023); // LS2C_LotteryUseGuildScoreOK
            // The first int is the group 15 that the request carried; the remaining fields follow
            // the answer's layout.
            ok.WriteInt(15);
            ok.WriteInt(100);
            ok.WriteInt(3);
            ok.WriteInt(0);
            ok.WriteInt(1);
            Receive(ok);

            // The lottery request comes from the mall protocol's callbacks, not the guild
            // protocol's.
            Assert.Equal(new[] { Hex(protocol.MallProto.ClientCallback.SendCallback.C2LS_LotteryUseGuildScore(15)) }, Net.Sent);
            Assert.Null(MyRequestChecker.CurRChecker);
        }

        // a feed of the clan's god dog costs 10000 gold for each feed of the day; the server's answer shows the
        // god dog's charm and the next feed's cost
        [Fact]
        public void FeedingTheGodDogShowsItsCharmAndTheNextFeedsCost()
        {
            ScreenMessages();
            GameClock();
            GameData.instance.UpdateRoleClanInfo(Guild(99), false);
            // Gold is exactly the 10000 a first feed of the day costs, so the feed request can go
            // out.
            GameData.instance.RoleInfo.Gold = 10000;
            UIClanFeed screen = Widget<UIClanFeed>("ClanFeed");
            screen.CharmValueText = Widget<SpriteText>("CharmValueText");
            screen.DonationCostText = Widget<SpriteText>("DonationCostText");

            screen.FeedClick(null);
            InStream ok = Message(3004); // RS2C_GuildSpointContributeOK
            ok.WriteInt(GuildID);
            // The answer carries the clan id, the amount 10000, two further ints, the player's
            // contribution record and the clan's standing record, in that order.
            ok.WriteInt(10000);
            ok.WriteInt(100);
            ok.WriteInt(10);
            PtSpointContributeInfo mine = new PtSpointContributeInfo();
            mine.GuildID = GuildID;
            mine.UserID = UserID;
            mine.Contribution = 100;
            mine.LastContributeTime = "2026-12-10 12:00:01";
            // One feed done today makes the next feed cost 2 × 10000 = 20000, which the cost text
            // must show.
            mine.TodayContributeTimes = 1;
            METHODS.PtSpointContributeInfo_Write(ok, mine);
            PtSpointVieInfo vie = new PtSpointVieInfo();
            vie.GuildID = GuildID;
            // The clan's contribution of 900 is what the charm text shows.
            vie.Contribution = 900;
            METHODS.PtSpointVieInfo_Write(ok, vie);
            Receive(ok);

            Assert.Equal(new[] { Hex(SendCallback.C2RS_GuildSpointContribute(GuildID, 10000)) }, Net.Sent);
            Assert.Equal("900", screen.CharmValueText.Text);
            Assert.Equal("20000", screen.DonationCostText.Text);
            Assert.Null(MyRequestChecker.CurRChecker);
        }

        // the spot query lists each occupying clan followed by its members, in the server's order
        [Fact]
        public void FeedQueryListsEachClanFollowedByItsMembers()
        {
            // The item's text, button and photo widgets are created under its transform, so each
            // row copied from it has its own.
            UIFeedQueryItem item = Widget<UIFeedQueryItem>("FeedQueryItem");
            item.clanquerynametext = Widget<SpriteText>("clanquerynametext", item.transform);
            item.clanquerylevtxt = Widget<SpriteText>("clanquerylevtxt", item.transform);
            item.rank_tx1 = Widget<SpriteText>("rank_tx1", item.transform);
            item.rank_tx2 = Widget<SpriteText>("rank_tx2", item.transform);
            item.rank_tx3 = Widget<SpriteText>("rank_tx3", item.transform);
            item.rank_tx4 = Widget<SpriteText>("rank_tx4", item.transform);
            item.ImageViewInfo = Widget<UIButton>("ImageViewInfo", item.transform);
            item.PlayerPhoto = Widget<SimpleSprite>("PlayerPhoto", item.transform);
            UIFeedQuery screen = Widget<UIFeedQuery>("FeedQuery");
            screen.ClanList = ShelfList<UIFeedQueryList, UIFeedQueryItem, FeedQueryShowInfo>(item);
            PlayerLoop.RunFrame(0.02f);

            screen.Show(null);
            PtSpointOccupyInfo occupy = new PtSpointOccupyInfo();
            // Two occupying clans in the server's order, Pack then Pride; only Pack gets a member.
            foreach (string name in new[] { "Pack", "Pride" })
            {
                PtSpointOccupyGuildInfo clan = new PtSpointOccupyGuildInfo();
                clan.GuildName = name;
                occupy.GuildList.Add(clan);
            }
            PtSpointOccupyGuildMemberInfo member = new PtSpointOccupyGuildMemberInfo();
            member.UserID = 8;
            member.RoleName = "rex";
            ((PtSpointOccupyGuildInfo)occupy.GuildList[0]).MemberList.Add(member);
            InStream ok = Message(2989); // RS2C_GetSpointOccupyInfoOK
            METHODS.PtSpointOccupyInfo_Write(ok, occupy);
            Receive(ok);

            Assert.Equal(new[] { Hex(SendCallback.C2RS_GetSpointOccupyInfo()) }, Net.Sent);
            List<UIFeedQueryItem> shown = Shown<UIFeedQueryItem>(screen.ClanList.MyShelfList);
            // Clan rows show their name in clanquerynametext and member rows in rank_tx1, so the
            // mapping picks the field by IsClan; the expected order puts rex directly after his
            // clan and before the next clan.
            Assert.Equal(new[] { "Pack", "rex", "Pride" },
                shown.ConvertAll(i => i.ShowData.IsClan ? i.clanquerynametext.Text : i.rank_tx1.Text));
            Assert.Null(MyRequestChecker.CurRChecker);
        }
    }

    // The rankings: the server's pages through NetRank to a waiting request
    public class RankTests : GameTest
    {
        /// <summary>
        /// Clears any request left waiting by an earlier test, as in ClanTests.
        /// </summary>
        public RankTests()
        {
            MyRequestChecker.ClearReq();
        }


        /// <summary>
        /// A trophy ranking answer: the message id, the rank type, the page number, the total page
        /// count, then one row per name carrying only its role name.
        /// </summary>
        static InStream UserRankPage(int page, int pagetotal, params string[] names)
        {
            InStream msg = new InStream();
            msg.WriteShort(1882); // RS2C_GetUserRankOK
            METHODS.EnumUserRankType_Write(msg, EnumUserRankType.EURT_GuildPremierCupNum);
            msg.WriteInt(page);
            msg.WriteInt(pagetotal);
            PtUserRankList list = new PtUserRankList();
            foreach (string name in names)
            {
                PtUserRankInfo info = new PtUserRankInfo();
                info.RoleName = name;
                list.Add(info);
            }
            METHODS.PtUserRankList_Write(msg, list);
            return msg;
        }

        // the trophy ranking asks the server's pages one after another up to the last and shows all rows
        [Fact]
        public void TrophyRankingAsksPagesUpToTheLastAndShowsTheirRows()
        {
            // The screen lives on a bare new GameObject; its list is built by ClanTests.ShelfList
            // around a rank item prefab.
            UIClanThrophy screen = new GameObject("ClanThrophy").AddComponent<UIClanThrophy>();
            screen.ClanList = ClanTests.ShelfList<UIClanThrophyList, UITrophyRankItem, PtUserRankInfo>(
                UI.UITests.RankItem<UITrophyRankItem>("TrophyRankItem"));
            PlayerLoop.RunFrame(0.02f);

            screen.Show(null);
            // Page 1 of 2 makes the screen ask for page 2; page 2 of 2 is the last, so no third
            // request follows.
            Receive(UserRankPage(1, 2, "a", "b"));
            Receive(UserRankPage(2, 2, "c"));

            Assert.Equal(new[] {
                Hex(protocol.RankProto.ClientCallback.SendCallback.C2RS_GetUserRank(EnumUserRankType.EURT_GuildPremierCupNum, 1)),
                Hex(protocol.RankProto.ClientCallback.SendCallback.C2RS_GetUserRank(EnumUserRankType.EURT_GuildPremierCupNum, 2)) }, Net.Sent);
            UIScrollList mover = screen.ClanList.MyShelfList.Mover_List;
            List<string> shown = new List<string>();
            for (int i = 0; i < mover.Count; i++)
            {
                shown.Add(mover.GetItem(i).gameObject.GetComponentInChildren<UITrophyRankItem>().rank_tx1.Text);
            }
            // The rows of both pages are shown together in page order.
            Assert.Equal(new[] { "a", "b", "c" }, shown);
            Assert.Null(MyRequestChecker.CurRChecker);
        }

        // a row of the ranking chart as its prefab ("New Prefab/Goods/HouseValue Mover1|2") holds it
        static void ChartMover(string path)
        {
            // The row prefab is loaded from resources, and each part is added only when missing,
            // so the object gains every part once however often it is prepared.
            GameObject mover = (GameObject)Resources.Load(path);
            if (mover.GetComponent<UIListItemContainer>() == null)
            {
                mover.AddComponent<UIListItemContainer>();
            }
            foreach (string text in new[] { "ChartText_1", "ChartText_2", "ChartText_3", "ChartText_4" })
            {
                if (mover.transform.Find(text) == null)
                {
                    Widget<SpriteText>(text, mover.transform);
                }
            }
            // The ranking icon, player image and level button are added together, so the icon's
            // presence stands for all three.
            if (mover.transform.Find("Iconranking") == null)
            {
                Widget<UIStateToggleBtn>("Iconranking", mover.transform);
                Widget<SimpleSprite>("Ranking_PlayerImage", mover.transform);
                Widget<UIButton>("RankerLevel", mover.transform);
            }
        }

        // the chart's tab asks my rank and the first page of its ranking; the server's page (through NetRank's
        // open-chart branch) shows its rows in the chart; another tab asks its own ranking and clears the rows
        [Fact]
        public void RankingChartTabAsksItsRankingAndShowsTheServersRows()
        {
            HouseTests.HouseUI();
            UIL2TypeWindow l2 = BootAndLoginTests.L2Window();
            GameObject tabs = new GameObject("L2Tabs");
            // Two tabs, matching the two entries that RankingSetUpL2 is given below.
            l2.L2Type_rb = new[] { Widget<UIRadioBtn>("Tab0", tabs.transform), Widget<UIRadioBtn>("Tab1", tabs.transform) };
            GameObject chart = new GameObject("RankingChartList");
            chart.AddComponent<UIScrollList>();
            chart.AddComponent<MyScrollList>().Mover_List = chart.GetComponent<UIScrollList>();
            // The chart looks up these window, board and "my rank" widgets; each is created as its
            // own named object.
            new GameObject("RankingsChart Window").AddComponent<UIPanel>();
            new GameObject("MyRankingChartBoard").AddComponent<UIPanel>();
            new GameObject("MyIconranking").AddComponent<UIStateToggleBtn>();
            new GameObject("MyRankFlowerCount").AddComponent<SpriteText>();
            new GameObject("MyRankOrder").AddComponent<SpriteText>();
            new GameObject("MyRankBG").AddComponent<UIButton>();
            new GameObject("MyRankingInfoBtn").AddComponent<UIButton>();
            ChartMover("New Prefab/Goods/HouseValue Mover1");
            ChartMover("New Prefab/Goods/HouseValue Mover2");
            new GameObject("UIRankingChart").AddComponent<UIRankingChart>();
            PlayerLoop.RunFrame(0.02f);
            // The labels and names set up two tabs; as the asserted requests show, the first asks
            // the premier cup ranking and the second the user level ranking.
            UIRankingChart.instance.RankingSetUpL2("Label_Trophy|Label_Level", "Trophy|Level");

            // Tapping the first tab sends the player's own rank request and then page 1 of that
            // ranking.
            l2.L2Type_rb[0].Tap();
            InStream page = new InStream();
            page.WriteShort(1882); // RS2C_GetUserRankOK
            METHODS.EnumUserRankType_Write(page, EnumUserRankType.EURT_PremierCupNum);
            page.WriteInt(1);
            page.WriteInt(1);
            PtUserRankList rows = new PtUserRankList();
            foreach (string name in new[] { "a", "b" })
            {
                PtUserRankInfo info = new PtUserRankInfo();
                info.RoleName = name;
                // Rank numbers follow list order: a is 1, b is 2.
                info.RankNo = rows.Count + 1;
                rows.Add(info);
            }
            METHODS.PtUserRankList_Write(page, rows);
            Receive(page);
            UIScrollList shown = chart.GetComponent<UIScrollList>();
            Assert.Equal(2, shown.Count);
            // The second row's first chart text shows "b".
            Assert.Equal("b", shown.GetItem(1).gameObject.transform.Find("ChartText_1").GetComponent<SpriteText>().Text);

            // Switching tabs clears the shown rows before the new ranking's answer arrives, and
            // sends the same pair of requests for the level ranking.
            l2.L2Type_rb[1].Tap();
            Assert.Equal(0, shown.Count);
            Assert.Equal(new[] {
                Hex(protocol.RankProto.ClientCallback.SendCallback.C2RS_GetMyUserRankNo(EnumUserRankType.EURT_PremierCupNum)),
                Hex(protocol.RankProto.ClientCallback.SendCallback.C2RS_GetUserRank(EnumUserRankType.EURT_PremierCupNum, 1)),
                Hex(protocol.RankProto.ClientCallback.SendCallback.C2RS_GetMyUserRankNo(EnumUserRankType.EURT_UserLevel)),
                Hex(protocol.RankProto.ClientCallback.SendCallback.C2RS_GetUserRank(EnumUserRankType.EURT_UserLevel, 1)) }, Net.Sent);
        }
    }
}
