/*
 * Builds client chat and expose request packets. Each method writes its short request code into a
 * new InStream, then its arguments in parameter order, and returns the resulting bytes. The
 * summary on each method names the expected reply, whose code in this class is one above the code
 * written: for example, 1617 for world chat and 1618 for its OK reply.
 */
using VirtualWorld;
namespace protocol.ChatProto.ClientCallback
{
    public class SendCallback
    {
		/// <summary>
		/// C1618_RS2C_WorldChatOK
		/// </summary>
		public static byte[] C2RS_WorldChat(string chatmsg)
		{
			InStream _is = new InStream();
			_is.WriteShort(1617);
			_is.WriteString(chatmsg);
			return _is.GetByteStream();
		}
		/// <summary>
		/// C1622_RS2C_PrivateChatOK
		/// </summary>
		public static byte[] C2RS_PrivateChat(int targetuserid, string chatmsg)
		{
			InStream _is = new InStream();
			_is.WriteShort(1621);
			_is.WriteInt(targetuserid);
			_is.WriteString(chatmsg);
			return _is.GetByteStream();
		}
		/// <summary>
		/// C1626_RS2C_PrivateChatByRoleNameOK
		/// </summary>
		public static byte[] C2RS_PrivateChatByRoleName(string targetrolename, string chatmsg)
		{
			InStream _is = new InStream();
			_is.WriteShort(1625);
			_is.WriteString(targetrolename);
			_is.WriteString(chatmsg);
			return _is.GetByteStream();
		}
		/// <summary>
		/// C3114_RS2C_ExposeChatBroadOK
		/// </summary>
		public static byte[] C2RS_ExposeChatBroad(int exposedUserID,
			string exposeContent,
			string remark)
		{
			InStream _is = new InStream();
			_is.WriteShort(3113);
			_is.WriteInt(exposedUserID);
			_is.WriteString(exposeContent);
			_is.WriteString(remark);
			return _is.GetByteStream();
		}
    }
}
