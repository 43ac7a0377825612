/*
 * Callbacks for tasks: two pushes that each carry one PtCntUserTaskInfo, then list, direct-finish
 * and award-taking results as Fail/OK pairs keyed by tasktype or taskid.
 */
namespace protocol.TaskProto.ClientRequest 
{
  public interface IReceiveRequest {
    /// <summary>
    /// Pushes carry no errinfo and no echoed request keys, only the task and sessionID.
    /// </summary>
    void On_LS2C_HasOneTaskFinished( PtCntUserTaskInfo usertask , int sessionID );
    void On_LS2C_HasOneTaskAppear( PtCntUserTaskInfo usertask , int sessionID );
    void On_LS2C_GetTaskListFail( PtKeyValueInfo errinfo , byte tasktype , int sessionID );
    void On_LS2C_GetTaskListOK( byte tasktype , PtCntUserTaskList taskList , int sessionID );
    void On_LS2C_DirectFinishTaskFail( PtKeyValueInfo errinfo , int taskid , int sessionID );
    void On_LS2C_DirectFinishTaskOK( int taskid , int sessionID );
    void On_LS2C_TakeTaskAwardFail( PtKeyValueInfo errinfo , int taskid , int sessionID );
    void On_LS2C_TakeTaskAwardOK( int taskid , int sessionID );
  }
}
