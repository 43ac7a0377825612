/*
 * Keeps each player's chat history and a contact book as UTF-8 text files under a per-user
 * ChatContent folder in Unity's persistent data path: one "<PlayerID>.txt" per conversation, plus
 * "ContactBook.txt". Start must run before any public call, because it builds PATH, creates the
 * folder, adds the trailing slash and loads the contact book into LinkmanIDList and
 * LinkmanItemDict. ReceiveChat first updates the contact entry, then trims the conversation file
 * and appends the new line. Both files join fields with '@', and readers split with a fixed field
 * limit so content containing '@' stays whole.
 */
using UnityEngine;
using System.Text;
using System;
using System.IO;
using System.Collections.Generic;

public class ChatManager : MonoBehaviour {

    static ChatManager sInstance;
    string PATH;
    /// <summary>
    /// Built by LinkmanInit from PATH after CreateFile has added the trailing slash.
    /// </summary>
    string LM_PATH;//Linkman RecordPath
    string txt = ".txt";
    string ContactBook = "ContactBook";
    StreamReader smReader;
    StreamWriter smWriter;
    StreamWriter lmWriter;
    /// <summary>
    /// Assigned in Start rather than here; every writer and reader of both files relies on this
    /// same separator.
    /// </summary>
    char SpotChar;
    /// <summary>
    /// CacheCount is how many lines survive a trim, and BufferCount is how many lines a history
    /// file may hold before it is trimmed. The gap between them means the file is not rewritten on
    /// every message.
    /// </summary>
    int CacheCount = 0;
    int BufferCount = 0;

    /// <summary>
    /// Contacts ordered by last activity: each update removes the ID and re-adds it at the end, so
    /// the last element is the most recent contact.
    /// </summary>
    List<int> LinkmanIDList;
    Dictionary<int, LinkmanItem> LinkmanItemDict;
    /// <summary>
    /// Counts contact-book appends since the file was last rewritten in full; once it passes 30,
    /// the next record rewrites the whole file from memory instead.
    /// </summary>
    int ReceiveCount = 0;
    bool isChatNow = false;
    /// <summary>
    /// The player whose chat window is open; 0 means none. CheckReadNow resets this once the window
    /// no longer reports messages as read.
    /// </summary>
    int ChatPlayerNow = 0;

    public static ChatManager instance
    {
        get
        {
            if (sInstance == null)
            {
                // Stays null when no "Net_Control" object exists or it lacks a ChatManager, so
                // callers can receive null until Start or a later lookup succeeds.
                GameObject tmpGO = GameObject.Find("Net_Control");
                if (tmpGO != null)
                    sInstance = tmpGO.GetComponent<ChatManager>();
            }
            return sInstance;
        }
    }

    public class ChatItem
    {
        public DateTime Time;
        public bool HadRead;
        public byte SendorRec;
        public int PlayerID;
        public string Content;
    }

    public class LinkmanItem
    {
        public int PlayerID;
        public int NotReadCount;
        public string Record;
        public ChatItem chatitem;
    }
        
    // Use this for initialization
	void Start () 
    {
        if (sInstance == null)
            sInstance = this.gameObject.GetComponent<ChatManager>();

        SpotChar = '@';
       
        // PATH has no trailing slash until CreateFile appends it, so CreateFile must run before
        // any file path is built from PATH.
        PATH = Application.persistentDataPath + "/" + GameData.instance.RoleInfo.UserID + "/ChatContent";
        CacheCount = DogsGameDefines.CHAT_CACHE_COUNT;
        // For example, with a cache count of 50 and a buffer of 10, a history file may reach 60
        // lines before it is cut back to 50.
        BufferCount = DogsGameDefines.CHAT_CACHE_COUNT + DogsGameDefines.CHAT_CACHE_BUFFER;

        LinkmanIDList = new List<int>();
        LinkmanItemDict = new Dictionary<int, LinkmanItem>();

        CreateFile();
        isChatNow = false;
        ChatPlayerNow = 0;

        // Must follow CreateFile, since LM_PATH is derived from the slash-terminated PATH.
        LinkmanInit();
	}

    void CreateFile()
    {
        DirectoryInfo dirBund = new DirectoryInfo(PATH);
        if (!dirBund.Exists)
        {
            dirBund.Create();
        }
        PATH += "/";
    }

