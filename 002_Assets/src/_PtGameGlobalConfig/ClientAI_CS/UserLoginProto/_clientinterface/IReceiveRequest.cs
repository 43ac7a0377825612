/*
 * Callbacks for account and session lifecycle: register, password change, login, role creation,
 * entering the game and reloading after an xcode reconnect, plus pushes for expiry, level-ups,
 * login awards, VIP changes and disconnects. Enter-game, create-role and reload results are split
 * into numbered Send methods plus SendOver, all sharing an int loadguid. Fail methods lead with
 * errinfo and echo request fields.
 */
namespace protocol.UserLoginProto.ClientRequest 
{
  public interface IReceiveRequest {
    /// <summary>
    /// Fail echoes loginName, password and email, while the OK method returns only userid and
    /// loginName.
    /// </summary>
    void On_AS2C_UserRegAccountFail( PtKeyValueInfo errinfo , string loginName , string password , string email , byte devicetype , int sessionID );
    void On_AS2C_UserRegAccountOK( int userid , string loginName , int sessionID );
    void On_AS2C_UserChangePassFail( PtKeyValueInfo errinfo , string oldpassword , string newpassword , int sessionID );
    void On_AS2C_UserChangePassOK( string oldpassword , string newpassword , int sessionID );
    /// <summary>
    /// Echoes every login input, including password, currMacCode, platKey and loginMode.
    /// </summary>
    void On_AS2C_UserLoginFail( PtKeyValueInfo errinfo , string loginName , string password , string currMacCode , string platKey , byte loginMode , byte devicetype , int sessionID );
    void On_AS2C_UserLoginOK( PtCntUserInfo userinfo , string svrtime , int sessionID );
    void On_AS2C_UserLoginWithMacCodeFail( PtKeyValueInfo errinfo , string macCode , byte devicetype , int sessionID );
    void On_AS2C_UserLoginWithMacCodeOK( PtCntUserInfo userinfo , string svrtime , int sessionID );
    void On_LS2C_UserEnterGameFail( PtKeyValueInfo errinfo , int sessionID );
    void On_AS2C_UserNeedCreateRole( int sessionID );
    /// <summary>
    /// Send1 carries role and self info without an orderid; Send2, Send5, Send6 and Send7 each add
    /// a byte orderid and one list.
    /// </summary>
    void On_LS2C_UserEnterGameOK_Send1( int loadguid , PtCntUserRoleInfo userrole , PtCntUserSelfInfo userself , int sessionID );
    void On_LS2C_UserEnterGameOK_Send2( int loadguid , byte orderid , PtCntUserGoodsList goodsbag , int sessionID );
    void On_LS2C_UserEnterGameOK_Send5( int loadguid , byte orderid , PtCntUserGatherList gatherlist , int sessionID );
    void On_LS2C_UserEnterGameOK_Send6( int loadguid , byte orderid , PtCntUserDogList doglist , int sessionID );
    void On_LS2C_UserEnterGameOK_Send7( int loadguid , byte orderid , PtCntUserAddBuffList addbufflist , int sessionID );
    /// <summary>
    /// The enter-game SendOver carries cashbuygoldtimes and encryptKey; the create-role SendOver
    /// has currCash instead, and the reload SendOver has only encryptKey.
    /// </summary>
    void On_LS2C_UserEnterGameOK_SendOver( int loadguid , int cashbuygoldtimes , int encryptKey , int sessionID );
    void On_S2C_WillDisconnect( byte reason , string remark , int sessionID );
    void On_LS2C_UserCreateRoleFail( PtKeyValueInfo errinfo , PtUserRoleCreateInfo rolecreate , int sessionID );
    /// <summary>
    /// Create-role numbering skips Send5 and Send7, so no gather or add-buff list comes through
    /// this path.
    /// </summary>
    void On_LS2C_UserCreateRoleOK_Send1( int loadguid , PtCntUserRoleInfo userrole , PtCntUserSelfInfo userself , int sessionID );
    void On_LS2C_UserCreateRoleOK_Send2( int loadguid , byte orderid , PtCntUserGoodsList goodsbag , int sessionID );
    void On_LS2C_UserCreateRoleOK_Send6( int loadguid , byte orderid , PtCntUserDogList doglist , int sessionID );
    void On_LS2C_UserCreateRoleOK_SendOver( int loadguid , int currCash , int encryptKey , int sessionID );
    void On_LS2C_UserHasExpiredGoods( int sessionID );
    void On_LS2C_UserGoodsExpired( PtCntUserGoodsInfo expiredusergoods , int sessionID );
    /// <summary>
    /// Dog equip, pattern, house and room-set expiry each name their item by an id plus a string
    /// key: uniqueid, patternpos or houseuniqueid.
    /// </summary>
    void On_LS2C_DogEquipExpired( int userdogid , int equipid , string uniqueid , int sessionID );
    void On_LS2C_DogPatternExpired( int userdogid , int patternid , string patternpos , int sessionID );
    void On_LS2C_HouseExpired( int houseid , string houseuniqueid , int sessionID );
    void On_LS2C_RoomSetExpired( short roomid , int furnitureid , string uniqueid , int sessionID );
    void On_LS2C_AddBuffExpired( int addbufftype , int targetdogid , int sessionID );
    /// <summary>
    /// Role and dog level-ups share addlevel, currlevel, currexp and upgradeexp, and the dog
    /// version puts userdogid first.
    /// </summary>
    void On_LS2C_UserRoleLevelUp( byte addlevel , byte currlevel , int currexp , int upgradeexp , int sessionID );
    void On_LS2C_UserDogLevelUp( int userdogid , byte addlevel , byte currlevel , int currexp , int upgradeexp , int sessionID );
    void On_LS2C_HasContinousLoginAward( int continuedays , int awardcash , int awardgold , int awardgem , int awardgoodsid , int sessionID );
    void On_LS2C_VipChanged( byte C_Vip , int sessionID );
    /// <summary>
    /// Reload repeats the enter-game Send1 through Send7 layout with the same list types.
    /// </summary>
    void On_LS2C_Reload4ReconnUseXcodeFail( PtKeyValueInfo errinfo , int sessionID );
    void On_LS2C_Reload4ReconnUseXcodeOK_Send1( int loadguid , PtCntUserRoleInfo userrole , PtCntUserSelfInfo userself , int sessionID );
    void On_LS2C_Reload4ReconnUseXcodeOK_Send2( int loadguid , byte orderid , PtCntUserGoodsList goodsbag , int sessionID );
    void On_LS2C_Reload4ReconnUseXcodeOK_Send5( int loadguid , byte orderid , PtCntUserGatherList gatherlist , int sessionID );
    void On_LS2C_Reload4ReconnUseXcodeOK_Send6( int loadguid , byte orderid , PtCntUserDogList doglist , int sessionID );
    void On_LS2C_Reload4ReconnUseXcodeOK_Send7( int loadguid , byte orderid , PtCntUserAddBuffList addbufflist , int sessionID );
    void On_LS2C_Reload4ReconnUseXcodeOK_SendOver( int loadguid , int encryptKey , int sessionID );
  }
}
