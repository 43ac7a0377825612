/*
 * Handles the server's task messages. It keeps GameData's task state current and drives the
 * UIHouse task panel. A finished-task notice is passed straight to UIHouse only when the game is
 * idle in a listed scene with the panel in its on-task state. Otherwise the task ID is added to
 * GameData.FinishTaskList, and a successful award claim later removes it from that list. Task-list
 * replies always update GameData but rebuild the panel items only while TaskRecOnce is set.
 */
using protocol;
using UnityEngine;


public class NetTask : protocol.TaskProto.ClientRequest.IReceiveRequest
{
    private static NetTask sInstance;
    /// <summary>
    /// Made on the first read and then reused.
    /// </summary>
    public static NetTask instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetTask();
            }
            return sInstance;
        }
    }

    #region 任务完成与分发

    /// <summary>
    /// 主动通知玩家，某个任务已经完成
    /// </summary>
    /// <param name="usertask">完成的任务</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_HasOneTaskFinished(PtCntUserTaskInfo usertask, int sessionID)
    {
        Debuger.Log("On_LS2C_HasOneTaskFinished");
		
        // Requires three things: a loading controller exists, it is in STATE_IDLE, and the loaded
        // Unity level is not "LoadingLevel". During a load the ID always goes to FinishTaskList.
        if(LoadingLevelControl.instance != null && LoadingLevelControl.instance.Load_State == LoadingLevelControl.STATE_IDLE && Application.loadedLevelName != "LoadingLevel")
        {
        
            if(UITutorial.instance != null)
            {
                // The tutorial hears about the task whatever the scene, and this does not stop the
                // ID also being queued below.
                UITutorial.instance.HasOneTaskFinished(usertask.TaskID);
            }    
	        switch (newGameMain.instance.curScene)
	        {
                case newGameMain.GameScene._GAMEHOUSE:
                case newGameMain.GameScene._GAMESTREET:
                case newGameMain.GameScene._GAMEPARK:
                case newGameMain.GameScene._FRIENDSHOUSE:
                case newGameMain.GameScene._GAMEBACKYARD:
                case newGameMain.GameScene._FRIENDSBACKYARD:
	            {
		            // Only in the six listed scenes, with UIHouse in OnTask_State, is the task
		            // handed over directly. The early return then skips the queue. For example, in
		            // _GAMESTREET with TaskList_State the ID is queued instead.
		            if(UIHouse.instance != null && UIHouse.instance.task_state == UIHouse.UI_TASK_STATE.OnTask_State)
		            {
                        UIHouse.instance.HasOneTaskFinish(usertask.TaskID);
                        return;
		            }
	            }
	            break;
	
	        }
        }
        // This is reached in every case except the direct hand-over, so the ID waits here until
        // its award is taken.
        GameData.instance.FinishTaskList.Add(usertask.TaskID);
    }
    /// <summary>
    /// 主动通知玩家，某个任务已经出现
    /// </summary>
    /// <param name="usertask">新出现的任务</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_HasOneTaskAppear(PtCntUserTaskInfo usertask, int sessionID)
    {
       
    } 

    #endregion

    #region 任务相关

    /// <summary>
    /// 玩家请求任务信息响应
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="tasktype">任务类型</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_GetTaskListFail(PtKeyValueInfo errinfo, byte tasktype, int sessionID)
    {
        Debuger.Log("On_LS2C_GetTaskListFail");
        if (UIHouse.instance != null)
        {
            // Task handlers pass false, false here, while the rank handlers pass false, true. No
            // error window is shown.
            UIHouse.instance.OPCloseConectingWaiting(false, false);
        }
    }
    /// <summary>
    /// 玩家请求任务信息响应成功
    /// </summary>
    /// <param name="tasktype">任务类型</param>
    /// <param name="taskList">任务列表</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_GetTaskListOK(byte tasktype, PtCntUserTaskList taskList, int sessionID)
    {
        Debuger.Log("On_LS2C_GetTaskListOK" + taskList.Count);
        // GameData is updated even when UIHouse is absent or the panel is not showing the list.
        GameData.instance.ChangeTaskNum(taskList);
        GameData.instance.ReSetPlayerTaskList(taskList);
        if (UIHouse.instance != null)
        {
            // Items are built only once per TaskRecOnce being true. Clearing the flag means later
            // list replies update data only, and the waiting indicator is closed only on this
            // path.
            if (UIHouse.instance.task_state == UIHouse.UI_TASK_STATE.TaskList_State && UIHouse.instance.TaskRecOnce == true)
            {
                UIHouse.instance.TaskRecOnce = false;
                UIHouse.instance.CreateTaskItem();
                UIHouse.instance.OPCloseConectingWaiting(false, false);
            }
        }
    }
    /// <summary>
    /// 直接完成某条任务请求响应
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="taskid">任务ＩＤ</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_DirectFinishTaskFail(PtKeyValueInfo errinfo, int taskid, int sessionID)
    {
        Debuger.Log("On_LS2C_DirectFinishTaskFail");
        if (UIHouse.instance != null)
        {
            UIHouse.instance.OPCloseConectingWaiting(false, false);
        }
    }
    /// <summary>
    /// 直接完成某条任务请求响应成功
    /// </summary>
    /// <param name="taskid">任务ＩＤ</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_DirectFinishTaskOK(int taskid, int sessionID)
    {
        Debuger.Log("On_LS2C_DirectFinishTaskOK");
        if (UIHouse.instance != null)
        {
            UIHouse.instance.OPCloseConectingWaiting(false, false);
            // The waiting indicator is closed first, then UIHouse runs its direct-finish step.
            UIHouse.instance.DirectFinishTask();
        }
    }

    /// <summary>
    /// 玩家领取已完成任务的奖励请求响应
    /// </summary>
    /// <param name="errinfo"></param>
    /// <param name="taskid"></param>
    /// <param name="sessionID"></param>
    public void On_LS2C_TakeTaskAwardFail(PtKeyValueInfo errinfo, int taskid, int sessionID)
    {
        Debuger.Log("On_LS2C_TakeTaskAwardFail");
        if (UIHouse.instance != null)
        {
            UIHouse.instance.OPCloseConectingWaiting(false, false);
        }
    }
    /// <summary>
    /// 玩家领取已完成任务的奖励请求响应成功
    /// </summary>
    /// <param name="taskid"></param>
    /// <param name="sessionID"></param>
    public void On_LS2C_TakeTaskAwardOK(int taskid, int sessionID)
    {
        Debuger.Log("On_LS2C_TakeTaskAwardOK");
        if (UIHouse.instance != null)
        {
            UIHouse.instance.OPCloseConectingWaiting(false, false);
            UIHouse.instance.AfterGetAwardForOneTask();
        }
        // Removes only the first matching ID, and break stops the scan after the removal. For
        // example, [5, 7, 5] with taskid 5 becomes [7, 5]. A missing ID leaves the list unchanged,
        // and this runs even without UIHouse.
        for (int i = 0; i < GameData.instance.FinishTaskList.Count; i++)
        {
            if (GameData.instance.FinishTaskList[i] == taskid)
            {
                GameData.instance.FinishTaskList.RemoveAt(i);
                break;
            }
        }
    }
    #endregion
}
