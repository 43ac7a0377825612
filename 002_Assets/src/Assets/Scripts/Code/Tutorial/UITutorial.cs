/*
 * Runs a scripted tutorial overlay. It takes the current tutorial task from the player's task
 * list, and whenever UI code reports a state pair through TutorialTrigger, it searches that task's
 * step list for an entry that matches the current scene and state. It then shows an arrow, a text
 * label or both at that entry's positions. FinishCurTutorial or a met attribute threshold
 * (CheckCurAttribute) moves to the next entry, but only while that entry keeps the same scene and
 * state pair. Overlay objects are created from prefabs under "UI Container" the first time they
 * are needed and are later hidden by scaling them to zero. Update slides the arrow back and forth
 * and moves an optional hand marker between two points.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class UITutorial : MonoBehaviour
{
	/// <summary>
	/// Cached singleton. The getter looks it up lazily on the "UI Container" object and returns
	/// null if that object or component is absent.
	/// </summary>
	private static UITutorial sInstance;
	//获取静态引用，在其他类里使用UITutorial.instance.XXX来调用方法属性等
	public static UITutorial instance {
		get {
			if (sInstance == null) {
				GameObject uigo = GameObject.Find ("UI Container");
				if (uigo != null) {
					sInstance = uigo.GetComponent<UITutorial> ();        //获取UITutorial脚本的引用
				}
			}
			return sInstance;
		}
	}
	
	/// <summary>
	/// Id of the tutorial task being followed; 0 means none.
	/// </summary>
	private int CurTask;
	/// <summary>
	/// Step entries of CurTask from TutorialConfig. ShowListIndex indexes the entry being shown,
	/// and ShowStep holds that entry's TaskStep, or 0 when hidden.
	/// </summary>
	private List<TUTORIAL_INFO> cur_tutorial;
	private bool HaveTutorial;
	private bool ShowTutorial;
    private bool ShowTutorialArrow;
    private bool ShowTutorialWord;
    private byte ShowTutorialType;
	private Vector3 ShowTutorialPosi;
	private byte ShowStep;
	private int ShowListIndex;
	private bool CurTaskFinish;
	private int mScene;
	public int mPrimaryState;
	/// <summary>
	/// A value of -1 means "no secondary state". Entries whose SecondaryIF is -2 match any
	/// secondary state except -1.
	/// </summary>
	public int mSecondaryState = -1;
	private UIButton TutorialArrow;
    private SpriteText TutorialWord;
    private Color curcolor;
    private int color_a;

    private bool CheckAttribute;//检查属性
    private protocol.EnumDogProp CheckAttributeType;
    private int CheckPrecent;

    private int delta_posi;

    /// <summary>
    /// Frame counter for the arrow sway in Update.
    /// </summary>
    private int cal_pos_num;

    private GameObject TaskIcon;
    private Vector3 TaskIconPosi;

    private bool MTU_Flag;//显示手的动画
    private Vector3 MTU_StartPosi;
    private Vector3 MTU_EndPosi;
    private Transform TutorialHand;

    private Vector3 DeltaPos = new Vector3( 0, 0, 0 );

	void Start ()
	{
		// Registers itself when the getter found nothing, for example if this component sits on a
		// different object.
		if (UITutorial.instance == null) {
			UITutorial.sInstance = (UITutorial)this.gameObject.GetComponent ("UITutorial");
		}
		HaveTutorial = false;
		ShowTutorial = false;
		CurTaskFinish = false;
        //检查属性
        CheckAttribute = false;
		CurTask = 0;
		ShowListIndex = 0;
		// Read once here; every step match compares entries against this scene.
		mScene = (int)newGameMain.instance.curScene;
        curcolor = new Color(1, 1, 1, 1);
		// Task data may not exist yet. In that case the tutorial stays off until ReSetCurTutorial
		// is called with a list.
		if(GameData.instance.PlayerTaskList!=null)
		{
			ReSetCurTutorial(GameData.instance.PlayerTaskList);
            // After the task is chosen, some unfinished task ids are handed to the scene's own
            // manager: 1009 in the house, 1016 on the street, 1018 in the park.
            switch (newGameMain.instance.curScene)
            {
                case newGameMain.GameScene._GAMEHOUSE:
                    if (CheckCurTaskAndUnFinished(1009))
                    {
                        FurniControlManager.instance.DisposeCollectTask();
                    }
                    break;
                case newGameMain.GameScene._GAMESTREET:
                    if (CheckCurTaskAndUnFinished(1016))
                    {
                        StreetManager.instance.DisposeEventTask();
                    }
                    break;
                case newGameMain.GameScene._GAMEPARK:
                    if (CheckCurTaskAndUnFinished(1018))
                    {
                        ParkRayCast.instance.DisposeCatchAnimalTask();
                    }
                    break;
            }
		}
	}
	
	void Update ()
	{
        if (ShowTutorial && ShowTutorialArrow)
        {
            // The offset runs along the arrow's rotated left axis and is added to the position
            // every frame, so it depends on frame rate. In steady state the counter takes the
            // values -100, -95, ... 100 (at 100 it resets to -105, then +5 gives -100). Those 41
            // values sum to zero, so each cycle brings the arrow back to where it started.
            DeltaPos = ((float)cal_pos_num) * 0.03f * (TutorialArrow.transform.rotation * Vector3.left);
            if (cal_pos_num >= 100)
            {
                cal_pos_num = (int)-105;
            }
            cal_pos_num += 5;
            TutorialArrow.transform.localPosition += DeltaPos;
        }
        MotionTutorialUpdate();
	}
    private void CheckToStartCheck(TUTORIAL_INFO ti)
    {
        CheckAttribute = false;
        // Both values must be non-zero; a zero in either disables the attribute check for this
        // step.
        if (ti.CheckAttribute != 0 && ti.CheckPercent != 0)
        {
            CheckAttribute = true;
            CheckAttributeType = (protocol.EnumDogProp)ti.CheckAttribute;
            CheckPrecent = ti.CheckPercent;
        }
    }

    private void OverAttributeCheck()
    {
        CheckAttribute = false;
    }

    /// <summary>
    /// Called with a dog property's current percent. For example, with CheckPrecent 60, a percent
    /// of 60 passes and advances the tutorial. Returns true only when it advanced.
    /// </summary>
    public bool CheckCurAttribute(protocol.EnumDogProp dogprop,int percent)
    {
        if ( CheckAttribute && dogprop == CheckAttributeType)
        {
            if (percent >= CheckPrecent)
            {
                FinishCurTutorial();
                return true;
            }
        }
        return false;
    }

    public void FinishCurTutorial()
    {
        // Ignored when nothing is shown, so a stray completion call cannot move the index.
        if (!HaveTutorial || !ShowTutorial)
        {
            return;
        }
        ShowListIndex += 1;
        // Compares the next entry with the previous entry, not with mPrimaryState. Say entries 3
        // and 4 share scene, primary and secondary: then entry 4 is shown. If entry 4 has a
        // different primary, the overlay hides and waits for a TutorialTrigger with that state.
        if (cur_tutorial.Count > ShowListIndex && cur_tutorial[ShowListIndex].Scene == cur_tutorial[ShowListIndex - 1].Scene && cur_tutorial[ShowListIndex].PrimaryIF == cur_tutorial[ShowListIndex - 1].PrimaryIF && cur_tutorial[ShowListIndex].SecondaryIF == cur_tutorial[ShowListIndex - 1].SecondaryIF)
        {
            ShowStep = cur_tutorial[ShowListIndex].TaskStep;
            ShowHideTutorial(true, cur_tutorial[ShowListIndex]);
            CheckToStartCheck(cur_tutorial[ShowListIndex]);
        }
        else
        {
            ShowStep = 0;
            ShowListIndex = 0;
            ShowHideTutorial(false);
            OverAttributeCheck();
        }
    }

    public void ReturnToLastTutorial()
    {
        // From step 1 this requests step 0, which GoToSpecificSetpTutorial treats as "hide".
        if (ShowStep > 0)
        {
            GoToSpecificSetpTutorial((byte)(ShowStep - 1));
        }
    }

    private void GoToSpecificSetpTutorial(byte step)
    {
        if (step > 0)
        {
            // Only the first entry with the requested step is considered. If that entry does not
            // fit the current scene and state, the break falls through to hiding.
            for (int ti = 0; ti < cur_tutorial.Count; ti++)
            {
                if (cur_tutorial[ti].TaskStep == step)
                {
                    if (cur_tutorial[ti].Scene == mScene && cur_tutorial[ti].PrimaryIF == mPrimaryState)
                    {
                        if (cur_tutorial[ti].SecondaryIF == mSecondaryState || (mSecondaryState != -1 && cur_tutorial[ti].SecondaryIF == -2))
                        {
                            ShowStep = step;

                            ShowListIndex = ti;
                            ShowHideTutorial(true, cur_tutorial[ti]);
                            CheckToStartCheck(cur_tutorial[ti]);
                            return;
                        }
                    }
                    break;
                }
            }
        }

        // Hides only if something is currently shown.
        if (HaveTutorial && ShowTutorial)
        {
            ShowStep = 0;
            ShowListIndex = 0;
            ShowHideTutorial(false);
            OverAttributeCheck();
        }
    }

    public void ClearCurTutorial()
    {
        ShowStep = 0;
        ShowListIndex = 0;
        ShowHideTutorial(false);
        OverAttributeCheck();
    }

	public void TutorialTrigger(int PrimaryState,int SecondaryState)
	{
		// The state is stored even without a tutorial, so ReSetCurTutorial and
		// ReCurStateTutorialTrigger can replay it later.
		mPrimaryState=PrimaryState;
		mSecondaryState=SecondaryState;
		if(HaveTutorial)
		{
			Debuger.Log("HaveTutorial : true");
			// Once the task is finished, normal step matching runs only for state 11/3. Any other
			// state goes to the finish prompts below.
			if(!CurTaskFinish||(mPrimaryState==11&&mSecondaryState==3))
			{
				// The first matching entry in list order wins.
				for(int ti=0;ti<cur_tutorial.Count;ti++)
				{
					if(cur_tutorial[ti].Scene == mScene)
					{
						if(cur_tutorial[ti].PrimaryIF == PrimaryState)
						{
							if(cur_tutorial[ti].SecondaryIF == SecondaryState || (SecondaryState!=-1 && cur_tutorial[ti].SecondaryIF == -2) )
							{
								ShowStep = cur_tutorial[ti].TaskStep;
								ShowListIndex = ti;
								ShowHideTutorial(true,cur_tutorial[ti]);
                                CheckToStartCheck(cur_tutorial[ti]);
								return;
							}
						}
					}
				}
			}
			else if(CurTaskFinish)
			{
				// State 0/-1 points at the task window with the finish text.
				if(mPrimaryState==0&&mSecondaryState==-1)
				{
					ShowTutorialForTaskFinish();
					return;
				}
				else if(mPrimaryState==11&&mSecondaryState==2)
				{
					// The award-button arrow appears only when UIHouse's LastTaskID is this task.
					if(UIHouse.instance!=null && UIHouse.instance.LastTaskID==CurTask)
					{
						ShowTutorialForTaskFinish2();
						return;
					}
				}
			}
            // Reached when no entry or prompt matched; the overlay is hidden.
            OverAttributeCheck();
			ShowHideTutorial(false);
		}
	}

	/// <summary>
	/// Applies the same per-entry matching as TutorialTrigger to one index. It adds a special case:
	/// task 1001 with state 11/3 always passes, and a finished task never does.
	/// </summary>
	private bool TutorialTriggerCheck(int ti,int PrimaryState,int SecondaryState)
	{
		if(CurTask==1001&&PrimaryState==11&&SecondaryState==3)
		{
			return true;
		}
		else if(CurTaskFinish)
		{
			return false;
		}
		else if(cur_tutorial[ti].Scene == mScene)
		{
			if(cur_tutorial[ti].PrimaryIF == PrimaryState)
			{
				if(cur_tutorial[ti].SecondaryIF == SecondaryState || (SecondaryState!=-1 && cur_tutorial[ti].SecondaryIF == -2) )
				{	
					return true;
				}
			}
		}
		return false;
	}

    //UI状态刷新后重新定位箭头和作用文字
    public void ReCurStateTutorialTrigger()
    {
        TutorialTrigger(mPrimaryState, mSecondaryState);
    }

    //跳转到指定编号提示状态
    public void GoToAssignStepTutorial(int step)
    {
        // Unlike GoToSpecificSetpTutorial, this keeps scanning past entries with the step that do
        // not fit, and uses the first one that does.
        if (HaveTutorial)
        {
            for (int ti = 0; ti < cur_tutorial.Count; ti++)
            {
                if (cur_tutorial[ti].TaskStep == step)
                {
                    if (cur_tutorial[ti].Scene == mScene)
                    {
                        if (cur_tutorial[ti].PrimaryIF == mPrimaryState)
                        {
                            if (cur_tutorial[ti].SecondaryIF == mSecondaryState || (mSecondaryState != -1 && cur_tutorial[ti].SecondaryIF == -2))
                            {
                                ShowStep = cur_tutorial[ti].TaskStep;
                                ShowListIndex = ti;
                                ShowHideTutorial(true, cur_tutorial[ti]);
                                CheckToStartCheck(cur_tutorial[ti]);
                                return;
                            }
                        }
                    }
                }
            }
            OverAttributeCheck();
            ShowHideTutorial(false);
        }
    }

	public void ReSetCurTutorial(PtCntUserTaskList tasklist)
	{
		// Walks the list in order. If the current task is met first, nothing changes, not even
		// CurTaskFinish. If a different configured task is met first, that task takes over.
		foreach(PtCntUserTaskInfo task in tasklist)
		{
			if(task.TaskID == CurTask)
			{
				CurTask = task.TaskID;
				return;
			}
			else if(TutorialConfig.Tutorial_IsExistDictInfo(task.TaskID))
			{
				CurTask = task.TaskID;
				// A task state of 2 or more counts as finished.
				if(task.State >= 2)
				{
					CurTaskFinish = true;
				}
				else
				{
					CurTaskFinish = false;
				}

				cur_tutorial = TutorialConfig.Tutorial_GetDictInfo(task.TaskID);
				HaveTutorial = true;
                if (ShowTutorial)
                {
                    ShowHideTutorial(false);
                }

                // Replays the last reported UI state, so the new task's matching step shows at
                // once.
                TutorialTrigger(mPrimaryState, mSecondaryState);
				return;
			}
		}
        // No configured task in the list: tutorial is cleared.
        OverAttributeCheck();
		HaveTutorial = false;
		CurTask = 0;
		ShowHideTutorial(false);
	}

	private void ShowHideTutorial(bool isshow)//isshow无用
	{
		// Elements are scaled to zero rather than destroyed, so later steps can reuse them.
		if(ShowTutorial)
		{
			if(ShowTutorialArrow && TutorialArrow!=null)
			{
				TutorialArrow.transform.localScale = new Vector3(0,0,0);
                ShowTutorialArrow = false;
			}
			if(ShowTutorialWord && TutorialWord!=null)
			{
				TutorialWord.transform.localScale = new Vector3(0,0,0); 
                ShowTutorialWord = false;
			}
		}
		ShowTutorial = false;
        ShowTutorialType = 0;
	}

	private void ShowHideTutorial(bool isshow , TUTORIAL_INFO ti)
	{
        // LoaderType 1 shows the arrow only, 2 shows arrow and text, 3 shows text only. Other
        // values change neither element but still mark the tutorial as shown.
        if (ti.LoaderType == 1 || ti.LoaderType == 2)
        {
            // Created on first use; after that it is only rescaled to 1 if it was hidden.
            if (TutorialArrow == null)
            {
                TutorialArrow = HelperTool.NewGameObject("New Prefab/MainHouseUI/TutorialArrow").GetComponent<UIButton>();
                TutorialArrow.transform.parent = GameObject.Find("UI Container").transform;
            }         
            else if (ShowTutorialArrow == false)
            {
                TutorialArrow.transform.localScale = new Vector3(1,1,1);
            }
			TutorialArrow.transform.localPosition = ti.TargetPosi;
			TutorialArrow.transform.localEulerAngles = ti.TargetEalur;
            color_a = 255;
            ShowTutorialArrow = true;            
            // A type 1 step hides the text left over from a previous type 2 or 3 step.
            if (ti.LoaderType == 1 && ShowTutorialWord )
            {
                TutorialWord.transform.localScale = new Vector3(0, 0, 0);
                ShowTutorialWord = false;
            }
		}
        if (ti.LoaderType == 2||ti.LoaderType==3)
        {
            if (TutorialWord == null)
            {
                TutorialWord = HelperTool.NewGameObject("New Prefab/MainHouseUI/TutorialWord").GetComponent<SpriteText>();
                TutorialWord.transform.parent = GameObject.Find("UI Container").transform;
            }
            else if (ShowTutorialWord == false)
            {
                TutorialWord.transform.localScale = new Vector3(1, 1, 1);
            }
            TutorialWord.transform.localPosition = ti.LoaderWordPosi;
            TutorialWord.Text = ti.LoaderWord;
            ShowTutorialWord = true;
        }
        ShowTutorial = true;
        ShowTutorialType = ti.LoaderType;
        // A type 3 step hides the arrow left over from a previous step.
        if (ti.LoaderType == 3 && ShowTutorialArrow)
        {
            TutorialArrow.transform.localScale = new Vector3(0, 0, 0);
            ShowTutorialArrow = false;
        }
	}

	private void ShowTutorialForTaskFinish()
	{
		if(TutorialArrow == null)
		{
			TutorialArrow = HelperTool.NewGameObject("New Prefab/MainHouseUI/TutorialArrow").GetComponent<UIButton>();
			TutorialArrow.transform.parent = GameObject.Find("UI Container").transform;
		}
		else if(!ShowTutorialArrow)
		{
			TutorialArrow.transform.localScale = new Vector3(1,1,1);
		}

		ShowTutorial = true;
		ShowTutorialArrow = true;
        // The window position is taken only when TaskIcon is first found. Later calls reuse that
        // cached point.
        if (TaskIcon == null)
        {
            TaskIcon = GameObject.Find("PlayerTask Window");
            if (TaskIcon == null)
            {
                Debuger.Log("TaskIconNull.......................................");
                return;
            }
            // The arrow goes 100 units right of the task window and 10 units lower in z. The text
            // goes a further 200 right and 25 down.
            TaskIconPosi = TaskIcon.transform.position + new Vector3(100, 0, -10);
        }
        TutorialArrow.transform.position = TaskIconPosi;

		if(TutorialWord == null)
		{
			TutorialWord = HelperTool.NewGameObject("New Prefab/MainHouseUI/TutorialWord").GetComponent<SpriteText>();
			TutorialWord.transform.parent = GameObject.Find("UI Container").transform;
		}
		else if(ShowTutorialWord==false)
		{
			TutorialWord.transform.localScale = new Vector3(1,1,1);
		}
        TutorialWord.transform.position = TaskIconPosi + new Vector3(200, -25, 0);
		TutorialWord.Text = DogsGameDefines.TaskFinishPromot;
		ShowTutorialWord = true;
	}

	private void ShowTutorialForTaskFinish2()
	{
		if(TutorialArrow == null)
		{
			TutorialArrow = HelperTool.NewGameObject("New Prefab/MainHouseUI/TutorialArrow").GetComponent<UIButton>();
			TutorialArrow.transform.parent = GameObject.Find("UI Container").transform;
		}
		else if(!ShowTutorialArrow)
		{
			TutorialArrow.transform.localScale = new Vector3(1,1,1);
		}
		// Points at the award button; any visible text is hidden.
		TutorialArrow.transform.position = UIHouse.instance.OneTaskGetAwardBtn.transform.position + new Vector3(100,0,0);

		ShowTutorial = true;
		ShowTutorialArrow = true;
		if(ShowTutorialWord && TutorialWord!=null)
		{
			TutorialWord.transform.localScale = new Vector3(0,0,0);
		}
		ShowTutorialWord = false;
	}

	public void HasOneTaskFinished(int taskid)
	{
		// Only the current task is marked finished. Task 1012 triggers the UIHouse check whichever
		// task is current.
		if(taskid == CurTask)
		{
			CurTaskFinish = true;
		}
        if (taskid == 1012  && UIHouse.instance != null)
        {
            UIHouse.instance.PracticeCheckFrist();
        }
	}

    public bool CheckCurTaskAndUnFinished(int taskid)
    {
        if (taskid == CurTask && !CurTaskFinish)
        {
            return true;
        }
        return false;
    }

	/// <summary>
	/// Clears the task without calling ShowHideTutorial, so visible elements stay until the next
	/// hide.
	/// </summary>
	public void OverTheTask()
	{
		CurTask = 0;
		HaveTutorial = false;
	}

    //启动成员动作提示
    public void ShowMotionTutorial(Vector3 StartPosi, Vector3 EndPosi)
    {
        MTU_Flag = true;        
        MTU_StartPosi = StartPosi;
        MTU_EndPosi = EndPosi;
        // Both points take the start point's z minus 50. For example, a start z of 0 puts the hand
        // at z -50 for the whole path.
        MTU_StartPosi.z = MTU_EndPosi.z = MTU_StartPosi.z - 50;
        // Each call creates a new hand object; DismissMotionTutorial destroys the latest one.
        TutorialHand = HelperTool.NewGameObject("New Prefab/MainHouseUI/TutorialHand").transform;
        TutorialHand.position = MTU_StartPosi;
    }

    private float HandMoveSpeed = 200f;
    private void MotionTutorialUpdate()
    {
        if (MTU_Flag)
        {
            // The hand moves toward the end point at HandMoveSpeed units per second, landing
            // exactly on it for the last step. Once it is within 0.0001, it jumps back to the
            // start, so the motion loops. At 60 fps and 150 units it needs about 45 frames.
            float distance_all = Vector3.Distance(TutorialHand.position, MTU_EndPosi);
            if (distance_all < 0.0001)
            {
                TutorialHand.position = MTU_StartPosi;
            }
            else
            {
                float deltaposi = HandMoveSpeed * Time.deltaTime;
                if (deltaposi > distance_all)
                {
                    TutorialHand.position = MTU_EndPosi;
                }
                else
                {
                    TutorialHand.position = TutorialHand.position + (MTU_EndPosi - TutorialHand.position).normalized * deltaposi;
                }
            }
        }
    }

    public void DismissMotionTutorial()
    {
        // TutorialHand is assigned only in ShowMotionTutorial, so this must follow a call to it.
        MTU_Flag = false;
        Destroy(TutorialHand.gameObject);
    }
}
