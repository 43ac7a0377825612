/*
 * Drives the house screen's task panel and the daily login-reward window. LoadTaskInit wires the
 * task widgets once. The TaskAlert toggle then opens the panel, which requests the task list from
 * the server, or closes it. A task row opens a detail view; its buttons either claim the award or
 * spend diamonds to finish the task. HasOneTaskFinish shows the same detail view as a popup for a
 * task that has just finished. The separate daily-reward code builds one scroll item per login day
 * from the login-award config. It also builds a randomized list for the final day.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class UIHouse : UIBase {
	
	#region LoadTaskInit
	/// <summary>
	/// Must run before any other task method, since they all use the panels and buttons found here.
	/// </summary>
	public void LoadTaskInit()
	{
		task_state = UI_TASK_STATE.Empty_State;
		TaskDetailWindow = FindPanel("TaskDetail Window");
		// Transition 0 is used to bring the panel forward and transition 1 to send it back. Their
		// vec targets are rewritten before each StartTransition call, giving z -135 for the normal
		// list and -250 for the finish popup.
		taskdetail_bringforward = TaskDetailWindow.uiPanelBase.Transitions.list[0].animParams[0];
		taskdetail_bringback = TaskDetailWindow.uiPanelBase.Transitions.list[1].animParams[0];
		OneTaskDetailWindow = TaskDetailWindow.transform.FindChild("OneTaskDetail Window").gameObject;
		
		TaskAlert = GameObject.Find("TaskAlert").GetComponent<UIStateToggleBtn>();
		TaskAlert.controlIsEnabled =true;
		// The toggle's value-changed delegate is the single entry point for opening (state 1) and
		// closing (state 0) the task panel.
		TaskAlert.SetValueChangedDelegate(OpCloseDailyWishWindow);
		
		TaskProtectWindow = GameObject.Find("TaskDetailProtectBG");
		TaskDetailList = TaskDetailWindow.transform.FindChild("TaskDetailList").GetComponent<UIScrollList>();
		TaskDetailCloseBtn = GameObject.Find("TaskDetailCloseBtn").GetComponent<UIButton>();
		// Buttons here are wired by method name, so renaming a handler such as
		// TaskDetailCloseBtnFunction silently breaks its button.
		TaskDetailCloseBtn.scriptWithMethodToInvoke = this;
		TaskDetailCloseBtn.methodToInvoke = "TaskDetailCloseBtnFunction";
		OneTaskGetAwardBtn = GameObject.Find("OneTaskGetAwardBtn").GetComponent<UIButton>();
		OneTaskGetAwardBtn.scriptWithMethodToInvoke = this;
		OneTaskGetAwardBtn.methodToInvoke = "GetAwardForOneTask";
		TaskNum = GameObject.Find("TaskNum").GetComponent<SpriteText>();
		TaskDetailReturnBtn = GameObject.Find("TaskDetailReturnBtn").GetComponent<UIButton>();
		TaskDetailReturnBtn.scriptWithMethodToInvoke = this;
		TaskDetailReturnBtn.methodToInvoke = "TaskDetailReturnBtnFunc";
		
		TaskRecOnce = false;
		//不管UI是否有点击，都先显示出最后的任务张数
		FirstToShowTaskNum();
		// Shows the count already cached in GameData, if any, without waiting for the list
		// response.
		if(GameData.instance.PlayerTaskNum>0)
		{
			SetTaskNum(GameData.instance.PlayerTaskNum);
		}
		//因为场景中就赋初值会出错
		OneTaskWindowInitFlag = false;
		// -1 matches no task id, so the first detail view always rebuilds.
		LastTaskID = -1;
	}
	/// <summary>
	/// Looks up the detail-view labels and the cash button on first use only; the flag is reset by
	/// LoadTaskInit, so a new LoadTaskInit forces a fresh lookup.
	/// </summary>
	void OneTaskWindowInit()
	{
		if(OneTaskWindowInitFlag)
			return;
		OneTaskWindowInitFlag = true;
		OneTaskName = OneTaskDetailWindow.transform.FindChild("OneTaskName").GetComponent<SpriteText>();
		OneTaskDesc = OneTaskDetailWindow.transform.FindChild("OneTaskDesc").GetComponent<SpriteText>();
		OneTaskCondDesc = OneTaskDetailWindow.transform.FindChild("OneTaskCondDesc").GetComponent<SpriteText>();
		OneTaskPreformance = OneTaskDetailWindow.transform.FindChild("OneTaskcPreformance").GetComponent<SpriteText>();
		
		// Size 4 so that slots 1 to 3 map directly to the objects named OneTaskAward1 to
		// OneTaskAward3; slot 0 stays null.
		OneTaskAward = new SpriteText[4];
		for(int i=1;i<=3;i++)
		{
			OneTaskAward[i] = OneTaskDetailWindow.transform.FindChild("OneTaskAward"+i).GetComponent<SpriteText>();
		}

		OneTaskUseCashBtn = OneTaskDetailWindow.transform.FindChild("OneTaskUseCashBtn").GetComponent<UIButton>();
		OneTaskUseCashBtn.scriptWithMethodToInvoke = this;
		// Pressing this button runs FinishTaskUseCash, which reads the cost from Data and the task
		// id from the name, both set in CreateOneTaskDetailInfo.
		OneTaskUseCashBtn.methodToInvoke = "FinishTaskUseCash";
		
		//因为场景中的关系，会初始化到原值
		if(GameData.instance.PlayerTaskNum>0)
		{
			SetTaskNum(GameData.instance.PlayerTaskNum);
		}
	}
	#endregion
	
	#region UITaskInfoFunctionButtom	
	public void TaskDetailCloseBtnFunction(UIButton btn)
	{
		// Puts the alert toggle back in state 0, the closed state handled by
		// OpCloseDailyWishWindow.
		TaskAlert.SetToggleState(0);
		if(TextureManager.instance!=null)
			TextureManager.instance.UnLoadTexture();
	}
	public void OpCloseDailyWishWindow(IUIObject obj)
	{
		UIStateToggleBtn tbtn = (UIStateToggleBtn)obj;
		switch(tbtn.StateNum)
		{
		case 0:
			// 关闭，弹出
			if(obj.name=="TaskAlert")
				PluginAgent.Instance.HideBannerAds();
			
			// Leaving from the detail view first restores the list layout, so the next open starts
			// on the list.
			if(task_state == UI_TASK_STATE.TaskDetail_State)
			{
				TaskDetailReturnBtn.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
				OneTaskDetailWindow.transform.localPosition = new Vector3(0, 1000, 0);
				TaskDetailList.transform.localPosition = new Vector3(0, -11, -10);
			}
			
			ChangeTaskState(UI_TASK_STATE.Empty_State);
			// Clearing the cached id makes the next detail open rebuild its contents.
			LastTaskID = -1;
			
			ShowHideAllWindow(true);
			taskdetail_bringback.vec = new Vector3(0,1657,-135);
			TaskDetailWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
			// Moves the input-blocking backdrop far below the screen instead of disabling it.
			TaskProtectWindow.transform.localPosition = new Vector3(1,-2000,-120);
			TaskDetailList.ClearList(true);
			ChangeShowState(SHOW_STATE.Empty_State);
			cur_showname = string.Empty;
			
			TaskRecOnce = false;
			
			// Half a second after closing, GameData checks for newly finished tasks.
			StartCoroutine(WaiteForCheckFinishTask(0.5f));
			break;
		case 1:
			// 打开
			if(obj.name=="TaskAlert"){
				
				PluginAgent.Instance.ShowBannerAds();
			}
			ChangeTaskState(UI_TASK_STATE.TaskList_State);
			TaskProtectWindow.transform.localPosition = new Vector3(0,1,-120);
			LastTaskID = -1;
			TaskDetailList.ClearList(true);
			CheckUIFocus();
			taskdetail_bringforward.vec = new Vector3(0,0,-135);
			TaskDetailWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
			ShowHideAllWindow(false);
			
			// Row prefabs are loaded lazily and kept for later opens.
			if(TaskItemBox1==null)
				TaskItemBox1 = Resources.Load("New Prefab/Goods/TaskItemBox1");
			if(TaskItemBox2==null)
				TaskItemBox2 = Resources.Load("New Prefab/Goods/TaskItemBox2");
			NetControl.instance.netbase.GetTaskList(0);
			// TaskRecOnce is set whenever a list request goes out from the open panel and cleared
			// on init and close.
			TaskRecOnce = true;
			OPCloseConectingWaiting(true,true);
			//先显示处理
			ChangeShowState(SHOW_STATE.Task_State);
			cur_showname = obj.name;
			break;
		}
	}
	#endregion
	
	#region FirstToShowTaskNum
	void FirstToShowTaskNum()
	{
		// Requests the list at startup so the badge count can be shown before the panel is ever
		// opened.
		NetControl.instance.netbase.GetTaskList(0);
	}
	#endregion
	
	#region SetTaskNum
	public void SetTaskNum(int n)
	{
		// A zero count hides the badge by scaling it to zero and leaves its old text in place; any
		// other value, negative included, is shown as text.
		if(n==0)
		{
			TaskNum.transform.localScale = new Vector3(0,0,0);
		}
		else
		{
			TaskNum.transform.localScale = new Vector3(1,1,1);
			TaskNum.Text = n.ToString();
		}
	}
	#endregion
	
	#region OpenOneTaskDetailInfo
	public void OpenOneTaskDetailInfo(UIButton btn)
	{
		// Rows carry the task id in Data. The list is moved off screen rather than destroyed, so
		// the return button can bring it back unchanged.
		int taskid = (int)btn.Data;
		TaskDetailList.transform.localPosition = new Vector3(0, 1000, 0);
		// Reopening the same task skips the rebuild and reuses the last award icons.
		if(taskid!=LastTaskID)
		{
			CreateOneTaskDetailInfo(taskid);
			LastTaskID = taskid;
		}
		OneTaskDetailWindow.transform.localPosition = new Vector3(0, 0, -30);
		TaskDetailReturnBtn.transform.localScale = new Vector3(1,1,1);
		ChangeTaskState(UI_TASK_STATE.TaskDetail_State);
	}
	
	/// <summary>
	/// Fills the detail view from TaskInterInfoList and the award table, then shows the claim
	/// button for a finished task or the cash button otherwise.
	/// </summary>
	void CreateOneTaskDetailInfo(int taskid)
	{
		OneTaskWindowInit();
		UIHouse.TaskInterInfo taskinterinfo = TaskInterInfoList[taskid];

		OneTaskName.Text = taskinterinfo.taskname;
		OneTaskDesc.Text = taskinterinfo.taskdesc;
		OneTaskCondDesc.Text = taskinterinfo.taskconddesc;
		OneTaskPreformance.Text = taskinterinfo.taskpreformance;
		
		ArrayList taskawardinfo_list = TaskManager.TaskAwardInfo_List[taskid];
		// The old icon container is destroyed immediately, before the new one is built under the
		// same parent, so stale icons never overlap.
		if(OneTaskAwardContainer != null)
			GameObject.DestroyImmediate(OneTaskAwardContainer);
		OneTaskAwardContainer = new GameObject();
		OneTaskAwardContainer.name = "OneTaskAwardContainer";
		OneTaskAwardContainer.transform.parent = OneTaskDetailWindow.transform;
		OneTaskAwardContainer.transform.localPosition = new Vector3(-278,-162,-10);
		int num=1;
		foreach(TaskManager.TaskAwardInfo tawardinfo in taskawardinfo_list)
		{
			GameObject good_pefab = GetTaskAwardGoods(tawardinfo.GoodsID);
			good_pefab.transform.parent = OneTaskAwardContainer.transform;
			// Icons are spaced 120 units apart. With two awards they sit at x 0 and 120, labels 1
			// and 2 read "+count", and the loop below empties label 3.
			good_pefab.transform.localPosition = new Vector3(120*(num-1),0,0);
			OneTaskAward[num].Text = "+"+tawardinfo.Num;
			num++;
		}
		for(;num<=3;num++)
			OneTaskAward[num].Text = string.Empty;
		
		if(taskinterinfo.isFinished)
		{
			OneTaskGetAwardBtn.transform.localScale = new Vector3(1,1,1);
			OneTaskUseCashBtn.transform.localScale = new Vector3(0,0,0);
			OneTaskGetAwardBtn.Data = taskid;
		}
		else
		{
			OneTaskGetAwardBtn.transform.localScale = new Vector3(0,0,0);
			OneTaskUseCashBtn.transform.localScale = new Vector3(1,1,1);
			// The cash button carries two values: its name holds the task id and its Data holds
			// the diamond cost.
			OneTaskUseCashBtn.name = taskid.ToString();
			OneTaskUseCashBtn.Data = taskinterinfo.FinishableCash;
		}
	}
	
	/// <summary>
	/// Same layout as CreateOneTaskDetailInfo but read from the TaskManager tables, with the
	/// progress text fixed to the finished message. It leaves button visibility to
	/// HasOneTaskFinish.
	/// </summary>
	void CreateOneTaskDetailInfoForFinish(int taskid)
	{
		OneTaskWindowInit();
		TaskManager.TaskInfo taskfullinfo = TaskManager.TaskInfo_List[taskid];
		OneTaskName.Text = taskfullinfo.TaskName;
		OneTaskDesc.Text = taskfullinfo.TaskDesc;
		TaskManager.TaskCondInfo tConds= TaskManager.TaskCondInfo_List[taskid];
		OneTaskCondDesc.Text = tConds.CondDesc;
		OneTaskPreformance.Text = DogsGameDefines.Task_Had_Finish;
		ArrayList taskawardinfo_list = TaskManager.TaskAwardInfo_List[taskid];
		if(OneTaskAwardContainer != null)
			GameObject.DestroyImmediate(OneTaskAwardContainer);
		OneTaskAwardContainer = new GameObject();
		OneTaskAwardContainer.name = "OneTaskAwardContainer";
		OneTaskAwardContainer.transform.parent = OneTaskDetailWindow.transform;
		OneTaskAwardContainer.transform.localPosition = new Vector3(-278,-162,-10);
		int num=1;
		foreach(TaskManager.TaskAwardInfo tawardinfo in taskawardinfo_list)
		{
			GameObject good_pefab = GetTaskAwardGoods(tawardinfo.GoodsID);
			good_pefab.transform.parent = OneTaskAwardContainer.transform;
			good_pefab.transform.localPosition = new Vector3(120*(num-1),0,0);
			OneTaskAward[num].Text = "+"+tawardinfo.Num;
			num++;
		}
		for(;num<=3;num++)
			OneTaskAward[num].Text = string.Empty;
	}
	
	/// <summary>
	/// Undoes OpenOneTaskDetailInfo's layout: the detail view goes off screen, the list returns,
	/// and the return button is hidden.
	/// </summary>
	public void TaskDetailReturnBtnFunc(UIButton btn)
	{
		ChangeTaskState(UI_TASK_STATE.TaskList_State);
		TaskDetailReturnBtn.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
		OneTaskDetailWindow.transform.localPosition = new Vector3(0, 1000, 0);
		TaskDetailList.transform.localPosition = new Vector3(0, -11, -10);
	}
	#endregion
	
	#region Task Finish or Get Award
	public void FinishTaskUseCash(UIButton btn)
	{
		// A cost of 0 means the task cannot be bought out. A cost equal to or above the cash
		// balance shows the shortage message. Only in the remaining case is a two-button confirm
		// note queued.
		int finishcash = (int)btn.Data;
		if(finishcash == 0)
		{
			ExceptionWindowShow(DogsGameDefines.TASK_NOTE_CANNOTUSEMONEY,true);		
		}
		else if(finishcash >=GameData.instance.AccountInfo.Cash)
		{
			ExceptionWindowShow(DogsGameDefines.HAVENOT_DIA_TO_TASK_FINISH,true);	
		}
		else
		{
			UINoteWindow window = new UINoteWindow();
			window.note1 = DogsGameDefines.TASK_FINISH_USE_DIS_TILE.Replace("xx",finishcash.ToString());
			window.UINoteWindowComFirmDele = UseDiamondToFinishTask;
			window.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
			// The task id is stored in finishtaskid here because the confirm callback
			// UseDiamondToFinishTask takes no arguments.
			ComfirmCostDiamondNoteAction = UseDiamondToFinishTask;
			finishtaskid = Convert.ToInt32(btn.name);
			UINoteWindow.instance.AddOneShowToNoteList(window);
		}
	}
	
	public void GetAwardForOneTask(UIButton btn)
	{
		// In the finish popup the waiting indicator is called with its default arguments; from the
		// detail view it gets (true,true), as for the other server requests here.
		if(task_state == UI_TASK_STATE.TaskFinish_State)
			OPCloseConectingWaiting();
		else
			OPCloseConectingWaiting(true,true);
		// Data holds the task id, set in CreateOneTaskDetailInfo or HasOneTaskFinish.
		NetControl.instance.netbase.TakeTaskAward((int)btn.Data);
	}
	/// <summary>
	/// Runs after an award is claimed. In the detail view it just refreshes the list. Otherwise it
	/// closes the finish popup, restores the screen state saved in HasOneTaskFinish, and re-runs
	/// the tutorial trigger for it.
	/// </summary>
	public void AfterGetAwardForOneTask()
	{
		if(task_state == UI_TASK_STATE.TaskDetail_State)
		{
			DirectFinishTask();
		}
		else
		{
			UITutorial.instance.OverTheTask();
			task_state = UI_TASK_STATE.Empty_State;
			ChangeShowState((SHOW_STATE)task_pre_pristate);
			//基础功能新手指导
			UITutorial.instance.TutorialTrigger(task_pre_pristate,task_pre_secstate);
			
			FinishTaskBehaviour();
			taskdetail_bringback.vec = new Vector3(0,1657,-250);
			TaskDetailWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
			TaskProtectWindow.transform.position = new Vector3(1,-2000,-120);
			// Refreshes the task list and, after a short delay, looks for another finished task,
			// which may chain further popups.
			NetControl.instance.netbase.GetTaskList(0);
			
			StartCoroutine(WaiteForCheckFinishTask(0.5f));
		}
	}
	
	IEnumerator WaiteForCheckFinishTask(float t)
	{
		yield return new WaitForSeconds(t);
		GameData.instance.CheckFinishTask();	
	}
	
	/// <summary>
	/// Resets every task widget to the list layout. The null checks let it run even if LoadTaskInit
	/// or OneTaskWindowInit has not found the widgets.
	/// </summary>
	public void FinishTaskBehaviour()
	{
		if(TaskDetailCloseBtn != null)
			TaskDetailCloseBtn.transform.localScale = new Vector3(1,1,1);
		if(OneTaskGetAwardBtn != null)
			OneTaskGetAwardBtn.transform.localScale = new Vector3(0,0,0);
		if(OneTaskUseCashBtn != null)
			OneTaskUseCashBtn.transform.localScale = new Vector3(1,1,1);
		if(TaskDetailReturnBtn != null)
			TaskDetailReturnBtn.transform.localScale = new Vector3(0,0,0);
		if(OneTaskDetailWindow != null)
			OneTaskDetailWindow.transform.localPosition = new Vector3(0,1000,0);
		if(TaskDetailList != null)
			TaskDetailList.transform.localPosition = new Vector3(0,-11,-10);
	}
	
	/// <summary>
	/// Returns to a cleared list and requests fresh data; UpdateCamera is called after the clear so
	/// the scroll list redraws empty until the response arrives.
	/// </summary>
	public void DirectFinishTask()
	{
		ChangeTaskState(UI_TASK_STATE.TaskList_State);
		TaskDetailList.ClearList(true);
		FinishTaskBehaviour();
		TaskDetailList.UpdateCamera();
		TaskRecOnce = true;
		NetControl.instance.netbase.GetTaskList(0);
	}
	
	public void UseDiamondToFinishTask()
	{
		OPCloseConectingWaiting(true,true);
		// Uses the id stored by FinishTaskUseCash; the waiting indicator stays up until the server
		// responds.
		NetControl.instance.netbase.DirectFinishTask(finishtaskid);
	}
	#endregion
	
	#region GetTaskAwardGoods
	/// <summary>
	/// Ids below 10 are currencies: 1, 2 and 9 map to fixed prefabs, and any other small id is
	/// logged and gets an empty GameObject. Larger ids are looked up in the goods, furniture and
	/// clothes tables in that order, and anything else falls back to the collect table.
	/// </summary>
	GameObject GetTaskAwardGoods(int goodid)
	{
		if(goodid < 10)
		{
			switch(goodid)
			{
			case 1:
				return HelperTool.NewGameObject("New Prefab/property Task/diamond");
			case 2:
				return HelperTool.NewGameObject("New Prefab/property Task/gold");
			case 9:
				return HelperTool.NewGameObject("New Prefab/property Task/heartexp");
			}
			Debuger.Log(goodid+"物品不属于任何类型！");
			return new GameObject();
		}
		string temp_str;
		if(GoodsManager.instance.Good_IsExistDictInfo(goodid))
		{
			if(TextureManager.instance!=null)
				TextureManager.instance.LoadTexture("Icon_Goods Material");
			temp_str = "New Prefab/Goods/"+ GoodsManager.instance.Good_GetDictInfo(goodid).Icon;
		}
		else if(GoodsManager.instance.Furni_IsExistDictInfo(goodid))
		{
			if(TextureManager.instance!=null)
				TextureManager.instance.LoadTexture("Icon_Furniture Material");
			temp_str = "New Prefab/furniture/"+GoodsManager.instance.Furni_GetDictInfo(goodid).Icon;
		}
		else if(GoodsManager.instance.Cloth_IsExistDictInfo(goodid))
		{
			if(TextureManager.instance!=null)
				TextureManager.instance.LoadTexture("Icon_Clothes Material");
			temp_str = "New Prefab/clothes/"+ GoodsManager.instance.Cloth_GetDictInfo(goodid).Icon;
		}
		else
		{
			temp_str = "New Prefab/Collect/"+ GoodsManager.instance.Collect_GetDictInfo(goodid).Icon;
		}
		GameObject g_pefab = HelperTool.NewGameObject(temp_str);
		if(g_pefab!=null)
			g_pefab.transform.localScale = new Vector3(0.6f,0.6f);
		return g_pefab;
	}
	#endregion
	
	#region ActionForFinish
	/// <summary>
	/// Shows a just-finished task as a popup over whatever screen is active. The tutorial's current
	/// primary and secondary states are saved first so AfterGetAwardForOneTask can restore them.
	/// </summary>
	public void HasOneTaskFinish(int taskid)
	{
		OneTaskWindowInit();
		task_pre_pristate = UITutorial.instance.mPrimaryState;
		task_pre_secstate = UITutorial.instance.mSecondaryState;
		
		Debuger.Log(cur_showstate+"  "+(SHOW_STATE)UITutorial.instance.mPrimaryState);
		cur_showstate =SHOW_STATE.Task_State;
		ChangeTaskState(UI_TASK_STATE.TaskFinish_State);
		TaskProtectWindow.transform.localPosition = new Vector3(0,1,-120);
		TaskDetailList.transform.localPosition = new Vector3(0,1000,0);
		OneTaskDetailWindow.transform.localPosition = new Vector3(0, 0, -30);
		// In the popup only the claim button is visible; closing, returning and paying cash are
		// all hidden.
		TaskDetailCloseBtn.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
		TaskDetailReturnBtn.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
		OneTaskGetAwardBtn.transform.localScale = new Vector3(1,1,1);
		OneTaskUseCashBtn.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
		CreateOneTaskDetailInfoForFinish(taskid);
		taskdetail_bringforward.vec = new Vector3(0,0,-250);
		TaskDetailWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
		OneTaskGetAwardBtn.Data = taskid;
		
		// The finish particle effect appears 0.4 seconds later, while the panel is coming forward.
		StartCoroutine(HasOneTaskFinishPS());
	}
	IEnumerator HasOneTaskFinishPS()
	{
		yield return new WaitForSeconds(0.4f);
		CreateTaskFinishPS();
	}
	void CreateTaskFinishPS()
	{
		GameObject fps = HelperTool.NewGameObject("01_Particles/UI/TaskFinish");
		// The effect is placed at a fixed far-off world position and destroyed after 2 seconds.
		fps.transform.position = new Vector3(10000,10200,10300);
		Destroy(fps,2);
	}
	#endregion
	
	#region DailyRewardShow
	/// <summary>
	/// A positive continuedays value shows that day once and is then set to -1, so the next call
	/// closes the reward. For example, 3 calls ShowDay(3) and the following call runs CloseDay; a
	/// value of 0 does nothing.
	/// </summary>
	public void DailyRewardShow()
	{
		if(GameData.instance.continuedays >0)
		{
			if(UIDailyReward.instance != null)
				UIDailyReward.instance.ShowDay(GameData.instance.continuedays);
			GameData.instance.continuedays = -1;
		}
		else if(GameData.instance.continuedays == -1)
		{
			if(UIDailyReward.instance != null)
				UIDailyReward.instance.CloseDay();
		}
	}
	#endregion
	
	#region DailyReward
	
	/// <summary>
	/// Rebuilds all daily-reward state on each call and finds its widgets by scene name every time.
	/// </summary>
	public void DailyRewardWindow(int player_days)
	{
		randomid = new List<string>();
		ISdailyrewardshow = true;
		IsCollect = false;
		// -1 means no entry of the final-day list has been matched yet; InstantiateLoginItem may
		// replace it.
		finallyrandomid = -1;
		GameObject.Find("Login Reward Title").GetComponent<SpriteText>().Text = DogsGameDefines.UIDailyWishTitile;
		login_reward_window =(UIPanel)GameObject.Find("Login Reward Window").GetComponent("UIPanel");
		login_reward_collect = (UIButton)GameObject.Find("Login Reward Collect").GetComponent("UIButton");
		login_reward_collect.scriptWithMethodToInvoke = this;
		login_reward_collect.methodToInvoke = "CollectLoginReward";
		login_reward_scrollist_container = (UIPanel)GameObject.Find("Login Reward ScrollList Container").GetComponent("UIPanel");
		login_reward_scrollist = (UIScrollList)GameObject.Find("Login Reward ScrollList").GetComponent("UIScrollList");
		login_reward_scrollist.touchScroll =false;
		login_reward_listcontainer = (UIListItemContainer)GameObject.Find("Login Reward ListContainer").GetComponent("UIListItemContainer");
		login_reward_check = (UIButton)GameObject.Find("Login Reward Check").GetComponent("UIButton");
		login_reward_itembtn = (UIButton)GameObject.Find("Login Reward Itembtn").GetComponent("UIButton");
	
		reward_gem = GameObject.Find("Login Reward Gem");
		reward_gold = GameObject.Find("Login Reward Gold");
		reward_cash = GameObject.Find("Login Reward Cash");
		dailyreward_roll = Resources.Load("01_Particles/UI/dailyreward_roll");
		
		// Days beyond 5 count as day 5: player_days 9 gives continuous_day 5.
		if(player_days>5)
			continuous_day = 5;
		else
			continuous_day = player_days;
		
		DailyRewardRandomList = new ArrayList();
		DailyRondomInfo = new ArrayList();
		
		InstantiateLoginItem();
	
		ProtectWindowShow(true);
		login_reward_window.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
	}
	
	/// <summary>
	/// Builds one list item per config entry. At the first entry whose day is 5 it builds the
	/// randomized final-day list instead and stops the loop.
	/// </summary>
	void InstantiateLoginItem()
	{
		string days_text = string.Empty;
		foreach(DictionaryEntry pair in ContinuousLoginAwardInfoConfig.ContinuousLoginAwardList)
		{
			ContinuousLoginAwardInfoConfig.ContinuousLoginAwardInfo award_info = (ContinuousLoginAwardInfoConfig.ContinuousLoginAwardInfo)pair.Value;
			if(award_info.ContinuousDay ==5)
			{
				finallygoodsid = GameData.instance.TheRandomAwardID;
				string[] goods = award_info.AwardGoodsID.Split(new char[]{';'});
				if(award_info.AwardGold >0)
				{
					// When the final day has gold, its text takes index 0. Entries AwardGold 100,
					// goods "3;7" and TheRandomAwardID "7" give randomid ["100gold","3","7"] and
					// finallyrandomid 2; with no match it stays 0.
					finallyrandomid = 0;
					randomid.Add(award_info.AwardGold + "gold");
				}
				for(int i =0;i<goods.Length;i++)
				{
					if(finallygoodsid == goods[i])
					{
						finallyrandomid = randomid.Count;
					}
					randomid.Add(goods[i]);
				}
				CreatRandonDailyAward();
				break;
			}
			UIListItemContainer login_listcontianer = (UIListItemContainer)Instantiate(login_reward_listcontainer);
			login_listcontianer.name = award_info.ContinuousDay.ToString();
			UIStateToggleBtn todaysign = (UIStateToggleBtn)login_listcontianer.GetComponentInChildren(typeof(UIStateToggleBtn));
			UIButton roll = (UIButton)login_listcontianer.GetComponentInChildren(typeof(UIButton));
			todaysign.controlIsEnabled = false;
			todaysign.SetState(0);
			// Days not yet reached have their roll button pushed back to z 1000.
			if(award_info.ContinuousDay > continuous_day)
			{
					roll.transform.localPosition = new Vector3(0,0,1000);
			}
			// Only today's item gets the roll light effect, on layer 8 like the item buttons.
			if(award_info.ContinuousDay == continuous_day)
			{
				GameObject rolllight = (GameObject)Instantiate(dailyreward_roll);
				rolllight.transform.parent = roll.transform.parent;
				rolllight.transform.gameObject.layer = 8;
				rolllight.transform.localPosition = new Vector3(-3,0,-3);
			}
			// This call also sets award_num, which the Num Label reads below, so it must run
			// first.
			GameObject listChild = CreateContinuousLoginAwardItem(award_info);
			
			if(award_info.ContinuousDay > 1 && award_info.ContinuousDay <5)
				days_text = DogsGameDefines.Continous_word_show_text+   award_info.ContinuousDay.ToString() + DogsGameDefines.Attribute_Days_SHOW_Text;
			else if(award_info.ContinuousDay ==1)
				days_text = award_info.ContinuousDay.ToString()+DogsGameDefines.Attribute_Days_SHOW_Text;
			else if(award_info.ContinuousDay ==5)
				days_text = (award_info.ContinuousDay -1).ToString()+DogsGameDefines.Attribute_Days_SHOW_Text+DogsGameDefines.MoreThan_show_text;
			HelperTool.FindChildGameObject(login_listcontianer.gameObject,"Days Label").GetComponent<SpriteText>().Text = days_text.ToString();
			HelperTool.FindChildGameObject(login_listcontianer.gameObject,"Num Label").GetComponent<SpriteText>().Text = "+" + award_num.ToString();
			
			UIButton login_itembtn = listChild.GetComponent<UIButton>();
			login_itembtn.transform.parent = login_listcontianer.transform;
			login_itembtn.transform.localPosition = new Vector3(5,0,-10);
			login_itembtn.transform.gameObject.layer = 8;
			
			login_reward_scrollist.AddItem(login_listcontianer);
			DailyRewardRandomList.Add(login_listcontianer);
		}
	}
	
	/// <summary>
	/// Picks one reward kind in the order gem, gold, cash, then a single goods id, and records its
	/// amount in award_num. Goods always count 1. It returns null when none is set.
	/// </summary>
	private GameObject CreateContinuousLoginAwardItem(ContinuousLoginAwardInfoConfig.ContinuousLoginAwardInfo award_info)
	{
		GameObject signGroup = null;
		if(award_info.AwardGem !=0)
		{
			signGroup = (GameObject)Instantiate(reward_gem);
			award_num = award_info.AwardGem;
		}
		else if(award_info.AwardGold != 0)
		{
			signGroup = (GameObject)Instantiate(reward_gold);
			award_num = award_info.AwardGold;
		}
			
		else if(award_info.AwardCash != 0)
		{
			signGroup = (GameObject)Instantiate(reward_cash);
			award_num = award_info.AwardCash;
		}
		else if(award_info.AwardGoodsID != string.Empty)
		{
			int id = Convert.ToInt32(award_info.AwardGoodsID);
			GoodsManager.GoodItem good_item = GoodsManager.instance.Good_GetDictInfo(id);
			string str = "New Prefab/Goods/" + good_item.Icon.ToLower();
			signGroup = HelperTool.NewGameObject(str);
			award_num = 1;
		}
		return signGroup;
	}
	
	#endregion
	
}
