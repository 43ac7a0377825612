/*
 * Builds outgoing interaction request messages the same way as the other SendCallback classes: a
 * short command code, then the arguments in parameter order, returned as a fresh byte array on
 * each call.
 */
using VirtualWorld;

namespace protocol.InteractionProto.ClientCallback
{
	public class SendCallback
	{
		public SendCallback()
		{
		}
		
		public static byte[] C2LS_GoHome()
		{
			InStream os=new InStream();
            os.WriteShort(1630);
			return os.GetByteStream();
		}
		
		public static byte[] C2LS_WalkDog(int followuserdogid)
		{
			InStream os=new InStream();
            os.WriteShort(1633);
            os.WriteInt(followuserdogid);
			return os.GetByteStream();
		}
		
		public static byte[] C2LS_GoPark(int followuserdogid)
		{
			InStream os=new InStream();
            os.WriteShort(2030);
            os.WriteInt(followuserdogid);
			return os.GetByteStream();
		}
		
		public static byte[] C2LS_EndVisitFriend()
		{
			InStream os=new InStream();
            os.WriteShort(1711);
			return os.GetByteStream();
		}
		
		/// <summary>
		/// Field widths differ: two ints, then isreturnvisit as a byte and forcommentid as a short,
		/// the same types and order that the VisitFriend failure reply reads back.
		/// </summary>
		public static byte[] C2LS_VisitFriend(int followuserdogid,int visiteduserid,byte isreturnvisit,short forcommentid)
		{
			InStream os=new InStream();
            os.WriteShort(1714);
            os.WriteInt(followuserdogid);
            os.WriteInt(visiteduserid);
            os.WriteByte(isreturnvisit);
            os.WriteShort(forcommentid);
			return os.GetByteStream();
		}
		
		public static byte[] C2LS_RequestSomeUserData(string requestfor,PtIntList targetuserlist)
		{
			InStream os=new InStream();
            os.WriteShort(1226);
            os.WriteString(requestfor);
			// The int list is serialized by the shared METHODS helper after the string, so its
			// encoding is defined there rather than here.
			METHODS.PtIntList_Write(os, targetuserlist);
			return os.GetByteStream();
		}
		
		
		
	}
}
