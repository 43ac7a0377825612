/*
 * Callbacks a receiver implements for social replies. They cover friend list paging, friend apply,
 * audit, add and delete, friends logging in and out, relationship changes, the attent-to and fans
 * lists, visit invitations, a house's visitor list, room bonus goods and in-room chat. Most
 * actions come as an OK/Fail pair in which the Fail callback starts with a key-value reason and
 * repeats the key arguments. The Notify, Have, Has and One callbacks stand alone without such a
 * pair, and every callback ends with a session ID.
 */
namespace protocol.FriendProto.ClientRequest
{
  public interface IReceiveRequest {
    /// <summary>
    /// Friend list pages are counted in bytes as current and total pages, while the attent-to and
    /// fans lists below report a next page number and a total as ints.
    /// </summary>
    void On_BS2C_GetMyFriendListOK( byte curPage , byte totalPage , PtCntUserFriendList cntlist , int sessionID );
    void On_BS2C_GetMyFriendListFail( PtKeyValueInfo reasoncontent , int sessionID );
    void On_BS2C_ApplyFriendFail( PtKeyValueInfo reasoncontent , int frienduserid , int sessionID );
    void On_BS2C_ApplyFriendOK( int frienduserid , int sessionID );
    void On_BS2C_AuditFriendApplyFail( PtKeyValueInfo reasoncontent , int applyuserid , byte auditresult , int sessionID );
    void On_BS2C_AuditFriendApplyOK( int applyuserid , byte auditresult , int sessionID );
    void On_BS2C_NotifyAddFriend( PtCntUserFriendInfo cntfriend , int sessionID );
    void On_BS2C_AddFriendFail( PtKeyValueInfo reasoncontent , int frienduserid , int sessionID );
    void On_BS2C_AddFriendOK( PtCntUserFriendInfo cntfriend , int sessionID );
    void On_BS2C_DelFriendFail( PtKeyValueInfo reasoncontent , int frienduserid , int sessionID );
    void On_BS2C_DelFriendOK( int frienduserid , int sessionID );
    void On_BS2C_NotifyPassiveDelFriend( int frienduserid , int sessionID );
    void On_BS2C_HaveFriendLogin( int friendid , int sessionID );
    void On_BS2C_HaveFriendLogout( int friendid , int sessionID );
    void On_BS2C_FriendRelationShipChanged( int frienduserid , int relationship , int sessionID );
    void On_BS2C_FriendRelationShipToMeChanged( int frienduserid , int relationship , int sessionID );
    void On_BS2C_GetMyAttentToListOK( int nextPageNo , int totalPage , PtCntUserAttentToList cntlist , int sessionID );
    void On_BS2C_GetMyAttentToListFail( PtKeyValueInfo reasoncontent , int pageno , int sessionID );
    void On_BS2C_AddAttentToFail( PtKeyValueInfo reasoncontent , int attenttouserid , string errmsg , int sessionID );
    void On_BS2C_AddAttentToOK( PtCntUserAttentToInfo cntinfo , int sessionID );
    void On_BS2C_HasOneAttentToMe( PtCntUserFansInfo cntfunsinfo , int sessionID );
    void On_BS2C_DelAttentToFail( PtKeyValueInfo reasoncontent , int attenttouserid , int sessionID );
    void On_BS2C_DelAttentToOK( int attenttouserid , int sessionID );
    void On_BS2C_GetMyFansListOK( int nextPageNo , int totalPage , PtCntUserFansList cntlist , int sessionID );
    void On_BS2C_GetMyFansListFail( PtKeyValueInfo reasoncontent , int pageno , int sessionID );
    void On_LS2C_OneInviteYouToVisit( int fromUserID , string fromRoleName , int sessionID );
    void On_LS2C_OneRefuseYourVisitInvite( int fromUserID , string fromRoleName , int sessionID );
    void On_LS2C_GetVisitListInHouseFail( PtKeyValueInfo reasoncontent , int houseOwnerUserID , int sessionID );
    /// <summary>
    /// Besides the visitor list, this reply carries the room's heat value and a byte audited
    /// status.
    /// </summary>
    void On_LS2C_GetVisitListInHouseOK( int houseOwnerUserID , PtVisitUserList list , int roomheat , byte roomauditedstatus , int sessionID );
    void On_LS2C_RoomBonusGoodsFail( PtKeyValueInfo reasoncontent , int targetuserid , int roombonusgoodsid , int foods , string uniqueid , int sessionID );
    void On_LS2C_RoomBonusGoodsOK( int targetuserid , int roombonusgoodsid , PtDogPropChangeList DogPropList , int sessionID );
    void On_LS2C_RoomOwnerBonusGoods( int bonususerid , int boughtgoodsid , PtDogPropChangeList roomownerdogproplist , int sessionID );
    void On_LS2C_ChatInRoomFail( PtKeyValueInfo reasoncontent , int roomowneruserid , string chatmsg , int sessionID );
    void On_LS2C_ChatInRoomOK( int roomowneruserid , string chatmsg , int sessionID );
    void On_LS2C_HaveOneChatInRoom( int roomowneruserid , int chatUserID , string chatrolename , string chatmsg , int sessionID );
  }
}
