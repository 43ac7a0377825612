/*
 * Turns binary messages into typed handler calls, and builds binary messages from typed arguments,
 * for four groups of commands, each with its own namespace. In each ReceiveRequest class, Parse
 * wraps the byte array in an OutStream, reads a 16-bit command code and passes the stream to the
 * matching __parse_ method. That method reads the fields in a fixed order and calls one On_ method
 * on the IReceiveRequest receiver, passing sessionID through untouched. Each SendCallback method
 * does the reverse: it writes the command code and then the arguments into a new InStream and
 * returns the bytes. The read and write orders are the wire format, so any reordering breaks both
 * ends.
 */
using System;
using VirtualWorld;
using protocol;


namespace protocol.QzoneProto.ClientRequest
{
	/// <summary>
	/// Static decoders for the first command group. The class holds no state, so Parse can run on
	/// any byte array without setup.
	/// </summary>
	public sealed class ReceiveRequest
	{
		/// <summary>
		/// Reads the callfor string and then one PtKeyValueInfo, in that order.
		/// METHODS.PtKeyValueInfo_Read decides how many bytes the struct takes, so nothing after it
		/// may be read before it.
		/// </summary>
		public static void __parse_BS2C_QzoneCheckLoginResult(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			string callfor;
			callfor= os.ReadString();
			PtKeyValueInfo result;
			METHODS.PtKeyValueInfo_Read(os, out result);
			receiver.On_BS2C_QzoneCheckLoginResult(callfor, result, sessionID);
		}

		public static void __parse_BS2C_QzoneGetInfoResult(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			string callfor;
			callfor= os.ReadString();
			PtKeyValueInfo me;
			METHODS.PtKeyValueInfo_Read(os, out me);
			receiver.On_BS2C_QzoneGetInfoResult(callfor, me, sessionID);
		}

		/// <summary>
		/// Same wire layout as the two neighbouring parsers: a string followed by a PtKeyValueInfo.
		/// Only the command code that routed here and the On_ method called tell them apart.
		/// </summary>
		public static void __parse_BS2C_QzoneGetMultiInfoResult(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			string callfor;
			callfor= os.ReadString();
			PtKeyValueInfo friends;
			METHODS.PtKeyValueInfo_Read(os, out friends);
			receiver.On_BS2C_QzoneGetMultiInfoResult(callfor, friends, sessionID);
		}

		public static void __parse_BS2C_QzoneGetAppFriendsResult(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			string callfor;
			callfor= os.ReadString();
			PtKeyValueInfo friends;
			METHODS.PtKeyValueInfo_Read(os, out friends);
			receiver.On_BS2C_QzoneGetAppFriendsResult(callfor, friends, sessionID);
		}

		/// <summary>
		/// Differs from the other result parsers by a second string, fopenid, read between callfor
		/// and the key-value block. Moving that read would shift every later field.
		/// </summary>
		public static void __parse_BS2C_QzoneCheckIsFriendResult(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			string callfor;
			callfor= os.ReadString();
			string fopenid;
			fopenid= os.ReadString();
			PtKeyValueInfo result;
			METHODS.PtKeyValueInfo_Read(os, out result);
			receiver.On_BS2C_QzoneCheckIsFriendResult(callfor, fopenid, result, sessionID);
		}

		/// <summary>
		/// The failure message puts the PtKeyValueInfo first and then three ints: mallid, goodsid
		/// and buynum. The success parser below reads the same three ints first, so the two layouts
		/// are not interchangeable.
		/// </summary>
		public static void __parse_LS2C_QzoneBuyGoodsApplyFail(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			PtKeyValueInfo result;
			METHODS.PtKeyValueInfo_Read(os, out result);
			int mallid;
			mallid= os.ReadInt();
			int goodsid;
			goodsid= os.ReadInt();
			int buynum;
			buynum= os.ReadInt();
			receiver.On_LS2C_QzoneBuyGoodsApplyFail(result, mallid, goodsid, buynum, sessionID);
		}

		/// <summary>
		/// Reads three ints, then the balance key-value block, then the token and billno strings.
		/// All six values go to the receiver in read order.
		/// </summary>
		public static void __parse_LS2C_QzoneBuyGoodsApplyOK(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			int mallid;
			mallid= os.ReadInt();
			int goodsid;
			goodsid= os.ReadInt();
			int buynum;
			buynum= os.ReadInt();
			PtKeyValueInfo balance;
			METHODS.PtKeyValueInfo_Read(os, out balance);
			string token;
			token= os.ReadString();
			string billno;
			billno= os.ReadString();
			receiver.On_LS2C_QzoneBuyGoodsApplyOK(mallid, goodsid, buynum, balance, token, billno, sessionID);
		}

