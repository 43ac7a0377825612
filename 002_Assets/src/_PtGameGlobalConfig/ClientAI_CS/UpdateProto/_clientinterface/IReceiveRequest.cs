/*
 * Callbacks that push updated user state: whole info records, single values such as cash, money or
 * premier cup, and per-dog pieces keyed by userdogid. None has errinfo or a Fail variant, and
 * every method ends with sessionID.
 */
namespace protocol.UpdateProto.ClientRequest 
{
  public interface IReceiveRequest {
    void On_LS2C_UpdateUserInfo2C( PtCntUserInfo userinfo , int sessionID );
    void On_LS2C_UpdateUserCash2C( int cash , int sessionID );
    void On_LS2C_UpdateUserRole2C( PtCntUserRoleInfo userrole , PtCntUserSelfInfo userself , int sessionID );
    void On_LS2C_UpdateUserMoney2C( int gold , int gem , int goldBag , string takeGoldBagTime , int sessionID );
    void On_LS2C_UpdateUserPremierCup2C( int premierCup , int sessionID );
    void On_LS2C_UpdateUserDog2C( PtCntUserDogInfo userdog , int sessionID );
    void On_LS2C_UpdateUserDog4RoleLevelUp2C( int userdogid , short bones , int sessionID );
    void On_LS2C_UpdateUserDogEquip2C( int userdogid , PtCntUserDogEquipInfo userdogequip , int sessionID );
    void On_LS2C_UpdateUserDogPattern2C( int userdogid , PtCntUserDogPatternInfo userdogpattern , int sessionID );
    void On_LS2C_UpdateUserDogMotion2C( int userdogid , PtCntUserDogMotionInfo userdogmotion , int sessionID );
    void On_LS2C_UpdateUserGoods2C( PtCntUserGoodsInfo usergoods , int sessionID );
    /// <summary>
    /// receivedusergoods and mergedusergoods arrive as two separate records of the same type.
    /// </summary>
    void On_LS2C_ReceiveUserGoods2C( PtCntUserGoodsInfo receivedusergoods , PtCntUserGoodsInfo mergedusergoods , int sessionID );
    /// <summary>
    /// Matches the receive call: consumedusergoods and leftedusergoods also share the
    /// PtCntUserGoodsInfo type.
    /// </summary>
    void On_LS2C_ConsumeUserGoods2C( PtCntUserGoodsInfo consumedusergoods , PtCntUserGoodsInfo leftedusergoods , int sessionID );
    void On_LS2C_UpdateUserRoom2C( PtCntUserRoomInfo userroom , int sessionID );
    void On_LS2C_UpdateUserRoomSet2C( short roomid , PtCntUserRoomSetInfo userroomset , int sessionID );
    void On_LS2C_UpdateUserGather2C( PtCntUserGatherInfo usergather , int sessionID );
  }
}
