/*
 * Runs the chat report panel, which shows both users, lists the reported chat and sends it with a
 * typed description through ExposeChatBroad. Opening the panel moves UIL2TypeWindow's L2TypePannel
 * to z -80000 and this panel to z -80; closing swaps them back and clears the description. One
 * SetValues overload shows a single given message. The other rebuilds the list from ChatManager's
 * history and turns the last CHAT_REPORT_COUNT messages into the report text. A separate helper
 * shows a connecting indicator that can close itself after 4.5 seconds.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 举报之案
/// </summary>
public class ReportManager : MonoBehaviour {

    /// <summary>
    /// 被发送到的用户ID 
    /// </summary>
    public SpriteText SenderFlag; 

    public SpriteText SenderInfo;

    /// <summary>
    /// 举报人的ID 
    /// </summary>
    public SpriteText ReporterFlag;

    public SpriteText ReporterInfo;

    /// <summary>
    /// 聊天消息 文本内容
    /// </summary>
    public MyScrollList ReporterContextList;

    private string ReporterContext;


    /// <summary>
    /// 举报的点啊  理由啊  之类的  就是这TM个玩意
    /// </summary>
    public SpriteText ReportDescFlag;

    public UITextField ReportDescInfo;

    public UIButton mSendButton;

    public UIButton mCloseButton;

    private int reporterId;

    private string reporterContext;

    private List<ChatManager.ChatItem> chatList;

    /// <summary>
    /// Carries the side of the previous message between loop steps. A value left from an earlier
    /// call does not affect the first item, which also needs a non-empty list.
    /// </summary>
    private bool LastMesgIsMine;

    void Start()
    {   
        SenderFlag.Text = DogsGameDefines.Reporter;
        ReporterFlag.Text = DogsGameDefines.ReportContext;
        ReportDescFlag.Text = DogsGameDefines.ReportDesc;

        mSendButton.Text = DogsGameDefines.Send_Btn_Show_Text;
        //绑定按钮点击事件
        mSendButton.scriptWithMethodToInvoke = this;
        mSendButton.methodToInvoke = "OnReportClick";
        mCloseButton.scriptWithMethodToInvoke = this;
        mCloseButton.methodToInvoke = "OnCloseClick";
    }


    public void OnCloseClick(UIButton obj)
    {
        Clear();
        // The panel is hidden by moving it far back, not by deactivating it.
        transform.localPosition = Vector3.back * 80000f;
        UIL2TypeWindow.instance.L2TypePannel.transform.localPosition = Vector3.back * 80f;
    }

    public void OnReportClick(UIButton obj)
    {
        // reporterContext comes from whichever SetValues overload ran last.
        NetControl.instance.netbase.ExposeChatBroad(reporterId, reporterContext, ReportDescInfo.Text);
    }

    //打开了 那么 就加载
    public void SetValues(
          int sendUserId
        , string sendUserName
        , int reporterId
        , string reporterUserName
        , string context)
    {
        this.reporterId = reporterId;
        reporterContext = context;

        UIL2TypeWindow.instance.L2TypePannel.transform.localPosition = Vector3.back * 80000f;
        transform.localPosition = Vector3.back * 80f;

        SenderInfo.Text = sendUserName + "(" + sendUserId + ")";
        ReporterInfo.Text = reporterUserName + "(" + reporterId + ")";

        LoadInfo(reporterId, reporterUserName, context);

    }

    public void SetValues(
          int sendUserId
        , string sendUserName
        , int reporterId
        , string reporterUserName)
    {

        // Only this overload activates the object; the other does not change activation.
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
        this.reporterId = reporterId;
        UIL2TypeWindow.instance.L2TypePannel.transform.localPosition = Vector3.back * 80000f;
        transform.localPosition = Vector3.back * 80f;

        SenderInfo.Text = sendUserName + "(" + sendUserId + ")";
        ReporterInfo.Text = reporterUserName + "(" + reporterId + ")";

        AddLocalChat(reporterId, reporterUserName);
    }

    public void ReportSucess()
    {
        OnCloseClick(null);
    }



    public void WorldMesg_OpCloseConectingWaiting(bool isshow)
    {
        if (isshow)
        {
            // Stopping first restarts the 4.5 second timer instead of running two timers at once.
            StopCoroutine("AutoClose_Conecting");
            UIHouse.instance.OPCloseConectingWaiting(true, true);
            StartCoroutine("AutoClose_Conecting");
        }
        else
        {
            StopCoroutine("AutoClose_Conecting");
            UIHouse.instance.OPCloseConectingWaiting(false, true);
        }
    }
    System.Collections.IEnumerator AutoClose_Conecting()
    {
        yield return new WaitForSeconds(4.5f);
        // After 4.5 seconds, the indicator is hidden only if UIHouse.instance.ConectFlag is true.
        if (UIHouse.instance.ConectFlag == true)
        {
            WorldMesg_OpCloseConectingWaiting(false);
        }
    }

    private void AddLocalChat(int cur_select_chat_id, string cur_select_chat_name)
    {
        // Without a ChatManager, the list and reporterContext keep whatever they held before.
        if (ChatManager.instance == null) { return; }

        ReporterContextList.Mover_List.ClearList(true);

        chatList = ChatManager.instance.ReviewChat(cur_select_chat_id);

        // If there were 25 messages and CHAT_REPORT_COUNT were 10, start would be 15, and messages
        // 15 to 24 would be shown.
        int start = chatList.Count - DogsGameDefines.CHAT_REPORT_COUNT;
        if (start < 0) { start = 0; }

        string result = string.Empty;

        for (int ia = start; ia < chatList.Count; ia++)
        {
            ChatManager.ChatItem cur_mesg = chatList[ia];

            // Parsed as (SendorRec == 0) == LastMesgIsMine, so a message shares the previous
            // bubble when it comes from the same side. For mine, mine, theirs the flags are false,
            // true, false.
            bool ShareBubble = cur_mesg.SendorRec == 0 == LastMesgIsMine && ReporterContextList.Mover_List.Count > 0;
            ReporterContextList.Mover_List.AddItem( 
                UIChatBroad.instance.CreatOneChat(  
                      cur_mesg.PlayerID
                    , cur_select_chat_name
                    , cur_mesg.Content
                    , cur_mesg.SendorRec == 0
                    , cur_mesg.Time.ToString()
                    , ShareBubble)
                );

            LastMesgIsMine = cur_mesg.SendorRec == 0;
            // Each shown message adds a "PlayerID:Content" line to the text sent with the report.
            result = result + cur_mesg.PlayerID + ":" + cur_mesg.Content + "\n";
        }

        reporterContext = result;
    }

    private void LoadInfo(int curUserId, string curUserName, string context)
    {
        ReporterContextList.Mover_List.ClearList(true);
        // The single message is shown as not mine, with no time and with ShareBubble set.
        ReporterContextList.Mover_List.AddItem(UIChatBroad.instance.CreatOneChat(curUserId, curUserName, context, false, string.Empty, true));
    }

    private void Clear()
    {
        ReportDescInfo.Text = string.Empty;
    }

}