    /// <summary>
    /// 接收他人发送的内容
    /// </summary>
    /// <param name="SendorRec">0：自己 1：他人 2：系统消息</param>
    /// <param name="PlayerID"></param>
    /// <param name="Content"></param>
    public void ReceiveChat(byte SendorRec, int PlayerID, string Content)
    {
        // The contact entry and its unread count are updated before the history file is touched.
        ReceiveLinkmanRecord(SendorRec, PlayerID, Content);
        StringBuilder part_path = new StringBuilder(PATH);
        part_path.Append(PlayerID);
        part_path.Append(txt);
        // Trimming runs before the append. Right after a trim the file therefore holds CacheCount
        // + 1 lines, and at most BufferCount + 1 just before the next trim.
        CheckForChatCount(part_path.ToString());
        smWriter = new StreamWriter(part_path.ToString(), true, System.Text.Encoding.UTF8);
        StringBuilder chatrecord = new StringBuilder();
        // History line layout: time@SendorRec@PlayerID@Content, the order AnalyseChat expects.
        chatrecord.Append(DataAnalysis.GetGameTime());//此处为游戏时间
        chatrecord.Append(SpotChar);
        chatrecord.Append(SendorRec);
        chatrecord.Append(SpotChar);
        chatrecord.Append(PlayerID);
        chatrecord.Append(SpotChar);
        chatrecord.Append(Content);
        smWriter.WriteLine(chatrecord.ToString());
        smWriter.Close();
        smWriter.Dispose();
    }

    void CheckForChatCount(string part_path)
    {
        // With no file there is nothing to trim; the append-mode writer in ReceiveChat creates it.
        if (!File.Exists(part_path))
            return;
        
        //讲述 先开文本读取
        smReader = new StreamReader(part_path, System.Text.Encoding.UTF8);
        List<string> LineList = new List<string>();
        string SS;
        while ((SS = smReader.ReadLine()) != null)
        {
            LineList.Add(SS);
        }
        smReader.Close();
        smReader.Dispose();

        //讲述 如果内容记录大于认定值则刷新本地内容
        if (LineList.Count <= BufferCount)
            return;

        smWriter = new StreamWriter(part_path, false, System.Text.Encoding.UTF8);
        // Keeps only the newest CacheCount lines: with CacheCount 50 and 61 lines read, i runs
        // from 11 to 60.
        for (int i = LineList.Count - CacheCount; i < LineList.Count; i++)
        {
            smWriter.WriteLine(LineList[i]);
        }
        smWriter.Close();
        smWriter.Dispose();
    }

    /// <summary>
    /// Returns entries oldest first, in file order. A missing file yields an empty list, lines
    /// without four fields are skipped, and HadRead stays false on every returned item.
    /// </summary>
    public List<ChatItem> ReviewChat(int PlayerID)
    {
        List<ChatItem> ChatList = new List<ChatItem>();
        StringBuilder new_path = new StringBuilder(PATH);
        new_path.Append(PlayerID);
        new_path.Append(txt);

        string part_path = new_path.ToString();
        if (!File.Exists(part_path))
            return ChatList;

        //讲述 先开文件读取
        string line;
        ChatItem chatitem = null;
        smReader = new StreamReader(part_path, System.Text.Encoding.UTF8);
        while ((line = smReader.ReadLine()) != null)
        {
            // On success, AnalyseChat replaces chatitem with a new object, so each added entry is
            // a separate instance.
            if (AnalyseChat(ref line, ref chatitem))
                ChatList.Add(chatitem);
        }
        smReader.Close();
        smReader.Dispose();
        return ChatList;
    }

    bool AnalyseChat(ref string chat, ref ChatItem ci)
    {
        //讲述 此处对每行内容进行拆分重组，还原全部的chat
        string[] sd = chat.Split(new char[] { SpotChar }, 4);

        if (sd.Length != 4)
            return false;

        ci = new ChatItem();
        // Only the field count is checked first; a malformed time or number makes these
        // conversions throw.
        ci.Time = DateTime.Parse(sd[0]);
        ci.SendorRec = Convert.ToByte(sd[1]);
        ci.PlayerID = Convert.ToInt32(sd[2]);
        ci.Content = sd[3];

        return true;
    }

