/*
 * Drives the house screen's dog-training mode and its pop-up notice board. A practice session runs
 * from choosing a motion in the list (`PIListClick`), which queues gesture names and spawns the
 * first gesture path, to the gesture being scored by `ComputeQuality` and shown by
 * `DisplayMotionQuality`, or to `MotionFail` when the dog can't change state. Food can be placed
 * for practice, and `PracticeReturn` tears the session down and restores the normal camera, pet AI
 * and windows. Notices sit in `notice_queue`, and `isshowdone` controls them: only the head entry
 * is shown, and the coroutines `NoticeTranBack` and `RemoveNoticeInfo` dequeue it before showing
 * the next one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public partial class UIHouse : UIBase
{
  /// <summary>
  /// Game's Practise ReturnBtn Event
  /// </summary>
  /// <param name="btn"></param>
  public void PracticeReturn(UIButton btn)
  {
    // Cleanup runs before any window or state is restored, so no practice object, particle or
    // sound is left in the scene once normal mode resumes.
    Destroy(GameObject.Find("HoldButton"));
    // A placed practice model means the practice window was hidden for feeding, so it is reopened
    // here before it is hidden again further down.
    if (mFoodForPracticModel != null)
    {
      DestroyImmediate(mFoodForPractice);
      DestroyImmediate(mFoodForPracticModel);
      mFoodForPracticModel = null;
      ShowHidePracticeWindow(true);
    }
    // This runs on every exit from practice, whether or not food was placed.
    TextureManager.instance.UnLoadTexture();
    if(mFoodForPractice != null){
		DestroymFoodForPractice();
	}
    if(mEatCookieParticle != null)
	{
		Destroy(mEatCookieParticle.gameObject);
	}
    
    if(mTrainSuccessParticle != null)
	{
		Destroy(mTrainSuccessParticle.gameObject);
	}
    
    if(mEatCookieMouthParticle != null)
	{
		Destroy(mEatCookieMouthParticle.gameObject);
	}
	// The touch-sound object is found by name, so this holds whichever instance currently carries
	// that name.
	GameObject Touch = GameObject.Find("TouchHandSound");
	Destroy(Touch);
	
	if(mWhistling != null)
	{
		DestroyImmediate(mWhistling);
	}
   
    
	ShowHidePracticeWindow(false);
    ShowHideCameraRotaWindow(false);
    ShowHideCallDogAttributeSignWindow(false);
    // Resetting the call-dog state and re-enabling pet AI and touch undoes what starting a motion
    // turned off.
    PracticeManager.instance.Call_Dog_State = CallDogState.Start;
    ChangeOpenTheDoorFlag(true);
    PIScrollList.ClearList(true);
    ShowHideAllWindow(true);
    ShowHideChangeStateBtn(false, PracticeReturnBtn);
    newGameMain.instance.ProcessSelectPet().ChangePetState(AllPetManager._PET_STATE.PET_AI);
    newGameMain.instance.ProcessSelectPet().canTouch = true; 
    newGameMain.instance.selectDogManager.ChangeState(false);
    MouseBehaviourManager.instance.RevertMouseState();
    // Furniture interaction is switched back on only in the player's own house or a friend's
    // house.
    if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE || 
        newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
    {
      FurniControlManager.instance.PutOnOffFurniInteract(true);
    }   
    
    // The camera state and move state are reset before `CameraPutOn`, so the camera returns in
    // normal mode.
    DogsCameraContorl.instance.SetCameraState(DogsCameraContorl.CAMERA_STATE.Normal_State);
     DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.Normal_State);
     DogsCameraContorl.instance.CameraPutOn();
     TouchMyDogOver();
     GetDropManager.instance.PutOnOffSendToServer(true);
     ChangeShowState( SHOW_STATE.Empty_State );
  }
  
  /// <summary>
  /// flush the Dog's attribute sign show time
  /// </summary>
  /// <param name="ishow"></param>
  private void ShowOrHideSwingDogTime(bool ishow)
  {
    // `isupdateenergy` guards the repeating invoke, so asking to show twice never schedules
    // `UpdateDogsEnergyText` twice.
    if (ishow)
    {
      if (isupdateenergy) return;
      else
      {
        isupdateenergy = true;
        // No delay and a 10-second period: the text is filled in at once, then refreshed every 10
        // seconds until hidden.
        InvokeRepeating("UpdateDogsEnergyText", 0f, 10.0f);
      }
    }
    else
    {
      isupdateenergy = false;
      CancelInvoke("UpdateDogsEnergyText");
      if(CallDogDogsEnergyBar != null)
      {
        // A single space clears the visible text while keeping the label non-empty.
        CallDogDogsEnergyBar.Text = " ";
      }
    }
  }
  
  //update the dog's energy show text
  private void UpdateDogsEnergyText()
  {
    if(CallDogDogsEnergyBar != null){
      // The refresh copies the already formatted energy string from `InfoExChange` rather than
      // computing it here.
      CallDogDogsEnergyBar.Text = InfoExChange.instance.CurDogShowInfo.DogsEnergy;
    }
  }

  /// <summary>
  /// Hide Or show the Call Dog Attribute Sign Window
  /// </summary>
  private void ShowHideCallDogAttributeSignWindow(bool isshow)
  {
    // The energy refresh is started on every call, whichever way the panel moves, and is stopped
    // only by calling `ShowOrHideSwingDogTime(false)`.
    ShowOrHideSwingDogTime(true);
    CallDogAttributeSignWindow.uiPanelBase.StartTransition
      ((isshow == true) ? UIPanelManager.SHOW_MODE.BringInForward : UIPanelManager.SHOW_MODE.BringInBack);
  }

  /// <summary>
  /// Hide Or show the Camera Rota Control Window
  /// </summary>
  private void ShowHideCameraRotaWindow(bool isshow)
  {
    CameraRotaWindow.uiPanelBase.StartTransition
           ((isshow == true) ? UIPanelManager.SHOW_MODE.BringInForward : UIPanelManager.SHOW_MODE.BringInBack);
  }
  
  /// <summary>
  /// Make Dog Train Game Start
  /// </summary>
  public void ShowHidePracticeWindow(bool isshow)
  {
    if (isshow)
    {
      // Reopening the practice window also clears `IsPlayingMotion`, so the motion list accepts a
      // new click.
      PracticeWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
	  IsPlayingMotion = false;
    }
    else
    {
      PracticeWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
    }
    // Touching the dog is allowed exactly while the practice window is shown.
    newGameMain.instance.selectDogManager.canTouch = isshow;
  }
  
  /// <summary>
  /// when Event Food For Practice Item is clicked
  /// </summary>
  /// <param name="button"></param>
  public void ShowFoodForPractice(UIButton button)
  {
    // Choosing food resets the dog manager's food timer, so a new practice round starts from zero.
    newGameMain.instance.selectDogManager.mStartFoodForPractice = false;
    newGameMain.instance.selectDogManager.mFoodForPracticeTime = 0f;
    mFoodPracticeNum = button.transform.parent.FindChild("FoodForPracticeNum").GetComponent<SpriteText>();
    // The counter shows one less than the stored stock for this food id. For example, a stored
    // count of 5 displays "4". The list itself is not decremented here.
    mFoodPracticeNum.Text = (mFoodForPracticeNumList[(int)button.data]-1).ToString();
    
    //creating the given model
    if (mFoodForPracticModel == null)
    {
      // The prefab path is built from the button's data, so each food item needs a matching
      // `object_tool_practicefood_<id>` prefab.
      string filepath = "01_GameObject/Object/Tool/object_tool_practicefood_" + button.data;
      mFoodForPracticModel = HelperTool.NewGameObject(filepath);
    }
    else
    {
      // Clicking food while a model already exists acts as a toggle. It removes the food, sends a
      // motion-train request to the server, and reopens the practice window.
      DestroymFoodForPractice();
      AskDoMotionPractice();
      DestroyImmediate(mFoodForPracticModel);
      mFoodForPracticModel = null;
      ShowHidePracticeWindow(true);
    }
    //record the cur food id
    mCurrentFoodID = (int)button.data;
  }
  
  /// <summary>
  /// close one or all the food for practice
  /// </summary>
  public void ClearFoodForPractice()
  {
    // This resets the same timer flags as `ShowFoodForPractice`. Objects are destroyed only when a
    // model exists, so calling this with nothing placed only resets the flags.
    newGameMain.instance.selectDogManager.mStartFoodForPractice = false; 
    newGameMain.instance.selectDogManager.mFoodForPracticeTime = 0f;
    if(mFoodForPracticModel != null){
      DestroymFoodForPractice();
      DestroyImmediate(mFoodForPracticModel);
      mFoodForPracticModel = null;
      ShowHidePracticeWindow(true); 
    }
  }
  
  //ask for the motion
  public void AskDoMotionPractice()
  {
    // Sends the selected dog, the current skill id and the last computed `MotionQuality`, so
    // `ComputeQuality` must have set it before this call to report a real score.
    NetControl.instance.netbase.DogMotionTrain
        (newGameMain.instance.selectDogManager.dog_id, mCurrentSkillID, 0, MotionQuality);
  }
  
  /// <summary>
  /// when Dog's Motion Item is clicked
  /// </summary>
  /// <param name="button"></param>
  public void PIListClick(UIButton button)
  {
    // `IsPlayingMotion` blocks further clicks until the motion finishes, fails or is rejected.
    // Each early return below clears it again.
    if (IsPlayingMotion == false)
	{
		IsPlayingMotion = true;
		mCurrentClickMotionButton = button;
		short Id = (short)button.Data; 
		mCurrentClickMotionID = Id;
		string MotionName = null;
		// Id 0 is the stand motion, which has no configured instruction name.
		if(Id == 0)
		{
		  MotionName = "standtouch";
		}
		else
		{
		  MotionName = PtDogMotionInfoConfig.GetInstructionName(Id);
		}
		string CurDogMotionName = newGameMain.instance.selectDogManager.CurrentSMState;
		
		// The dog's right-side play-dead and roll-over states are mapped to their left "touch"
		// names, so the comparison below treats them as the same action.
		switch(CurDogMotionName)
		{
		case "Rplaydead":
			CurDogMotionName = "Lplaydeadtouch";
			break;
		case "Rrollover":
			CurDogMotionName = "Lrollovertouch";
			break;
		}
		
		if(MotionName == CurDogMotionName)
        {
		    ExceptionWindowShow(DogsGameDefines.DogsCannotDoSameAction, true);
			IsPlayingMotion = false;
		   return;
		} 
		mIsLeftGesture = true;
		// Quality and gesture side are reset before each new motion. `mIsLeftGesture` stays true
		// unless the random branch below picks the other gesture set.
		MotionQuality = 0;
		newGameMain.instance.selectDogManager.mStartFoodForPractice = false;
        newGameMain.instance.selectDogManager.mFoodForPracticeTime = 0f;
        mCurrentSelectedMotion = button.gameObject.transform.parent.gameObject;
        mCurrentSkillID = Id; 
        newGameMain.instance.selectDogManager.mIsShowPractice = false;
		
		//Get the cur_skill_level 
		protocol.PtCntUserDogInfo CurCntUserDogInfo = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
        // Finds this motion in the dog's motion list to read its experience and skill percent. If
        // no entry matches, both keep their values from an earlier click.
        foreach (PtCntUserDogMotionInfo each_motioninfo in CurCntUserDogInfo.MotionList) 
		{
	      if (each_motioninfo.MotionID == mCurrentSkillID)
		  {
		    mCurrentSkillExp = each_motioninfo.SkillExp;
            mCurrentSkillPercentNum = DogsActionInfo.GetSkillPercent(each_motioninfo.SkillExp,each_motioninfo.Level,each_motioninfo.MotionID);
			break;
		  }		   
		}
	    //the motion skill is maximize!
	    if(mCurrentSkillPercentNum >= 100)
	    {
	        MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.DogsActionSkillFullNote);
	    }
	  
	    //no bone to practise!
	     if(CurCntUserDogInfo.Bones <= 0)
	    { 
	       FurniInterUseCash();
		   IsPlayingMotion = false;
	       return;
	    }
        //tutorial
        if (UITutorial.instance.CheckCurTaskAndUnFinished(1012))
        {
            // Tutorial task 1012 is finished when motion 1 is chosen while that task is active.
            if (Id == (short)1)
            {
                UITutorial.instance.FinishCurTutorial();
            }
        }
		//not include stand motion
		ShowHidePracticeWindow(false);
		newGameMain.instance.selectDogManager.mDoMotionFaild = false;
		// The stand motion plays at once and reopens the window, so it never uses the gesture
		// queue.
		if (Id == 0)
		{
			newGameMain.instance.ProcessSelectPet().ChangeTrain("standtouch");
            ShowHidePracticeWindow(true);
            IsPlayingMotion = false;
            return;
		}
		
		//include play dead roll over
		if (gestureQueue == null)
		{
			// The queue is created once and cleared on later clicks, so gestures from an earlier
			// motion never carry over.
			gestureQueue = new Queue();
		}
		else
		{
            gestureQueue.Clear();
	    }
		string[] gestureArray = null;
		// Motions flagged as having two gesture sets pick one at random with even odds.
		// `Random.Range(0, 100)` gives 0–99, and values 0–49 choose the primary set.
		if (PtDogMotionInfoConfig.GetFlagOfGesture(Id))
		{
          int mTempRandom = Random.Range(0, 100);
		  if(mTempRandom < 50)
		  {
		    gestureArray = PtDogMotionInfoConfig.GetGesture(Id);
		  }
		  else
		  {
		    mIsLeftGesture = false;
		    gestureArray = PtDogMotionInfoConfig.GetOtherGesture(Id);
		  }
		}
		else
		{
          gestureArray = PtDogMotionInfoConfig.GetGesture(Id);
		}

			
		// The whole gesture sequence is queued, but only the first entry is turned into a path
		// here. The rest wait in `gestureQueue`.
		for (int i = 0; i < gestureArray.Length; ++i)
		{
			gestureQueue.Enqueue(gestureArray[i]);
		}
		string gestureName = (string)gestureQueue.Dequeue();
		// The gesture trail is parented under the GUI camera with a fixed scale and local offset,
		// so it draws in that camera's space.
		GameObject mParticleSystem = HelperTool.NewGameObject("New Prefab/Motion/GestureTrail");
		GameObject mObject = GameObject.Find("EZGUI_Camera");
		mParticleSystem.transform.parent = mObject.transform;
		mParticleSystem.transform.localScale = new Vector3(50, 50, 50);
		mParticleSystem.transform.localPosition = new Vector3(38f, 0, 202);
		mParticleSystem.name = "GestureTrail";
		GameObject mGamePath = CreateGesturePath(gestureName);
		
		//tutorial
		if (UITutorial.instance.CheckCurTaskAndUnFinished(1012))
		{
		    if (Id == (short)1)
		    {
				//call jump tutorial
				UITutorial.instance.ShowMotionTutorial(mGamePath.transform.Find("Start").position,
						mGamePath.transform.Find("End").position);
        	}
        }
		// Dog touch stays off while the gesture is being drawn.
		newGameMain.instance.selectDogManager.canTouch = false;
	}	
  }

  /// <summary>
  /// Loads the named gesture prefab under the GUI camera and stores it in `mGesturePath`. The
  /// prefab's own world position is reused as its local position under the camera.
  /// </summary>
  public GameObject CreateGesturePath(string name)
  {
    GameObject mMotion = HelperTool.NewGameObject("New Prefab/Motion/" + name);
    GameObject mObject = GameObject.Find("EZGUI_Camera");
    Vector3 mTempPosition = mMotion.transform.position; 
    mMotion.transform.parent = mObject.transform;
    mMotion.transform.localPosition = mTempPosition;
    mGesturePath = mMotion;
    return mMotion;
  }
  
  /// <summary>
  /// Lower input scores better: 0–49 gives 1 (perfect), 50–99 gives 2 (great), 100–199 gives 3
  /// (good), and 200 or more gives 4 (bad). Input below zero matches no band and keeps the default
  /// 4. For example, 75 returns 2 and 250 returns 4.
  /// </summary>
  private byte ComputeQuality(float quality)
  {
    
    byte MotionQuality = (byte)4;
    if (quality >= 200)
    {
      MotionQuality = (byte)4;//bad
    }
    
    if (quality >= 0 && quality < 50)
    {
      MotionQuality = (byte)1;//perfect
    }
    
    if (quality >= 50 && quality < 100)
    {
      MotionQuality = (byte)2;//great
    }
    
    if (quality >= 100 && quality < 200)
    {
      MotionQuality = (byte)3; //good
    }
    return MotionQuality;
  }
  
  /// <summary>
  /// Waits 0.3 seconds, shows the text prefab for the current `MotionQuality` at a fixed world
  /// position, then destroys it 2.5 seconds later. The prefab is chosen from values 1–4.
  /// </summary>
  public IEnumerator DisplayMotionQuality()
  {
	yield return new WaitForSeconds(0.3f);
    GameObject QualityTxt = null;
    switch (MotionQuality)
    {
    case (byte)1:
      QualityTxt = HelperTool.NewGameObject("UI/Motion/Perfect");
      break;
    case (byte)2:
      QualityTxt = HelperTool.NewGameObject("UI/Motion/Great");
      break;
    case (byte)3:
      QualityTxt = HelperTool.NewGameObject("UI/Motion/Good");
      break;
    case (byte)4:
      QualityTxt = HelperTool.NewGameObject("UI/Motion/Bad");
      break;
    }
	QualityTxt.transform.position = new Vector3(10000f, 10268f, 10440f);
    yield return new WaitForSeconds(2.5f);
    Destroy(QualityTxt);
  }


  /// <summary>
  /// Clears the click lock, removes the tutorial hint for motion 1, and gives touch back. It then
  /// flags the failure and puts the pet into the "think" train state.
  /// </summary>
  public void MotionFail()
	{
	    IsPlayingMotion = false;
	    if (UITutorial.instance.CheckCurTaskAndUnFinished(1012))
	    {
	        if (mCurrentSkillID == 1)
	        {
	            UITutorial.instance.DismissMotionTutorial();
	        }
	    }
		newGameMain.instance.selectDogManager.canTouch = true;
	    //if SM change fail,Awlays Call the think State
	    newGameMain.instance.selectDogManager.mDoMotionFaild = true;
		newGameMain.instance.ProcessSelectPet().ChangeTrain("think");

	}

  /// <summary>
  /// Camera Turn to Left
  /// </summary>
  /// <param name="btn"></param>
  public void CameraTurnLeftBtnClick(UIButton btn)
  {
    // `true` turns the camera left and `false` turns it right; the rotation itself is done by the
    // camera control.
    DogsCameraContorl.instance.BtnControlCameraRota(true);
  }

  /// <summary>
  /// Camera Turn to Right
  /// </summary>
  /// <param name="btn"></param>
  public void CameraTurnRightBtnClick(UIButton btn)
  {
    DogsCameraContorl.instance.BtnControlCameraRota(false);
  }
  
  
  //Cookie Is Empty In the PracticeWindow
  public void ShowCookiIsEmpty(UIButton btn)
  {
     string note = string.Empty;
	 int goodBuyId = 0;
     // Button data 5001 and 5002 map to the two buyable biscuit goods, whose price fills the "XX"
     // slot of the note. Any other value leaves the note empty and the goods id 0.
     switch(System.Convert.ToInt32(btn.data))
     {
       case 5001:
	     note = DogsGameDefines.NoBiscutWhenPractice.Replace("XX", UseORBuyGoodsByID.GetPriceByID(98009));
	     goodBuyId = 98009;
	     break;
	   case 5002:
	     note = DogsGameDefines.NoCompressedBiscutWhenPractice.Replace("XX", UseORBuyGoodsByID.GetPriceByID(98013));
	     goodBuyId = 98013;
	     break;
	   default:
	     Debug.LogError("there is something wrong!");
	     break;
     }
	UINoteWindow noeShow = new UINoteWindow();
	noeShow.note1 = note;
	// Runs when the two-button note is confirmed. The buy request is sent only if the account
	// check passes for that goods id.
	noeShow.UINoteWindowComFirmDele = (()=>
		         	{
			            if (MyExceptionManager.instance.CheckRoleAccount(goodBuyId))
			            {
			              NetControl.instance.netbase.ShopBuyGoods(0, goodBuyId, 1, EnumMoneyType.EMT_Cash);
			              // The button is remembered so the buy-result handler can refer back to
			              // the cookie that was bought.
			              mBuyCookieButton = btn;
			              // Removing the handler before adding it keeps exactly one subscription,
			              // however many times the dialog is confirmed.
			              NetUpdate.buyGoodsResultEvent -= HandleBuyGoodsResult;
			              NetUpdate.buyGoodsResultEvent += HandleBuyGoodsResult;
			            }
			            // Pending purchase info is cleared whether or not the account check
			            // passed.
			            BuyComfirmInfoClear();
						 
		                 }
		                 );
	noeShow.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
    UINoteWindow.instance.AddOneShowToNoteList(noeShow);
  }
 
  
  /// <summary>
  /// Load Street|GameHouse|GameBackStreet|FriendsHouse ChangeState Window
  /// </summary>
  private void LoadingChangeStateWindow()
  {
    IsFriendHouseFlag = false;
    // The return button is wired in every scene. The ranking and friend buttons are added only for
    // the street and friends' house.
    SetButtonMedthod("ChangeState Window", "PracticeReturnBtn", "PracticeReturn");
    if (newGameMain.instance.curScene == newGameMain.GameScene._GAMESTREET)
    {
      StreetRankingChart = GameObject.Find("StreetRankingChart").GetComponent<UIButton>();
      StreetRankingChart.scriptWithMethodToInvoke = this;
      StreetRankingChart.methodToInvoke = "StreetOpRankingChartFunc";
      // The ranking icon follows the main panel's show and hide through
      // `UIPrimierShowHideDelegate`.
      UIPrimierShowHideDelegate += ShowHideStreetRankingIcon;
    }

    if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
    {
      
      // When visiting a user already in the friend list, the friend panel is shown. Otherwise an
      // add-friend button is wired and follows the main panel's show and hide.
      if(GameData.instance.FriendList.ContainsKey(GameData.instance.VisitUserRoleInfo.UserID))
      {
        ShowHideFriendAppWindow(true);
        IsFriendHouseFlag = true;
      }
      else
      {
        ShowHideChangeStateBtn(true, AddFriendsBtn);
        UIPrimierShowHideDelegate += ShowHideApplyFriendIcon;
        SetButtonMedthod("ChangeState Window", "AddFriendsBtn", "AddFriendBtnFunction");
      }
    }
  }

  //set the application icon 
  private void ShowHideApplyFriendIcon(bool isshow)
  {
    ShowHideChangeStateBtn(isshow, AddFriendsBtn);
  }

  //set street rankingchart icon 
  private void ShowHideStreetRankingIcon(bool isshow)
  {
    ShowHideChangeStateBtn(isshow, StreetRankingChart.gameObject);
  }
  
  /// <summary>
  /// Street streetranking' s look up detail
  /// </summary>
  /// <param name="btn"></param>
  public void StreetOpRankingChartFunc(UIButton btn)
  {
    // Sets up the ranking window with its tab names and label text, then runs `RankingStartSlowly`
    // as a coroutine.
    CheckUIFocus();
    ChangeShowState(SHOW_STATE.Ranking_State);
    UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.rankingchartstreet;
    UIRankingChart.instance.RankingSetUpL2("Street_Day|Street_Week|Street_Month|Street_Total|Street_Rule", DogsGameDefines.StreetRankingChartLabelText);
    StartCoroutine(RankingStartSlowly());
  }

  /// <summary>
  /// Change the the house button executiion function
  /// </summary>
  /// <param name="btn"></param>
  public void GoHomeFunction(UIButton btn)
  {
  	// When leaving a friend's house while one of the friend's dogs is selected, the player's own
  	// pet is reselected before the house scene loads.
  	if(Application.loadedLevelName == "friendshouse")
    {
      if(newGameMain.instance.selectDogManager.user_id != GameData.instance.RoleInfo.UserID)
      {
        newGameMain.instance.SetSelectPet(newGameMain.instance.VisitFriendsDogID ,GameData.instance.RoleInfo.UserID);
      }
    }
    LoadingLevelControl.instance.StartToLoading();
    newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
  }
  
  /// <summary>
  /// Destroys every object in `mFoodForPracticeList`. The list itself is not emptied here.
  /// </summary>
  public void DestroymFoodForPractice()
  {
  	foreach(GameObject mGameObject in mFoodForPracticeList)
    {
    	Destroy(mGameObject);
    }
  }
  
  //**************************NoticeBroad

  /// <summary>
  /// Load neccassery reverence
  /// </summary>
  public void LoadNotice()
  {
    // Starts idle: with `isshowdone` true, the next queued notice is shown as soon as it arrives.
    isshowdone = true;
    isfriendapplyshow = false;

    notice_window = GameObject.Find("Message Notice Window");
    // These lookups need each named object to exist in the scene. The invite button is found under
    // the name "Friend_Note_VisitBtn".
    player_text = (SpriteText)GameObject.Find("PlayerInfo_Text").GetComponent("SpriteText");
    notice_message = (SpriteText)GameObject.Find("Message_text").GetComponent("SpriteText");
    Friend_Note_ViewBtn = GameObject.Find("Friend_Note_ViewBtn").GetComponent<UIButton>();
    Friend_Note_ViewBtn.Text = DogsGameDefines.Btn_Lable_View_Friend_Text;
    Friend_Note_YesBtn = GameObject.Find("Friend_Note_YesBtn").GetComponent<UIButton>();
    Friend_Note_YesBtn.Text = DogsGameDefines.Visit_Btn_Show_Text;
    Friend_Note_InviteBtn = GameObject.Find("Friend_Note_VisitBtn").GetComponent<UIButton>();
    Friend_Note_InviteBtn.Text = DogsGameDefines.Visit_Btn_Show_Text;
    Friend_Note_AppleBtn = GameObject.Find("Friend_Note_AppleBtn").GetComponent<UIButton>();
    Friend_Note_AppleBtn.Text = DogsGameDefines.Friend_SendApple_Show_Text_Note;
    Friend_Note_RefuseBtn = GameObject.Find("Friend_Note_RefuseBtn").GetComponent<UIButton>();
    Friend_Note_RefuseBtn.Text = DogsGameDefines.FriendlyRefuse;

    // -1 and `EGLT_Unknown` mark that no notice target is selected yet.
    player_id = -1;
    logtype = EnumGameLogType.EGLT_Unknown;

    notice_queue.Clear();

    SetButtonMedthod("Message Notice Window", "Friend_Note_ViewBtn", "TapToPlayerInfo");
    SetButtonMedthod("Message Notice Window", "Friend_Note_YesBtn", "ComfirmFriendApply");
    SetButtonMedthod("Message Notice Window", "Friend_Note_VisitBtn", "NoteTapToVisit");
    SetButtonMedthod("Message Notice Window", "Friend_Note_AppleBtn", "NoteBoundGoods");
    SetButtonMedthod("Message Notice Window", "Friend_Note_RefuseBtn", "NoteRefuseInvite");
    // Ties the notice window to the main panel's show and hide, handled in
    // `ShowHideShowNoticeWindow`.
    UIPrimierShowHideDelegate += ShowHideShowNoticeWindow;
  }

  /// <summary>
  /// Hide show the note Window
  /// </summary>
  /// <param name="isshow"></param>
  private void ShowHideShowNoticeWindow(bool isshow)
  {
    if (isshow)
    {
      // On show, the queue is resumed only if no notice is currently mid-display.
      if (isshowdone)
      {
        ShowNoticeWindow();
      }
    }
    else
    {
      // On hide with nothing being shown, there is nothing to cancel.
      if (isshowdone)
      {
        return;
      }

      // Both display coroutines are stopped by name, which works because they are started by name.
      // The visible notice is then moved off-screen and dropped from the queue, so it is not shown
      // again.
      StopCoroutine("NoticeTranBack");
      StopCoroutine("RemoveNoticeInfo");

      notice_window.transform.localPosition = new Vector3(80f, -500f, 0f);
      if (notice_queue.Count >= 1)
      {
        notice_queue.Dequeue();
      }
      else
      {
        Debuger.Log("Find Sam!Something Wrong!");
      }
      isshowdone = true;
    }
  }

  /// <summary>
  /// DO I should run this show thimg?if so
  /// Do it!
  /// </summary>
  public void ShowNoticeWindow()
  {
    // The head of the queue is only peeked here. It is dequeued later by `RemoveNoticeInfo` or by
    // hiding the window.
    if (notice_queue.Count < 1)
    {
      return;
    }
    isshowdone = false;
    NoticeInfo NewNoticeInfo = (NoticeInfo)notice_queue.Peek();

    // If the entry fits no notice type, nothing is displayed and it is dropped after the normal
    // wait.
    if (!SetShowProcess(NewNoticeInfo))
    {
      StartCoroutine("RemoveNoticeInfo");
      return;
    }
    
    Debuger.Log("Cur_ShowState" + cur_showstate);
    // The window's position depends on whether another panel is open.
    if (cur_showstate == SHOW_STATE.Empty_State)
    {
      notice_window.transform.localPosition = new Vector3(80f, -280f, 0f);
    }
    else
    {
      notice_window.transform.localPosition = new Vector3(-80f, -80f, 0f);
    }
    // The message is placed right after the player name, offset by the name's rendered width.
    notice_message.transform.localPosition = player_text.transform.localPosition + new Vector3(player_text.TotalWidth, 0f, 0f);
    StartCoroutine("NoticeTranBack");
  }

  private IEnumerator NoticeTranBack()
  {
    yield return new WaitForSeconds(DogsGameDefines.Notice_Showtime);
    // After `Notice_Showtime` seconds the window moves off-screen, then `Notice_Waittime` more
    // passes before the entry is dropped.
    notice_window.transform.localPosition = new Vector3(80f, -500f, 0f);
    StartCoroutine("RemoveNoticeInfo");
  }

  private IEnumerator RemoveNoticeInfo()
  {
    yield return new WaitForSeconds(DogsGameDefines.Notice_Waittime);
    if (notice_queue.Count >= 1)
    {
      notice_queue.Dequeue();
    }
    else
    {
      Debuger.Log("Find Sam!Something Wrong!");
    }
    // The chain repeats until the queue is empty, and only then is `isshowdone` set back.
    if (notice_queue.Count < 1)
    {
      isshowdone = true;
    }
    else
    {
      ShowNoticeWindow();
    }
  }

  /// <summary>
  /// Add notice info to the notice info 
  /// </summary>
  /// <param name="fromUserID"></param>
  /// <param name="fromRoleName"></param>
  /// <param name="state"></param>
  public void ReceiveNoticeInfoToArrey(int fromUserID, string fromRoleName, OTHERSTATE state)
  {
    // No notices are queued while the furniture or dog-game state is active.
    if (cur_showstate == SHOW_STATE.Furniture_State
      || cur_showstate == SHOW_STATE.DogGame_State)
    {
      return;
    }

    NoticeInfo notice_info;
    notice_info.RoleName = fromRoleName;
    notice_info.VisitUserID = fromUserID;
    notice_info.logtype = EnumGameLogType.EGLT_Unknown;
    notice_info.logcontext = EnumGameLogContext.EGLC_Unknown;
    notice_info.otherstate = state;
    notice_info.CurUserDogId = 0;

    // Queued entries wait their turn; display starts at once only if nothing is showing.
    notice_queue.Enqueue(notice_info);
    if (isshowdone)
    {
      ShowNoticeWindow();
    }

  }

  /// <summary>
  /// Queues a visit notice and keeps the visitor's dog id, which the gift button later uses.
  /// </summary>
  public void ReceiveNoticeInfoToArrey(PtCntUserVisitedLogInfo visit_info,int followuserdogid)
  {

    if (cur_showstate == SHOW_STATE.Furniture_State || cur_showstate == SHOW_STATE.DogGame_State)
    {
      return;
    }
    NoticeInfo notice_info;
    notice_info.RoleName = visit_info.RoleName;
    notice_info.VisitUserID = visit_info.VisitUserID;
    notice_info.logtype = EnumGameLogType.EGLT_Unknown;
    notice_info.logcontext = EnumGameLogContext.EGLC_Unknown;
    notice_info.otherstate = OTHERSTATE.VISITSTATE;
    notice_info.CurUserDogId = followuserdogid;
    Debuger.Log("CurUserDogId" + notice_info.CurUserDogId);
    notice_queue.Enqueue(notice_info);

    if (isshowdone)
    {
      ShowNoticeWindow();
    }
  }
  /// <summary>
  /// receive game log push from server
  /// </summary>
  /// <param name="gamelog"></param>
  public void ReceiveNoticeInfoToArrey(PtCntUserGameLogInfo gamelog)
  {
    // Only unaudited requests (`FriendAudited` 0) are handled. A friend request stores the sender
    // id in `friendappy` for `CpmfirmFriendApply`, while a proposal opens a confirm dialog.
    if (gamelog.LogContext == EnumGameLogContext.EGLC_FriendApply && gamelog.FriendAudited.Equals((byte)0))
    {
      friendappy.Enqueue(gamelog.RelatedUserID);
      PopOutFriendApply(gamelog);
    }
    else if (gamelog.LogContext == EnumGameLogContext.EGLC_MakeProposal && gamelog.FriendAudited.Equals((byte)0))
    {
      PopOutProposalApply(gamelog);
    }
  }

  private void PopOutProposalApply(PtCntUserGameLogInfo gamelog)
  {
    UINoteWindow note = new UINoteWindow();
    note.note1 = DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_Proposal, gamelog.LogParam);
    note.UINoteActionComFirmDele += CpmfirmProposalApply;
    note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
    // The comment message and related user id are packed into one '|'-separated string, and
    // `CpmfirmProposalApply` splits and parses it.
    note.Data = gamelog.CommentMsg + "|" + gamelog.RelatedUserID;
    UINoteWindow.instance.AddOneShowToNoteList(note);
  }

  public void CpmfirmProposalApply(UINoteWindow note)
  {
    string[] data = note.Data.ToString().Split('|');
    NetControl.instance.netbase.AuditMakeProposal(int.Parse(data[0]), int.Parse(data[2]), int.Parse(data[1]), 1);
  }

  /// <summary>
  /// pop out the friend apply information
  /// </summary>
  /// <param name="gamelog"></param>
  private void PopOutFriendApply(PtCntUserGameLogInfo gamelog)
  {
    // Records a pending friend request in game data and shows the marker through `instance` when
    // that exists.
    GameData.instance.HasOffLineFriendApply = 1;
    if (instance != null)
    {
      instance.HasOffLineFriendApplyNote(true);
    }
  }

  private void CpmfirmFriendApply()
  {
    
    int player_id = -1;
    // Accepts the oldest stored request. An empty queue does nothing.
    if (friendappy.Count < 1)
    {
      return;
    }
    else
    {
      player_id = (int)friendappy.Peek();
      friendappy.Dequeue();
      NetControl.instance.netbase.AuditFriendApply(player_id,1);
    }
    
  }

  /// <summary>
  /// Set The notice info which is just a reflect of the friendwindow info.
  /// </summary>
  /// <param name="thisinfo"></param>
  private bool SetShowProcess(NoticeInfo thisinfo)
  {
    // Branches are checked in turn and each match overwrites the texts and target, so a later
    // matching branch wins. Returns false when no branch matched.
    bool isnone = false;
    if (thisinfo.logcontext == EnumGameLogContext.EGLC_FriendApply)
    {
      notice_message.Text = DogsGameDefines.MESSAGE_FRIEND_APPLY.Substring(5, DogsGameDefines.MESSAGE_FRIEND_APPLY.Length - 5);
      player_text.Text = thisinfo.RoleName;
      logtype = thisinfo.logtype;
      player_id = thisinfo.VisitUserID;
      ShowHideButtons(2);
      isnone = true;
    }

    if (thisinfo.otherstate == OTHERSTATE.VISITSTATE)
    {
      notice_message.Text = DogsGameDefines.Visit_Text;
      player_text.Text = thisinfo.RoleName;
      logtype = thisinfo.logtype;
      player_id = thisinfo.VisitUserID;
      playerdog_id = thisinfo.CurUserDogId;
      ShowHideButtons(1);
      isnone = true;
    }

    if (thisinfo.otherstate == OTHERSTATE.INVITED)
    {
      notice_message.Text = DogsGameDefines.Friend_Invite_Show_Note;
      player_text.Text = thisinfo.RoleName;
      logtype = thisinfo.logtype;
      player_id = thisinfo.VisitUserID;
      ShowHideButtons(3);
      isnone = true;
    }

    // Outside the empty state the view button is hidden even if the chosen layout showed it.
    if (cur_showstate != SHOW_STATE.Empty_State)
    {
      Friend_Note_ViewBtn.Hide(true);
    }

    return isnone;

  }

  /// <summary>
  /// Hide or show the note button
  /// </summary>
  /// <param name="sign"></param>
  public void ShowHideButtons(int sign)
  {
    // `sign` picks the button set: 1 shows view and gift, 2 shows view and accept, and 3 shows
    // view, refuse and invite. A value of 0 or less hides them all.
    Friend_Note_ViewBtn.Hide(!(sign > 0));
    Friend_Note_YesBtn.Hide(!(sign == 2));
    Friend_Note_RefuseBtn.Hide(!(sign == 3));
    Friend_Note_InviteBtn.Hide(!(sign == 3));
    Friend_Note_AppleBtn.Hide(!(sign == 1));
  }


  #region Button Function Implement
  /// <summary>
  /// Friend Apply Active
  /// </summary>
  /// <param name="btn"></param>
  public void ComfirmFriendApply(UIButton btn)
  {
    // Acts on `player_id` from the notice currently shown.
    NetControl.instance.netbase.AuditFriendApply(player_id, 1);
  }

  /// <summary>
  /// It will show the friend's information from the note.
  /// </summary>
  /// <param name="btn"></param>
  public void TapToPlayerInfo(UIButton btn)
  {
    // Profile viewing and visiting from a notice are ignored while another panel is open.
    if (cur_showstate != SHOW_STATE.Empty_State)
    {
      return;
    }
    CheckUIFocus();
    RequestRoleInfoFromSever(player_id);
  }

  /// <summary>
  /// Visit the Friend's House from Friend Note
  /// </summary>
  /// <param name="btn"></param>
  public void NoteTapToVisit(UIButton btn)
  {
    if (cur_showstate != SHOW_STATE.Empty_State)
    {
      return;
    }
    EnterVisitFriendFun(player_id);
  }

  /// <summary>
  /// Bound Goods to the player!
  /// </summary>
  /// <param name="btn"></param>
  public void NoteBoundGoods(UIButton btn)
  {
    // Uses both the player id and the dog id from a visit notice.
    RoomsBoundGoods(player_id,playerdog_id);
  }

  /// <summary>
  /// Feducing invite
  /// </summary>
  /// <param name="btn"></param>
  public void NoteRefuseInvite(UIButton btn)
  {
    NetControl.instance.netbase.RefuseOneInvite(player_id);
  }

  #endregion

  #region Client Base Function

  /// <summary>
  /// Enter send mail with the player
  /// </summary>
  /// <param name="cur_select_id"></param>
  private void EnterSendMailWithFunc(int cur_select_id)
  {
    // Ids of 0 or less are ignored.
    if (cur_select_id > 0)
    {
      CheckUIFocus();
      if (UIChatBroad.instance != null)
      {
        UIChatBroad.instance.EnterSendMail(cur_select_id);
      }
    }
  }


  /// <summary>
  /// Enter chat with the player
  /// </summary>
  /// <param name="cur_select_id"></param>
  private void EnterChatWithFunc(int cur_select_id)
  {
    if (cur_select_id > 0)
    {
      // Chat opens only for users in the friend list. An offline friend gets a message instead.
      if (!GameData.instance.FriendList.ContainsKey(cur_select_id))
      {
        return;
      }
      if (GameData.instance.FriendList[cur_select_id].C_IsOnline == 0)
      {
        MyExceptionManager.instance.ExceptWindowShow(DogsGameDefines.Cannot_Chat_Off_Liner_User);
      }
      else if (UIChatBroad.instance != null)
      {
        UIChatBroad.instance.EnterPrivateChat(cur_select_id);
      }
    }
  }

  private void EnterVisitFriendFun(int cur_select_id)
  {
    string tempDogPropertyNote = string.Empty;
    // The dog's readiness to go out is checked only when leaving the player's own house or
    // backyard, and a failed check shows its message and stops.
    if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE ||
       newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
    {
      if (!CheckDogCanGoOut(ref tempDogPropertyNote))
      {
        ExceptionWindowShow(tempDogPropertyNote, true);
        return;
      }
    } 
    // The visit type depends on friendship. Drops are collected before the visit request is sent.
    if (GameData.instance.FriendList.ContainsKey(cur_select_id))
    {
      GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.Friend_House;
    }
    else
    {
      GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.NotFriend_House;
    }
	if(GetDropManager.instance != null)
    {
      GetDropManager.instance.CollectAllDrops();
    }
    NetControl.instance.VisitFriendUser(newGameMain.instance.selectDogManager.dog_id, cur_select_id, 0, 0);
  }

  private void ChangeFriendsState(FRIENDS_STATE state)
  {
    //defination in the UITutorial
    UITutorial.instance.TutorialTrigger((int)cur_showstate, (int)state);
    // The tutorial trigger above receives the current show state before the new friends state is
    // stored.
    friends_state = state;
    if (FriendButtonbar != null)
    {
      FriendButtonbar.IsHideMoodDestroy = true;
      FriendButtonbar.Dis_Enalbe = true;
    }
  }

  /// <summary>
  /// Set the call back when clicking the enter button Event.
  /// </summary>
  /// <param name="del"></param>
  private void SetFriendShowItemDel(GetObjShowItem del)
  {
    // A null delegate is ignored and the previous callback is kept.
    if (del != null)
    {
      GetFriendShowItem = null;
      GetFriendShowItem = del;
    }
  }
	#endregion
  }
