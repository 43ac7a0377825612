/*
 * Decodes incoming interaction messages and hands them to an IReceiveRequest. Parse wraps the
 * bytes in an OutStream, reads the leading short command code and switches on it; the matching
 * __parse_ method then reads the rest of the body in a fixed order and calls the receiver's On_
 * method with those values plus the sessionID passed in. Reads must keep the same order and types
 * the sender wrote, because the stream is consumed sequentially and one mismatch shifts every
 * later field. Nothing is kept between calls, so related messages are linked only by what the
 * receiver does with them.
 */
using System.Net.Sockets;

using VirtualWorld;

namespace protocol.InteractionProto.ClientRequest
{
    /// <summary>
    /// Sealed and made of static methods only; Parse is the entry point, though the individual
    /// __parse_ methods are public too.
    /// </summary>
    public sealed class ReceiveRequest
    {
		/// <summary>
		/// Failure messages start with a PtKeyValueInfo reason read through METHODS; in this one
		/// nothing follows it.
		/// </summary>
		public static void __parse_LS2C_GoHomeFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtKeyValueInfo reason;
			METHODS.PtKeyValueInfo_Read(os, out reason);
			receiver.On_LS2C_GoHomeFail(reason, sessionID);
		}
		/// <summary>
		/// Success body: role action state, two ints, then a one-byte place value, in that order.
		/// </summary>
		public static void __parse_LS2C_GoHomeOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			EnumRoleActState roleact;
			METHODS.EnumRoleActState_Read(os, out roleact);
			int userId = os.ReadInt();
			int userdog = os.ReadInt();
			byte curplace = os.ReadByte();
			receiver.On_LS2C_GoHomeOK(roleact, userId, userdog, curplace, sessionID);
		}
		/// <summary>
		/// After the reason one int follows, passed on as followuserdogid.
		/// </summary>
		public static void __parse_LS2C_WalkDogFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtKeyValueInfo reason;
			METHODS.PtKeyValueInfo_Read(os, out reason);
			int followuserdogid = os.ReadInt();
			receiver.On_LS2C_WalkDogFail(reason, followuserdogid, sessionID);
		}
		public static void __parse_LS2C_WalkDogOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			EnumRoleActState roleact;
			METHODS.EnumRoleActState_Read(os, out roleact);
			int userid = os.ReadInt();
			int userdogid = os.ReadInt();
			byte curplace = os.ReadByte();
			receiver.On_LS2C_WalkDogOK(roleact, userid, userdogid, curplace, sessionID);
		}
		public static void __parse_LS2C_GoParkFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtKeyValueInfo reason;
			METHODS.PtKeyValueInfo_Read(os, out reason);
			int followuserdogid = os.ReadInt();
			receiver.On_LS2C_GoParkFail(reason, followuserdogid, sessionID);
		}
		public static void __parse_LS2C_GoParkOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			EnumRoleActState roleact;
			METHODS.EnumRoleActState_Read(os, out roleact);
			int userid = os.ReadInt();
			int userdogid = os.ReadInt();
			byte curplace = os.ReadByte();
			receiver.On_LS2C_GoParkOK(roleact, userid, userdogid, curplace, sessionID);
		}
		public static void __parse_LS2C_EndVisitFriendFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtKeyValueInfo reason;
			METHODS.PtKeyValueInfo_Read(os, out reason);
			receiver.On_LS2C_EndVisitFriendFail(reason, sessionID);
		}
		public static void __parse_LS2C_EndVisitFriendOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			EnumRoleActState roleact;
			METHODS.EnumRoleActState_Read(os, out roleact);
			int userid = os.ReadInt();
			int userdog = os.ReadInt();
			byte curplace = os.ReadByte();
			receiver.On_LS2C_EndVisitFriendOK(roleact, userid, userdog, curplace, sessionID);
		}
		/// <summary>
		/// After the reason come four fields with the same types and order that C2LS_VisitFriend
		/// writes: two ints, a byte and a short.
		/// </summary>
		public static void __parse_LS2C_VisitFriendFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtKeyValueInfo reason;
			METHODS.PtKeyValueInfo_Read(os, out reason);
			int followuserdogid = os.ReadInt();
			int visiteduserid = os.ReadInt();
			byte isreturnvisit = os.ReadByte();
			short forcommentid = os.ReadShort();
			receiver.On_LS2C_VisitFriendFail(reason, followuserdogid, visiteduserid, isreturnvisit, forcommentid, sessionID);
		}
		/// <summary>
		/// Send1, Send3 and SendOver arrive as separate commands and are parsed independently; any
		/// grouping of them across calls is left to the receiver.
		/// </summary>
		public static void __parse_LS2C_VisitFriendOK_Send1(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			int userid = os.ReadInt();
			int visiteduserid = os.ReadInt();
			PtCntUserRoleInfo allrale;
			METHODS.PtCntUserRoleInfo_Read(os, out allrale);
			receiver.On_LS2C_VisitFriendOK_Send1(userid, visiteduserid, allrale, sessionID);
		}
		/// <summary>
		/// Same two leading ints as Send1, then a place byte and a dog list read through METHODS.
		/// </summary>
		public static void __parse_LS2C_VisitFriendOK_Send3(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			int userid = os.ReadInt();
			int visiteduserid = os.ReadInt();
			byte curplace = os.ReadByte();
			PtCntUserDogList visiteduserdogid;
			METHODS.PtCntUserDogList_Read(os, out visiteduserdogid);
			receiver.On_LS2C_VisitFriendOK_Send3(userid, visiteduserid, curplace, visiteduserdogid, sessionID);
		}
		/// <summary>
		/// Longest body here: two ints, a byte, a short, an int, then two bytes; each read advances
		/// the stream, so this order cannot change on one side only.
		/// </summary>
		public static void __parse_LS2C_VisitFriendOK_SendOver(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			int userid = os.ReadInt();
			int visiteduserid = os.ReadInt();
			byte curplace = os.ReadByte();
			short forcommentid = os.ReadShort();
			int userdogid = os.ReadInt();
			byte begincamprocid = os.ReadByte();
			byte endcamprocid = os.ReadByte();
			receiver.On_LS2C_VisitFriendOK_SendOver(userid, visiteduserid, curplace, forcommentid, userdogid, begincamprocid, endcamprocid, sessionID);
		}
		/// <summary>
		/// Reason first, then a string and an int list in the same order C2LS_RequestSomeUserData
		/// writes them.
		/// </summary>
		public static void __parse_LS2C_RequestSomeUserDataFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtKeyValueInfo reason;
			METHODS.PtKeyValueInfo_Read(os, out reason);
			string requestfor = os.ReadString();
			PtIntList targetuserlist;
			METHODS.PtIntList_Read(os, out targetuserlist);
			receiver.On_LS2C_RequestSomeUserDataFail(reason, requestfor, targetuserlist, sessionID);
		}
		public static void __parse_LS2C_RequestSomeUserDataOK_Send1(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			int userid = os.ReadInt();
			int targetuserid = os.ReadInt();
			PtCntUserRoleInfo allroleinfo;
			METHODS.PtCntUserRoleInfo_Read(os, out allroleinfo);
			receiver.On_LS2C_RequestSomeUserDataOK_Send1(userid, targetuserid, allroleinfo, sessionID);
		}
		public static void __parse_LS2C_RequestSomeUserDataOK_Send3(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			int userid = os.ReadInt();
			int targetuserid = os.ReadInt();
			byte curplace = os.ReadByte();
			PtCntUserDogList visiteduserdogid;
			METHODS.PtCntUserDogList_Read(os, out visiteduserdogid);
			receiver.On_LS2C_RequestSomeUserDataOK_Send3(userid, targetuserid, curplace, visiteduserdogid, sessionID);
		}
		/// <summary>
		/// Unlike Send1 and Send3, this one ends with the requestfor string instead of role or dog
		/// data.
		/// </summary>
		public static void __parse_LS2C_RequestSomeUserDataOK_SendOver(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			int userid = os.ReadInt();
			int targetuserid = os.ReadInt();
			string requestfor = os.ReadString();
			receiver.On_LS2C_RequestSomeUserDataOK_SendOver(userid, targetuserid, requestfor, sessionID);
		}
		/// <summary>
		/// Returns true once a known command has been dispatched and false for any other code, in
		/// which case the receiver is not called and the rest of the bytes are left unread.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
        {
            OutStream os = new OutStream(stream);

            // 消息头

            short command = 0;

            // Consuming the command code here leaves the stream at the body, which is where every
            // __parse_ method expects to start.
            command = os.ReadShort();
            switch(command)
            {
				case 1631:
				__parse_LS2C_GoHomeFail(receiver, os, sessionID);
				return true;
				case 1632:
				__parse_LS2C_GoHomeOK(receiver, os, sessionID);
				return true;
				case 1634:
				__parse_LS2C_WalkDogFail(receiver, os, sessionID);
				return true;
				case 1635:
				__parse_LS2C_WalkDogOK(receiver, os, sessionID);
				return true;
				case 2031:
				__parse_LS2C_GoParkFail(receiver, os, sessionID);
				return true;
				case 2032:
				__parse_LS2C_GoParkOK(receiver, os, sessionID);
				return true;
				case 1712:
				__parse_LS2C_EndVisitFriendFail(receiver, os, sessionID);
				return true;
				case 1713:
				__parse_LS2C_EndVisitFriendOK(receiver, os, sessionID);
				return true;
				case 1715:
				__parse_LS2C_VisitFriendFail(receiver, os, sessionID);
				return true;
				case 1716:
				__parse_LS2C_VisitFriendOK_Send1(receiver, os, sessionID);
				return true;
				case 1717:
				__parse_LS2C_VisitFriendOK_Send3(receiver, os, sessionID);
				return true;
				case 1718:
				__parse_LS2C_VisitFriendOK_SendOver(receiver, os, sessionID);
				return true;
				case 1227:
				__parse_LS2C_RequestSomeUserDataFail(receiver, os, sessionID);
				return true;
				case 1228:
				__parse_LS2C_RequestSomeUserDataOK_Send1(receiver, os, sessionID);
				return true;
				case 1229:
				__parse_LS2C_RequestSomeUserDataOK_Send3(receiver, os, sessionID);
				return true;
				case 1231:
				__parse_LS2C_RequestSomeUserDataOK_SendOver(receiver, os, sessionID);
				return true;
                // Example: a message whose first short is 1230 matches no case above, so Parse
                // returns false.
                default:
                    return false;
            }
            
			
		}
    }
}