		/// <summary>
		/// Carries no PtKeyValueInfo. It reads three strings, the middle-to-last being openkey, and
		/// then the same mallid, goodsid and buynum int triple used by the purchase messages.
		/// </summary>
		public static void __parse_LS2C_NotifyQzoneBuyGoodsDeliver(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			string backordata;
			backordata= os.ReadString();
			string keeporder;
			keeporder= os.ReadString();
			string openkey;
			openkey= os.ReadString();
			int mallid;
			mallid= os.ReadInt();
			int goodsid;
			goodsid= os.ReadInt();
			int buynum;
			buynum= os.ReadInt();
			receiver.On_LS2C_NotifyQzoneBuyGoodsDeliver(backordata, keeporder, openkey, mallid, goodsid, buynum, sessionID);
		}

		/// <summary>
		/// Reads two strings, then a PtKeyValueInfo, then an int accountid. This is the only parser
		/// in this group that ends with a numeric field after the key-value block.
		/// </summary>
		public static void __parse_BS2C_DorsatixGetTokenResult(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			string callfor;
			callfor= os.ReadString();
			string facebookUid;
			facebookUid= os.ReadString();
			PtKeyValueInfo result;
			METHODS.PtKeyValueInfo_Read(os, out result);
			int accountid;
			accountid= os.ReadInt();
			receiver.On_BS2C_DorsatixGetTokenResult(callfor, facebookUid, result, accountid, sessionID);
		}

		/// <summary>
		/// Returns true once a handler has run and false for an unrecognised code. In the false
		/// case nothing past the command is read and the receiver is not called. There is no try
		/// block, so an exception from a reader or from an On_ method reaches the caller. For
		/// example, an array whose leading short is 2921 is routed to
		/// __parse_BS2C_QzoneGetInfoResult.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver , byte[] stream, int sessionID)
		{
			OutStream os = new OutStream(stream);
			Int16 cmd = 0;
			// The command code must be consumed first, so that each __parse_ method starts
			// positioned at its own first field.
			cmd = os.ReadShort();
			
			switch(cmd)
			{
			
				case 2919:
				{
					__parse_BS2C_QzoneCheckLoginResult(receiver, os, sessionID);
					return true;
				}
				case 2921:
				{
					__parse_BS2C_QzoneGetInfoResult(receiver, os, sessionID);
					return true;
				}
				case 2923:
				{
					__parse_BS2C_QzoneGetMultiInfoResult(receiver, os, sessionID);
					return true;
				}
				case 2925:
				{
					__parse_BS2C_QzoneGetAppFriendsResult(receiver, os, sessionID);
					return true;
				}
				case 2931:
				{
					__parse_BS2C_QzoneCheckIsFriendResult(receiver, os, sessionID);
					return true;
				}
				case 2975:
				{
					__parse_LS2C_QzoneBuyGoodsApplyFail(receiver, os, sessionID);
					return true;
				}
				case 2976:
				{
					__parse_LS2C_QzoneBuyGoodsApplyOK(receiver, os, sessionID);
					return true;
				}
				case 2980:
				{
					__parse_LS2C_NotifyQzoneBuyGoodsDeliver(receiver, os, sessionID);
					return true;
				}
				case 2973:
				{
					__parse_BS2C_DorsatixGetTokenResult(receiver, os, sessionID);
					return true;
				}
				// An unknown code leaves the caller free to try another group's Parse on the same
				// array, because each Parse builds its own OutStream from the start of the array.
				default:
				{
					return false;
				}
			}
		}
	}
}


namespace protocol.QzoneProto.ClientCallback
{
	/// <summary>
	/// Encoders for the first group. Each method allocates its own InStream, so the methods share
	/// nothing and calls can be made in any order.
	/// </summary>
	public class SendCallback
	{
		/// <summary>
		/// Writes command 2918 and then two strings. The Parse above handles 2919, one higher. The
		/// same one-apart pattern holds for 2920/2921, 2922/2923, 2924/2925, 2930/2931 and
		/// 2972/2973.
		/// </summary>
		public static Byte[] C2BS_QzoneCheckLogin(string callfor, string openkey)
		{
			InStream sm = new InStream();
			sm.WriteShort(2918);

			sm.WriteString(callfor);
			sm.WriteString(openkey);
			return sm.GetByteStream();
		}

