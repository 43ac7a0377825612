/*
 * Handles the mail server's replies and pushes through one shared instance created on first use.
 * Both unread-mail pushes set GameData.HasUnReadMail and refresh the chat board icon, but only in
 * the backyard and house scenes. The new-mail push also asks for page 1 of the mail list. That
 * reply stores the page in GameData and inserts the new mail into the chat board while the unread
 * flag is set. Deleting updates GameData and then the chat board, and send results show a message
 * and close the wait. Attachment and list-failure handlers only log.
 */
using UnityEngine;

public class NetMail : protocol.MailProto.ClientRequest.IReceiveRequest
{
    private static NetMail sInstance;

    public NetMail()
    {
    }

    public static NetMail instance
    {
        get
        {
            // Built on the first read; every later read returns the same object.
            if (sInstance == null) sInstance = new NetMail();
            return sInstance;
        }
    }

    #region IReceiveRequest 成员

    public void On_BS2C_HasUnreadMail(int sessionID)
    {
        Debuger.Log("On_BS2C_HasUnreadMail");
        if (GameData.instance != null)
        {
            GameData.instance.HasUnReadMail = true;
            // The other listed scenes, and any scene not named here, keep the flag but skip the
            // icon refresh.
            switch (Application.loadedLevelName)
            {
                case "backyard":
                case "house":
                    if (UIChatBroad.instance != null)
                    {
                        UIChatBroad.instance.HasNewUnreadMail();//刷新图标
                    }
                    break;
                case "street":
                case "friendshouse":
                case "friendsbackyard":
                case "park":
                    break;
            }
        }
    }

    public void On_BS2C_GetMyMailListOK(byte pageno, byte totalpage, protocol.PtCntUserMailList maillist, int sessionID)
    {
        Debuger.Log("On_BS2C_GetMyMailListOK"+maillist.Count);
        // The page is stored in GameData first, so the chat board reads current data when
        // inserting.
        GameData.instance.MailListReceiveMailData(pageno, totalpage, maillist);
        //当总邮箱中有新邮箱则插入详细邮箱中
        if (GameData.instance.HasUnReadMail == true&&UIChatBroad.instance!=null)
        {
         UIChatBroad.instance.MailBoxDetailInsertNewMail();
        }
    }

    public void On_BS2C_GetMyMailListFail(protocol.PtKeyValueInfo errinfo, byte pageno, int sessionID)
    {
        Debuger.Log("On_BS2C_GetMyMailListFail");
    }

    public void On_BS2C_DelMailFail(protocol.PtKeyValueInfo errinfo, long mailid, int sessionID)
    {
        Debuger.Log("On_BS2C_DelMailFail");
    }

    public void On_BS2C_DelMailOK(long mailid, int sessionID)
    {
        Debuger.Log("On_BS2C_DelMailOK");
        // GameData is updated even when the chat board is closed, which keeps the stored list
        // correct.
        GameData.instance.MailListDelMail(mailid);
        if (UIChatBroad.instance != null)
        {
            UIChatBroad.instance.DeleteAMail(mailid);
        }
    }

    public void On_BS2C_SendMailFail(protocol.PtKeyValueInfo errinfo, int targetuserid, string title, string context, protocol.PtCntMailAttachSendList attachsendlist, int sessionID)
    {
        Debuger.Log("On_BS2C_SendMailFail");
        if (UIChatBroad.instance != null)
        {
            // The parsed error is shown only while the chat board exists; otherwise it is only
            // logged.
            MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
            UIChatBroad.instance.WorldMesg_OpCloseConectingWaiting(false);
        }
    }

    public void On_BS2C_SendMailOK(int targetuserid, int sessionID)
    {
        Debuger.Log("On_BS2C_SendMailOK");
        if (UIChatBroad.instance != null)
        {
            // Closes the wait before SendMailSucess updates the chat board.
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.MailBox_Send_Sucess_NOTE);
            UIChatBroad.instance.WorldMesg_OpCloseConectingWaiting(false);
            UIChatBroad.instance.SendMailSucess();
        }
    }
    /// <summary>
    /// 当有新邮件时会收到的推送
    /// </summary>
    public void On_BS2C_HasReceiveOneMail(long mailid, string sendrolename, int sessionID)
    {
        Debuger.Log("On_BS2C_HasReceiveOneMail");
        // Asks for page 1. Its reply goes to On_BS2C_GetMyMailListOK, which inserts new mail only
        // while HasUnReadMail is true, as the next line sets it.
        NetControl.instance.netbase.GetMyMailList(1);
        GameData.instance.HasUnReadMail = true;
        // Same scene rule as On_BS2C_HasUnreadMail: only backyard and house refresh the icon.
        switch (Application.loadedLevelName)
        {
            case "backyard":
            case "house":
                if (UIChatBroad.instance != null)
                {
                    UIChatBroad.instance.HasNewUnreadMail();//刷新图标
                }
                break;
            case "street":
            case "friendshouse":
            case "friendsbackyard":
            case "park":
                break;
        }
    }

    public void On_BS2C_RecvMailAttachFail(protocol.PtKeyValueInfo errinfo, long mailid, byte attachid, int sessionID)
    {
        Debuger.Log("On_BS2C_RecvMailAttachFail");
    }

    public void On_BS2C_RecvMailAttachOK(long mailid, byte attachid, int recvedcash, int recvedgold, int recvedgem, protocol.PtCntUserGoodsList recvedgoodslist, int sessionID)
    {
        // The received cash, gold, gem and goods are only logged here, not added to any stored
        // data.
        Debuger.Log("On_BS2C_RecvMailAttachOK");
    }

    public void On_BS2C_RecvMailAllAttachFail(protocol.PtKeyValueInfo errinfo, long mailid, int sessionID)
    {
        Debuger.Log("On_BS2C_RecvMailAllAttachFail");
    }

    public void On_BS2C_RecvMailAllAttachOK(long mailid, int recvedcash, int recvedgold, int recvedgem, protocol.PtCntUserGoodsList recvedgoodslist, int sessionID)
    {
        Debuger.Log("On_BS2C_RecvMailAllAttachOK");
    }
    #endregion
}
