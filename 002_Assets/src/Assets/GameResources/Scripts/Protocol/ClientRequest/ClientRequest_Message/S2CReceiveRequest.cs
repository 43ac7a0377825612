
/*
 * Declares the callbacks for player messages, built like the mail callbacks: unread flag, paged
 * list, send, new-message notice and delete, with each Fail starting with a PtKeyValueInfo error.
 */
namespace protocol.MessageProto.ClientRequest
{
    public interface IReceiveRequest
    {
        void On_BS2C_HasUnreadMessage(int sessionID);
        void On_BS2C_GetMyMessageListOK(
            byte pageno, //OUT,当前页码
            byte totalpage, //OUT,总页码
            PtCntUserMessageList messagelist, //OUT,邮件信息
            int sessionID);
        void On_BS2C_GetMyMessageListFail(
            PtKeyValueInfo errinfo, //错误信息
            byte pageno, //IN,请求的页码
            int sessionID);
        /// <summary>
        /// Unlike mail, sending a message carries only a text, with no title or attachments.
        /// </summary>
        void On_BS2C_SendMessageFail(
            PtKeyValueInfo errinfo, //错误信息
            int targetuserid, //IN.要给谁发送资源(0.给在线的所有人发送)
            string context,
            int sessionID);
        void On_BS2C_SendMessageOK(
            int targetuserid, //IN.要给谁发送资源(0.给在线的所有人发送)
            int sessionID);
        void On_BS2C_HasReceiveOneMessage(
            long messageid, //新的邮件标识,收到该值后可以继续先发送GetMyMessageList_Login消息
            string sendrolename, //发送者的角色名称
            int sessionID);
        void On_BS2C_DelMessageFail(
            PtKeyValueInfo errinfo,
            long messageid,
            int sessionID);
        /// <summary>
        /// Deletion is acknowledged with the message id alone.
        /// </summary>
        void On_BS2C_DelMessageOK(
            long messageid,
            int sessionID);
    }
}//namespace protocol.MessageProto.ClientRequest
