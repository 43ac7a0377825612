namespace protocol.BroadProto.ClientRequest
{
  /// <summary>
  /// Callbacks for the broadcast service. Requests get an OK/Fail pair, and HasOne* methods are
  /// pushes about other users' changes. sessionID always comes last.
  /// </summary>
  public interface IReceiveRequest {
    void On_RS2C_GetUserBroadListOK( string getsendtime , byte sendcountgetfinished , byte delcountgetfinished , byte commentcountupdated , PtCntUserBroadList userbroadipnolist , int sessionID );
    void On_RS2C_GetUserBroadListFail( PtKeyValueInfo reasoninfo , string getsendtime , byte sendcountgetfinished , byte delcountgetfinished , int sessionID );
    /// <summary>
    /// The failure echoes the content and tempuniqueid that were sent, so the pending local entry
    /// can be matched.
    /// </summary>
    void On_RS2C_SendUserBroadFail( PtKeyValueInfo reasoninfo , string broadcontent , string tempuniqueid , int sessionID );
    void On_RS2C_SendUserBroadOK( PtCntUserBroadInfo sentbroadinfo , int sessionID );
    void On_RS2C_HasOneSendUserBroad( PtCntUserBroadInfo sentbroad , int sessionID );
    void On_RS2C_HasOneDelUserBroad( long userbroadid , string delsystime , int sessionID );
    void On_RS2C_HasOneShieldUserBroad( long userbroadid , string logtime , int sessionID );
    void On_RS2C_HasOneUnShieldUserBroad( long userbroadid , string oplogtime , string logtime , int sessionID );
    void On_RS2C_HasOneSetTopUserBroad( long userbroadid , string logtime , int sessionID );
    void On_RS2C_HasOneUnsetTopUserBroad( long userbroadid , string oplogtime , int sessionID );
    void On_RS2C_CommentUserBroadFail( PtKeyValueInfo reasoninfo , long userbroadid , string commentcontent , int sessionID );
    void On_RS2C_CommentUserBroadOK( PtCntUserBroadCommentInfo sentcomment , int sessionID );
    void On_RS2C_HasOneCommentUserBroad( PtCntUserBroadCommentInfo sentcomment , int sessionID );
    void On_RS2C_HasOneDelUserBroadComment( long userbroadid , int commentid , string delsystime , int sessionID );
    void On_RS2C_HasOneShieldUserBroadComment( long userbroadid , int commentid , string logtime , int sessionID );
    void On_RS2C_HasOneUnShieldUserBroadComment( long userbroadid , int commentid , string oplogtime , string logtime , int sessionID );
    void On_RS2C_GetUserBroadCommentOK( long userbroadid , byte getcountfinished , byte commentupnumupdated , PtCntUserBroadCommentList commentinfolist , int sessionID );
    void On_RS2C_GetUserBroadCommentFail( PtKeyValueInfo reasoninfo , long userbroadid , byte getcountfinished , int sessionID );
  }
}
