/*
 * Receives game-log replies from the server and routes them by log type. Friend-apply pages either
 * answer a one-time offline check, which records in GameData.HasOffLineFriendApply whether any
 * unaudited apply exists, or fill the friend-apply list in UIHouse. All other log types go to
 * ClientMessageManager. A failed page fetch is requested again through NetControl. Single new logs
 * pushed by the server are stored, queued as house notices and, for a rob log, shown as a screen
 * message.
 */
using protocol;
using protocol.GameLogProto;
using UnityEngine;

public class NetGameLog : protocol.GameLogProto.ClientRequest.IReceiveRequest
{
    /// <summary>
    /// Shared handler, created on the first read of instance and returned on every later read.
    /// </summary>
    private static NetGameLog sInstance = null;

    public NetGameLog() { }

    public static NetGameLog instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetGameLog();
            }
            return sInstance;
        }
    }

    /// <summary>
    /// 某种当前用户日志列表的拉取成功的回复
    /// </summary>
    /// <param name="logtype">日志种类</param>
    /// <param name="pageno">当前页</param>
    /// <param name="totalpage">总页数</param>
    /// <param name="gameloglist">从后向前的订购日志列表</param>
    public void On_BS2C_GetMyGameLogListOK(EnumGameLogType logtype, byte pageno, byte totalpage, PtCntUserGameLogList gameloglist, int sessionID)
    {
        // True only on the last page: page 3 of 3 gives true, page 1 of 3 gives false. It is only
        // used by the friend-apply list below.
        bool _hasAddToFinalList = pageno == totalpage;

        // Relation-ship logs are only written to the debug log here. Because they are not friend
        // applies, they also reach the else branch below and are forwarded.
        if (logtype == EnumGameLogType.EGLT_RelationShip)
        {
            foreach (PtCntUserGameLogInfo one in gameloglist)
            {
                Debuger.Log(one.LogType + "|" + one.LogContext + " = " + one.LogParam);
            }
        }

        if (logtype == EnumGameLogType.EGLT_FriendApply)
        {
            // A flag of 0 means the offline check has not run, so this reply is used up by the
            // check and never shown as a list. While the flag is 1 or -1, replies go to UIHouse
            // instead.
            if (GameData.instance.HasOffLineFriendApply == 0)
            {
                bool _temp = false;
                foreach (PtCntUserGameLogInfo one in gameloglist)
                {
                    // An entry with FriendAudited 0 has not been audited yet, and one such entry
                    // is enough to set the flag to 1.
                    if (one.FriendAudited == 0)
                    {
                        _temp = true;
                        break;
                    }
                }

                if (_temp)
                {
                    GameData.instance.HasOffLineFriendApply = 1;
                    if (UIHouse.instance != null)
                    {
                        UIHouse.instance.HasOffLineFriendApplyNote(true);
                    }
                }
                else
                {
                    GameData.instance.HasOffLineFriendApply = -1;
                }
                return;
            }

            if (UIHouse.instance != null)
            {
                // The waiting indicator is closed before the page numbers and entries are handed
                // to the list.
                UIHouse.instance.OPCloseConectingWaiting(false, true);
                UIHouse.instance.SetRequestPageDate(pageno, totalpage);
                UIHouse.instance.GetMyFriendApplyList(gameloglist, _hasAddToFinalList);
            }
        }
        else
        {
            ClientMessageManager.instance.GetMyGameLogList(logtype, pageno, totalpage, gameloglist, sessionID);
        }
    }

    /// <summary>
    /// 某种当前用户日志列表的拉取失败的回复
    /// </summary>
    /// <param name="errinfo">错误回复信息、包括错误代码和错误类型</param>
    /// <param name="logtype">日志种类</param>
    /// <param name="pageno">当前页,如果pageno不是0和1，则返回这个数据包出错，客户端暂停继续读表流程，5秒再重新拉刚才失败的那个请求</param>
    public void On_BS2C_GetMyGameLogListFail(PtKeyValueInfo errinfo, EnumGameLogType logtype, byte pageno, int sessionID)
    {
        if (UIHouse.instance != null)
        {
            UIHouse.instance.OPCloseConectingWaiting(false, true);
        }
        // Each failure sends one new request for the same log type and page, so the fetch resumes
        // at the page that failed.
        NetControl.instance.netbase.GetMyGameLogList(logtype, pageno);
        Debuger.Log("On_BS2C_GetMyGameLogListFail");
    }

    /// <summary>
    /// 取得玩家最近一条求婚日志，若存在则显示提示标记
    /// </summary>
    public void On_BS2C_GetMyMakeProposalGameLogOK(PtCntUserGameLogInfo gamelog, int sessionID)
    {
        // EGLT_Null marks an empty reply, meaning the player has no proposal log.
        if (gamelog.LogType != EnumGameLogType.EGLT_Null)
        {
            if (UIHouse.instance != null)
            {
                UIHouse.instance.DisplayProposalSign();
            }
        }
    }

    public void On_BS2C_GetMyMakeProposalGameLogFail(PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("On_BS2C_GetMyMakeProposalGameLogFail");
    }

    public void On_BS2C_HasAddOneGameLog(PtCntUserGameLogInfo gamelog, int sessionID)
    {
        Debuger.Log("On_BS2C_HasAddOneGameLog");

        if (ClientMessageManager.instance != null)
        {
            ClientMessageManager.instance.AddMyGameLog(gamelog);
        }

        // Without a house UI the log cannot be shown. Only an unaudited friend apply is kept, by
        // setting the offline flag to 1.
        if (UIHouse.instance == null)
        {
            if (gamelog.LogType == EnumGameLogType.EGLT_FriendApply && gamelog.FriendAudited == 0)
            {
                GameData.instance.HasOffLineFriendApply = 1;
            }
        }
        else if (!UIHouse.cur_showstate.Equals(UIHouse.SHOW_STATE.Furniture_State))
        {
            // With the house UI present, the notice is queued unless the house is in the furniture
            // state.
            UIHouse.instance.ReceiveNoticeInfoToArrey(gamelog);
        }

        // The rob message is shown whether or not the house UI exists, and LogParam fills the
        // Message_Rob template.
        if (gamelog.LogContext == EnumGameLogContext.EGLC_Robed && MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DataAnalysis.GetMessageText(DogsGameDefines.Message_Rob, gamelog.LogParam));
        }
    }
}
