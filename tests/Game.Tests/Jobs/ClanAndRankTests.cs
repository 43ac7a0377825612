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
        const int GuildID = 12;

        public ClanTests()
        {
            MyRequestChecker.ClearReq();
        }

        static T Widget<T>(string name) where T : Component
        {
            return new GameObject(name).AddComponent<T>();
        }

        static MyTextField TextField(string name)
        {
            MyTextField field = Widget<MyTextField>(name);
            field.txt_fl = Widget<UITextField>(name + "_txt");
            return field;
        }

        // the screen messages as MyExceptionManager shows them (its text prefab and the EZ GUI camera)
        static void ScreenMessages()
        {
            new GameObject("EZGUI_Camera").AddComponent<Camera>();
            new GameObject("ConnectRolling");
            ((GameObject)Resources.Load("New Prefab/public/MessageNoteText")).AddComponent<SpriteText>();
            GameObject root = new GameObject("MessageRoot");
            GameObject manager = new GameObject("MyExceptionManager");
            manager.transform.parent = root.transform;
            manager.AddComponent<MyExceptionManager>();
            PlayerLoop.RunFrame(0.02f);
        }

        static string ScreenMessage()
        {
            GameObject note = GameObject.Find("ScreenMessageNote");
            return note == null ? null : note.GetComponent<SpriteText>().Text;
        }

        static PtGuildInfo Guild(int chairman)
        {
            PtGuildInfo guild = new PtGuildInfo();
            guild.GuildID = GuildID;
            guild.GuildName = "Pack";
            guild.Level = 2;
            guild.C_ChairUserID = chairman;
            return guild;
        }

        static InStream Message(short id)
        {
            InStream msg = new InStream();
            msg.WriteShort(id);
            return msg;
        }

        // H3: the create button sends the name; the server's guild makes the player its member and the screen's clan
        [Fact]
        public void CreatingAClanSendsItsNameAndTheAnswerMakesThePlayerItsMember()
        {
            ScreenMessages();
            UIClanCreat screen = Widget<UIClanCreat>("ClanCreat");
            screen.ClanName = TextField("ClanName");
            screen.ClanIntro = TextField("ClanIntro");
            screen.ClanName.Text = "Pack";
            screen.ClanIntro.Text = "dogs";
            GameData.instance.RoleInfo.Gold = 100000;

            screen.CreatClick(null);
            Assert.Equal(new[] { Hex(SendCallback.C2RS_CreateGuild("Pack", 0, "dogs", string.Empty)) }, Net.Sent);

            InStream ok = Message(2847); // RS2C_CreateGuildOK
            METHODS.PtGuildInfo_Write(ok, Guild(UserID));
            ok.WriteInt(100000);
            Receive(ok);

            Assert.Equal(GuildID, GameData.instance.RoleInfo.InGuildID);
            Assert.Equal("Pack", GameData.instance.RoleInfo.InGuildName);
            Assert.Equal(GuildID, ClanShowInfo.instance.MyGuildInfo.GuildID);
            Assert.True(ClanShowInfo.instance.IClanLeader);
            Assert.Null(MyRequestChecker.CurRChecker);
        }

        // H3: no request without a name, nor with less gold than the clan costs; a refused creation leaves no clan
        [Fact]
        public void ClanCreationNeedsANameAndTheGoldAndARefusalLeavesNoClan()
        {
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
            Assert.Empty(Net.Sent);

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
            Assert.Null(MyRequestChecker.CurRChecker);
        }

        // H8: the sign-in page reads the member's last sign-in; a free sign-in goes once a day and raises the clan
        [Fact]
        public void FreeSignInGoesOnceADayAndTheAnswerRaisesTheClan()
        {
            ScreenMessages();
            NetBase login = new NetBase(); // the login answer's server time
            GameObject.Find("Net_Control").AddComponent<GameTimeManager>().SetServerTime("2026-12-10 12:00:00", login);
            login.Destroy();
            GameData.instance.RoleInfo.InGuildID = GuildID;
            ClanShowInfo.instance.MyGuildInfo = Guild(99);
            UIClanSign screen = Widget<UIClanSign>("ClanSign");
            screen.FreeSignGetXP = Widget<SpriteText>("FreeSignGetXP");
            screen.PaySignGetXP = Widget<SpriteText>("PaySignGetXP");
            screen.PaySignCost = Widget<SpriteText>("PaySignCost");
            screen.ClanSignNote = Widget<SpriteText>("ClanSignNote");
            screen.PaySignBtnText = Widget<SpriteText>("PaySignBtnText");
            screen.FreeSignBtnText = Widget<SpriteText>("FreeSignBtnText");
            screen.SignInCountDown = Widget<SpriteText>("SignInCountDown").gameObject.AddComponent<CountDownText>();
            screen.FreeSign = Widget<UIStateToggleBtn>("FreeSign");
            screen.PaySign = Widget<UIStateToggleBtn>("PaySign");

            screen.Show(null);
            InStream member = Message(2917); // RS2C_ViewGuildMemberOK
            PtGuildMemberInfo me = new PtGuildMemberInfo();
            me.GuildID = GuildID;
            me.UserID = UserID;
            me.JoinTime = "2026-11-01 08:00:00";
            me.LastSignInTime = "2026-12-09 09:00:00";
            METHODS.PtGuildMemberInfo_Write(member, me);
            Receive(member);
            screen.ClickFreeSignIn(null);

            Assert.Equal(new[] {
                Hex(SendCallback.C2RS_ViewGuildMember(GuildID, UserID)),
                Hex(SendCallback.C2RS_GuildSignIn(GuildID, (byte)ClanSignMOODType.MOODTYPE_ACTIVITY)) }, Net.Sent);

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
            Assert.Equal(2, Net.Sent.Count);
            Assert.Equal(DogsGameDefines.CanNotSignNote, ScreenMessage());
        }

        // the clan list as its prefab holds it: the scroll list, a shelf prefab and an item prefab
        static UIClanRankList ClanList()
        {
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
            foreach (Component part in new Component[] { item.Name, item.Population, item.ClanLevelText, item.LevelBtn, item.JoinBtn })
            {
                part.transform.parent = item.transform;
            }
            list.ItemPrefab.Prefab = item.gameObject;
            return list;
        }

        // H6: the clan list shows the server's page of clans; joining one sends the application
        [Fact]
        public void ClanListShowsTheServersPageAndJoinSendsTheApplication()
        {
            ScreenMessages();
            UIClanRank screen = Widget<UIClanRank>("ClanRank");
            screen.ClanList = ClanList();
            PlayerLoop.RunFrame(0.02f);

            screen.Show(null);
            InStream page = Message(2861); // RS2C_GetGuildListResult
            page.WriteInt(1);
            page.WriteInt(30);
            page.WriteInt(4);
            page.WriteUShort(1); // PtGuildList: the count, then the guilds
            METHODS.PtGuildInfo_Write(page, Guild(99));
            Receive(page);
            UIClanRankItem shown = screen.ClanList.MyShelfList.Mover_List.GetItem(0).gameObject.GetComponentInChildren<UIClanRankItem>();
            Assert.Equal("Pack", shown.Name.Text);
            Assert.Equal("Lv.2", shown.ClanLevelText.Text);

            shown.JoinClick(null);
            InStream ok = Message(2870); // LS2C_ApplyJoinGuildOK
            ok.WriteInt(GuildID);
            Receive(ok);

            Assert.Equal(new[] { Hex(SendCallback.C2RS_GetGuildList(1, 30)), Hex(SendCallback.C2LS_ApplyJoinGuild(GuildID)) }, Net.Sent);
            Assert.Equal(DogsGameDefines.ClanApplyAlreadySend, ScreenMessage());
            Assert.Null(MyRequestChecker.CurRChecker);
        }

        // H9: the news that a member was kicked clears the clan only when the player is that member
        [Fact]
        public void KickedOffNewsClearsTheClanOnlyOfTheKickedPlayer()
        {
            GameData.instance.UpdateRoleClanInfo(Guild(99), false);

            Receive(Kicked(8));
            Assert.Equal(GuildID, GameData.instance.RoleInfo.InGuildID);

            Receive(Kicked(UserID));
            Assert.Equal(0, GameData.instance.RoleInfo.InGuildID);
            Assert.Equal(string.Empty, GameData.instance.RoleInfo.InGuildName);
        }

        static InStream Kicked(int user)
        {
            InStream msg = Message(2895); // RS2C_NotifyHasOneKickedOffGuild
            msg.WriteInt(GuildID);
            msg.WriteInt(user);
            msg.WriteString("rex");
            return msg;
        }

        // H9/H17: a new chairman named by the server makes the clan's leader another player
        [Fact]
        public void ChairmanChangeMovesTheLeadership()
        {
            ClanShowInfo.instance.MyGuildInfo = Guild(UserID);
            GameData.instance.RoleInfo.RoleName = "me";
            Assert.Equal("me", ClanShowInfo.instance.MyGuildLeaderName);

            InStream msg = Message(2899); // RS2C_NotifyGuildChairmanChanged
            msg.WriteInt(UserID);
            PtGuildMemberInfo chairman = new PtGuildMemberInfo();
            chairman.GuildID = GuildID;
            chairman.UserID = 8;
            chairman.C_RoleName = "rex";
            METHODS.PtGuildMemberInfo_Write(msg, chairman);
            Receive(msg);

            Assert.False(ClanShowInfo.instance.IClanLeader);
            Assert.Equal("rex", ClanShowInfo.instance.MyGuildLeaderName);
        }

        // H2: leaving the clan (quit or disband) answered by the server clears the player's clan
        [Fact]
        public void QuitAnsweredClearsTheClan()
        {
            GameData.instance.UpdateRoleClanInfo(Guild(99), false);
            GameData.instance.RoleInfo.GuildScore = 30;

            InStream msg = Message(2890); // RS2C_QuitGuildOK
            msg.WriteInt(GuildID);
            Receive(msg);

            Assert.Equal(0, GameData.instance.RoleInfo.InGuildID);
            Assert.Equal(0, GameData.instance.RoleInfo.GuildScore);
        }
    }

    // The rankings: the server's pages through NetRank to a waiting request
    public class RankTests : GameTest
    {
        public RankTests()
        {
            MyRequestChecker.ClearReq();
        }

        static T Child<T>(GameObject parent, string name) where T : Component
        {
            GameObject go = new GameObject(name);
            go.transform.parent = parent.transform;
            return go.AddComponent<T>();
        }

        // the trophy list as its prefab holds it: the scroll list, a shelf prefab and an item prefab
        static UIClanThrophyList TrophyList()
        {
            GameObject listobj = new GameObject("ClanThrophyList");
            UIScrollList mover = listobj.AddComponent<UIScrollList>();
            MyScrollList scroll = listobj.AddComponent<MyScrollList>();
            scroll.Mover_List = mover;
            UIClanThrophyList list = listobj.AddComponent<UIClanThrophyList>();
            list.MyShelfList = scroll;
            GameObject shelf = new GameObject("Shelf");
            shelf.AddComponent<BaseMyUIShelfObj>();
            list.ShelfPrefab.Prefab = shelf;
            GameObject itemobj = new GameObject("TrophyRankItem");
            UITrophyRankItem item = itemobj.AddComponent<UITrophyRankItem>();
            item.rank_tx1 = Child<SpriteText>(itemobj, "rank_tx1");
            item.rank_tx2 = Child<SpriteText>(itemobj, "rank_tx2");
            item.rank_tx3 = Child<SpriteText>(itemobj, "rank_tx3");
            item.rank_tx4 = Child<SpriteText>(itemobj, "rank_tx4");
            item.ranking_icon = Child<UIStateToggleBtn>(itemobj, "ranking_icon");
            item.ImageViewInfo = Child<UIButton>(itemobj, "ImageViewInfo");
            list.ItemPrefab.Prefab = itemobj;
            return list;
        }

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

        // H7/I2: the trophy ranking asks the server's pages one after another up to the last and shows all rows
        [Fact]
        public void TrophyRankingAsksPagesUpToTheLastAndShowsTheirRows()
        {
            UIClanThrophy screen = new GameObject("ClanThrophy").AddComponent<UIClanThrophy>();
            screen.ClanList = TrophyList();
            PlayerLoop.RunFrame(0.02f);

            screen.Show(null);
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
            Assert.Equal(new[] { "a", "b", "c" }, shown);
            Assert.Null(MyRequestChecker.CurRChecker);
        }
    }
}
