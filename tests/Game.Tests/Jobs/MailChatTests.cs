using System.Collections.Generic;
using System.IO;
using System.Linq;
using protocol;
using UnityEngine;
using VirtualWorld;
using Xunit;

namespace Game.Tests.Jobs
{
    // Mail, chat, world messages and the message centre: the server's answers reach NetMail, NetChat,
    // NetBroad and NetGameLog through NetBase, and change GameData, ChatManager's files, the world-message bar
    // and ClientMessageManager's lists.
    public class MailChatTests : GameTest
    {
        // BS2C_GetMyMailListOK: page, total pages, the mails
        static InStream MailPage(byte page, byte total, params long[] mailids)
        {
            // The page number and the page count are single bytes, so this helper can write at
            // most 255 pages.
            InStream msg = Message(1583);
            msg.WriteByte(page);
            msg.WriteByte(total);
            PtCntUserMailList mails = new PtCntUserMailList();
            foreach (long id in mailids)
            {
                PtCntUserMailInfo mail = new PtCntUserMailInfo();
                mail.MailID = id;
                mail.Title = "mail " + id;
                // Each mail gets an empty attachment list, so the page carries mails with nothing
                // attached.
                mail.AttachList = new PtCntUserMailAttachList();
                mails.Add(mail);
            }
            METHODS.PtCntUserMailList_Write(msg, mails);
            return msg;
        }

        // RS2C_PrivateChatOK (1622, my own message sent) and RS2C_HaveOnePrivateChat (1624): user, name, text
        static InStream PrivateChat(short id, int userid, string text)
        {
            InStream msg = Message(id);
            msg.WriteInt(userid);
            // The partner's name is always "Bob"; only the user id and the text change between
            // messages.
            msg.WriteString("Bob");
            msg.WriteString(text);
            return msg;
        }

        // the chat store as NetBase adds it to "Net_Control" when the role has entered the game; its records are
        // stamped with the game clock that the first scene's "Net_Control" holds
        static ChatManager StartChat()
        {
            // StartChat runs twice in one test, so the clock is added only when it is missing.
            // This keeps a second GameTimeManager off "Net_Control".
            if (NetControl.instance.GetComponent<GameTimeManager>() == null)
            {
                NetControl.instance.gameObject.AddComponent<GameTimeManager>();
            }
            NetControl.instance.gameObject.AddComponent<ChatManager>();
            // One frame lets Unity run the new component's Start before the store is used.
            PlayerLoop.RunFrame(0.02f);
            return ChatManager.instance;
        }

        static PtCntUserGameLogInfo Log(EnumGameLogType type, EnumGameLogContext context, short commentid, byte audited)
        {
            PtCntUserGameLogInfo log = new PtCntUserGameLogInfo();
            log.LogType = type;
            log.LogContext = context;
            log.CommentID = commentid;
            log.FriendAudited = audited;
            // The related user is 9, the same partner id the chat tests use.
            log.RelatedUserID = 9;
            return log;
        }

        // the fields in PtCntUserGameLogInfo_Read's order
        static void WriteLog(InStream msg, PtCntUserGameLogInfo log)
        {
            METHODS.EnumGameLogType_Write(msg, log.LogType);
            msg.WriteInt(log.RelatedUserID);
            msg.WriteString(log.RelatedRoleName);
            msg.WriteByte(log.RelatedGender);
            msg.WriteString(log.RelatedIcon);
            msg.WriteByte(log.RelatedLevel);
            msg.WriteString(log.LogTime);
            METHODS.EnumGameLogContext_Write(msg, log.LogContext);
            msg.WriteString(log.LogParam);
            msg.WriteShort(log.CommentID);
            msg.WriteString(log.CommentMsg);
            msg.WriteByte(log.FriendAudited);
        }

        // RS2C_HasOneSendUserBroad: the broadcast
        static InStream BroadPush(string lang, string sender, string text)
        {
            PtCntUserBroadInfo broad = new PtCntUserBroadInfo();
            broad.LangType = lang;
            broad.SendUserID = 9;
            broad.SendRoleName = sender;
            broad.BroadContext = text;
            InStream msg = Message(1924);
            METHODS.PtCntUserBroadInfo_Write(msg, broad);
            return msg;
        }