		public static Byte[] C2BS_QzoneGetInfo(string callfor, string openkey)
		{
			InStream sm = new InStream();
			sm.WriteShort(2920);

			sm.WriteString(callfor);
			sm.WriteString(openkey);
			return sm.GetByteStream();
		}

		/// <summary>
		/// fopenids is sent as one string rather than a list. Any splitting of several values
		/// inside it is left to the two ends.
		/// </summary>
		public static Byte[] C2BS_QzoneGetMultiInfo(string callfor, string openkey, string fopenids)
		{
			InStream sm = new InStream();
			sm.WriteShort(2922);

			sm.WriteString(callfor);
			sm.WriteString(openkey);
			sm.WriteString(fopenids);
			return sm.GetByteStream();
		}

		public static Byte[] C2BS_QzoneGetAppFriends(string callfor, string openkey)
		{
			InStream sm = new InStream();
			sm.WriteShort(2924);

			sm.WriteString(callfor);
			sm.WriteString(openkey);
			return sm.GetByteStream();
		}

		public static Byte[] C2BS_QzoneCheckIsFriend(string callfor, string openkey, string fopenid)
		{
			InStream sm = new InStream();
			sm.WriteShort(2930);

			sm.WriteString(callfor);
			sm.WriteString(openkey);
			sm.WriteString(fopenid);
			return sm.GetByteStream();
		}

		/// <summary>
		/// Interleaves strings and ints in exactly this order: openkey, mallid, goodsid, three
		/// strings, buynum, pfkey. The fail (2975) and OK (2976) parsers read back mallid, goodsid
		/// and buynum.
		/// </summary>
		public static Byte[] C2LS_QzoneBuyGoodsApply(string openkey, int mallid, int goodsid, string goodsname, string goodsdesc, string goodsurl, int buynum, string pfkey)
		{
			InStream sm = new InStream();
			sm.WriteShort(2974);

			sm.WriteString(openkey);
			sm.WriteInt(mallid);
			sm.WriteInt(goodsid);
			sm.WriteString(goodsname);
			sm.WriteString(goodsdesc);
			sm.WriteString(goodsurl);
			sm.WriteInt(buynum);
			sm.WriteString(pfkey);
			return sm.GetByteStream();
		}

		public static Byte[] C2BS_DorsatixGetToken(string callfor, string facebookUid)
		{
			InStream sm = new InStream();
			sm.WriteShort(2972);

			sm.WriteString(callfor);
			sm.WriteString(facebookUid);
			return sm.GetByteStream();
		}
	}
}


namespace protocol.RankProto.ClientRequest
{
	/// <summary>
	/// Decoders for the ranking commands. Every message carries the key of the list it refers to,
	/// such as gameID and mode, or a rank type.
	/// </summary>
	public sealed class ReceiveRequest
	{
		/// <summary>
		/// Reads gameID as a short, gamemode as a byte, then the curpage and pagecount ints, then
		/// the PtGameRankList. The list is read last, so its size does not affect the earlier
		/// fields.
		/// </summary>
		public static void __parse_RS2C_GetGameRankOK(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			Int16 gameID;
			gameID= os.ReadShort();
			Byte gamemode;
			gamemode= os.ReadByte();
			int curpage;
			curpage= os.ReadInt();
			int pagecount;
			pagecount= os.ReadInt();
			PtGameRankList rankdata;
			METHODS.PtGameRankList_Read(os, out rankdata);
			receiver.On_RS2C_GetGameRankOK(gameID, gamemode, curpage, pagecount, rankdata, sessionID);
		}

		/// <summary>
		/// The failure layout leads with the PtKeyValueInfo, then gameID, gamemode and an int
		/// errcode. Unlike the success message, it has no paging fields.
		/// </summary>
		public static void __parse_RS2C_GetGameRankFail(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			PtKeyValueInfo result;
			METHODS.PtKeyValueInfo_Read(os, out result);
			Int16 gameID;
			gameID= os.ReadShort();
			Byte gamemode;
			gamemode= os.ReadByte();
			int errcode;
			errcode= os.ReadInt();
			receiver.On_RS2C_GetGameRankFail(result, gameID, gamemode, errcode, sessionID);
		}

