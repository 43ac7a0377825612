/*
 * Declares one callback that receives an ad list together with its provider, index and success
 * byte.
 */
namespace protocol.AdProto.ClientRequest
{
  public interface IReceiveRequest {
    void On_ADS2C_GetAdListResult( string adProvider , byte idx , byte success , PtAdList result , int sessionID );
  }
}
