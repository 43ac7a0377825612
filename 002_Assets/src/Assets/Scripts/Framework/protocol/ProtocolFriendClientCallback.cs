/*
 * Encodes friend, follow, visit and room requests for the server. Each method starts a new
 * InStream, writes its short message code, then writes its arguments in parameter order and
 * returns the finished bytes. The summary names the reply the request expects, whose code differs
 * from the one written. Field widths are part of the layout: page numbers here are written as
 * ints, while the broadcast requests write them as single bytes.
 */
using VirtualWorld;
namespace protocol.FriendProto.ClientCallback
{
    public class SendCallback
    {
		/// <summary>
		/// C1468_BS2C_GetMyFriendListOK
		/// </summary>
		public static byte[] C2BS_GetMyFriendList()
		{
			InStream _is = new InStream();
			_is.WriteShort(1464);
			return _is.GetByteStream();
		}
		/// <summary>
		/// C1738_BS2C_ApplyFriendOK
		/// </summary>
		public static byte[] C2BS_ApplyFriend(int frienduserid)
		{
			InStream _is = new InStream();
			_is.WriteShort(1734);
			_is.WriteInt(frienduserid);
			return _is.GetByteStream();
		}
		/// <summary>
		/// C1744_BS2C_AuditFriendApplyOK
		/// </summary>
		public static byte[] C2BS_AuditFriendApply(int applyuserid, byte auditresult)
		{
			InStream _is = new InStream();
			_is.WriteShort(1742);
			_is.WriteInt(applyuserid);
			_is.WriteByte(auditresult);
			return _is.GetByteStream();
		}
		/// <summary>
		/// C1481_BS2C_DelFriendOK
		/// </summary>
		public static byte[] C2BS_DelFriend(int frienduserid)
		{
			InStream _is = new InStream();
			_is.WriteShort(1476);
			_is.WriteInt(frienduserid);
			return _is.GetByteStream();
		}
		/// <summary>
		/// C1490_BS2C_GetMyAttentToListOK
		/// </summary>
		public static byte[] C2BS_GetMyAttentToList(int pageno)
		{
			InStream _is = new InStream();
			_is.WriteShort(1486);
			_is.WriteInt(pageno);
			return _is.GetByteStream();
		}
		/// <summary>
		/// C1503_BS2C_AddAttentToOK
		/// </summary>
		public static byte[] C2BS_AddAttentTo(int attenttouserid, string explain)
		{
			InStream _is = new InStream();
			_is.WriteShort(1498);
			_is.WriteInt(attenttouserid);
			_is.WriteString(explain);
			return _is.GetByteStream();
		}
		/// <summary>
		/// C1509_BS2C_DelAttentToOK
		/// </summary>
		public static byte[] C2BS_DelAttentTo(int attenttouserid)
		{
			InStream _is = new InStream();
			_is.WriteShort(1504);
			_is.WriteInt(attenttouserid);
			return _is.GetByteStream();
		}
		/// <summary>
		/// C1496_BS2C_GetMyFansListOK
		/// </summary>
		public static byte[] C2BS_GetMyFansList(int pageno)
		{
			InStream _is = new InStream();
			_is.WriteShort(1492);
			_is.WriteInt(pageno);
			return _is.GetByteStream();
		}
		/// <summary>
		/// C2517_LS2C_OneInviteYouToVisit
		/// </summary>
		public static byte[] C2LS_InviteVisit(int toUserID)
		{
			InStream _is = new InStream();
			_is.WriteShort(2516);
			_is.WriteInt(toUserID);
			return _is.GetByteStream();
		}
		/// <summary>
		/// C2829_LS2C_OneRefuseYourVisitInvite
		/// </summary>
		public static byte[] C2LS_RefuseVisitInvite(int fromUserID)
		{
			InStream _is = new InStream();
			_is.WriteShort(2828);
			_is.WriteInt(fromUserID);
			return _is.GetByteStream();
		}
		/// <summary>
		/// C2525_LS2C_GetVisitListInHouseOK
		/// </summary>
		public static byte[] C2LS_GetVisitListInHouse(int houseOwnerUserID)
		{
			InStream _is = new InStream();
			_is.WriteShort(2522);
			_is.WriteInt(houseOwnerUserID);
			return _is.GetByteStream();
		}
		/// <summary>
		/// C2544_LS2C_RoomBonusGoodsOK
		/// </summary>
		public static byte[] C2LS_RoomBonusGoods(int targetuserid,
			int targetuserdogid,
			int roombonusgoodsid,
			string roombonusgoodsuniqueid)
		{
			InStream _is = new InStream();
			_is.WriteShort(2539);
			_is.WriteInt(targetuserid);
			_is.WriteInt(targetuserdogid);
			_is.WriteInt(roombonusgoodsid);
			_is.WriteString(roombonusgoodsuniqueid);
			return _is.GetByteStream();
		}
		/// <summary>
		/// C2581_LS2C_ChatInRoomOK
		/// </summary>
		public static byte[] C2LS_ChatInRoom(int roomowneruserid, string chatmsg)
		{
			InStream _is = new InStream();
			_is.WriteShort(2576);
			_is.WriteInt(roomowneruserid);
			_is.WriteString(chatmsg);
			return _is.GetByteStream();
		}
    }
}
