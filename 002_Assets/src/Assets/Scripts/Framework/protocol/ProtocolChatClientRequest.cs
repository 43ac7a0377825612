/*
 * Decodes chat replies and notifications from the server and hands them to an IReceiveRequest.
 * Parse reads a short message code from the start of the byte array and switches on it to one
 * __parse_ method, passing along the same OutStream. That method reads the payload fields in a
 * fixed order and calls the matching On_ callback on the receiver together with sessionID. Every
 * parser here has exactly one case in the switch. Failure messages begin with a PtKeyValueInfo
 * read through METHODS before their other fields, and the remaining fields echo what the request
 * carried.
 */
using VirtualWorld;
namespace protocol.ChatProto.ClientRequest
{
    public sealed class ReceiveRequest
    {
        /// <summary>
        /// Empty constructor; every member is static, so callers use the class without an instance.
        /// </summary>
        public ReceiveRequest()
        {
        }
		/// <summary>
		/// C1618_RS2C_WorldChatOK
		/// </summary>
		public static void __parse_RS2C_WorldChatOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			string chatmsg = os.ReadString();
			receiver.On_RS2C_WorldChatOK(chatmsg,
                               sessionID);
		}
		/// <summary>
		/// C1619_RS2C_WorldChatFail
		/// </summary>
		public static void __parse_RS2C_WorldChatFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// The reason object is read before chatmsg, because both reads take from one stream
			// position; reading them in another order would split the bytes at the wrong places.
			PtKeyValueInfo reasoncontent;METHODS.PtKeyValueInfo_Read(os, out reasoncontent);
			string chatmsg = os.ReadString();
			receiver.On_RS2C_WorldChatFail(reasoncontent,
                               chatmsg,
                               sessionID);
		}
		/// <summary>
		/// C1620_RS2C_HaveOneWorldChat
		/// </summary>
		public static void __parse_RS2C_HaveOneWorldChat(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// Reads the speaker's user id and name ahead of the text, whereas the world chat OK
			// reply carries only the text.
			int userid = os.ReadInt();
			string username = os.ReadString();
			string chatmsg = os.ReadString();
			receiver.On_RS2C_HaveOneWorldChat(userid,
								  username,
								  chatmsg,
                                  sessionID);
		}
		/// <summary>
		/// C1622_RS2C_PrivateChatOK
		/// </summary>
		public static void __parse_RS2C_PrivateChatOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			int targetuserid = os.ReadInt();
			string targetusername = os.ReadString();
			string chatmsg = os.ReadString();
			receiver.On_RS2C_PrivateChatOK(targetuserid,
                                targetusername,
                                chatmsg,
                               sessionID);
		}
		/// <summary>
		/// C1623_RS2C_PrivateChatFail
		/// </summary>
		public static void __parse_RS2C_PrivateChatFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			PtKeyValueInfo reasoncontent;METHODS.PtKeyValueInfo_Read(os, out reasoncontent);
			// Private chat failure echoes the target as an int id, whereas the role-name variant
			// echoes a string name.
			int targetuserid = os.ReadInt();
			string chatmsg = os.ReadString();
			receiver.On_RS2C_PrivateChatFail(reasoncontent,
                                 targetuserid,
                                chatmsg,
                               sessionID);
		}
		/// <summary>
		/// C1624_RS2C_HaveOnePrivateChat
		/// </summary>
		public static void __parse_RS2C_HaveOnePrivateChat(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			int fromuserid = os.ReadInt();
			string fromusername = os.ReadString();
			string chatmsg = os.ReadString();
			receiver.On_RS2C_HaveOnePrivateChat(fromuserid,
									fromusername,
								  chatmsg,
                               sessionID);
		}
		/// <summary>
		/// C1626_RS2C_PrivateChatByRoleNameOK
		/// </summary>
		public static void __parse_RS2C_PrivateChatByRoleNameOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			int targetuserid = os.ReadInt();
			string targetusername = os.ReadString();
			string chatmsg = os.ReadString();
			receiver.On_RS2C_PrivateChatByRoleNameOK(targetuserid,
                                targetusername,
                                chatmsg,
                               sessionID);
		}
		/// <summary>
		/// C1627_RS2C_PrivateChatByRoleNameFail
		/// </summary>
		public static void __parse_RS2C_PrivateChatByRoleNameFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			PtKeyValueInfo reasoncontent;METHODS.PtKeyValueInfo_Read(os, out reasoncontent);
			string targetrolename = os.ReadString();
			string chatmsg = os.ReadString();
			receiver.On_RS2C_PrivateChatByRoleNameFail(reasoncontent,
                                 targetrolename,
                                chatmsg,
                               sessionID);
		}
		/// <summary>
		/// C1628_RS2C_HaveOnePrivateChatByRoleName
		/// </summary>
		public static void __parse_RS2C_HaveOnePrivateChatByRoleName(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			int fromuserid = os.ReadInt();
			string fromrolename = os.ReadString();
			string chatmsg = os.ReadString();
			receiver.On_RS2C_HaveOnePrivateChatByRoleName(fromuserid,
									fromrolename,
								  chatmsg,
                               sessionID);
		}
		/// <summary>
		/// C3114_RS2C_ExposeChatBroadOK
		/// </summary>
		public static void __parse_RS2C_ExposeChatBroadOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// The expose OK reply carries only the exposed user's id, not the content or remark
			// that C2RS_ExposeChatBroad sent.
			int exposedUserID = os.ReadInt();
			receiver.On_RS2C_ExposeChatBroadOK(exposedUserID,
                               sessionID);
		}
		/// <summary>
		/// C3115_RS2C_ExposeChatBroadFail
		/// </summary>
		public static void __parse_RS2C_ExposeChatBroadFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			PtKeyValueInfo reasoncontent;METHODS.PtKeyValueInfo_Read(os, out reasoncontent);
			int exposedUserID = os.ReadInt();
			receiver.On_RS2C_ExposeChatBroadFail(reasoncontent,
                                 exposedUserID,
                               sessionID);
		}
		#region METHODS

		/// <summary>
		/// Returns true when the code matched a parser and the receiver was called. Returns false
		/// for any other code; in that case nothing past the code is read and the receiver is not
		/// touched. Example: a packet starting with 1619 goes to __parse_RS2C_WorldChatFail, which
		/// reads a PtKeyValueInfo, then a string, and calls On_RS2C_WorldChatFail. A packet
		/// starting with 1621, the private chat request code, matches no case and returns false.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
        {
            OutStream _os = new OutStream(stream);
            short _type = 0;
            // The code must be consumed first, because each parser continues reading from this
            // same stream and expects its first payload field next.
            _type = _os.ReadShort();
            switch (_type) {      
				case 1618:
					__parse_RS2C_WorldChatOK(receiver, _os, sessionID);
					return true;
		       	case 1619:
					__parse_RS2C_WorldChatFail(receiver, _os, sessionID);
					return true;
		       	case 1620:
					__parse_RS2C_HaveOneWorldChat(receiver, _os, sessionID);
					return true;
				case 1622:
					__parse_RS2C_PrivateChatOK(receiver, _os, sessionID);
					return true;
		       	case 1623:
					__parse_RS2C_PrivateChatFail(receiver, _os, sessionID);
					return true;
		       	case 1624:
					__parse_RS2C_HaveOnePrivateChat(receiver, _os, sessionID);
					return true;
				case 1626:
					__parse_RS2C_PrivateChatByRoleNameOK(receiver, _os, sessionID);
					return true;
		       	case 1627:
					__parse_RS2C_PrivateChatByRoleNameFail(receiver, _os, sessionID);
					return true;
		       	case 1628:
					__parse_RS2C_HaveOnePrivateChatByRoleName(receiver, _os, sessionID);
					return true;
				case 3114:
					__parse_RS2C_ExposeChatBroadOK(receiver, _os, sessionID);
					return true;
		       	case 3115:
					__parse_RS2C_ExposeChatBroadFail(receiver, _os, sessionID);
					return true;

                // Unknown codes are reported by returning false rather than by throwing.
                default:
                    return false;
            }
        }
		#endregion    
    }
}