        // RS2C_GetUserBroadListOK: language, get type, page, total pages, the broadcasts
        static InStream BroadPage(byte page, byte total, long broadid)
        {
            PtCntUserBroadInfo broad = new PtCntUserBroadInfo();
            broad.BroadID = broadid;
            PtCntUserBroadList list = new PtCntUserBroadList();
            list.Add(broad);
            InStream msg = Message(1916);
            // The language is "cn" and the get type is 0; only the page fields and the id vary.
            msg.WriteString("cn");
            msg.WriteByte(0);
            msg.WriteByte(page);
            msg.WriteByte(total);
            METHODS.PtCntUserBroadList_Write(msg, list);
            return msg;
        }

        // mail receiver: the push of a new mail marks the unread flag and asks for the mailbox's first page
        [Fact]
        public void NewMailPushAsksForTheFirstMailPage()
        {
            InStream push = Message(1591);
            // The pushed mail has id 31 and comes from "Ann".
            push.WriteLong(31);
            push.WriteString("Ann");
            Receive(push);

            Assert.True(GameData.instance.HasUnReadMail);
            // The push sends exactly one request, and that request asks for page 1.
            Assert.Equal(Hex(protocol.MailProto.ClientCallback.SendCallback.C2BS_GetMyMailList(1)), Assert.Single(Net.Sent));
        }

        // only mails not kept yet count as new, the newest and oldest ids follow the pages, a deleted mail leaves
        [Fact]
        public void MailPagesCountOnlyNewMailsAndADeletedMailLeaves()
        {
            // Page 1 brings 31 and 30. Page 2 brings 30 again and 28, so only 28 is new there. The
            // newest id is 31 and the oldest is 28.
            Receive(MailPage(1, 2, 31, 30));
            Receive(MailPage(2, 2, 30, 28));
            Assert.Equal(1, GameData.instance.NewMailCout);
            Assert.Equal(31, GameData.instance.Newest_Mail_ID);
            Assert.Equal(28, GameData.instance.Olderest_Mail_ID);

            // BS2C_DelMailOK
            InStream deleted = Message(1596);
            deleted.WriteLong(30);
            Receive(deleted);
            // Once 30 is deleted, the mailbox keeps 28 and 31.
            Assert.Equal(new long[] { 28, 31 }, GameData.instance.Mail_list.Keys.OrderBy(id => id));
        }

        // chat receiver and history store: another player's messages are kept in his file and counted unread,
        // my answer goes in the same file and clears the count
        [Fact]
        public void PrivateChatsAreKeptPerPartnerAndUnreadUntilAnswered()
        {
            ChatManager chat = StartChat();
            // Two messages from partner 9 make the unread count 2.
            Receive(PrivateChat(1624, 9, "hi"));
            Receive(PrivateChat(1624, 9, "there?"));
            Assert.True(GameData.instance.HasUnReadChat);
            Assert.Equal(2, Assert.Single(chat.ReViewLinkmanList()).NotReadCount);

            // Message 1622 is my own message, sent to partner 9 in the same file. After it the
            // unread count is 0.
            Receive(PrivateChat(1622, 9, "yes"));

            List<ChatManager.ChatItem> history = chat.ReviewChat(9);
            Assert.Equal(new[] { "hi", "there?", "yes" }, history.Select(c => c.Content));
            Assert.Equal(new byte[] { 1, 1, 0 }, history.Select(c => c.SendorRec));
            Assert.Equal(0, Assert.Single(chat.ReViewLinkmanList()).NotReadCount);
            // The file is named after the partner's id, under the user's own folder.
            Assert.True(File.Exists(Path.Combine(PrefsDir, UserID.ToString(), "ChatContent", "9.txt")));
        }

        // a message with the file's separator '@' in its text is kept whole in the history
        [Fact]
        public void AChatMessageWithTheSeparatorIsKeptWhole()
        {
            ChatManager chat = StartChat();
            // The '@' comes after other text, so the line would split there if the separator were
            // taken from the text.
            Receive(PrivateChat(1624, 9, "mail me: bob@dogs.com"));

            Assert.Equal(new[] { "mail me: bob@dogs.com" }, chat.ReviewChat(9).Select(c => c.Content));
        }

