/*
 * Takes the server's replies about visited logs and passes them on. A page result or a failure
 * goes to MyRequestChecker.OnAnswer, which resumes the request that is waiting. A newly added
 * visit goes to UIHouse's notice queue. The single instance is created on the first read of
 * instance.
 */
using protocol;
using UnityEngine;

/// <summary>
/// 被访问日志（VisitedLogProto）
/// </summary>
public class NetVisitedLog : protocol.VisitedLogProto.ClientRequest.IReceiveRequest
{
    private static NetVisitedLog sInstance;
    public static NetVisitedLog instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetVisitedLog();
            }
            return sInstance;
        }
    }

    public void On_BS2C_GetMyVisitedLogListOK(byte pageno, byte totalpage, PtCntUserVisitedLogList visitedloglist, int sessionID)
    {
        Debuger.Log("On_BS2C_GetMyVisitedLogListOK " + pageno + "/" + totalpage + " " + visitedloglist.Count);
        // The list itself becomes ReData, so the waiting request code has to cast ReData back to
        // PtCntUserVisitedLogList; pageno and totalpage are only logged.
        MyRequestChecker.OnAnswer(true, visitedloglist);
    }

    public void On_BS2C_GetMyVisitedLogListFail(PtKeyValueInfo errinfo, byte pageno, int sessionID)
    {
        Debuger.Log("On_BS2C_GetMyVisitedLogListFail " + errinfo.Value);
        // Only the error text is passed on as ReData, with IsSucess set to false.
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    //有人来访：和其它家里的通知一样排进 UIHouse 的通知队列
    public void On_BS2C_HasAddOneVisitedLog(PtCntUserVisitedLogInfo visitedlog, int followuserdogid, int sessionID)
    {
        Debuger.Log("On_BS2C_HasAddOneVisitedLog " + visitedlog.VisitUserID);
        // When no UIHouse instance exists, the visit notice is dropped.
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ReceiveNoticeInfoToArrey(visitedlog, followuserdogid);
        }
    }
}
