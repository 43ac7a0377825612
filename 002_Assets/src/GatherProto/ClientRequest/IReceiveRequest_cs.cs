/*
 * Declares the client callbacks for gathering replies. These cover collecting small animals in the
 * park, querying and capturing small animals at home, reading garbage clean times, cleaning
 * garbage, and garbage being flipped by the player's dog or a curb dog. Every action has one OK
 * and one Fail callback. Every Fail callback carries a PtKeyValueInfo reason, and most also echo
 * the request's identifying arguments.
 */
namespace protocol.GatherProto.ClientRequest
{
  public interface IReceiveRequest {
    void On_LS2C_CollectSmallAnimalInParkFail( PtKeyValueInfo reason , int userdogid , int regionID , int captureToolID , byte canUseCash , int sessionID );
    void On_LS2C_CollectSmallAnimalInParkOK( int userdogid , int regionID , int captureToolID , byte canUseCash , int cash , int vk_gold , int vk_exp , int sessionID );
    void On_LS2C_GetSmallAnimalAppearInHomeFail( PtKeyValueInfo reason , int sessionID );
    void On_LS2C_GetSmallAnimalAppearInHomeOK( int cdTime , int sessionID );
    void On_LS2C_CaptureSmallAnimalInHomeFail( PtKeyValueInfo reason , int userdogid , int gatherItemID , int sessionID );
    void On_LS2C_CaptureSmallAnimalInHomeOK( int userdogid , int gatherItemID , int exp , PtCntUserGoodsList usergoodslist , int sessionID );
    void On_LS2C_GetGarbageCleanTimeFail( PtKeyValueInfo reason , int sessionID );
    /// <summary>
    /// The clean times arrive as one key-value list rather than as separate arguments.
    /// </summary>
    void On_LS2C_GetGarbageCleanTimeOK( PtKeyValueList kvlist , int sessionID );
    void On_LS2C_CleanGarbageFail( PtKeyValueInfo reason , byte garbagePos , int cleangoodsid , string cleangoodsuniqueid , int sessionID );
    void On_LS2C_CleanGarbageOK( byte garbagePos , int cleangoodsid , string cleangoodsuniqueid , int exp , int vk_exp , int sessionID );
    void On_LS2C_DogFlipGarbageFail( PtKeyValueInfo reason , int userdogID , byte garbagePos , int sessionID );
    void On_LS2C_DogFlipGarbageOK( int userdogID , byte garbagePos , byte isSet , byte shangxian , int sessionID );
    void On_LS2C_CurbDogFlipGarbageFail( PtKeyValueInfo reason , int curbdogID , byte garbagePos , int sessionID );
    void On_LS2C_CurbDogFlipGarbageOK( int curbDogUniqueID , byte garbagePos , byte isSet , byte shangxian , int sessionID );
  }
}