        // the contact book is read back on the next start, one entry a partner, the latest talk last
        [Fact]
        public void ContactBookIsReadBackOnTheNextStart()
        {
            ChatManager first = StartChat();
            Receive(PrivateChat(1624, 9, "a"));
            // Partner 8 talks between two of 9's messages. This leaves 9 as the latest talk and 8
            // first in the book.
            Receive(PrivateChat(1624, 8, "b"));
            Receive(PrivateChat(1624, 9, "c"));
            // Object.Destroy takes effect only at the end of the frame, so a frame is run before
            // the store starts again.
            Object.Destroy(first);
            PlayerLoop.RunFrame(0.02f);

            List<ChatManager.LinkmanItem> book = StartChat().ReViewLinkmanList();

            Assert.Equal(new[] { 8, 9 }, book.Select(l => l.PlayerID));
            // Partner 9 has two unread messages ("a" and "c"), and his entry holds the last one.
            Assert.Equal(2, book[1].NotReadCount);
            Assert.Equal("c", book[1].chatitem.Content);
        }

        // a partner's file is cut to the last CHAT_CACHE_COUNT lines once it grows past the buffer, and the
        // unread count stops at CHAT_CACHE_COUNT
        [Fact]
        public void ChatHistoryIsCutToTheCacheCount()
        {
            ChatManager chat = StartChat();
            // Sixty-two messages, m0 to m61, are sent. The history keeps 51 of them, m11 through
            // m61, and the first 11 are cut.
            for (int i = 0; i < 62; i++)
            {
                Receive(PrivateChat(1624, 9, "m" + i));
            }

            List<ChatManager.ChatItem> history = chat.ReviewChat(9);
            Assert.Equal(51, history.Count);
            Assert.Equal("m11", history[0].Content);
            Assert.Equal("m61", history[50].Content);
            Assert.Equal(DogsGameDefines.CHAT_CACHE_COUNT, Assert.Single(chat.ReViewLinkmanList()).NotReadCount);
        }

        // world-message bar and broadcast receiver: a broadcast pushed by the server shows on the bar with its sender,
        // and only when it is in the player's language
        [Fact]
        public void PushedBroadcastShowsOnTheWorldMessageBarInThePlayersLanguage()
        {
            // The window and its children are named as the scene names them.
            GameObject window = new GameObject("WorldMessage Window");
            UIWMessageBar bar = window.AddComponent<UIWMessageBar>();
            bar.WMesg_Note = new GameObject("WMesg_Note").AddComponent<MyPackSpriteText>();
            bar.WMesg_Note.transform.parent = window.transform;
            bar.OpWMesgBtn = new GameObject("OpWMesgBtn").AddComponent<MyPackUIButton>();
            bar.OpWMesgBtn.transform.parent = window.transform;
            // One frame lets the bar's Start run before the first push.
            PlayerLoop.RunFrame(0.02f);

            // The language "xx" is not the player's, so the bar stays hidden.
            Receive(BroadPush("xx", "Ann", "hola"));
            Assert.False(bar.IsShow);

            Receive(BroadPush(LocalizationManager.GetLanguageTypeText(), "Ann", "hello"));
            Assert.True(bar.IsShow);
            Assert.True(window.activeSelf);
            // Only the end of the note is fixed: the sender, ": ", the world-message colour, then
            // the text.
            Assert.EndsWith("Ann: " + DogsGameDefines.WorldMesg_COLOR + "hello", bar.WMesg_Note.Text);
        }

        // broadcast receiver: each page sets the board's page position; the backup brings the last one back
        [Fact]
        public void BroadcastPagePositionFollowsThePagesAndRevertsToTheBackup()
        {
            // The board's page position starts empty, so the first page sets it.
            NetBroad.instance.ClearDataInfo();
            Receive(BroadPage(1, 3, 101));
            Assert.Equal(1, NetBroad.instance.Cur_Read_Page);
            Assert.Equal(3, NetBroad.instance.Total_Page);

            // BackOnce keeps page 1 as the backup before page 2 arrives. RevertToLast then brings
            // page 1 back.
            NetBroad.instance.BackOnce();
            Receive(BroadPage(2, 3, 91));
            Assert.Equal(2, NetBroad.instance.Cur_Read_Page);

            NetBroad.instance.RevertToLast();
            Assert.Equal(1, NetBroad.instance.Cur_Read_Page);
        }

