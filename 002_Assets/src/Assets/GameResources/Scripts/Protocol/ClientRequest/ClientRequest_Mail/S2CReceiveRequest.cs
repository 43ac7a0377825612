
/*
 * Declares the callbacks for the mailbox: the unread flag, paged mail lists, deleting, sending,
 * the notice of one new mail, and collecting attachments one at a time or all at once. Fail
 * methods start with a PtKeyValueInfo error and repeat the request's values, which the comments
 * mark IN, while OUT values come from the server. Every method takes sessionID last.
 */
namespace protocol.MailProto.ClientRequest
{
    public interface IReceiveRequest
    {
        /// <summary>
        /// Carries no data beyond sessionID; the mails themselves come through the list reply.
        /// </summary>
        void On_BS2C_HasUnreadMail(int sessionID);
        void On_BS2C_GetMyMailListOK(
            byte pageno, //Out,当前页码
            byte totalpage, //OUT,总页码
            PtCntUserMailList maillist, //OUT,邮件信息
            int sessionID);
        void On_BS2C_GetMyMailListFail(
            PtKeyValueInfo errinfo, //错误信息
            byte pageno, //IN,请求的页码
            int sessionID);
        void On_BS2C_DelMailFail(
            PtKeyValueInfo errinfo, //错误信息
            long mailid, //IN.邮件标识
            int sessionID);
        void On_BS2C_DelMailOK(
            long mailid, //IN.邮件标识
            int sessionID);
        void On_BS2C_SendMailFail(
            PtKeyValueInfo errinfo, //错误信息
            int targetuserid, //IN.要给谁发送资源(0.给在线的所有人发送)
            string title, //IN.邮件内容
            string context,
            PtCntMailAttachSendList attachsendlist, //IN.发送的附件
            int sessionID);
        void On_BS2C_SendMailOK(
            int targetuserid, //IN.要给谁发送资源(0.给在线的所有人发送)
            int sessionID);
        void On_BS2C_HasReceiveOneMail(
            long mailid, //新的邮件标识,收到该值后可以继续先发送GetMyMailList_Login消息
            string sendrolename, //发送者的角色名称
            int sessionID);
        void On_BS2C_RecvMailAttachFail(
            PtKeyValueInfo errinfo, //错误信息
            long mailid, //IN.邮件标识
            byte attachid, //IN.附件标识
            int sessionID);
        /// <summary>
        /// A single attachment is addressed by mailid plus attachid, and the reply splits what was
        /// collected into cash, gold, gem and goods.
        /// </summary>
        void On_BS2C_RecvMailAttachOK(
            long mailid, //IN.邮件标识
            byte attachid, //IN.附件标识
            int recvedcash, //OUT.收取到的钻石
            int recvedgold, //OUT.收取到的金币
            int recvedgem, //OUT.收取到的宝石
            PtCntUserGoodsList recvedgoodslist, //OUT.收取到的物品
            int sessionID);
        void On_BS2C_RecvMailAllAttachFail(
            PtKeyValueInfo errinfo, //错误信息,可能是部分有问题导致没有完全取到物
            long mailid, //IN.邮件标识
            int sessionID);
        /// <summary>
        /// Has the same outcome fields as the single-attachment reply, but is addressed by mailid
        /// alone.
        /// </summary>
        void On_BS2C_RecvMailAllAttachOK(
            long mailid, //IN.邮件标识
            int recvedcash, //OUT.收取到的钻石
            int recvedgold, //OUT.收取到的金币
            int recvedgem, //OUT.收取到的宝石
            PtCntUserGoodsList recvedgoodslist, //OUT.收取到的物品
            int sessionID);
    }//interface IReceiveRequest
}//namespace protocol.MailProto.ClientRequest
