/*
 * Callbacks for four exchanges built around a premierID: two ask flows and two over flows. The ask
 * flows and the premier-over flow each have a Fail and an OK method, but the rob-over flow has
 * only an OK method. Every method ends with sessionID, and every Fail method starts with a
 * PtKeyValueInfo errinfo.
 */
namespace protocol.PremierProto.ClientRequest 
{
  public interface IReceiveRequest {
    void On_LS2C_AskPremierFail( PtKeyValueInfo errinfo , int dstUserID , int sessionID );
    void On_LS2C_AskPremierOK( PtIntList srcUserDogList , PtCntUserRoleInfo dstUserRole , PtCntUserDogList dstUserDogList , long premierID , int sessionID );
    void On_FS2C_PremierOverFail( PtKeyValueInfo errinfo , long premierID , byte premierResult , byte fightEvaluate , int sessionID );
    void On_LS2C_PremierOverOK( long premierID , byte premierResult , byte fightEvaluate , PtIntKeyValueList awardmaturitylist , int awardgold , int awardexp , int changedpremiercup , PtCntUserGoodsList dropgoodslist , int sessionID );
    void On_LS2C_AskRobFail( PtKeyValueInfo errinfo , int dstUserID , int sessionID );
    void On_LS2C_AskRobOK( PtIntList srcUserDogList , PtCntUserRoleInfo dstUserRole , PtCntUserDogList dstUserDogList , long premierID , int consumedGold , string protectEndTime , int sessionID );
    void On_LS2C_RobOverOK( long premierID , byte premierResult , byte fightEvaluate , int getGoldBag , int sessionID );
  }
}