		/// <summary>
		/// Reads the caller's own rank number as an int, followed by a single PtGameRankInfo rather
		/// than a list.
		/// </summary>
		public static void __parse_RS2C_GetMyGameRankNoOK(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			Int16 gameID;
			gameID= os.ReadShort();
			Byte gamemode;
			gamemode= os.ReadByte();
			int myrankno;
			myrankno= os.ReadInt();
			PtGameRankInfo myrankinfo;
			METHODS.PtGameRankInfo_Read(os, out myrankinfo);
			receiver.On_RS2C_GetMyGameRankNoOK(gameID, gamemode, myrankno, myrankinfo, sessionID);
		}

		/// <summary>
		/// Same leading key-value block as the other failure parsers, but with no errcode after
		/// gameID and gamemode.
		/// </summary>
		public static void __parse_RS2C_GetMyGameRankNoFail(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			PtKeyValueInfo result;
			METHODS.PtKeyValueInfo_Read(os, out result);
			Int16 gameID;
			gameID= os.ReadShort();
			Byte gamemode;
			gamemode= os.ReadByte();
			receiver.On_RS2C_GetMyGameRankNoFail(result, gameID, gamemode, sessionID);
		}

		/// <summary>
		/// The rank type is read through METHODS.EnumUserRankType_Read, so its width on the wire is
		/// set there. C2RS_GetUserRank writes it with the matching EnumUserRankType_Write.
		/// </summary>
		public static void __parse_RS2C_GetUserRankOK(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			EnumUserRankType ranktype;
			METHODS.EnumUserRankType_Read(os, out ranktype);
			int curpage;
			curpage= os.ReadInt();
			int pagecount;
			pagecount= os.ReadInt();
			PtUserRankList rankdata;
			METHODS.PtUserRankList_Read(os, out rankdata);
			receiver.On_RS2C_GetUserRankOK(ranktype, curpage, pagecount, rankdata, sessionID);
		}

		public static void __parse_RS2C_GetUserRankFail(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			PtKeyValueInfo result;
			METHODS.PtKeyValueInfo_Read(os, out result);
			EnumUserRankType ranktype;
			METHODS.EnumUserRankType_Read(os, out ranktype);
			int errcode;
			errcode= os.ReadInt();
			receiver.On_RS2C_GetUserRankFail(result, ranktype, errcode, sessionID);
		}

		public static void __parse_RS2C_GetMyUserRankNoOK(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			EnumUserRankType ranktype;
			METHODS.EnumUserRankType_Read(os, out ranktype);
			int myrankno;
			myrankno= os.ReadInt();
			PtUserRankInfo myrankinfo;
			METHODS.PtUserRankInfo_Read(os, out myrankinfo);
			receiver.On_RS2C_GetMyUserRankNoOK(ranktype, myrankno, myrankinfo, sessionID);
		}

		public static void __parse_RS2C_GetMyUserRankNoFail(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			PtKeyValueInfo result;
			METHODS.PtKeyValueInfo_Read(os, out result);
			EnumUserRankType ranktype;
			METHODS.EnumUserRankType_Read(os, out ranktype);
			receiver.On_RS2C_GetMyUserRankNoFail(result, ranktype, sessionID);
		}

		/// <summary>
		/// Here the rank type is a plain byte read directly, unlike the EnumUserRankType used by
		/// the user-rank messages. The two must not be swapped.
		/// </summary>
		public static void __parse_RS2C_GetStreetFightRankOK(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			byte ranktype;
			ranktype= os.ReadByte();
			int curpage;
			curpage= os.ReadInt();
			int pagecount;
			pagecount= os.ReadInt();
			PtStreetFightRankList rankdata;
			METHODS.PtStreetFightRankList_Read(os, out rankdata);
			receiver.On_RS2C_GetStreetFightRankOK(ranktype, curpage, pagecount, rankdata, sessionID);
		}

		public static void __parse_RS2C_GetStreetFightRankFail(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			PtKeyValueInfo result;
			METHODS.PtKeyValueInfo_Read(os, out result);
			byte ranktype;
			ranktype= os.ReadByte();
			int errcode;
			errcode= os.ReadInt();
			receiver.On_RS2C_GetStreetFightRankFail(result, ranktype, errcode, sessionID);
		}

