/*
 * Callbacks for a visited-log list, paged by byte pageno and totalpage as an OK/Fail pair, plus a
 * push of one added log with followuserdogid.
 */
namespace protocol.VisitedLogProto.ClientRequest 
{
  public interface IReceiveRequest {
    void On_BS2C_GetMyVisitedLogListOK( byte pageno , byte totalpage , PtCntUserVisitedLogList visitedloglist , int sessionID );
    void On_BS2C_GetMyVisitedLogListFail( PtKeyValueInfo errinfo , byte pageno , int sessionID );
    void On_BS2C_HasAddOneVisitedLog( PtCntUserVisitedLogInfo visitedlog , int followuserdogid , int sessionID );
  }
}
