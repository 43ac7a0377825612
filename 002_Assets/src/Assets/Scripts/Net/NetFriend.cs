/*
 * Receives the server's friend replies and notifications and applies them on the client. Each
 * handler is a callback from the IReceiveRequest interface. A handler logs its name, may update
 * the shared dictionary GameData.instance.FriendList, which is keyed by friend user ID, and then
 * informs UIHouse.instance or shows a message through MyExceptionManager.instance. UI calls sit
 * behind null checks, so GameData still gets updated when no house screen exists. The connecting
 * overlay is closed only after a friend-list packet with sendover equal to 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using protocol;
using protocol.FriendProto.ClientRequest;

public class NetFriend : protocol.FriendProto.ClientRequest.IReceiveRequest
{
    /// <summary>
    /// The shared handler is created lazily on first access to instance. It keeps no data of its
    /// own; all friend state lives in GameData.
    /// </summary>
    private static NetFriend sInstance;
    public NetFriend() { }
    /// <summary>
    /// Creates the handler on the first call and returns that same object on every later call.
    /// </summary>
    public static NetFriend instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetFriend();
            }
            return sInstance;
        }
    }
    /// <summary>
    /// The friend list may arrive over several packets. Each entry is written through the indexer,
    /// so a repeated FriendUserID replaces the earlier entry instead of throwing. For example, a
    /// packet with sendover 0 and three friends adds three keys and leaves the overlay open; a
    /// following packet with sendover 1 adds its friends and then closes the overlay.
    /// </summary>
    public void On_BS2C_GetMyFriendListOK(byte orderid, byte sendover, PtCntUserFriendList friendlist, int sessionID)
    {
        Debuger.Log("On_BS2C_GetMyFriendListOK"+friendlist.Count);

        foreach (PtCntUserFriendInfo info in friendlist)
        {
            GameData.instance.FriendList[info.FriendUserID] = info;
        }
        if (sendover == 1)
        {
            //发送完毕
            if (UIHouse.instance != null)
            {
                UIHouse.instance.OPCloseConectingWaiting(false, false);
            }
        }
    }
    /// <summary>
    /// Only logs; no data or UI is changed.
    /// </summary>
    public void On_BS2C_GetMyFriendListFail(protocol.PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("On_BS2C_GetMyFriendListFail");
    }
	/// <summary>
	/// ServerLanguageInfoConfig.ParseInfo turns the server's error value into display text before
	/// it is shown in the house exception window.
	/// </summary>
	public void On_BS2C_ApplyFriendFail(PtKeyValueInfo errinfo, int frienduserid, int sessionID)
    {
        Debuger.Log("On_BS2C_ApplyFriendFail");
		if (UIHouse.instance != null)
		{
			UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
		}
    }
    /// <summary>
    /// Shows a fixed success text. The friend list is not touched here; entries are added in
    /// On_BS2C_NotifyAddFriend.
    /// </summary>
    public void On_BS2C_ApplyFriendOK(int frienduserid, int sessionID)
    {
        Debuger.Log("On_BS2C_ApplyFriendOK");
		if (UIHouse.instance != null)
		{
			UIHouse.instance.ExceptionWindowShow(DogsGameDefines.ADD_FRIEND_APPLY_SUCCEED, true);
		}
    }
    public void On_BS2C_AuditFriendApplyFail(PtKeyValueInfo errinfo, int applyuserid, byte auditresult, int sessionID)
    {
        Debuger.Log("On_BS2C_AuditFriendApplyFail");
        if (UIHouse.instance != null)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
		}
    }
    /// <summary>
    /// auditresult is not read; the same fixed success text is shown for any result.
    /// </summary>
    public void On_BS2C_AuditFriendApplyOK(int applyuserid, byte auditresult, int sessionID)
    {
        Debuger.Log("On_BS2C_AuditFriendApplyOK");
		if (MyExceptionManager.instance != null)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.AudifyFriendApplySucess);
		}
    }
    /// <summary>
    /// GameData is updated before the house UI call, so UI code that reads GameData at that point
    /// already sees the new friend.
    /// </summary>
    public void On_BS2C_NotifyAddFriend(PtCntUserFriendInfo friendinfo, int sessionID)
    {
        Debuger.Log("On_BS2C_NotifyAddFriend");
		if (MyExceptionManager.instance != null)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(friendinfo.RoleName + DogsGameDefines.AddFriendSucessNote);
		}

        GameData.instance.NotifyAddFriend(friendinfo);
        if (UIHouse.instance != null)
        {
            UIHouse.instance.AddFriendSucess(friendinfo);
        }
    }
    public void On_BS2C_AddFriendFail(PtKeyValueInfo errinfo, int frienduserid, int sessionID)
    {
        Debuger.Log("On_BS2C_AddFriendFail");
		if (MyExceptionManager.instance != null)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
		}
    }
    public void On_BS2C_AddFriendOK(PtCntUserFriendInfo friendinfo, int sessionID)
    {
        Debuger.Log("On_BS2C_AddFriendOK");
        //我申请添加别人成功
    }
    public void On_BS2C_DelFriendFail(PtKeyValueInfo errinfo, int frienduserid, int sessionID)
    {
        Debuger.Log("On_BS2C_DelFriendFail");
    }
    /// <summary>
    /// Removes the friend from GameData first and then refreshes the UI. The passive deletion below
    /// takes the same two steps, so deleting a friend and being deleted end in the same client
    /// state.
    /// </summary>
    public void On_BS2C_DelFriendOK(int frienduserid, int sessionID)
    {
        Debuger.Log("On_BS2C_DelFriendOK");
        GameData.instance.NotifyDelFriend(frienduserid);

        if (UIHouse.instance != null)
        {
            UIHouse.instance.DeleFriendSucess(frienduserid);
        }
    }
    public void On_BS2C_NotifyPassiveDelFriend(int frienduserid, int sessionID)
    {
        Debuger.Log("On_BS2C_NotifyPassiveDelFriend");
        GameData.instance.NotifyDelFriend(frienduserid);

        if (UIHouse.instance != null)
        {
            UIHouse.instance.DeleFriendSucess(frienduserid);
        }
    }
    /// <summary>
    /// The UI is told first. The stored entry changes only when the ID is already a key in
    /// FriendList; for an unknown ID only the UI call happens.
    /// </summary>
    public void On_BS2C_HaveFriendLogin(int frienduserid, int sessionID)
    {
        Debuger.Log("On_BS2C_HaveFriendLogin");
        //update friendlist online
        if (UIHouse.instance != null)
        {
            UIHouse.instance.FrendsLogInOut(frienduserid, true);
        }
        Debuger.Log("...FriendList.Count..." + GameData.instance.FriendList.Count);
        if (GameData.instance.FriendList.ContainsKey(frienduserid))
        {
            PtCntUserFriendInfo cInfo = GameData.instance.FriendList[frienduserid];
            cInfo.C_IsOnline = 1;
            // Removing and re-adding the key stores cInfo again, so the entry ends with C_IsOnline
            // at 1 whether the info is a shared object or a copied value.
            GameData.instance.FriendList.Remove(frienduserid);
            GameData.instance.FriendList.Add(frienduserid, cInfo);
        }
    }

    /// <summary>
    /// Mirrors the login handler, setting C_IsOnline to 0 instead.
    /// </summary>
    public void On_BS2C_HaveFriendLogout(int frienduserid, int sessionID)
    {
        Debuger.Log("On_BS2C_HaveFriendLogout");
        //update friendlist offline
        if (UIHouse.instance != null)
        {
            UIHouse.instance.FrendsLogInOut(frienduserid, false);
        }
        Debuger.Log("...FriendList.Count..." + GameData.instance.FriendList.Count);
        if (GameData.instance.FriendList.ContainsKey(frienduserid))
        {
            PtCntUserFriendInfo cInfo = GameData.instance.FriendList[frienduserid];
            cInfo.C_IsOnline = 0;
            GameData.instance.FriendList.Remove(frienduserid);
            GameData.instance.FriendList.Add(frienduserid, cInfo);
        }
    }

    public void On_BS2C_FriendRelationShipChanged(int frienduserid, int relationship, int sessionID)
    {
        //更新好友列表我对好友的关系，如果在访友界面则 更新访友界面按钮
        if (GameData.instance.FriendList.ContainsKey(frienduserid))
        {
            // Reading the entry, changing it and writing it back under the same key keeps the
            // change even if the info is copied on read.
            PtCntUserFriendInfo PInfo = GameData.instance.FriendList[frienduserid];
            PInfo.RelationShip = relationship;
            GameData.instance.FriendList[frienduserid] = PInfo;

            if (UIHouse.instance != null)
            {
                // The visit screen's relationship field is set only for friends already in the
                // list; a change for an unknown ID is dropped entirely.
                UIHouse.instance.mFriendDogRelationship = relationship;
            }
        }
    }
    public void On_BS2C_FriendRelationShipToMeChanged(int fromuserid, int relationship, int sessionID)
    {
        //更新好友列表好友对我的关系
        if (GameData.instance.FriendList.ContainsKey(fromuserid))
        {
            // Same read, change and write-back pattern as above, for the friend's relationship to
            // this user; unknown IDs are ignored.
            PtCntUserFriendInfo PInfo = GameData.instance.FriendList[fromuserid];
            PInfo.RelationShipToMe = relationship;
            GameData.instance.FriendList[fromuserid] = PInfo;
        }
    }

    /// <summary>
    /// 获取atention表 
    /// </summary>
    /// <param name="pageno"></param>
    /// <param name="totalpage"></param>
    /// <param name="attenttolist"></param>
    /// <param name="sessionID"></param>
    public void On_BS2C_GetMyAttentToListOK(int pageno, int totalpage, PtCntUserAttentToList attenttolist, int sessionID)
    {

    }
    public void On_BS2C_GetMyAttentToListFail(protocol.PtKeyValueInfo errinfo, int pageno, int sessionID)
    {

    }
    public void On_BS2C_AddAttentToFail(protocol.PtKeyValueInfo errinfo, int attenttouserid, string explain, int sessionID)
    {

    }
    public void On_BS2C_AddAttentToOK(PtCntUserAttentToInfo attenttoinfo, int sessionID)
    {

    }
    public void On_BS2C_HasOneAttentToMe(PtCntUserFansInfo fansinfo, int sessionID)
    {

    }
    public void On_BS2C_DelAttentToFail(protocol.PtKeyValueInfo errinfo, int attenttouserid, int sessionID)
    {

    }
    public void On_BS2C_DelAttentToOK(int attenttouserid, int sessionID)
    {

    }
    public void On_BS2C_GetMyFansListOK(int pageno, int totalpage, PtCntUserFansList fanslist, int sessionID)
    {

    }
    public void On_BS2C_GetMyFansListFail(protocol.PtKeyValueInfo errinfo, int pageno, int sessionID)
    {

    }
    /// <summary>
    /// Queues the invitation in the house UI's notice list with the INVITED state; without a house
    /// UI the invite is only logged.
    /// </summary>
    public void On_LS2C_OneInviteYouToVisit(int fromUserID, string fromRoleName, int sessionID)
    {
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ReceiveNoticeInfoToArrey(fromUserID, fromRoleName, UIHouse.OTHERSTATE.INVITED);
        }
        Debuger.Log("On_LS2C_OneInviteYouToVisit");

    }
    /// <summary>
    /// 进入约会（拜访）
    /// </summary>
    /// <param name="errinfo"></param>
    /// <param name="houseOwnerUserID"></param>
    public void On_LS2C_GetVisitListInHouseFail(protocol.PtKeyValueInfo errinfo, int houseOwnerUserID, int sessionID)
    {
        Debuger.Log("On_LS2C_GetVisitListInHousef");

    }
    /// <summary>
    /// Each packet's visitor list goes straight to the UI; sendorder and sendover are not used to
    /// join packets in this handler.
    /// </summary>
    public void On_LS2C_GetVisitListInHouseOK(int houseOwnerUserID, PtVisitUserList visitUserList, int sendorder, byte sendover, int sessionID)
    {
        Debuger.Log("On_LS2C_GetVisitListInHouseOK");
        if (UIHouse.instance != null)
        {
            UIHouse.instance.CreatRoomieUserList(visitUserList);
        }
    }
    public void On_LS2C_RoomBonusGoodsFail(protocol.PtKeyValueInfo errinfo, int targetuserid, int targetuserdogid, int roombonusgoodsid,string roombonusgoodsuniqueid, int sessionID)
    {
        Debuger.Log("On_LS2C_RoomBonusGoodsFail");
		// Only error key "6" shows its server text on screen; any other key is only logged.
		if (errinfo.Key == "6")
		{
			if (MyExceptionManager.instance != null)
			{
				MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
			}
		}
    }
    /// <summary>
    /// Shows a fixed confirmation; the dog property change list is not applied in this handler.
    /// </summary>
    public void On_LS2C_RoomBonusGoodsOK(int targetuserid, int targetuserdogid, PtDogPropChangeList dogpropchanglist, int sessionID)
    {
        Debuger.Log("On_LS2C_RoomBonusGoodsOK");
		if (MyExceptionManager.instance != null)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.Friend_Bouns_Goods_ShowOK_Note);
		}
    }
    /// <summary>
    /// Tells this user that the room owner gave a bonus, with a fixed text; the property change
    /// list is not applied here either.
    /// </summary>
    public void On_LS2C_RoomOwnerBonusGoods(int roomowneruserid, int roombonusgoodsid, PtDogPropChangeList dogpropchanglist, int sessionID)
    {
        Debuger.Log("On_LS2C_RoomOwnerBonusGoods");
		if (MyExceptionManager.instance != null)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.Friend_Bouns_Goods_Show_Note);
		}
    }
    /// <summary>
    /// Every refusal shows the same fixed busy text; toRoleName and toUserID are not used.
    /// </summary>
    public void On_LS2C_OneRefuseYourVisitInvite(int toUserID, string toRoleName, int sessionID)
    {
        Debuger.Log("On_LS2C_OneRefuseYourVisitInvite");
		if (MyExceptionManager.instance != null)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.BusyRefuseNote);
		}
    }
    public void On_LS2C_ChatInRoomFail(protocol.PtKeyValueInfo errinfo, int roomowneruserid, string chatmsg, int sessionID)
    {

    }
    public void On_LS2C_ChatInRoomOK(int roomowneruserid, string chatmsg, int sessionID)
    {

    }
    public void On_LS2C_HaveOneChatInRoom(int roomowneruserid, int senduserid, string sendrolename, string chatmsg, int sessionID)
    {
    }
}
