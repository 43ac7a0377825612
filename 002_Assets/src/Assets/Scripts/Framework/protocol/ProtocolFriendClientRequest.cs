/*
 * Decodes friend, follow, fan, visit and room messages from the server into calls on an
 * IReceiveRequest. Parse reads the leading short code, picks one of the static __parse_ methods,
 * and passes it the same OutStream. That method reads the payload fields in order and calls the
 * On_ callback of the same name with those fields and sessionID. Each parser has exactly one case
 * in the switch, and unknown codes make Parse return false. Failure parsers begin by reading a
 * PtKeyValueInfo reason through METHODS. METHODS helpers also read the list and info structures,
 * interleaved with plain int, byte and string reads.
 */
using VirtualWorld;
namespace protocol.FriendProto.ClientRequest
{
    public sealed class ReceiveRequest
    {
        /// <summary>
        /// Empty constructor; the class holds no state, and all parsing goes through static
        /// members.
        /// </summary>
        public ReceiveRequest()
        {
        }
		/// <summary>
		/// C1468_BS2C_GetMyFriendListOK
		/// </summary>
		public static void __parse_BS2C_GetMyFriendListOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// The friend list reply uses single bytes for the current and total page, so values
			// above 255 cannot be carried; the follow and fan list replies use ints instead.
			byte curPage = os.ReadByte();
			byte totalPage = os.ReadByte();
			// The list comes after both page bytes; reading it first would take the page data as
			// list contents.
			PtCntUserFriendList cntlist;METHODS.PtCntUserFriendList_Read(os, out cntlist);
			receiver.On_BS2C_GetMyFriendListOK(curPage,
								  totalPage,
                                  cntlist,
                                  sessionID);
		}
		/// <summary>
		/// C1469_BS2C_GetMyFriendListFail
		/// </summary>
		public static void __parse_BS2C_GetMyFriendListFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// The list failure carries only the reason, with no page number echoed.
			PtKeyValueInfo reasoncontent;METHODS.PtKeyValueInfo_Read(os, out reasoncontent);
			receiver.On_BS2C_GetMyFriendListFail(reasoncontent,
                                 sessionID);
		}
		/// <summary>
		/// C1735_BS2C_ApplyFriendFail
		/// </summary>
		public static void __parse_BS2C_ApplyFriendFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// Apply fail echoes the requested friend id after the reason, so the failure can be
			// matched to the C2BS_ApplyFriend call that sent that id.
			PtKeyValueInfo reasoncontent;METHODS.PtKeyValueInfo_Read(os, out reasoncontent);
			int frienduserid = os.ReadInt();
			receiver.On_BS2C_ApplyFriendFail(reasoncontent,
                                 frienduserid,
                               sessionID);
		}
		/// <summary>
		/// C1738_BS2C_ApplyFriendOK
		/// </summary>
		public static void __parse_BS2C_ApplyFriendOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			int frienduserid = os.ReadInt();
			receiver.On_BS2C_ApplyFriendOK(frienduserid,
                               sessionID);
		}
		/// <summary>
		/// C1743_BS2C_AuditFriendApplyFail
		/// </summary>
		public static void __parse_BS2C_AuditFriendApplyFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// Audit fail echoes the applicant id as an int and the audit result as a byte, the
			// same types and order that C2BS_AuditFriendApply writes.
			PtKeyValueInfo reasoncontent;METHODS.PtKeyValueInfo_Read(os, out reasoncontent);
			int applyuserid = os.ReadInt();
			byte auditresult = os.ReadByte();
			receiver.On_BS2C_AuditFriendApplyFail(reasoncontent,
                                 applyuserid,
                                auditresult,
                               sessionID);
		}
		/// <summary>
		/// C1744_BS2C_AuditFriendApplyOK
		/// </summary>
		public static void __parse_BS2C_AuditFriendApplyOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// Audit OK carries the same id and result byte as the audit request, without a reason.
			int applyuserid = os.ReadInt();
			byte auditresult = os.ReadByte();
			receiver.On_BS2C_AuditFriendApplyOK(applyuserid,
								  auditresult,
                               sessionID);
		}
		/// <summary>
		/// C1747_BS2C_NotifyAddFriend
		/// </summary>
		public static void __parse_BS2C_NotifyAddFriend(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// NotifyAddFriend and AddFriendOK carry the same single PtCntUserFriendInfo payload;
			// only their codes, 1747 and 1475, and the receiver callback they reach differ.
			PtCntUserFriendInfo cntfriend;METHODS.PtCntUserFriendInfo_Read(os, out cntfriend);
			receiver.On_BS2C_NotifyAddFriend(cntfriend,
                               sessionID);
		}
		/// <summary>
		/// C1471_BS2C_AddFriendFail
		/// </summary>
		public static void __parse_BS2C_AddFriendFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// Add friend fail has the same layout as apply and delete fail: the reason, then the
			// friend's id as an int.
			PtKeyValueInfo reasoncontent;METHODS.PtKeyValueInfo_Read(os, out reasoncontent);
			int frienduserid = os.ReadInt();
			receiver.On_BS2C_AddFriendFail(reasoncontent,
                                 frienduserid,
                               sessionID);
		}
		/// <summary>
		/// C1475_BS2C_AddFriendOK
		/// </summary>
		public static void __parse_BS2C_AddFriendOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			PtCntUserFriendInfo cntfriend;METHODS.PtCntUserFriendInfo_Read(os, out cntfriend);
			receiver.On_BS2C_AddFriendOK(cntfriend,
                               sessionID);
		}
		/// <summary>
		/// C1477_BS2C_DelFriendFail
		/// </summary>
		public static void __parse_BS2C_DelFriendFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			PtKeyValueInfo reasoncontent;METHODS.PtKeyValueInfo_Read(os, out reasoncontent);
			int frienduserid = os.ReadInt();
			receiver.On_BS2C_DelFriendFail(reasoncontent,
                                 frienduserid,
                               sessionID);
		}
		/// <summary>
		/// C1481_BS2C_DelFriendOK
		/// </summary>
		public static void __parse_BS2C_DelFriendOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// Delete OK echoes only the removed friend's id; the receiver gets no friend record.
			int frienduserid = os.ReadInt();
			receiver.On_BS2C_DelFriendOK(frienduserid,
                               sessionID);
		}
		/// <summary>
		/// C2171_BS2C_NotifyPassiveDelFriend
		/// </summary>
		public static void __parse_BS2C_NotifyPassiveDelFriend(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// Passive deletion carries only the friend id, under its own code 2171 rather than the
			// delete reply codes 1477 and 1481.
			int frienduserid = os.ReadInt();
			receiver.On_BS2C_NotifyPassiveDelFriend(frienduserid,
                               sessionID);
		}
		/// <summary>
		/// C1644_BS2C_HaveFriendLogin
		/// </summary>
		public static void __parse_BS2C_HaveFriendLogin(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// Login and logout notices share one layout, a single int id; only the code, 1644 or
			// 1645, tells them apart.
			int friendid = os.ReadInt();
			receiver.On_BS2C_HaveFriendLogin(friendid,
                               sessionID);
		}
		/// <summary>
		/// C1645_BS2C_HaveFriendLogout
		/// </summary>
		public static void __parse_BS2C_HaveFriendLogout(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			int friendid = os.ReadInt();
			receiver.On_BS2C_HaveFriendLogout(friendid,
                               sessionID);
		}
		/// <summary>
		/// C1484_BS2C_FriendRelationShipChanged
		/// </summary>
		public static void __parse_BS2C_FriendRelationShipChanged(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// Reads the friend id before the relationship value, both as ints; the ToMe variant
			// below has the identical layout under code 2174.
			int frienduserid = os.ReadInt();
			int relationship = os.ReadInt();
			receiver.On_BS2C_FriendRelationShipChanged(frienduserid,
									relationship,
                               sessionID);
		}
		/// <summary>
		/// C2174_BS2C_FriendRelationShipToMeChanged
		/// </summary>
		public static void __parse_BS2C_FriendRelationShipToMeChanged(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			int frienduserid = os.ReadInt();
			int relationship = os.ReadInt();
			receiver.On_BS2C_FriendRelationShipToMeChanged(frienduserid,
								  relationship,
                               sessionID);
		}
		/// <summary>
		/// C1490_BS2C_GetMyAttentToListOK
		/// </summary>
		public static void __parse_BS2C_GetMyAttentToListOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// The follow list reply carries the next page number rather than the current one, then
			// the total, both as ints, ahead of the list.
			int nextPageNo = os.ReadInt();
			int totalPage = os.ReadInt();
			PtCntUserAttentToList cntlist;METHODS.PtCntUserAttentToList_Read(os, out cntlist);
			receiver.On_BS2C_GetMyAttentToListOK(nextPageNo,
								  totalPage,
                                  cntlist,
                                  sessionID);
		}
		/// <summary>
		/// C1491_BS2C_GetMyAttentToListFail
		/// </summary>
		public static void __parse_BS2C_GetMyAttentToListFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// The failure echoes the requested page as an int, matching the int pageno that
			// C2BS_GetMyAttentToList writes.
			PtKeyValueInfo reasoncontent;METHODS.PtKeyValueInfo_Read(os, out reasoncontent);
			int pageno = os.ReadInt();
			receiver.On_BS2C_GetMyAttentToListFail(reasoncontent,
                                 pageno,
                               sessionID);
		}
		/// <summary>
		/// C1499_BS2C_AddAttentToFail
		/// </summary>
		public static void __parse_BS2C_AddAttentToFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			PtKeyValueInfo reasoncontent;METHODS.PtKeyValueInfo_Read(os, out reasoncontent);
			int attenttouserid = os.ReadInt();
			// Unlike the other failures, add follow fail carries an extra errmsg string after the
			// target id, in addition to the reason object.
			string errmsg = os.ReadString();
			receiver.On_BS2C_AddAttentToFail(reasoncontent,
                                 attenttouserid,
                                errmsg,
                               sessionID);
		}
		/// <summary>
		/// C1503_BS2C_AddAttentToOK
		/// </summary>
		public static void __parse_BS2C_AddAttentToOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// A successful follow returns a full PtCntUserAttentToInfo record, whereas the delete
			// follow reply echoes only the id.
			PtCntUserAttentToInfo cntinfo;METHODS.PtCntUserAttentToInfo_Read(os, out cntinfo);
			receiver.On_BS2C_AddAttentToOK(cntinfo,
                               sessionID);
		}
		/// <summary>
		/// C1837_BS2C_HasOneAttentToMe
		/// </summary>
		public static void __parse_BS2C_HasOneAttentToMe(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// This notification is read with the fans info reader, PtCntUserFansInfo_Read, not
			// with the follow info reader that AddAttentToOK uses.
			PtCntUserFansInfo cntfunsinfo;METHODS.PtCntUserFansInfo_Read(os, out cntfunsinfo);
			receiver.On_BS2C_HasOneAttentToMe(cntfunsinfo,
                               sessionID);
		}
		/// <summary>
		/// C1505_BS2C_DelAttentToFail
		/// </summary>
		public static void __parse_BS2C_DelAttentToFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// Delete follow fail echoes the target id after the reason.
			PtKeyValueInfo reasoncontent;METHODS.PtKeyValueInfo_Read(os, out reasoncontent);
			int attenttouserid = os.ReadInt();
			receiver.On_BS2C_DelAttentToFail(reasoncontent,
                                 attenttouserid,
                               sessionID);
		}
		/// <summary>
		/// C1509_BS2C_DelAttentToOK
		/// </summary>
		public static void __parse_BS2C_DelAttentToOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// Delete follow OK echoes only the target id, with no info record.
			int attenttouserid = os.ReadInt();
			receiver.On_BS2C_DelAttentToOK(attenttouserid,
                               sessionID);
		}
		/// <summary>
		/// C1496_BS2C_GetMyFansListOK
		/// </summary>
		public static void __parse_BS2C_GetMyFansListOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// The fans list reply has the same layout as the follow list reply: next page, total
			// pages, then the list.
			int nextPageNo = os.ReadInt();
			int totalPage = os.ReadInt();
			PtCntUserFansList cntlist;METHODS.PtCntUserFansList_Read(os, out cntlist);
			receiver.On_BS2C_GetMyFansListOK(nextPageNo,
								  totalPage,
                                  cntlist,
                                  sessionID);
		}
		/// <summary>
		/// C1497_BS2C_GetMyFansListFail
		/// </summary>
		public static void __parse_BS2C_GetMyFansListFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			PtKeyValueInfo reasoncontent;METHODS.PtKeyValueInfo_Read(os, out reasoncontent);
			int pageno = os.ReadInt();
			receiver.On_BS2C_GetMyFansListFail(reasoncontent,
								  pageno,
                               sessionID);
		}
		/// <summary>
		/// C2517_LS2C_OneInviteYouToVisit
		/// </summary>
		public static void __parse_LS2C_OneInviteYouToVisit(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// Invite and refuse notices share a layout of sender id, then role name; only codes
			// 2517 and 2829 distinguish them.
			int fromUserID = os.ReadInt();
			string fromRoleName = os.ReadString();
			receiver.On_LS2C_OneInviteYouToVisit(fromUserID,
                                fromRoleName,
                               sessionID);
		}
		/// <summary>
		/// C2829_LS2C_OneRefuseYourVisitInvite
		/// </summary>
		public static void __parse_LS2C_OneRefuseYourVisitInvite(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			int fromUserID = os.ReadInt();
			string fromRoleName = os.ReadString();
			receiver.On_LS2C_OneRefuseYourVisitInvite(fromUserID,
                                fromRoleName,
                               sessionID);
		}
		/// <summary>
		/// C2524_LS2C_GetVisitListInHouseFail
		/// </summary>
		public static void __parse_LS2C_GetVisitListInHouseFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			PtKeyValueInfo reasoncontent;METHODS.PtKeyValueInfo_Read(os, out reasoncontent);
			// Visit list fail echoes the house owner id sent by C2LS_GetVisitListInHouse.
			int houseOwnerUserID = os.ReadInt();
			receiver.On_LS2C_GetVisitListInHouseFail(reasoncontent,
                                 houseOwnerUserID,
                               sessionID);
		}
		/// <summary>
		/// C2525_LS2C_GetVisitListInHouseOK
		/// </summary>
		public static void __parse_LS2C_GetVisitListInHouseOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			int houseOwnerUserID = os.ReadInt();
			// The visit list sits between the owner id and the room fields. roomheat and
			// roomauditedstatus are read only after PtVisitUserList_Read returns, so they depend
			// on it consuming exactly the list's bytes.
			PtVisitUserList list;METHODS.PtVisitUserList_Read(os, out list);
			int roomheat = os.ReadInt();
			byte roomauditedstatus = os.ReadByte();
			receiver.On_LS2C_GetVisitListInHouseOK(houseOwnerUserID,
								  list,
                                roomheat,
                                roomauditedstatus,
                               sessionID);
		}
		/// <summary>
		/// C2540_LS2C_RoomBonusGoodsFail
		/// </summary>
		public static void __parse_LS2C_RoomBonusGoodsFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// Bonus fail reads the reason, target id, goods id, an int named foods and the unique
			// id string. This layout does not mirror the C2LS_RoomBonusGoods request, which sends
			// a dog id and no foods value.
			PtKeyValueInfo reasoncontent;METHODS.PtKeyValueInfo_Read(os, out reasoncontent);
			int targetuserid = os.ReadInt();
			int roombonusgoodsid = os.ReadInt();
			int foods = os.ReadInt();
			string uniqueid = os.ReadString();
			receiver.On_LS2C_RoomBonusGoodsFail(reasoncontent,
                                 targetuserid,
									roombonusgoodsid,
									foods,
                                uniqueid,
                               sessionID);
		}
		/// <summary>
		/// C2544_LS2C_RoomBonusGoodsOK
		/// </summary>
		public static void __parse_LS2C_RoomBonusGoodsOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			int targetuserid = os.ReadInt();
			int roombonusgoodsid = os.ReadInt();
			// The OK reply returns the changed dog properties as a PtDogPropChangeList after the
			// target and goods ids.
			PtDogPropChangeList DogPropList;METHODS.PtDogPropChangeList_Read(os, out DogPropList);
			receiver.On_LS2C_RoomBonusGoodsOK(targetuserid,
									roombonusgoodsid,
								  DogPropList,
                               sessionID);
		}
		/// <summary>
		/// C2551_LS2C_RoomOwnerBonusGoods
		/// </summary>
		public static void __parse_LS2C_RoomOwnerBonusGoods(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// The room owner notice uses the same layout as the bonus OK reply, two ints followed
			// by a property change list, but names the ints bonususerid and boughtgoodsid.
			int bonususerid = os.ReadInt();
			int boughtgoodsid = os.ReadInt();
			PtDogPropChangeList roomownerdogproplist;METHODS.PtDogPropChangeList_Read(os, out roomownerdogproplist);
			receiver.On_LS2C_RoomOwnerBonusGoods(bonususerid,
									boughtgoodsid,
                                roomownerdogproplist,
                               sessionID);
		}
		/// <summary>
		/// C2577_LS2C_ChatInRoomFail
		/// </summary>
		public static void __parse_LS2C_ChatInRoomFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// Chat in room fail echoes the owner id and the text after the reason.
			PtKeyValueInfo reasoncontent;METHODS.PtKeyValueInfo_Read(os, out reasoncontent);
			int roomowneruserid = os.ReadInt();
			string chatmsg = os.ReadString();
			receiver.On_LS2C_ChatInRoomFail(reasoncontent,
                                 roomowneruserid,
                                chatmsg,
                               sessionID);
		}
		/// <summary>
		/// C2581_LS2C_ChatInRoomOK
		/// </summary>
		public static void __parse_LS2C_ChatInRoomOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// Chat in room OK returns the owner id and the text, not the speaker's id or name.
			int roomowneruserid = os.ReadInt();
			string chatmsg = os.ReadString();
			receiver.On_LS2C_ChatInRoomOK(roomowneruserid,
                                chatmsg,
                               sessionID);
		}
		/// <summary>
		/// C2582_LS2C_HaveOneChatInRoom
		/// </summary>
		public static void __parse_LS2C_HaveOneChatInRoom(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			// The room chat notice adds the speaker's id and role name between the room owner id
			// and the text, so it reads four fields where the OK reply reads two.
			int roomowneruserid = os.ReadInt();
			int chatUserID = os.ReadInt();
			string chatrolename = os.ReadString();
			string chatmsg = os.ReadString();
			receiver.On_LS2C_HaveOneChatInRoom(roomowneruserid,
									chatUserID,
									chatrolename,
								  chatmsg,
                               sessionID);
		}
		#region METHODS

		/// <summary>
		/// Returns true after the chosen parser has called the receiver. Returns false for any code
		/// without a case, such as the request codes written by the friend callback class, and
		/// leaves the rest of the stream unread. The cases are not in numeric order, which has no
		/// effect on a switch. Example: a packet starting with 2525 runs
		/// __parse_LS2C_GetVisitListInHouseOK, which reads an int owner id, the visit list, an int
		/// roomheat and a byte status before calling On_LS2C_GetVisitListInHouseOK; Parse then
		/// returns true.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
        {
            OutStream _os = new OutStream(stream);
            short _type = 0;
            // The code is read first because every parser expects the stream to be positioned at
            // its first payload field.
            _type = _os.ReadShort();
            // Each case calls exactly one parser and returns at once, so there is no fall-through
            // between cases.
            switch (_type) {      
				case 1468:
					__parse_BS2C_GetMyFriendListOK(receiver, _os, sessionID);
					return true;
		       	case 1469:
					__parse_BS2C_GetMyFriendListFail(receiver, _os, sessionID);
					return true;
				case 1735:
					__parse_BS2C_ApplyFriendFail(receiver, _os, sessionID);
					return true;
		       	case 1738:
					__parse_BS2C_ApplyFriendOK(receiver, _os, sessionID);
					return true;
				case 1743:
					__parse_BS2C_AuditFriendApplyFail(receiver, _os, sessionID);
					return true;
		       	case 1744:
					__parse_BS2C_AuditFriendApplyOK(receiver, _os, sessionID);
					return true;
		       	case 1747:
					__parse_BS2C_NotifyAddFriend(receiver, _os, sessionID);
					return true;
				case 1471:
					__parse_BS2C_AddFriendFail(receiver, _os, sessionID);
					return true;
		       	case 1475:
					__parse_BS2C_AddFriendOK(receiver, _os, sessionID);
					return true;
				case 1477:
					__parse_BS2C_DelFriendFail(receiver, _os, sessionID);
					return true;
		       	case 1481:
					__parse_BS2C_DelFriendOK(receiver, _os, sessionID);
					return true;
		       	case 2171:
					__parse_BS2C_NotifyPassiveDelFriend(receiver, _os, sessionID);
					return true;
		       	case 1644:
					__parse_BS2C_HaveFriendLogin(receiver, _os, sessionID);
					return true;
		       	case 1645:
					__parse_BS2C_HaveFriendLogout(receiver, _os, sessionID);
					return true;
		       	case 1484:
					__parse_BS2C_FriendRelationShipChanged(receiver, _os, sessionID);
					return true;
		       	case 2174:
					__parse_BS2C_FriendRelationShipToMeChanged(receiver, _os, sessionID);
					return true;
				case 1490:
					__parse_BS2C_GetMyAttentToListOK(receiver, _os, sessionID);
					return true;
		       	case 1491:
					__parse_BS2C_GetMyAttentToListFail(receiver, _os, sessionID);
					return true;
				case 1499:
					__parse_BS2C_AddAttentToFail(receiver, _os, sessionID);
					return true;
		       	case 1503:
					__parse_BS2C_AddAttentToOK(receiver, _os, sessionID);
					return true;
		       	case 1837:
					__parse_BS2C_HasOneAttentToMe(receiver, _os, sessionID);
					return true;
				case 1505:
					__parse_BS2C_DelAttentToFail(receiver, _os, sessionID);
					return true;
		       	case 1509:
					__parse_BS2C_DelAttentToOK(receiver, _os, sessionID);
					return true;
				case 1496:
					__parse_BS2C_GetMyFansListOK(receiver, _os, sessionID);
					return true;
		       	case 1497:
					__parse_BS2C_GetMyFansListFail(receiver, _os, sessionID);
					return true;
		       	case 2517:
					__parse_LS2C_OneInviteYouToVisit(receiver, _os, sessionID);
					return true;
		       	case 2829:
					__parse_LS2C_OneRefuseYourVisitInvite(receiver, _os, sessionID);
					return true;
				case 2524:
					__parse_LS2C_GetVisitListInHouseFail(receiver, _os, sessionID);
					return true;
		       	case 2525:
					__parse_LS2C_GetVisitListInHouseOK(receiver, _os, sessionID);
					return true;
				case 2540:
					__parse_LS2C_RoomBonusGoodsFail(receiver, _os, sessionID);
					return true;
		       	case 2544:
					__parse_LS2C_RoomBonusGoodsOK(receiver, _os, sessionID);
					return true;
		       	case 2551:
					__parse_LS2C_RoomOwnerBonusGoods(receiver, _os, sessionID);
					return true;
				case 2577:
					__parse_LS2C_ChatInRoomFail(receiver, _os, sessionID);
					return true;
		       	case 2581:
					__parse_LS2C_ChatInRoomOK(receiver, _os, sessionID);
					return true;
		       	case 2582:
					__parse_LS2C_HaveOneChatInRoom(receiver, _os, sessionID);
					return true;
                // Unknown codes return false without throwing.
                default:
                    return false;
            }
        }
		#endregion    
    }
}