    void LinkmanInit()
    {
        StringBuilder new_path = new StringBuilder(PATH);
        new_path.Append(ContactBook);
        new_path.Append(txt);
        LM_PATH = new_path.ToString();

        if (!File.Exists(LM_PATH))
            return;

        string line;
        StreamReader re = new StreamReader(LM_PATH, System.Text.Encoding.UTF8);
        while ((line = re.ReadLine()) != null)
        {
            //讲述 此处对每行内容进行拆分重组，还原全部的chat
            string[] sd = line.Split(new char[] { SpotChar }, 5);

            //讲述 log行记录须有5个字段
            if (sd.Length != 5)
                continue;

            LinkmanItem item = new LinkmanItem();
            ChatItem chatitem = new ChatItem();
            item.PlayerID = chatitem.PlayerID = Int32.Parse(sd[0]);
            item.NotReadCount = Int32.Parse(sd[1]);
            item.Record = line;
            item.chatitem = chatitem;

            chatitem.HadRead = item.NotReadCount == 0;
            chatitem.Time = DateTime.Parse(sd[2]);
            chatitem.SendorRec = Convert.ToByte(sd[3]);
            chatitem.Content = sd[4];

            // Appended updates leave several lines per player, and the later line wins. For
            // example, lines for 5, 7, 5 give the order [7, 5], holding the second record for 5.
            if (LinkmanItemDict.ContainsKey(item.PlayerID))
            {
                LinkmanIDList.Remove(item.PlayerID);
                LinkmanItemDict[item.PlayerID] = item;
            }
            else
            {
                LinkmanItemDict.Add(item.PlayerID, item);
            }
            LinkmanIDList.Add(item.PlayerID);
        }
        re.Close();
        re.Dispose();

        // Rewrites the file with one line per contact, dropping the superseded lines that appends
        // left behind.
        LinkmanRefresh();
        ReceiveCount = 0;
    }

    void LinkmanRefresh()
    {
        // Writes nothing when the file is absent; the first append in ReceiveLinkmanRecord creates
        // it.
        if (!File.Exists(LM_PATH))
            return;

        lmWriter = new StreamWriter(LM_PATH, false, System.Text.Encoding.UTF8);
        for (int i = 0; i < LinkmanIDList.Count; i++)
        {
            lmWriter.WriteLine(LinkmanItemDict[LinkmanIDList[i]].Record);
        }
        lmWriter.Close();
        lmWriter.Dispose();
    }

    void ReceiveLinkmanRecord(byte SendorRec, int PlayerID, string Content)
    {
        ReceiveCount++;
        // A message from someone else to a contact not yet in the book starts at one unread
        // message.
        int tmpNotreadCount = 1;
        // Own messages never count as unread, and CheckReadNow runs only when SendorRec is not 0.
        // That call may clear the current-chat state as a side effect.
        if ((SendorRec == 0) || (CheckReadNow() && ChatPlayerNow == PlayerID))
        {
            tmpNotreadCount = 0;
        }
        else if (LinkmanItemDict.ContainsKey(PlayerID))
        {
            tmpNotreadCount = LinkmanItemDict[PlayerID].NotReadCount + 1;
            // Caps the unread count at the history cache size, since older messages are trimmed
            // from the file anyway.
            if (tmpNotreadCount > DogsGameDefines.CHAT_CACHE_COUNT)
                tmpNotreadCount = DogsGameDefines.CHAT_CACHE_COUNT;
        }
        // Moves the player to the end of the activity order whether or not it was already present.
        LinkmanIDList.Remove(PlayerID);
        LinkmanIDList.Add(PlayerID);
        StringBuilder record = new StringBuilder();
        record.Append(PlayerID);
        record.Append(SpotChar);
        record.Append(tmpNotreadCount);
        record.Append(SpotChar);
        // The contact record uses wall-clock time, while the history line uses game time; the two
        // files also order their fields differently.
        record.Append(DateTime.Now);
        record.Append(SpotChar);
        record.Append(SendorRec);
        record.Append(SpotChar);
        record.Append(Content);

        if (LinkmanItemDict.ContainsKey(PlayerID))
        {
            LinkmanItemDict[PlayerID].NotReadCount = tmpNotreadCount;
            LinkmanItemDict[PlayerID].Record = record.ToString();
            LinkmanItemDict[PlayerID].chatitem.SendorRec = SendorRec;
            LinkmanItemDict[PlayerID].chatitem.Time = DateTime.Now;
            LinkmanItemDict[PlayerID].chatitem.Content = Content;
            LinkmanItemDict[PlayerID].chatitem.HadRead = tmpNotreadCount == 0;
        }
        else
        {
            LinkmanItem item = new LinkmanItem();
            ChatItem chatitem = new ChatItem();
            item.PlayerID = chatitem.PlayerID = PlayerID;
            item.NotReadCount = tmpNotreadCount;
            item.Record = record.ToString();
            item.chatitem = chatitem;

            chatitem.HadRead = tmpNotreadCount == 0;
            chatitem.Time = DateTime.Now;
            chatitem.SendorRec = SendorRec;
            chatitem.Content = Content;

            LinkmanItemDict.Add(PlayerID, item);
        }

        // On the 31st call since the last rewrite, the file is compacted instead of appended to,
        // and the counter restarts.
        if (ReceiveCount > 30)
        {
            LinkmanRefresh();
            ReceiveCount = 0;
        }
        else if (!string.IsNullOrEmpty(LM_PATH))
        {
            lmWriter = new StreamWriter(LM_PATH, true, System.Text.Encoding.UTF8);
            lmWriter.WriteLine(record.ToString());
            lmWriter.Close();
            lmWriter.Dispose(); 
        }
    }

