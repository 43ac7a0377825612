/*
 * Builds outgoing mail request messages: each static method writes a short command code, then its
 * arguments in parameter order, and returns the bytes from a new InStream.
 */
using VirtualWorld;

namespace protocol.MailProto.ClientCallback
{
	public class SendCallback
	{
		public SendCallback()
		{
		}
		
		/// <summary>
		/// pageno is a byte here, so pages above 255 cannot be requested.
		/// </summary>
		public static byte[] C2BS_GetMyMailList(byte pageno)
		{
			InStream os=new InStream();
            os.WriteShort(1582);
            os.WriteByte(pageno);
			return os.GetByteStream();
		}
		
		/// <summary>
		/// Mail IDs are written as longs, matching the ReadLong calls in the mail reply parser.
		/// </summary>
		public static byte[] C2BS_DelMail(long mailid)
		{
			InStream os=new InStream();
            os.WriteShort(1593);
            os.WriteLong(mailid);
			return os.GetByteStream();
		}
		
		public static byte[] C2BS_ReadMail(long mailid)
		{
			InStream os=new InStream();
            os.WriteShort(1597);
            os.WriteLong(mailid);
			return os.GetByteStream();
		}
		
		public static byte[] C2BS_SendMail(int targetuserid,string title,string context,PtCntMailAttachSendList attachsendlist)
		{
			InStream os=new InStream();
            os.WriteShort(1585);
            os.WriteInt(targetuserid);
            os.WriteString(title);
            os.WriteString(context);
			// The attachment list goes last and is encoded by METHODS; the same type is read back
			// in the SendMail failure reply.
			METHODS.PtCntMailAttachSendList_Write(os, attachsendlist);
			return os.GetByteStream();
		}
		
		public static byte[] C2BS_RecvMailAttach(long mailid,byte attachid)
		{
			InStream os=new InStream();
            os.WriteShort(2112);
            os.WriteLong(mailid);
            os.WriteByte(attachid);
			return os.GetByteStream();
		}
		
		public static byte[] C2BS_RecvMailAllAttach(long mailid)
		{
			InStream os=new InStream();
            os.WriteShort(2119);
            os.WriteLong(mailid);
			return os.GetByteStream();
		}
		
		
		
	}
}
