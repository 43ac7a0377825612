/*
 * Callbacks for toy game results: a score lookup and five play methods, each as a Fail/OK pair.
 * The five play pairs share one shape: Fail echoes userdogid, toygoodsid and newscore, and OK adds
 * the score fields and rewards. Only push ball also returns awardgold.
 */
namespace protocol.ToyGameProto.ClientRequest 
{
  public interface IReceiveRequest {
    void On_LS2C_GetGameScoreFail( PtKeyValueInfo errinfo , int userdogid , short gameid , byte gamemode , int sessionID );
    void On_LS2C_GetGameScoreOK( int userdogid , short gameid , byte gamemode , int score , string recTime , int updateTimes , int sessionID );
    void On_LS2C_PlayJumpRopeGameFail( PtKeyValueInfo errinfo , int userdogid , int toygoodsid , int newscore , int sessionID );
    /// <summary>
    /// newscore is echoed from the request. updateScore is a byte, and currScore, recTime and
    /// updateTimes match the score, recTime and updateTimes fields of On_LS2C_GetGameScoreOK.
    /// </summary>
    void On_LS2C_PlayJumpRopeGameOK( int userdogid , int toygoodsid , int newscore , byte updateScore , int currScore , string recTime , int updateTimes , int consumedbones , int awardmaturity , byte addedhealth , int awardexp , int sessionID );
    void On_LS2C_PlayThrowCookieGameFail( PtKeyValueInfo errinfo , int userdogid , int toygoodsid , int newscore , int sessionID );
    void On_LS2C_PlayThrowCookieGameOK( int userdogid , int toygoodsid , int newscore , byte updateScore , int currScore , string recTime , int updateTimes , int consumedbones , int awardmaturity , byte addedhealth , int awardexp , int sessionID );
    void On_LS2C_PlayHeadBallGameFail( PtKeyValueInfo errinfo , int userdogid , int toygoodsid , int newscore , int sessionID );
    void On_LS2C_PlayHeadBallGameOK( int userdogid , int toygoodsid , int newscore , byte updateScore , int currScore , string recTime , int updateTimes , int consumedbones , int awardmaturity , byte addedhealth , int awardexp , int sessionID );
    void On_LS2C_PlayGuessCookieGameFail( PtKeyValueInfo errinfo , int userdogid , int toygoodsid , int newscore , int sessionID );
    void On_LS2C_PlayGuessCookieGameOK( int userdogid , int toygoodsid , int newscore , byte updateScore , int currScore , string recTime , int updateTimes , int consumedbones , int awardmaturity , byte addedhealth , int awardexp , int sessionID );
    void On_LS2C_PlayPushBallGameFail( PtKeyValueInfo errinfo , int userdogid , int toygoodsid , int newscore , int sessionID );
    /// <summary>
    /// awardgold comes after awardexp, just before sessionID; the other play OK methods end at
    /// awardexp.
    /// </summary>
    void On_LS2C_PlayPushBallGameOK( int userdogid , int toygoodsid , int newscore , byte updateScore , int currScore , string recTime , int updateTimes , int consumedbones , int awardmaturity , byte addedhealth , int awardexp , int awardgold , int sessionID );
  }
}
