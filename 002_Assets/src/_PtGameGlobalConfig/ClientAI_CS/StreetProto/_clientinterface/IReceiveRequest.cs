/*
 * Callbacks for street results: lodger and dog lists, street events, lbs address exploring, street
 * fights and lucky draws. Most requests come as a Fail/OK pair, where Fail leads with errinfo and
 * echoes the request keys. On_MS2C_GetSomeStreetDogResult and On_LS2C_StreetFightOverOK have no
 * pair. Every method ends with sessionID.
 */
namespace protocol.StreetProto.ClientRequest 
{
  public interface IReceiveRequest {
    /// <summary>
    /// Fail echoes only startHouseNo and runway; endHouseNo appears only in the event refresh pair.
    /// </summary>
    void On_MS2C_GetStreetLodgerListFail( PtKeyValueInfo errinfo , int startHouseNo , byte runway , int sessionID );
    void On_MS2C_GetStreetLodgerListOK( int startHouseNo , byte runway , PtCntStreetLodgerList streetLodgerList , int sessionID );
    /// <summary>
    /// Echoes neednum and has no errinfo, and this interface has no separate Fail method for this
    /// request.
    /// </summary>
    void On_MS2C_GetSomeStreetDogResult( byte neednum , PtCntStreetDogList streetdoglist , int sessionID );
    void On_LS2C_RefreshStreetEventFail( PtKeyValueInfo errinfo , int startHouseNo , int endHouseNo , int sessionID );
    void On_LS2C_RefreshStreetEventOK( int startHouseNo , int endHouseNo , PtCntStreetEventList streeteventlist , int sessionID );
    void On_LS2C_TriggerStreetEventFail( PtKeyValueInfo errinfo , int userdogid , int houseno , int eventid , byte canUseCash , int sessionID );
    /// <summary>
    /// Reports the cost as consumedCash and consumedbones next to the rewards; canUseCash is echoed
    /// from the request as a byte, not a bool.
    /// </summary>
    void On_LS2C_TriggerStreetEventOK( int userdogid , int houseno , int eventid , byte canUseCash , int consumedCash , int consumedbones , int awardmaturity , int awardgold , int awardexp , PtCntUserGoodsList dropgoodslist , int sessionID );
    void On_LS2C_AwardForDogInteractOnStreetFail( PtKeyValueInfo errinfo , int userdogid , int awardgold , int awardexp , int sessionID );
    void On_LS2C_AwardForDogInteractOnStreetOK( int userdogid , int awardgold , int awardexp , int sessionID );
    void On_MS2C_GetLbsAddrExploredNumListFail( PtKeyValueInfo errinfo , int sessionID );
    void On_MS2C_GetLbsAddrExploredNumListOK( PtIntKeyValueList lbsAddrExploredNumList , int sessionID );
    /// <summary>
    /// pageno is a byte here, unlike the int page numbers in the rank callbacks.
    /// </summary>
    void On_MS2C_GetLbsAddrExploreListFail( PtKeyValueInfo errinfo , string continent , string country , string city , byte pageno , int sessionID );
    void On_MS2C_GetLbsAddrExploreListOK( string continent , string country , string city , byte pageno , PtCntLbsAddrExploreList lbsAddrExploreList , int sessionID );
    void On_MS2C_GetMyLbsAddrExploreListFail( PtKeyValueInfo errinfo , int sessionID );
    void On_MS2C_GetMyLbsAddrExploreListOK( PtCntLbsAddrExploreList myLbsAddrExploreList , int sessionID );
    void On_MS2C_GetLbsAddrLordInfoFail( PtKeyValueInfo errinfo , int lbsAddrID , int sessionID );
    void On_MS2C_GetLbsAddrLordInfoOK( int lbsAddrID , PtCntUserRoleInfo lordUserRole , PtCntUserDogInfo lordUserDog , int sessionID );
    void On_LS2C_GetLeftLbsAddrExploreTimesFail( PtKeyValueInfo errinfo , int sessionID );
    /// <summary>
    /// leftLbsAddrExploreTimes is a byte, as are the consumed and left counts in
    /// On_MS2C_LbsAddrExploreOK.
    /// </summary>
    void On_LS2C_GetLeftLbsAddrExploreTimesOK( byte leftLbsAddrExploreTimes , int sessionID );
    void On_MS2C_LbsAddrExploreFail( PtKeyValueInfo errinfo , int lbsAddrID , int userdogid , byte canUseCash , int sessionID );
    void On_MS2C_LbsAddrExploreOK( int lbsAddrID , int userdogid , byte canUseCash , byte consumedLbsAddrExploreTimes , byte leftLbsAddrExploreTimes , int consumedCash , int consumedbones , int awardgold , PtCntUserGoodsList dropgoodslist , int exploredNum , byte c_LbsPosLevel , int sessionID );
    void On_LS2C_AskStreetFightFail( PtKeyValueInfo errinfo , int dstUserID , int sessionID );
    /// <summary>
    /// Same parameter list as On_LS2C_AskPremierOK in the premier callbacks.
    /// </summary>
    void On_LS2C_AskStreetFightOK( PtIntList srcUserDogList , PtCntUserRoleInfo dstUserRole , PtCntUserDogList dstUserDogList , long premierID , int sessionID );
    /// <summary>
    /// luckyDrawGroupID has the same int type as the groupID taken by the LuckyDraw Fail and OK
    /// methods below.
    /// </summary>
    void On_LS2C_StreetFightOverOK( long premierID , byte premierResult , byte fightEvaluate , int luckyDrawGroupID , int awardScore , PtIntKeyValueList awardmaturitylist , int awardgold , int awardexp , PtCntUserGoodsList dropgoodslist , int sessionID );
    void On_LS2C_LuckyDrawFail( PtKeyValueInfo errinfo , int groupID , int sessionID );
    void On_LS2C_LuckyDrawOK( int groupID , int drawedid , int awardItemID , int awardNum , int sessionID );
  }
}
