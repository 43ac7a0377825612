/*
 * Callbacks for three rank kinds: game rank keyed by gameID and gameMode, user rank keyed by
 * EnumUserRankType, and street fight rank keyed by a byte ranktype. Each kind has a page query and
 * a my-rank-number query, and each query has an OK/Fail pair. Fail methods lead with errinfo and
 * echo the keys but not the result data.
 */
namespace protocol.RankProto.ClientRequest 
{
  public interface IReceiveRequest {
    /// <summary>
    /// pagetotal comes only with OK, so a Fail call returns pageno but no pagetotal.
    /// </summary>
    void On_RS2C_GetGameRankOK( short gameID , byte gameMode , int pageno , int pagetotal , PtGameRankList ranklist , int sessionID );
    void On_RS2C_GetGameRankFail( PtKeyValueInfo errinfo , short gameID , byte gameMode , int pageno , int sessionID );
    void On_RS2C_GetMyGameRankNoOK( short gameID , byte gameMode , int myRankNo , PtGameRankInfo myRank , int sessionID );
    void On_RS2C_GetMyGameRankNoFail( PtKeyValueInfo errinfo , short gameID , byte gameMode , int sessionID );
    void On_RS2C_GetUserRankOK( EnumUserRankType ranktype , int pageno , int pagetotal , PtUserRankList ranklist , int sessionID );
    void On_RS2C_GetUserRankFail( PtKeyValueInfo errinfo , EnumUserRankType ranktype , int pageno , int sessionID );
    void On_RS2C_GetMyUserRankNoOK( EnumUserRankType ranktype , int myRankNo , PtUserRankInfo myRank , int sessionID );
    void On_RS2C_GetMyUserRankNoFail( PtKeyValueInfo errinfo , EnumUserRankType ranktype , int sessionID );
    /// <summary>
    /// ranktype is a plain byte here, where the user rank callbacks use EnumUserRankType.
    /// </summary>
    void On_RS2C_GetStreetFightRankOK( byte ranktype , int pageno , int pagetotal , PtStreetFightRankList ranklist , int sessionID );
    void On_RS2C_GetStreetFightRankFail( PtKeyValueInfo errinfo , byte ranktype , int pageno , int sessionID );
    void On_RS2C_GetMyStreetFightRankNoOK( byte ranktype , int myRankNo , PtStreetFightRankInfo myRank , int sessionID );
    void On_RS2C_GetMyStreetFightRankNoFail( PtKeyValueInfo errinfo , byte ranktype , int sessionID );
  }
}
