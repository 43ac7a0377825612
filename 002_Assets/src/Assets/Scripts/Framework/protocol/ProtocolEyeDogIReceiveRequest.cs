/*
 * Callbacks for a server version lookup; success carries the server time, IP and port, a
 * force-update string and a connect timeout in seconds.
 */
namespace protocol.EyeDogProto.ClientRequest
{
  public interface IReceiveRequest {
    void On_S2C_LookServerForVersionOK( string servertime , string servercurrentIPAndPort , string isForceUpdate , short connectTimeOutSec , int sessionID );
    void On_S2C_LookServerForVersionFail( PtKeyValueInfo reasoncontent , string cnttype , string cntversion , int sessionID );
  }
}
