/*
 * Callbacks for the connection layer: forwarded server messages as raw PtByteList data tagged with
 * svrtype and svrmsgno, a ping timeout, an xcode that is sent and then echoed in reconnect
 * results, and entry-server allocation and monitor info.
 */
namespace protocol.ServerCommunit_PS6C.ClientRequest 
{
  public interface IReceiveRequest {
    void On_PS2C_CommunitToClient( short svrtype , long svrmsgno , PtByteList msgdata , int sessionID );
    void On_PS2C_ActivePingCntTimeOut( int sessionID );
    void On_PS2C_SendReconnXcode( string xcode , int sessionID );
    void On_PS2C_ReconnUseXcodeOK( int userid , string xcode , long lastsvrmsgno , long lastcntmsgno , int sessionID );
    void On_PS2C_ReconnUseXcodeFail( PtKeyValueInfo errinfo , int userid , string xcode , long lastsvrmsgno , int sessionID );
    void On_PAS2C_AllocEntryPSResult( string psName , string addr , short port , string currver , int sessionID );
    void On_PAS2C_NotifyGameZoneInfo( string gameID , string zoneID , int sessionID );
    void On_PAS2C_GetMonitorInfoResult( string svrtime , PtServerInfoList svrlist , int sessionID );
  }
}