		/// <summary>
		/// Reads the rank type byte, the own rank number and one PtStreetFightRankInfo, matching
		/// the game-rank variant but with a byte key in place of gameID and mode.
		/// </summary>
		public static void __parse_RS2C_GetMyStreetFightRankNoOK(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			byte ranktype;
			ranktype= os.ReadByte();
			int myrankno;
			myrankno= os.ReadInt();
			PtStreetFightRankInfo myrankinfo;
			METHODS.PtStreetFightRankInfo_Read(os, out myrankinfo);
			receiver.On_RS2C_GetMyStreetFightRankNoOK(ranktype, myrankno, myrankinfo, sessionID);
		}

		public static void __parse_RS2C_GetMyStreetFightRankNoFail(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			PtKeyValueInfo result;
			METHODS.PtKeyValueInfo_Read(os, out result);
			byte ranktype;
			ranktype= os.ReadByte();
			receiver.On_RS2C_GetMyStreetFightRankNoFail(result, ranktype, sessionID);
		}

		/// <summary>
		/// Same dispatch pattern as the first group. OK and Fail codes are adjacent: 1542/1543,
		/// 2464/2465, 1882/1883, 2025/2026, 2471/2472, 2474/2475. Each request code written by
		/// SendCallback sits one below its OK code.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver , byte[] stream, int sessionID)
		{
			OutStream os = new OutStream(stream);
			Int16 cmd = 0;
			cmd = os.ReadShort();
			
			switch(cmd)
			{
			
				case 1542:
				{
					__parse_RS2C_GetGameRankOK(receiver, os, sessionID);
					return true;
				}
				case 1543:
				{
					__parse_RS2C_GetGameRankFail(receiver, os, sessionID);
					return true;
				}
				case 2464:
				{
					__parse_RS2C_GetMyGameRankNoOK(receiver, os, sessionID);
					return true;
				}
				case 2465:
				{
					__parse_RS2C_GetMyGameRankNoFail(receiver, os, sessionID);
					return true;
				}
				case 1882:
				{
					__parse_RS2C_GetUserRankOK(receiver, os, sessionID);
					return true;
				}
				case 1883:
				{
					__parse_RS2C_GetUserRankFail(receiver, os, sessionID);
					return true;
				}
				case 2025:
				{
					__parse_RS2C_GetMyUserRankNoOK(receiver, os, sessionID);
					return true;
				}
				case 2026:
				{
					__parse_RS2C_GetMyUserRankNoFail(receiver, os, sessionID);
					return true;
				}
				case 2471:
				{
					__parse_RS2C_GetStreetFightRankOK(receiver, os, sessionID);
					return true;
				}
				case 2472:
				{
					__parse_RS2C_GetStreetFightRankFail(receiver, os, sessionID);
					return true;
				}
				case 2474:
				{
					__parse_RS2C_GetMyStreetFightRankNoOK(receiver, os, sessionID);
					return true;
				}
				case 2475:
				{
					__parse_RS2C_GetMyStreetFightRankNoFail(receiver, os, sessionID);
					return true;
				}
				// Codes from other groups land here and return false without consuming further
				// bytes.
				default:
				{
					return false;
				}
			}
		}
	}
}


namespace protocol.RankProto.ClientCallback
{
	public class SendCallback
	{
		/// <summary>
		/// Writes gameID as a short and gameMode as a byte, the same widths and order
		/// RS2C_GetGameRankOK uses when it reads them back, followed by the requested page number.
		/// </summary>
		public static Byte[] C2RS_GetGameRank(Int16 gameID, Byte gameMode, int pageno)
		{
			InStream sm = new InStream();
			sm.WriteShort(1541);

			sm.WriteShort(gameID);
			sm.WriteByte(gameMode);
			sm.WriteInt(pageno);
			return sm.GetByteStream();
		}

		public static Byte[] C2RS_GetMyGameRankNo(Int16 gameID, Byte gameMode)
		{
			InStream sm = new InStream();
			sm.WriteShort(2463);

			sm.WriteShort(gameID);
			sm.WriteByte(gameMode);
			return sm.GetByteStream();
		}

		/// <summary>
		/// The rank type goes through METHODS.EnumUserRankType_Write, so the encoding matches the
		/// reader used in the ranking parsers.
		/// </summary>
		public static Byte[] C2RS_GetUserRank(EnumUserRankType ranktype, int pageno)
		{
			InStream sm = new InStream();
			sm.WriteShort(1881);

			METHODS.EnumUserRankType_Write(sm, ranktype);
			sm.WriteInt(pageno);
			return sm.GetByteStream();
		}

