/*
 * Callbacks in two styles. The BS2C results carry a callfor string and a PtKeyValueInfo result
 * instead of being split into Fail and OK. The buy flow has an Apply Fail/OK pair and a separate
 * deliver notice. Every method ends with sessionID.
 */
namespace protocol.QzoneProto.ClientRequest 
{
  public interface IReceiveRequest {
    void On_BS2C_QzoneCheckLoginResult( string callfor , PtKeyValueInfo result , int sessionID );
    void On_BS2C_QzoneGetInfoResult( string callfor , PtKeyValueInfo result , int sessionID );
    void On_BS2C_QzoneGetMultiInfoResult( string callfor , PtKeyValueInfo result , int sessionID );
    void On_BS2C_QzoneGetAppFriendsResult( string callfor , PtKeyValueInfo result , int sessionID );
    void On_BS2C_QzoneCheckIsFriendResult( string callfor , string fopenid , PtKeyValueInfo result , int sessionID );
    void On_LS2C_QzoneBuyGoodsApplyFail( PtKeyValueInfo errinfo , int mallid , int goodsid , int buynum , int sessionID );
    /// <summary>
    /// goodsid and buynum reappear in the deliver notice, which also takes a string token.
    /// </summary>
    void On_LS2C_QzoneBuyGoodsApplyOK( int mallid , int goodsid , int buynum , PtKeyValueInfo result , string token , string url_params , int sessionID );
    void On_LS2C_NotifyQzoneBuyGoodsDeliver( string token , string billno , string payitem , int amt , int goodsid , int buynum , int sessionID );
    /// <summary>
    /// token is an int here, unlike the string token in the buy callbacks.
    /// </summary>
    void On_BS2C_DorsatixGetTokenResult( string callfor , string facebookUid , PtKeyValueInfo result , int token , int sessionID );
  }
}
