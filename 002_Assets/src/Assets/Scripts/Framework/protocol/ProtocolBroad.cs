/*
 * Builds the client's user broadcast request packets. Each method creates a new InStream, writes a
 * short message code, then writes its arguments in parameter order and returns the bytes from
 * GetByteStream, so the order and width of the writes define the packet layout.
 */
using VirtualWorld;
namespace protocol.BroadProto.ClientCallback
{
    public class SendCallback
    {
		public static byte[] C2RS_GetUserBroadList(string langType, byte gettype, byte pageno)
		{
			InStream _is = new InStream();
			_is.WriteShort(1915);
			_is.WriteString(langType);
			_is.WriteByte(gettype);
			// The page number goes out as a single byte here, while the friend list requests write
			// page numbers as ints.
			_is.WriteByte(pageno);
			return _is.GetByteStream();
		}

		public static byte[] C2RS_SendUserBroad(string langType, string broadContext)
		{
			InStream _is = new InStream();
			_is.WriteShort(1920);
			_is.WriteString(langType);
			_is.WriteString(broadContext);
			return _is.GetByteStream();
		}

		public static byte[] C2RS_CommentUserBroad(long broadid, string commentContext)
		{
			InStream _is = new InStream();
			_is.WriteShort(1930);
			_is.WriteLong(broadid);
			_is.WriteString(commentContext);
			return _is.GetByteStream();
		}

		public static byte[] C2RS_GetUserBroadComment(long broadid, byte pageno)
		{
			InStream _is = new InStream();
			_is.WriteShort(1943);
			_is.WriteLong(broadid);
			_is.WriteByte(pageno);
			return _is.GetByteStream();
		}
    }
}