		public static Byte[] C2RS_GetMyUserRankNo(EnumUserRankType ranktype)
		{
			InStream sm = new InStream();
			sm.WriteShort(2024);

			METHODS.EnumUserRankType_Write(sm, ranktype);
			return sm.GetByteStream();
		}

		/// <summary>
		/// Street-fight requests send the rank type as a raw byte, which matches the byte read in
		/// the street-fight parsers.
		/// </summary>
		public static Byte[] C2RS_GetStreetFightRank(byte ranktype, int pageno)
		{
			InStream sm = new InStream();
			sm.WriteShort(2470);

			sm.WriteByte(ranktype);
			sm.WriteInt(pageno);
			return sm.GetByteStream();
		}

		public static Byte[] C2RS_GetMyStreetFightRankNo(byte ranktype)
		{
			InStream sm = new InStream();
			sm.WriteShort(2473);

			sm.WriteByte(ranktype);
			return sm.GetByteStream();
		}
	}
}


namespace protocol.SearchProto.ClientRequest
{
	/// <summary>
	/// Decoders for the search and online-list commands.
	/// </summary>
	public sealed class ReceiveRequest
	{
		/// <summary>
		/// The user list is read first, then the searchtype and endflag bytes. This is the reverse
		/// of the ranking messages, where the list comes last.
		/// </summary>
		public static void __parse_RS2C_SearchPlayerOK(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			PtSearchedUserList userlist;
			METHODS.PtSearchedUserList_Read(os, out userlist);
			byte searchtype;
			searchtype= os.ReadByte();
			byte endflag;
			endflag= os.ReadByte();
			receiver.On_RS2C_SearchPlayerOK(userlist, searchtype, endflag, sessionID);
		}

		public static void __parse_RS2C_SearchPlayerFail(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			PtKeyValueInfo result;
			METHODS.PtKeyValueInfo_Read(os, out result);
			receiver.On_RS2C_SearchPlayerFail(result, sessionID);
		}

		public static void __parse_RS2C_GetOnlinePlayerListOK(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			PtOnlineUserList userlist;
			METHODS.PtOnlineUserList_Read(os, out userlist);
			byte listtype;
			listtype= os.ReadByte();
			byte endflag;
			endflag= os.ReadByte();
			receiver.On_RS2C_GetOnlinePlayerListOK(userlist, listtype, endflag, sessionID);
		}

		/// <summary>
		/// Same layout as the online-player parser above: a PtOnlineUserList followed by two bytes.
		/// Only the routed code, 1555 versus 2208, selects the On_ method.
		/// </summary>
		public static void __parse_RS2C_GetOnlineNonfriendsListOK(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			PtOnlineUserList userlist;
			METHODS.PtOnlineUserList_Read(os, out userlist);
			byte listtype;
			listtype= os.ReadByte();
			byte endflag;
			endflag= os.ReadByte();
			receiver.On_RS2C_GetOnlineNonfriendsListOK(userlist, listtype, endflag, sessionID);
		}

		/// <summary>
		/// The success and failure codes are 1552 and 1553, while the matching request code written
		/// below is 1548, not one lower. Codes 1555 and 2208 each sit one above their request
		/// codes.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver , byte[] stream, int sessionID)
		{
			OutStream os = new OutStream(stream);
			Int16 cmd = 0;
			cmd = os.ReadShort();
			
			switch(cmd)
			{
			
				case 1552:
				{
					__parse_RS2C_SearchPlayerOK(receiver, os, sessionID);
					return true;
				}
				case 1553:
				{
					__parse_RS2C_SearchPlayerFail(receiver, os, sessionID);
					return true;
				}
				case 1555:
				{
					__parse_RS2C_GetOnlinePlayerListOK(receiver, os, sessionID);
					return true;
				}
				case 2208:
				{
					__parse_RS2C_GetOnlineNonfriendsListOK(receiver, os, sessionID);
					return true;
				}
				default:
				{
					return false;
				}
			}
		}
	}
}


