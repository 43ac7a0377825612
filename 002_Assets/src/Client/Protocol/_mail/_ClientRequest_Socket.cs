/*
 * Decodes incoming mail messages for an IReceiveRequest: Parse reads the short command code, picks
 * the matching __parse_ method, and that method reads the body fields in a fixed order before
 * calling the receiver's On_ handler with the sessionID appended. Field order and widths must
 * match the sender's, since each read moves the stream forward. Unknown codes return false without
 * touching the receiver.
 */
using System.Net.Sockets;
using VirtualWorld;

namespace protocol.MailProto.ClientRequest
{
    public sealed class ReceiveRequest
    {
		/// <summary>
		/// Carries no body: the command code alone is the signal, so os is not read any further.
		/// </summary>
		public static void __parse_BS2C_HasUnreadMail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			receiver.On_BS2C_HasUnreadMail(sessionID);
		}
		/// <summary>
		/// pageno and totalpage are single bytes read before the mail list, so both lie in 0 to
		/// 255.
		/// </summary>
		public static void __parse_BS2C_GetMyMailListOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			byte pageno = os.ReadByte();
			byte totalpage = os.ReadByte();
			PtCntUserMailList mails;
			METHODS.PtCntUserMailList_Read(os, out mails);
			receiver.On_BS2C_GetMyMailListOK(pageno, totalpage, mails, sessionID);
		}
		/// <summary>
		/// The failed page number follows the reason as a byte, the same width as the
		/// C2BS_GetMyMailList argument.
		/// </summary>
		public static void __parse_BS2C_GetMyMailListFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtKeyValueInfo reason;
			METHODS.PtKeyValueInfo_Read(os, out reason);
			byte pageno = os.ReadByte();
			receiver.On_BS2C_GetMyMailListFail(reason, pageno, sessionID);
		}
		/// <summary>
		/// The reason is read first, then a long mail ID.
		/// </summary>
		public static void __parse_BS2C_DelMailFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtKeyValueInfo reason;
			METHODS.PtKeyValueInfo_Read(os, out reason);
			long mailid = os.ReadLong();
			receiver.On_BS2C_DelMailFail(reason, mailid, sessionID);
		}
		public static void __parse_BS2C_DelMailOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			long mailid = os.ReadLong();
			receiver.On_BS2C_DelMailOK(mailid, sessionID);
		}
		/// <summary>
		/// Reads back every field C2BS_SendMail writes, in the same order, after the reason.
		/// </summary>
		public static void __parse_BS2C_SendMailFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtKeyValueInfo reason;
			METHODS.PtKeyValueInfo_Read(os, out reason);
			int targetuserid = os.ReadInt();
			string title = os.ReadString();
			string context = os.ReadString();
			PtCntMailAttachSendList attachsendlist;
			METHODS.PtCntMailAttachSendList_Read(os, out attachsendlist);
			receiver.On_BS2C_SendMailFail(reason, targetuserid, title, context, attachsendlist, sessionID);
		}
		public static void __parse_BS2C_SendMailOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			int targetuserid = os.ReadInt();
			receiver.On_BS2C_SendMailOK(targetuserid, sessionID);
		}
		/// <summary>
		/// Body is a long mail ID followed by a title string.
		/// </summary>
		public static void __parse_BS2C_HasReceiveOneMail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			long mailid = os.ReadLong();
			string title = os.ReadString();
			receiver.On_BS2C_HasReceiveOneMail(mailid, title, sessionID);
		}
		public static void __parse_BS2C_RecvMailAttachFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtKeyValueInfo reason;
			METHODS.PtKeyValueInfo_Read(os, out reason);
			long mailid = os.ReadLong();
			byte attachid = os.ReadByte();
			receiver.On_BS2C_RecvMailAttachFail(reason, mailid, attachid, sessionID);
		}
		/// <summary>
		/// The mail ID and attachment byte are followed by three ints and a goods list read through
		/// METHODS.
		/// </summary>
		public static void __parse_BS2C_RecvMailAttachOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			long mailid = os.ReadLong();
			byte attachid = os.ReadByte();
			int addres = os.ReadInt();
			int addvalue = os.ReadInt();
			int dayAddnum = os.ReadInt();
			PtCntUserGoodsList addnewgoods;
			METHODS.PtCntUserGoodsList_Read(os, out addnewgoods);
			receiver.On_BS2C_RecvMailAttachOK(mailid, attachid, addres, addvalue, dayAddnum, addnewgoods, sessionID);
		}
		public static void __parse_BS2C_RecvMailAllAttachFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtKeyValueInfo reason;
			METHODS.PtKeyValueInfo_Read(os, out reason);
			long mailid = os.ReadLong();
			receiver.On_BS2C_RecvMailAllAttachFail(reason, mailid, sessionID);
		}
		/// <summary>
		/// Same as the single-attachment reply minus attachid: long ID, three ints, then the goods
		/// list.
		/// </summary>
		public static void __parse_BS2C_RecvMailAllAttachOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			long mailid = os.ReadLong();
			int addres = os.ReadInt();
			int addvalue = os.ReadInt();
			int dayAddnum = os.ReadInt();
			PtCntUserGoodsList addnewgoods;
			METHODS.PtCntUserGoodsList_Read(os, out addnewgoods);
			receiver.On_BS2C_RecvMailAllAttachOK(mailid, addres, addvalue, dayAddnum, addnewgoods, sessionID);
		}
		/// <summary>
		/// Returns true when a known code is dispatched and false otherwise; the receiver is only
		/// called on true.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
        {
            OutStream os = new OutStream(stream);

            // 消息头

            short command = 0;

            // After this read the stream sits at the body, where each __parse_ method begins.
            command = os.ReadShort();
            switch(command)
            {
				case 1581:
				__parse_BS2C_HasUnreadMail(receiver, os, sessionID);
				return true;
				case 1583:
				__parse_BS2C_GetMyMailListOK(receiver, os, sessionID);
				return true;
				case 1584:
				__parse_BS2C_GetMyMailListFail(receiver, os, sessionID);
				return true;
				case 1594:
				__parse_BS2C_DelMailFail(receiver, os, sessionID);
				return true;
				case 1596:
				__parse_BS2C_DelMailOK(receiver, os, sessionID);
				return true;
				case 1586:
				__parse_BS2C_SendMailFail(receiver, os, sessionID);
				return true;
				case 1590:
				__parse_BS2C_SendMailOK(receiver, os, sessionID);
				return true;
				case 1591:
				__parse_BS2C_HasReceiveOneMail(receiver, os, sessionID);
				return true;
				case 2113:
				__parse_BS2C_RecvMailAttachFail(receiver, os, sessionID);
				return true;
				case 2118:
				__parse_BS2C_RecvMailAttachOK(receiver, os, sessionID);
				return true;
				case 2120:
				__parse_BS2C_RecvMailAllAttachFail(receiver, os, sessionID);
				return true;
				case 2125:
				__parse_BS2C_RecvMailAllAttachOK(receiver, os, sessionID);
				return true;
                // Example: a message starting with 1592 matches no case here, so Parse returns
                // false.
                default:
                    return false;
            }
            
			
		}
    }
}