    /// <summary>
    /// Returns the live LinkmanItem objects in activity order, newest last, so changes to them
    /// alter this manager's state.
    /// </summary>
    public List<LinkmanItem> ReViewLinkmanList()
    {
        List<LinkmanItem> bookitem = new List<LinkmanItem>();
        foreach (int ID in LinkmanIDList)
        {
            bookitem.Add(LinkmanItemDict[ID]);
        }

        return bookitem;
    }

    public void SetCurChatPlayer(int PlayerID)
    {
        //讲述 此函数表示己方此刻正在聊天
        isChatNow = true;
        ChatPlayerNow = PlayerID;

        // Rewrites the contact book only when there is an unread count to clear.
        if (LinkmanItemDict.ContainsKey(PlayerID) && (LinkmanItemDict[PlayerID].NotReadCount != 0))
        {
            LinkmanItemDict[PlayerID].NotReadCount = 0;

            StringBuilder record = new StringBuilder();
            record.Append(PlayerID);
            record.Append(SpotChar);
            record.Append(0);
            record.Append(SpotChar);
            // Keeps the last message's time, sender and content; only the unread field becomes 0.
            record.Append(LinkmanItemDict[PlayerID].chatitem.Time);
            record.Append(SpotChar);
            record.Append(LinkmanItemDict[PlayerID].chatitem.SendorRec);
            record.Append(SpotChar);
            record.Append(LinkmanItemDict[PlayerID].chatitem.Content);

            LinkmanItemDict[PlayerID].Record = record.ToString();
            LinkmanRefresh();
        }
    }
    public void DelectLinkmanByID(int playerid)
    {
        // The contact book is rewritten only if the ID was known, but the history file is deleted
        // either way.
        LinkmanIDList.Remove(playerid);
        if (LinkmanItemDict.ContainsKey(playerid))
        {
            LinkmanItemDict.Remove(playerid);

            LinkmanRefresh();
        }

        StringBuilder chat_path = new StringBuilder(PATH);
        chat_path.Append(playerid);
        chat_path.Append(txt);

        string part_path = chat_path.ToString();
        if (File.Exists(part_path))
        {
            File.Delete(part_path);
        }
    }

    public void DelectLinkmanAll()
    {
        // Deletes history files only for players present in the dictionary.
        using (Dictionary<int, LinkmanItem>.Enumerator it = LinkmanItemDict.GetEnumerator())
        {
            while (it.MoveNext())
            {
                LinkmanItem item = it.Current.Value;
                StringBuilder chat_path = new StringBuilder(PATH);
                chat_path.Append(item.PlayerID);
                chat_path.Append(txt);

                string part_path = chat_path.ToString();
                if (File.Exists(part_path))
                {
                    File.Delete(part_path);
                }
            }
        }
        LinkmanItemDict.Clear();
        LinkmanIDList.Clear();
        // With both collections empty, this truncates an existing contact book to zero lines.
        LinkmanRefresh();
        ReceiveCount = 0;
    }

    bool CheckReadNow()
    {
        // Reports read only while a chat is marked open, the chat board exists and it confirms the
        // current player's messages are read. Any other outcome clears the current-chat state, so
        // later messages count as unread until SetCurChatPlayer runs again.
        if (isChatNow && UIChatBroad.instance != null && UIChatBroad.instance.CheckIsMessageRead(ChatPlayerNow))
        {
            return true;
        }
        
        isChatNow = false;
        ChatPlayerNow = 0;
        return false;
    }
}