        // message centre: a page of event logs is sorted into the steal and event lists (audited friend applies
        // and a repeat of the last log left out), and the next page is asked while fewer than ten new came
        [Fact]
        public void EventLogsAreSortedIntoStealAndEventListsAndTheNextPageAsked()
        {
            // The lists are emptied, so the counts below come from this page alone.
            ClientMessageManager.instance.ReSetCMM();
            InStream page = Message(0x694);
            METHODS.EnumGameLogType_Write(page, EnumGameLogType.EGLT_Event);
            // This is page 1 of 3. The next field is the count of logs as an unsigned short, and
            // it must match the four logs written.
            page.WriteByte(1);
            page.WriteByte(3);
            page.WriteUShort(4);
            // The take-gold log goes to the steal list.
            WriteLog(page, Log(EnumGameLogType.EGLT_Event, EnumGameLogContext.EGLC_TakeGold, 1, 0));
            // This friend apply is already audited (1), so it is left out.
            WriteLog(page, Log(EnumGameLogType.EGLT_Event, EnumGameLogContext.EGLC_FriendApply, 2, 1));
            WriteLog(page, Log(EnumGameLogType.EGLT_Event, EnumGameLogContext.EGLC_CaressDog, 3, 0));
            // This repeats the last log (CaressDog, comment 3) and is left out. That leaves two
            // new logs, fewer than ten, so page 2 is asked for.
            WriteLog(page, Log(EnumGameLogType.EGLT_Event, EnumGameLogContext.EGLC_CaressDog, 3, 0));
            Receive(page);

            ClientMessageManager logs = ClientMessageManager.instance;
            Assert.Equal(EnumGameLogContext.EGLC_TakeGold, Assert.Single(logs.Steal_Message.message_list).Value.LogContext);
            Assert.Equal(3, Assert.Single(logs.Event_Message.message_list).Value.CommentID);
            Assert.Equal(Hex(protocol.GameLogProto.ClientCallback.SendCallback.C2BS_GetMyGameLogList(EnumGameLogType.EGLT_Event, 2)), Assert.Single(Net.Sent));
        }

        // a pushed log goes before the fetched ones of its list; a friend apply pushed while the house screen
        // is away is kept as an offline apply
        [Fact]
        public void PushedLogsGoFirstAndAFriendApplyIsKeptForTheHouse()
        {
            ClientMessageManager.instance.ReSetCMM();
            // The offline-apply flag starts at 0, so the 1 asserted below comes from the pushed
            // apply.
            GameData.instance.HasOffLineFriendApply = 0;

            InStream comment = Message(0x698);
            WriteLog(comment, Log(EnumGameLogType.EGLT_CommentMe, EnumGameLogContext.EGLC_SendCommentMe, 5, 0));
            Receive(comment);
            InStream apply = Message(0x698);
            WriteLog(apply, Log(EnumGameLogType.EGLT_FriendApply, EnumGameLogContext.EGLC_FriendApply, 6, 0));
            Receive(apply);

            MESSAGE_TYPE messages = ClientMessageManager.instance.Message_Message;
            Assert.Equal(5, messages.message_list[99].CommentID);
            // The pushed friend apply is kept outside the message list, so the list holds only the
            // comment.
            Assert.Equal(1, messages.count);
            Assert.Equal(1, GameData.instance.HasOffLineFriendApply);
        }