namespace protocol.SearchProto.ClientCallback
{
	public class SendCallback
	{
		/// <summary>
		/// Writes seven fields in a fixed mixed order: an int, two bytes, two ints, a byte and a
		/// trailing string. Changing any argument's width would misalign all the fields after it.
		/// </summary>
		public static Byte[] C2RS_SearchPlayer(int referuserid, byte searchupordown, byte genderflt, int minageflt, int maxageflt, byte searchtype, string matchsearch)
		{
			InStream sm = new InStream();
			sm.WriteShort(1548);

			sm.WriteInt(referuserid);
			sm.WriteByte(searchupordown);
			sm.WriteByte(genderflt);
			sm.WriteInt(minageflt);
			sm.WriteInt(maxageflt);
			sm.WriteByte(searchtype);
			sm.WriteString(matchsearch);
			return sm.GetByteStream();
		}

		/// <summary>
		/// Has the same two-field layout as C2RS_GetOnlineNonfriendsList. Only the command code,
		/// 1554 here and 2207 there, differs.
		/// </summary>
		public static Byte[] C2RS_GetOnlinePlayerList(int referuserid, byte getupordown)
		{
			InStream sm = new InStream();
			sm.WriteShort(1554);

			sm.WriteInt(referuserid);
			sm.WriteByte(getupordown);
			return sm.GetByteStream();
		}

		public static Byte[] C2RS_GetOnlineNonfriendsList(int referuserid, byte getupordown)
		{
			InStream sm = new InStream();
			sm.WriteShort(2207);

			sm.WriteInt(referuserid);
			sm.WriteByte(getupordown);
			return sm.GetByteStream();
		}
	}
}


namespace protocol.ServerCommunit_PS6C.ClientRequest
{
	/// <summary>
	/// Decoders for the last group, covering relayed payloads, keep-alive, reconnection and
	/// entry-server allocation.
	/// </summary>
	public sealed class ReceiveRequest
	{
		/// <summary>
		/// Reads svrtype as a short and svrgnsid as a long, then the payload as a PtByteList. The
		/// payload is handed to the receiver without being parsed here.
		/// </summary>
		public static void __parse_PS2C_CommunitToClient(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			Int16 svrtype;
			svrtype= os.ReadShort();
			long svrgnsid;
			svrgnsid= os.ReadLong();
			PtByteList msgdata;
			METHODS.PtByteList_Read(os, out msgdata);
			receiver.On_PS2C_CommunitToClient(svrtype, svrgnsid, msgdata, sessionID);
		}

		/// <summary>
		/// The message has no body. The stream is past the command code and nothing more is read.
		/// </summary>
		public static void __parse_PS2C_ActivePingCntTimeOut(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			receiver.On_PS2C_ActivePingCntTimeOut(sessionID);
		}

		public static void __parse_PS2C_SendReconnXcode(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			string reconnxcode;
			reconnxcode= os.ReadString();
			receiver.On_PS2C_SendReconnXcode(reconnxcode, sessionID);
		}

		/// <summary>
		/// Reads userid, username and two longs: curnprogress and then comcachecnt.
		/// </summary>
		public static void __parse_PS2C_ReconnUseXcodeOK(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			int userid;
			userid= os.ReadInt();
			string username;
			username= os.ReadString();
			long curnprogress;
			curnprogress= os.ReadLong();
			long comcachecnt;
			comcachecnt= os.ReadLong();
			receiver.On_PS2C_ReconnUseXcodeOK(userid, username, curnprogress, comcachecnt, sessionID);
		}

		/// <summary>
		/// The failure layout leads with the PtKeyValueInfo and has no curnprogress, so comcachecnt
		/// directly follows username.
		/// </summary>
		public static void __parse_PS2C_ReconnUseXcodeFail(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			PtKeyValueInfo result;
			METHODS.PtKeyValueInfo_Read(os, out result);
			int userid;
			userid= os.ReadInt();
			string username;
			username= os.ReadString();
			long comcachecnt;
			comcachecnt= os.ReadLong();
			receiver.On_PS2C_ReconnUseXcodeFail(result, userid, username, comcachecnt, sessionID);
		}

		/// <summary>
		/// Both address and port arrive as strings, followed by a short worldid and a reconnxcode
		/// string read last.
		/// </summary>
		public static void __parse_PAS2C_AllocEntryPSResult(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			string serverip;
			serverip= os.ReadString();
			string serverport;
			serverport= os.ReadString();
			Int16 worldid;
			worldid= os.ReadShort();
			string reconnxcode;
			reconnxcode= os.ReadString();
			receiver.On_PAS2C_AllocEntryPSResult(serverip, serverport, worldid, reconnxcode, sessionID);
		}

