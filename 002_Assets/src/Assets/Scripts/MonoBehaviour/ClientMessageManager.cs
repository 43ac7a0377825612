/*
 * Caches game log entries for several categories in memory, one MESSAGE_TYPE per category, keyed
 * by int ids in a contiguous window from start_id to max_id. Server pages arrive in
 * GetMyGameLogList and are appended at increasing keys. Entries the client creates itself go
 * through AddMyGameLog at decreasing keys, which evicts from the max_id end once a category
 * exceeds its memory limit. For some categories, GetMyGameLogList calls MessageApplyToServer to
 * fetch further pages until at least 10 new entries have arrived. RemoveGameLog keeps both window
 * ends on present keys, and IsRepeatMessage relies on the entry at max_id.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

/// <summary>
/// One category of entries. Starting with start_id 100 and max_id 99 makes the window empty, so the
/// first server entry gets key 100 and the first local entry gets key 99.
/// </summary>
public class MESSAGE_TYPE
{
    /// <summary>
    /// Kept equal to the number of entries in message_list by the manager's add and remove paths.
    /// </summary>
    public int count;
    /// <summary>
    /// Last server page received and the server's total page count; both are overwritten on every
    /// response for the category.
    /// </summary>
    public byte pageno;
    public byte totalpage;
    public Dictionary<int, PtCntUserGameLogInfo> message_list = new Dictionary<int, PtCntUserGameLogInfo>();
    public int start_id = 100;
    public int max_id = 99;

}
public class ClientMessageManager
{
     static ClientMessageManager sInstance;

    MESSAGE_TYPE message_message;  //短信消息列表
    MESSAGE_TYPE event_message;    //交易消息列表
    MESSAGE_TYPE record_message;   //回馈记录列表
    MESSAGE_TYPE consume_message;  //消耗记录列表
    MESSAGE_TYPE steal_message;    //偷吃消息列表
    public MESSAGE_TYPE mate_message;      //配种消息列表

    /// <summary>
    /// These counters accumulate new entries across page responses. Fetching continues until a
    /// counter reaches 10, and a counter is reset to 0 only when it does.
    /// </summary>
    byte steal_new_count;          //偷吃消息拉取数目
    byte event_new_count;          //事件消息拉取数目
    byte relationship_new_count;   //配种消息拉取数目
    byte consume_new_count;        //消费消息拉取数目
    
    //讲述 构造函数
    private ClientMessageManager()
    {
        message_message = new MESSAGE_TYPE();
        event_message = new MESSAGE_TYPE();
        record_message = new MESSAGE_TYPE();
        consume_message = new MESSAGE_TYPE();
        mate_message = new MESSAGE_TYPE();
        steal_message = new MESSAGE_TYPE();
    }

    //讲述 ClientMessageManager的实例
    public static ClientMessageManager instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new ClientMessageManager();
            }

            return sInstance;
        }
    }

    //讲述 短信的抽屉
    public MESSAGE_TYPE Message_Message
    {
        get { return message_message; }
    }

    //讲述 交易的抽屉
    public MESSAGE_TYPE Event_Message
    {
        get { return event_message; }
    }

    //讲述 回馈记录的抽屉
    public MESSAGE_TYPE Record_Message
    {
        get { return record_message; }
    }
    
    //讲述 消耗记录的抽屉
    public MESSAGE_TYPE Consume_Message
    {
        get { return consume_message; }
    }

    //讲述 配种的抽屉
    public MESSAGE_TYPE Mate_Message
    {
        get { return mate_message; }
    }

    //讲述 偷吃的抽屉
    public MESSAGE_TYPE Steal_Message
    {
        get { return steal_message; }
    }

    //讲述 检查偷吃的消息内容ID是否存在
    public bool Steal_IsExistDictInfo(int message)
    {
        return steal_message.message_list.ContainsKey(message);
    }

    //讲述 检查短信的消息内容ID是否存在
    public bool Message_IsExistDictInfo(int message_id)
    {
        return message_message.message_list.ContainsKey(message_id);
    }
    
    //讲述 检查动态事件的消息内容ID是否存在
    public bool Event_IsExistDictInfo(int event_id)
    {
        return event_message.message_list.ContainsKey(event_id);
    }
    
    //讲述 检查反馈记录的消息内容ID是否存在
    public bool Record_IsExistDictInfo(int record_id)
    {
        return record_message.message_list.ContainsKey(record_id);
    }
    
    //讲述 检查消费记录的消息内容ID是否存在
    public bool Consume_IsExistDictInfo(int consume_id)
    {
        return consume_message.message_list.ContainsKey(consume_id);
    }
    
    //讲述 检查配种消息的消息内容ID是否存在
    public bool Mate_IsExistDictInfo(int mate_id)
    {
        return mate_message.message_list.ContainsKey(mate_id);
    }

    //讲述 删除指定的规定抽屉内指定键值的隔断
    public void RemoveGameLog(MESSAGE_TYPE message ,int index)
    {
        // A key that is absent leaves the count and bounds unchanged.
        if (!message.message_list.Remove(index)) { return; }
        message.count--;

        //讲述 由于该方法使数目保持了动态平衡，那么只需要删除提前检查的知
        if (index == message.max_id)
        {
            message.max_id--;
            while (message.max_id >= message.start_id && !message.message_list.ContainsKey(message.max_id)) { message.max_id--; }
        }
        else if (index == message.start_id)
        {
            message.start_id++;
            while (message.start_id <= message.max_id && !message.message_list.ContainsKey(message.start_id)) { message.start_id++; }
        }
    }
    
    //讲述 增加指定的游戏消息日志，是客户端主动给自己发的飘飘飘
    public void AddMyGameLog(PtCntUserGameLogInfo log_info)
    {
        // Log types not matched below keep this fresh instance, which nothing else references, so
        // such entries are not kept anywhere.
        MESSAGE_TYPE message_type = new MESSAGE_TYPE();

        switch (log_info.LogType)
        { 
            case EnumGameLogType.EGLT_Expense : message_type = consume_message;    break;
            case EnumGameLogType.EGLT_SelfRec : message_type = record_message;     break;
            case EnumGameLogType.EGLT_CommentMe: message_type = message_message;   break;
            case EnumGameLogType.EGLT_Event: message_type = event_message;         break;
            case EnumGameLogType.EGLT_RelationShip: message_type = mate_message;   break;
        }

        // Local entries go in front of server entries at ever smaller keys, so the newest local
        // entry has the smallest key.
        message_type.message_list.Add(--message_type.start_id, log_info);
        message_type.count++;

        // Evicts the entry at the highest key. If the limit were 50, the 51st entry would push out
        // the max_id entry and leave the count at 50.
        if(message_type.count > DogsGameDefines.MESSAGE_MEM_MAX_COUNT)
        {
            RemoveGameLog(message_type, message_type.max_id);
        }
    }

    //讲述 通信模块数据接口
    public void MessageApplyToServer(EnumGameLogType logtype)
    {
        // A request is sent only while pages remain. Once pageno reaches totalpage nothing is
        // sent, which ends the fetch loop in GetMyGameLogList.
        switch (logtype)
        {
            case EnumGameLogType.EGLT_Expense :
                if (consume_message.pageno < consume_message.totalpage)
                {
                    NetControl.instance.netbase.GetMyGameLogList(EnumGameLogType.EGLT_Expense, (byte)(consume_message.pageno + 1));
                }
                break;
            case EnumGameLogType.EGLT_SelfRec :
                if (record_message.pageno < record_message.totalpage)
                {
                     NetControl.instance.netbase.GetMyGameLogList(EnumGameLogType.EGLT_SelfRec, (byte)(record_message.pageno + 1));
                }
                break;
            case EnumGameLogType.EGLT_CommentMe:
                if (message_message.pageno < message_message.totalpage)
                {
                     NetControl.instance.netbase.GetMyGameLogList(EnumGameLogType.EGLT_CommentMe, (byte)(message_message.pageno + 1));
                }
                break;
            case EnumGameLogType.EGLT_Event:
                if (event_message.pageno < event_message.totalpage)
                {
                     NetControl.instance.netbase.GetMyGameLogList(EnumGameLogType.EGLT_Event, (byte)(event_message.pageno + 1));
                }
                break;
            case EnumGameLogType.EGLT_RelationShip:
                if (mate_message.pageno < mate_message.totalpage)
                {
                     NetControl.instance.netbase.GetMyGameLogList(EnumGameLogType.EGLT_RelationShip, (byte)(mate_message.pageno + 1));
                }
                break;
        }
    }

    //讲述 添加页码中的消息
    public void GetMyGameLogList(EnumGameLogType logtype, byte pageno, byte totalpage, PtCntUserGameLogList gameloglist, int sessionID)
    {
        //讲述 修正数目 本地最新：AKA最小Key值
        switch (logtype)
        {
            case EnumGameLogType.EGLT_Expense :
                // Page info is stored before the entries, so a follow-up request asks for the page
                // after this one.
                consume_message.totalpage = totalpage; consume_message.pageno = pageno;
                foreach (PtCntUserGameLogInfo item in gameloglist)
                {
                    if(IsRepeatMessage(item, consume_message)) { continue; }

                    consume_message.message_list.Add(++consume_message.max_id, item);
                    consume_message.count++;
                    consume_new_count++;
                }

                // For example, 4 new entries on this page and 3 on the previous make 7, so the
                // next page is requested. Reaching 10 resets the counter instead.
                if (consume_new_count < 10)
                {
                    MessageApplyToServer(EnumGameLogType.EGLT_Expense);
                }
                else
                {
                    consume_new_count = 0;
                }
                break;
            // Entries for this category and the comment category are appended without a duplicate
            // check and trigger no follow-up request.
            case EnumGameLogType.EGLT_SelfRec :
                record_message.totalpage = totalpage; record_message.pageno = pageno;
                foreach (PtCntUserGameLogInfo item in gameloglist)
                {
                    record_message.message_list.Add(++record_message.max_id, item);
                    record_message.count++;
                }
                break;
            case EnumGameLogType.EGLT_CommentMe:
                message_message.totalpage = totalpage; message_message.pageno = pageno;
                foreach (PtCntUserGameLogInfo item in gameloglist)
                {
                    message_message.message_list.Add(++message_message.max_id, item);
                    message_message.count++;
                }
                break;
            case EnumGameLogType.EGLT_Event:
                event_message.totalpage = totalpage; event_message.pageno = pageno;
                foreach (PtCntUserGameLogInfo item in gameloglist)
                {
                    // Friend applications that have already been audited are dropped, not stored.
                    if ((item.LogContext == EnumGameLogContext.EGLC_FriendApply) && (item.FriendAudited != 0)) 
                    {
                        continue;
                    }
                    else if (item.LogContext == EnumGameLogContext.EGLC_TakeGold)
                    {
                        if(IsRepeatMessage(item, steal_message)) { continue; }

                        steal_message.message_list.Add(++steal_message.max_id, item);
                        steal_message.count++;
                        steal_new_count++;
                    }
                    else
                    {
                        if(IsRepeatMessage(item, event_message)) { continue; }

                        event_message.message_list.Add(++event_message.max_id, item);
                        event_message.count++;
                        event_new_count++;
                    }
                }

                // Fetching continues while either counter is below 10. For example, 12 steal and 3
                // event entries still request the next page; both counters reset only when both
                // reach 10.
                if ((steal_new_count < 10) || (event_new_count < 10))
                {
                    MessageApplyToServer(EnumGameLogType.EGLT_Event);
                }
                else
                {
                    steal_new_count = 0;
                    event_new_count = 0;
                }
                break;
            case EnumGameLogType.EGLT_RelationShip:
                mate_message.totalpage = totalpage; mate_message.pageno = pageno;
                foreach (PtCntUserGameLogInfo item in gameloglist)
                {
                    if(IsRepeatMessage(item, mate_message)) { continue; }

                    mate_message.message_list.Add(++mate_message.max_id, item);
                    mate_message.count++;
                    relationship_new_count++;
                }

                if (relationship_new_count < 10)
                {
                    MessageApplyToServer(EnumGameLogType.EGLT_RelationShip);
                }
                else
                {
                    relationship_new_count = 0;
                }
                break;
        }
    }


    //讲述 转全服时重置信息管理器
    public void ReSetCMM()
    {
        // Replaces the instance with empty categories; MESSAGE_TYPE references obtained earlier
        // still point at the old data.
        sInstance = new ClientMessageManager();
    }

    //讲述 检查短信消息是否为重复
    bool IsRepeatMessage(PtCntUserGameLogInfo log_info, MESSAGE_TYPE meg_t)
    {
        // Compares only against the entry at max_id, the last one appended from the server. This
        // lookup relies on RemoveGameLog keeping max_id on a present key.
        if (meg_t.message_list.Count > 0)
        {
            //讲述 由于消息列表早先即如降序排列，故仅与最后一个消息配对即可
            PtCntUserGameLogInfo tmp_info = meg_t.message_list[meg_t.max_id];
            if (log_info.LogContext == tmp_info.LogContext)
            {
                
                // Mating entries count as duplicates when both LogParam and CommentMsg match;
                // other contexts are compared by CommentID. Entries with different contexts are
                // never duplicates.
                if((log_info.LogContext == EnumGameLogContext.EGLC_Copulation) || (log_info.LogContext == EnumGameLogContext.EGLC_BeCopulated))
                {
                    if ((log_info.LogParam == tmp_info.LogParam) && (log_info.CommentMsg == tmp_info.CommentMsg))
                    {
                        return true;
                    }
                }
                else
                {
                    return log_info.CommentID == tmp_info.CommentID;
                }
            }
        }

        return false;
    }
}
