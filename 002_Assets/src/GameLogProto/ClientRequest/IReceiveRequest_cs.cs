/*
 * Declares the client callbacks for game log replies: a paged list or its failure for one log
 * type, the single make-proposal log, and a pushed notice when one log is added.
 */
namespace protocol.GameLogProto.ClientRequest
{
  public interface IReceiveRequest {
    void On_BS2C_GetMyGameLogListOK( EnumGameLogType logtype , byte pageno , byte total_pageno , PtCntUserGameLogList logs , int sessionID );
    void On_BS2C_GetMyGameLogListFail( PtKeyValueInfo reason , EnumGameLogType logtype , byte pageno , int sessionID );
    void On_BS2C_GetMyMakeProposalGameLogOK( PtCntUserGameLogInfo log , int sessionID );
    void On_BS2C_GetMyMakeProposalGameLogFail( PtKeyValueInfo reason , int sessionID );
    void On_BS2C_HasAddOneGameLog( PtCntUserGameLogInfo log , int sessionID );
  }
}