		public static void __parse_PAS2C_NotifyGameZoneInfo(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			string serviceip;
			serviceip= os.ReadString();
			string serviceport;
			serviceport= os.ReadString();
			receiver.On_PAS2C_NotifyGameZoneInfo(serviceip, serviceport, sessionID);
		}

		public static void __parse_PAS2C_GetMonitorInfoResult(IReceiveRequest receiver , OutStream os, int sessionID)
		{
			string timestamp;
			timestamp= os.ReadString();
			PtServerInfoList svrinfo;
			METHODS.PtServerInfoList_Read(os, out svrinfo);
			receiver.On_PAS2C_GetMonitorInfoResult(timestamp, svrinfo, sessionID);
		}

		/// <summary>
		/// Codes handled here are 1005, 1007, 1950, 1954, 1955, 1604, 2503 and 3001. Unmatched
		/// codes return false as in the other groups.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver , byte[] stream, int sessionID)
		{
			OutStream os = new OutStream(stream);
			Int16 cmd = 0;
			cmd = os.ReadShort();
			
			switch(cmd)
			{
			
				case 1005:
				{
					__parse_PS2C_CommunitToClient(receiver, os, sessionID);
					return true;
				}
				// This case consumes only the command code before calling the handler.
				case 1007:
				{
					__parse_PS2C_ActivePingCntTimeOut(receiver, os, sessionID);
					return true;
				}
				case 1950:
				{
					__parse_PS2C_SendReconnXcode(receiver, os, sessionID);
					return true;
				}
				case 1954:
				{
					__parse_PS2C_ReconnUseXcodeOK(receiver, os, sessionID);
					return true;
				}
				case 1955:
				{
					__parse_PS2C_ReconnUseXcodeFail(receiver, os, sessionID);
					return true;
				}
				case 1604:
				{
					__parse_PAS2C_AllocEntryPSResult(receiver, os, sessionID);
					return true;
				}
				case 2503:
				{
					__parse_PAS2C_NotifyGameZoneInfo(receiver, os, sessionID);
					return true;
				}
				case 3001:
				{
					__parse_PAS2C_GetMonitorInfoResult(receiver, os, sessionID);
					return true;
				}
				default:
				{
					return false;
				}
			}
		}
	}
}


namespace protocol.ServerCommunit_PS6C.ClientCallback
{
	/// <summary>
	/// Encoders for the last group. Three of the five methods write only a command code.
	/// </summary>
	public class SendCallback
	{
		/// <summary>
		/// Writes svrtype and the byte list but no long. The incoming relay message carries an
		/// extra svrgnsid between the same two fields.
		/// </summary>
		public static Byte[] C2PS_CommunitToServer(Int16 svrtype, PtByteList msgdata)
		{
			InStream sm = new InStream();
			sm.WriteShort(1004);

			sm.WriteShort(svrtype);
			METHODS.PtByteList_Write(sm, msgdata);
			return sm.GetByteStream();
		}

		/// <summary>
		/// The message is only the command code 1006. The parser above handles 1007 with an empty
		/// body as well.
		/// </summary>
		public static Byte[] C2PS_ActivePingCnt()
		{
			InStream sm = new InStream();
			sm.WriteShort(1006);

			return sm.GetByteStream();
		}

		/// <summary>
		/// Sends userid, xcode and lastsvrmsgno as a long. The success and failure results come
		/// back under codes 1954 and 1955.
		/// </summary>
		public static Byte[] C2PS_ReconnUseXcode(int userid, string xcode, long lastsvrmsgno)
		{
			InStream sm = new InStream();
			sm.WriteShort(1951);

			sm.WriteInt(userid);
			sm.WriteString(xcode);
			sm.WriteLong(lastsvrmsgno);
			return sm.GetByteStream();
		}

		/// <summary>
		/// Only the command code 1603 is written. The result is parsed under 1604 with an address,
		/// a port, a world id and an xcode.
		/// </summary>
		public static Byte[] C2PAS_AllocEntryPS()
		{
			InStream sm = new InStream();
			sm.WriteShort(1603);

			return sm.GetByteStream();
		}

		/// <summary>
		/// Only the command code 3000 is written. The result under 3001 carries a timestamp string
		/// and a PtServerInfoList.
		/// </summary>
		public static Byte[] C2PAS_GetMonitorInfo()
		{
			InStream sm = new InStream();
			sm.WriteShort(3000);

			return sm.GetByteStream();
		}
	}
}