        // message centre: logs of the server's pages are shown by the centre's tabs with the names and numbers of
        // their fields put in the texts (an event with the player and the dog, a bought dog and a bought goods with
        // their names and prices)
        [Fact]
        public void MessageCentreFillsTheLogsFieldsIntoItsTexts()
        {
            // The clock is needed because the centre shows the log times.
            NetControl.instance.gameObject.AddComponent<GameTimeManager>();
            ClientMessageManager.instance.ReSetCMM();
            foreach (EnumGameLogType type in new[] { EnumGameLogType.EGLT_Event, EnumGameLogType.EGLT_Expense })
            {
                PtCntUserGameLogInfo[] logs = type == EnumGameLogType.EGLT_Event
                    ? new[] { Log(type, EnumGameLogContext.EGLC_CaressDog, 1, 0) }
                    : new[] { Log(type, EnumGameLogContext.EGLC_BuyDog, 1, 0), Log(type, EnumGameLogContext.EGLC_BuyGoods, 2, 0) };
                // An event log's parameter is the player and the dog. A bought dog's parameter is
                // the dog item and its price.
                logs[0].LogParam = type == EnumGameLogType.EGLT_Event ? "Ann|Rex" : "10001|1000";
                InStream page = Message(0x694);
                METHODS.EnumGameLogType_Write(page, type);
                page.WriteByte(1);
                page.WriteByte(1);
                // The count must match the logs that follow.
                page.WriteUShort((ushort)logs.Length);
                for (int i = 0; i < logs.Length; i++)
                {
                    // Logs left without a parameter get "98001|10": the goods item and its price.
                    logs[i].LogParam = logs[i].LogParam ?? "98001|10";
                    // Every log is given a time.
                    logs[i].LogTime = "2026-12-10 12:00:00";
                    WriteLog(page, logs[i]);
                }
                Receive(page);
            }
            // the house's message window and its entry as the scene and the art have them
            BootAndLoginTests.ExceptionManager();
            UIL2TypeWindow l2 = BootAndLoginTests.L2Window();
            l2.L2Type_rb = new[] { "Tab0", "Tab1", "Tab2", "Tab3" }.Select(n => new GameObject(n).AddComponent<UIRadioBtn>()).ToArray();
            new GameObject("MessageDetail Window").AddComponent<UIPanel>();
            // Resources.Load returns the shared asset, so changes to it last for the run. Its
            // parts are added only once.
            GameObject entry = (GameObject)Resources.Load("New Prefab/Goods/Message_BG_L1");
            if (entry.GetComponent<UIListItemContainer>() == null)
            {
                entry.AddComponent<UIListItemContainer>();
                new GameObject("Message_PlayerImage").AddComponent<SimpleSprite>().transform.parent = entry.transform;
                foreach (string text in new[] { "Message_Time", "Message_BG_L1_Text", "Message_Text" })
                {
                    new GameObject(text).AddComponent<SpriteText>().transform.parent = entry.transform;
                }
                new GameObject("Message_BG_L1_Level").AddComponent<UIButton>().transform.parent = entry.transform;
                new GameObject("AddFriendMoverBG").AddComponent<UIStateToggleBtn>().transform.parent = entry.transform;
            }
            // the house scene, started by UIHouse.Init, and its button that opens the message centre
            newGameMain.instance.curScene = newGameMain.GameScene._GAMEHOUSE;
            HouseTests.HouseScene();
            UIScrollList list = GameObject.Find("MessageItem_List").GetComponent<UIScrollList>();
            // Shown reads the text line of one entry of the message list.
            string Shown(int item = 0) => list.GetItem(item).gameObject.transform.Find("Message_Text").GetComponent<SpriteText>().Text;

            GameObject.Find("MessageWindowOpenBtn").GetComponent<UIStateToggleBtn>().Tap();
            // The centre fills its list over frames. Thirty frames of 0.02 s give it 0.6 s.
            for (int i = 0; i < 30; i++)
            {
                PlayerLoop.RunFrame(0.02f);
            }
            // Each field put into a text is coloured white. The player's name is followed by a
            // space.
            Assert.Contains(Color.white + "Ann ", Shown());
            Assert.Contains(Color.white + "Rex", Shown());

            // Tab 1 shows the expense logs, the bought dog first.
            l2.L2Type_rb[1].Tap();
            Assert.Contains(Color.white + DogsInfoConfig.instance.GetDogInfo(10001).Describe, Shown());
            Assert.Contains(Color.white + "1000", Shown());
            // A dog's price is named in gold, and the goods' price in diamonds.
            Assert.Contains(DogsGameDefines.MessageGoldWord, Shown());
            // a bought goods (the trumpet pack, priced in diamonds only) with its name and its price in diamonds
            Assert.Contains(Color.white + GoodsManager.instance.Good_GetDictInfo(98001).Describe, Shown(1));
            Assert.Contains(Color.white + "10", Shown(1));
            Assert.Contains(DogsGameDefines.MessageDiamondWord, Shown(1));
        }
    }
}
