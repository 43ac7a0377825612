/*
 * Partial UIHouse code that wires the main screen's buttons and reacts to them: opening
 * sub-windows, switching scenes from the map, the camera/photo toggle, the collect-money-card
 * purchase flow and the per-scene greying of menu items. It also runs the "touch the pet" loop.
 * DogBeenTouchStartCal loads the care bars and starts a repeating 0.1 s tick. TouchDogBarUpdata
 * raises the intimacy bar and spawns exp/maturity drops. TouchMyDogOver stops the tick and reports
 * the accumulated gain to the server. The Load* and *Init methods must run before the click
 * handlers, because they cache the buttons, panels and bars those handlers use.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using protocol;


public partial class UIHouse : UIBase
{
    #region 展会按钮

    /// <summary>
    /// Each window opener first calls CheckUIFocus, then asks BaseUIContent to select the named
    /// window with an argument of 0.
    /// </summary>
    public void ClickOpenActivity(UIButton btn)
    {
        CheckUIFocus();
        BaseUIContent.SelectOne("UIActivity", 0);
    }
    public void ClickOpenGift(UIButton btn)
    {
        CheckUIFocus();
        BaseUIContent.SelectOne("UIGift", 0);
    }

   #endregion

    #region 游戏支持按钮
    /// <summary>
    /// Looks the settings button up by its scene object name and binds it to ClickOpenGameSupport
    /// on this script.
    /// </summary>
    void LoadGameSupport()
    { 
        UIGameSupportBtn = GameObject.Find("Setting Btn").GetComponent<UIButton>();
        SetButtonMetthodInCurScript(UIGameSupportBtn, "ClickOpenGameSupport");
    }

    /// <summary>
    /// Switches the show state before opening the window, so the HUD is in Setting_State while the
    /// support window is up.
    /// </summary>
    public void ClickOpenGameSupport(UIButton btn)
    {
        CheckUIFocus();
        ChangeShowState(SHOW_STATE.Setting_State);
        BaseUIContent.SelectOne("UIGameSupport", 0);
      
    }

    /// <summary>
    /// Receives a status string from the login/share layer. The connecting spinner is always closed
    /// first. The matching case then shows a popup. A string that matches no case only closes the
    /// spinner.
    /// </summary>
    public void WBLoginNote(string info)
    {
        OPCloseConectingWaiting(false);

        switch (info)
        {
            case "LogInSuccess":    
                ExceptionWindowShow(DogsGameDefines.WB_LOGIN_SUCCESS, true);
                break;
            case "LogInFail":       
                ExceptionWindowShow(DogsGameDefines.WB_LOGIN_FALI, true);
                break;
            case "CloseConnect":    
                OPCloseConectingWaiting(false);//连接取消后直接关闭旋转等待
                break;

            // Passes a second true argument to close the spinner, unlike the other cases.
            case "CloseCircle":
                //安装和HTML大厅联调，屏蔽微博开关支持界面红心旋转加载
                OPCloseConectingWaiting(false, true);//连接取消后直接关闭旋转等待
                break;
            case "LogOutSuccess":
                ExceptionWindowShow(DogsGameDefines.WB_LOGOUT_SUCCESS, true);
                break;
            case "LogOutFail":
                ExceptionWindowShow(DogsGameDefines.WB_LOGOUT_FALI, true);
                break;

            case "SendSuccess":
                ExceptionWindowShow(DogsGameDefines.SEND_NOTE_SUCCESS, true);
                break;
            case "SendFail":
                ExceptionWindowShow(DogsGameDefines.SEND_NOTE_FAIL, true);
                break;
            // A successful picture share also notifies the server through SharePhoto, in addition
            // to showing the popup.
            case "SharePicSuccess":
                ExceptionWindowShow(DogsGameDefines.SHARE_PIC_SUCCESS, true);
                NetControl.instance.netbase.SharePhoto();
                break;
            case "SharePicFail":
                ExceptionWindowShow(DogsGameDefines.SHARE_PIC_FAIL, true);
                break;
        }

    }
    #endregion

    #region 俱乐部按钮
    /// <summary>
    /// Caches the clan button, sets its caption from DogsGameDefines.ClanWord and routes its click
    /// to ClickOpenClan.
    /// </summary>
    void LoadClan()
    {
        UIClanButton = GameObject.Find("Clan Btn").GetComponent<UIButton>();
        UIClanButton.Text = DogsGameDefines.ClanWord;
        SetButtonMetthodInCurScript(UIClanButton, "ClickOpenClan");
    }


    public void ClickOpenClan(UIButton btn)
    {
        CheckUIFocus();
        ChangeShowState(SHOW_STATE.Clan_State);
        BaseUIContent.SelectOne("UIClan", 0);
    }
    #endregion

    #region 当前宠物亲密度
    /// <summary>
    /// Reading returns the intimacy bar's current fill (0 to 1). Writing also adds the change to
    /// delta_mood, which TouchMyDogOver later reports.
    /// </summary>
    public float TouchMoodValue
    {
        get
        {
            return CarePetTouchBar.Value;
        }
        set
        {
            // Only writes that leave the bar at or below full count toward delta_mood. Example:
            // bar 0.50 set to 0.52 adds 0.02. A write above 1 changes the bar but adds nothing.
            if (value <= 1f)//只有在不满的时候减去原来+新增的得到新增量
            {
                delta_mood += (value - CarePetTouchBar.Value);
            }

            CarePetTouchBar.Value = value;
        }
    }

    #endregion


    #region 关怀状态按钮
    /// <summary>
    /// Resets the accumulated mood and derives the per-tick step. Ticks come every 0.1 s, so the
    /// step is 1/(10*FULL_MOOD_TOUCH_TIME), and an empty bar fills in FULL_MOOD_TOUCH_TIME seconds.
    /// Example: a value of 5 gives a step of 0.02, which is 50 ticks.
    /// </summary>
    void LoadChangeStateCareBarWindow()
    {
        delta_mood = 0.0001f;
        touchmydogdelta = 1f / (10 * DogsGameDefines.FULL_MOOD_TOUCH_TIME);

        CarePetFoodBar = (UIProgressBar)GameObject.Find("CarePetFoodBar").GetComponent("UIProgressBar");
        CarePetThistyBar = (UIProgressBar)GameObject.Find("CarePetThistyBar").GetComponent("UIProgressBar");
        CarePetTouchBar = (UIProgressBar)GameObject.Find("CarePetTouchBar").GetComponent("UIProgressBar");

        // The food and thirst bars are found but hidden; only the touch bar stays visible here.
        ShowHideChangeStateBtn(false, CarePetThistyBar.gameObject);
        ShowHideChangeStateBtn(false, CarePetFoodBar.gameObject);
    }

    /// <summary>
    /// Loads the three care bars from the selected dog's stored food, water and intimacy, converted
    /// to fractions. It also clears the per-session drop counters.
    /// </summary>
    public void SetChangeStateCareBarStart()
    {
        CarePetFoodBar.Value = DogsShowInfo.GetPercDogsFood(GameData.instance.ViewSelectDogInfo().Food);
        CarePetThistyBar.Value = DogsShowInfo.GetPercDogsWater(GameData.instance.ViewSelectDogInfo().Water);
        // Going through the property setter also adds this jump into delta_mood.
        // DogBeenTouchStartCal resets delta_mood afterwards so the load itself is not reported.
        TouchMoodValue = DogsShowInfo.GetPercDogsMood(GameData.instance.ViewSelectDogInfo().Intimacy);

        touchdogaddoffset = 0f;
        touchdogaddexp = touchdogaddmaturity = 0;

        // In the owner's or a friend's house, drops left from the previous session are handed back
        // by PutOnOffSendToServer before a new session starts.
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE || 
            newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
        {
            //将掉落在前一个宿主化扔掉的所有掉落出脚本放回对象池
            GetDropManager.instance.PutOnOffSendToServer();
        }
       
    }

    /// <summary>
    /// Entry point for a touch session. It refreshes the bars, then schedules TouchDogBarUpdata
    /// every 0.1 s and raises TouchDogFlag so TouchMyDogOver knows the tick must be cancelled.
    /// </summary>
    public void DogBeenTouchStartCal()
    {
        SetChangeStateCareBarStart();

        InvokeRepeating("TouchDogBarUpdata", 0f, 0.1f);
        // Reset after SetChangeStateCareBarStart, so only increases made by later ticks are
        // counted.
        delta_mood = 0.0001f;
        TouchDogFlag = true;
    }

    #region 计算吻宝宝的掉落
    /// <summary>
    /// One 0.1 s tick. It stops the loop once the bar is full. It skips the tick while the selected
    /// dog manager's IsWashing is false. Otherwise it adds one step to both the bar and the drop
    /// offset.
    /// </summary>
    void TouchDogBarUpdata()
    {
        if (TouchMoodValue >= 1)
        {
            TouchMyDogStopUpdata();
            return;
        }
        
        // No progress is made unless IsWashing is true; the repeating invoke keeps running and
        // simply returns.
        if (!newGameMain.instance.selectDogManager.IsWashing)
        {
            return;
        }

        TouchMoodValue += touchmydogdelta;
        touchdogaddoffset += touchmydogdelta;

        //吻宝宝教程中显示
        if (UITutorial.instance.CheckCurAttribute(EnumDogProp.EDP_Intimacy, (int)(TouchMoodValue * 100f)) &&
            UITutorial.instance.CheckCurTaskAndUnFinished(1002))
        {
            ShowHideChangeStateBtn(true, PracticeReturnBtn);
        }

        // Each full 0.1 of bar gained spawns one exp drop and one maturity drop and adds the same
        // amounts to the session totals. Example: with a 0.02 step this fires every fifth tick.
        // Subtracting 0.1, rather than zeroing, carries any remainder into the next drop.
        if (TouchMoodValue <= 1 && touchdogaddoffset >= 0.1f)//每个心增加后都会掉落东西
        {
            touchdogaddexp += DogsGameDefines.DOG_TOUCH_FOR_EXP_DROP;
            touchdogaddmaturity += DogsGameDefines.DOG_TOUCH_FOR_MATURITY_DROP;
            GetDropManager.instance.CreateExpForDog(newGameMain.instance.selectPetControl,
                                                    DogsGameDefines.DOG_TOUCH_FOR_EXP_DROP, "drop_exp_normal");
            GetDropManager.instance.Drop2DMaturity(newGameMain.instance.selectPetControl,
                                                   DogsGameDefines.DOG_TOUCH_FOR_MATURITY_DROP, "drop_maturity_dogtouch");
            touchdogaddoffset -= 0.1f;//减去增加掉经验的偏移量
        }
    }

    /// <summary>
    /// Cancels the repeating tick by method name and clears TouchDogFlag; called when the bar fills
    /// or from TouchMyDogOver.
    /// </summary>
    void TouchMyDogStopUpdata()
    {
        CancelInvoke("TouchDogBarUpdata");
        TouchDogFlag = false;
    }

    //吻完宝宝后根据情况发送这段的亲密度增加量
    public void TouchMyDogOver()
    {
        // Stops the tick only if a session is still running; if the bar already filled, it was
        // cancelled in TouchDogBarUpdata.
        if (TouchDogFlag)
        {
            TouchMyDogStopUpdata();
        }

        //发送亲密度的增加量
        int moodAdd = (int)(delta_mood * 100);
        delta_mood = 0f;
        if (moodAdd <= 0)
        {
            return;
        }

        // Reports intimacy percent, the accumulated maturity and the accumulated exp, with 0 in
        // the fifth argument, for the selected dog of the current user.
        NetControl.instance.netbase.
            CaressUpgradeDogProp(GameData.instance.RoleInfo.UserID, newGameMain.instance.selectDogManager.dog_id,
                                    moodAdd, touchdogaddmaturity, 0, touchdogaddexp);
    }
    #endregion

    #endregion

    #region 宠物属性显示UI
	/// <summary>
	/// Caches the full-state effect object, which may be missing; OpCloseDogWindowFullStateEffect
	/// checks for null. It binds the own-dog portrait and every toggle named "DogsDetailImage BG"
	/// to their detail handlers.
	/// </summary>
	void LoadDogsAttributeUI()
	{
		DogFullEffect = GameObject.Find("dogwindowfullstate effect");

        SetButtonMethodInCurScript("DogsPortrait BG", "OpenDogsDetailClick");
        this.SetButtonMethodInCurScriptAll<UIStateToggleBtn>("DogsDetailImage BG", "OpenOtherDogsDetailClick");
	}
	
	public void OpenDogsDetailClick(IUIObject btn)
    {
        CheckUIFocus();
        ChangeShowState(SHOW_STATE.Dogs_State);
	    BaseUIContent.SelectOne("UIDogsDetail", 0);
    }
	
	//打开其他人宠物界面
	public void OpenOtherDogsDetailClick(IUIObject btn)
	{
        CheckUIFocus();
        ChangeShowState(SHOW_STATE.Dogs_State);
		
		Transform tmpMiniDogsItemTrans = btn.transform.parent;
		if (tmpMiniDogsItemTrans != null)
		{
		   	UIMiniDogsItem tmpMiniDogsItem = tmpMiniDogsItemTrans.GetComponent<UIMiniDogsItem>();
			if (tmpMiniDogsItem != null)
			{
	        	BaseUIContent.SelectOne("UIDogsDetail", tmpMiniDogsItem.DogInfo);
			}
		}
	}
	
	//只提醒一次
	void ShowFullStateNote()
	{
		if (readyshowstatenote)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.FourValueFullShowNote);
			readyshowstatenote = false;
			if (gameObject.active)
			{
				StartCoroutine( AutoResumeFlagreadyshowstatenote() );				
			}
		}
	}
	
	IEnumerator AutoResumeFlagreadyshowstatenote()
	{
		yield return new WaitForSeconds(60f);
		readyshowstatenote = true;
	}
	

	/// <summary>
	/// Shows the note (subject to the throttle), turns the effect on and starts a 0.5 s poll. The
	/// poll keeps running until SetDisableFullStateEffectFlag clears IsFullStateFlag.
	/// </summary>
	public void ShowFullStateEffect()
	{	
		ShowFullStateNote();
		
		IsFullStateFlag = true;
		OpCloseDogWindowFullStateEffect(true);
        StartCoroutine( AutoEnableFullStateEffect() );
	}
	
	/// <summary>
	/// Clearing IsFullStateFlag ends the polling loop at its next check; the effect is also hidden
	/// immediately here.
	/// </summary>
	public void SetDisableFullStateEffectFlag()
	{
		IsFullStateFlag = false;
		OpCloseDogWindowFullStateEffect(false);
		StopCoroutine("AutoEnableFullStateEffect");
	}
	
	/// <summary>
	/// Every 0.5 s it re-checks IsFullStateFlag. While set, it starts a fresh copy of itself. Once
	/// cleared, it hides the effect and stops.
	/// </summary>
	IEnumerator AutoEnableFullStateEffect()
	{
	    yield return new WaitForSeconds(0.5f);
		if (IsFullStateFlag)
		{
		    StartCoroutine( AutoEnableFullStateEffect() );
		}
		else
		{
			OpCloseDogWindowFullStateEffect(false);
		}
	}
	
	/// <summary>
	/// Does nothing when the effect object was not found at load time. Otherwise it records the
	/// state in isfulleffectshow and toggles the object and its children.
	/// </summary>
	public void OpCloseDogWindowFullStateEffect(bool isshow)
	{
		if (DogFullEffect == null)
		{
			return;
		}
		
		isfulleffectshow = isshow;
		DogFullEffect.SetActiveRecursively(isshow);
	}
	
    #endregion

    #region 宿主摆设的家具界面显示


    /// <summary>
    /// Places the backyard house model for a furniture ID. A repeat call with the current ID
    /// returns early and spawns nothing.
    /// </summary>
    public void SetPlayerHouse(int houseid)
    {
        if (cur_houseid == houseid)
        {
            return;
        }

        cur_houseid = houseid;
        GameObject tmpobj;

        // ID 0 uses the built-in house00 prefab. Any other ID looks up the furniture entry and
        // loads the prefab whose name is the item's GoodsName.
        if (houseid == 0)
        {
            tmpobj = HelperTool.NewGameObject("01_GameObject/Scene/house/scene_backyard_house00");
        }
        else
        {
            GoodsManager.FurniItem tmpi = GoodsManager.instance.Furni_GetDictInfo(houseid);
            tmpobj = HelperTool.NewGameObject("01_GameObject/Scene/house/" + tmpi.GoodsName);
        }

        // The new house is parented under "scene_backyard" and moved to BACKYARD_HOUSE_POSI in
        // that object's local space.
        GameObject tmpgo = GameObject.Find("scene_backyard");
        tmpobj.transform.parent = tmpgo.transform;
        tmpobj.transform.localPosition = DogsGameDefines.BACKYARD_HOUSE_POSI;
    }



    #endregion

    #region 公园游戏界面

    /// <summary>
    /// Caches the catch progress bar, shows it at local y = -210 and resets it to empty.
    /// HideCatchProgress uses the cached component, so this must be called first.
    /// </summary>
    public void ShowCatchProgress()
    {
        mCatchProgressBar = GameObject.Find("CatchProgress");
        mCatchProgressBarCom = mCatchProgressBar.GetComponent<UIProgressBar>();
        mCatchProgressBarCom.Hide(false);

        Vector3 tmpv3 = new Vector3(0, -210f, 0);
        mCatchProgressBar.transform.localPosition = tmpv3;
        mCatchProgressBarCom.Value = 0;
    }

    public void HideCatchProgress()
    {
        mCatchProgressBarCom.Hide(true);
    }

    //显示一个通知窗口，显示抓到什么东西 
    public void ShowCatchAnimInfoWindow(int regionID, int gatherItemID)
    {
        string regiondes = PtParkRegionInfoConfig.GetParkRegionInfo(regionID).Describe;

        UINoteWindow tmpui = new UINoteWindow();

        // A gatherItemID of zero or below means nothing was caught: only note1 is filled, with
        // "(0)" replaced by the region text.
        if (gatherItemID <= 0)
        {
            tmpui.note1 = DogsGameDefines.PARK_CATCH_NOTHING_PROP.Replace("(0)", regiondes);
        }
        else
        {
            // For a catch, the template's "(0)" becomes the region and "(1)" the item description.
            // The item's icon is loaded from "New Prefab/AnimNpc/" plus its icon name.
            tmpui.Cur_Show_Name = DogsGameDefines.CatchNoteTitile;
            string tmpiconstr = PtGatherItemInfoConfig.GetGatherItemIconName(gatherItemID);
            string tmpever = PtGatherItemInfoConfig.GetGatherItemDescribe(gatherItemID);
            string fromstr = DogsGameDefines.PARK_CATCH_ANIMALS_PROP.Replace("(0)", regiondes);
            fromstr = fromstr.Replace("(1)", tmpever);
            tmpui.AddAnItemToNoteList("New Prefab/AnimNpc/" + tmpiconstr, fromstr);
        }

        UINoteWindow.instance.AddOneShowToNoteList(tmpui);
    }
    #endregion

    #region 照相机模式
    /// <summary>
    /// Wires the camera toggle, the photo window's buttons and the side buttons, and subscribes
    /// their show/hide handlers to UIPrimierShowHideDelegate. It then sets up the collect-money
    /// card, which stays visible only in the house scene.
    /// </summary>
    public void LoadingCameraModeWindow()
    {
		CameraBtn = FindStateToggleBtn("CameraBtn");
		CameraBtn.SetValueChangedDelegate(new EZValueChangedDelegate(TakePhoto));
		
        PhotoWindow = FindPanel("Photo Window");
        PhotoBG = PhotoWindow.uiPanelBase.transform.Find("PhotoBG").GetComponent<UIButton>();
		CameraModeWindow = FindPanel("CameraMode Window");

        // Both "CloseBtn" and "Close Btn" are bound, so either child name in the panel works.
        SetButtonMedthod("Photo Window", "CloseBtn", "PhotoWindowCloseBtnFuc");
        SetButtonMedthod("Photo Window", "Close Btn", "PhotoWindowCloseBtnFuc");
        SetButtonMedthod("Photo Window", "Save Btn", "PhotoWindowSaveBtnFuc");
        SetButtonMedthod("Photo Window", "Share Btn", "PhotoWindowShareBtnFuc");

        FastBuyDiamondBtn = GameObject.Find("BuyDiamondBtn").GetComponent<UIButton>();
        SideFunctionBtn = GameObject.Find("SideFunctionBtn").GetComponent<UIButton>();
        NewMoreGameIcon = GameObject.Find("NewMoreGameIcon").GetComponent<UIButton>();

        SetButtonMetthodInCurScript(SideFunctionBtn, "MainSideFunction");

        // Moving an icon to z = -1000 is how these buttons are kept out of view when MoreGameApi
        // says not to show them.
        if (!MoreGameApi.IsNewVersion)
        {
            NewMoreGameIcon.transform.localPosition = new Vector3(0, 0, -1000);
        }
        if (MoreGameApi.ShouldHidden)
        {
            SideFunctionBtn.transform.localPosition = new Vector3(0, 0, -1000);
        }

        UIPrimierShowHideDelegate += ShowHideSideFunction;

        // The fast-buy diamond button is bound and follows the primary show/hide only in the
        // house, backyard, park and street scenes; in other scenes it is hidden once here.
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE ||
            newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD ||
            newGameMain.instance.curScene == newGameMain.GameScene._GAMEPARK ||
            newGameMain.instance.curScene == newGameMain.GameScene._GAMESTREET)
        {
            SetButtonMetthodInCurScript(FastBuyDiamondBtn, "FastBuyDimond");
            UIPrimierShowHideDelegate += ShowHideFastBuyDiamondWindow;
        }
        else
        {
            ShowHideFastBuyDiamondWindow(false);
        }

        UIPrimierShowHideDelegate += ShowHideCameraModeWindow;

        //收金卡初始化
        CollectMoneyCardInit();
        // HideCollectMoneyCard acts only when isHouse is true, so the house branch sets the flag
        // before calling it. In the house, the card's visibility also follows
        // UIPrimierShowHideDelegate.
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
        {
            isHouse = true;
            HideCollectMoneyCard(false);
            UIPrimierShowHideDelegate += delegate(bool isShow) {
                CollectMoneyCard.gameObject.SetActive(isShow);
            } ;
        }
        else
        {
            HideCollectMoneyCard(true);
            isHouse = false;
        }
    }

    public void FastBuyDimond(UIButton btn)
    {
        EmptyAccountBuyDiamondFun();
    }

    /// <summary>
    /// Moves the new-game badge out of view before opening the MoreGameApi page.
    /// </summary>
    public void MainSideFunction(UIButton btn)
    {
        NewMoreGameIcon.transform.localPosition = new Vector3(0, 0, -1000);
        MoreGameApi.Open();
    }

    /// <summary>
    /// The three share handlers build the same message: the share note text followed by the user
    /// ID, with the image at persistentDataPath/SavedScreen.png. They differ only in the ShareMode
    /// passed to ShareManager.
    /// </summary>
    public void FacebookSharePicture(UIButton bt)
    {
        ShareInfo tmpshifo = new ShareInfo();
        tmpshifo.msg = DogsGameDefines.WB_SHARE_PIC_NOTE + GameData.instance.RoleInfo.UserID;
        tmpshifo.imagePath = Application.persistentDataPath + "/SavedScreen.png";
        ShareManager.Instance.ShareByMode(tmpshifo, ShareMode.Facebook);
    }

    public void SinaSharePicture(UIButton bt)
    {
        ShareInfo tmpshifo = new ShareInfo();
        tmpshifo.msg = DogsGameDefines.WB_SHARE_PIC_NOTE + GameData.instance.RoleInfo.UserID;
        tmpshifo.imagePath = Application.persistentDataPath + "/SavedScreen.png";
        ShareManager.Instance.ShareByMode(tmpshifo, ShareMode.Sina);
    }

    public void WXSharePicture(UIButton bt)
    {
        ShareInfo tmpshifo = new ShareInfo();
        tmpshifo.msg = DogsGameDefines.WB_SHARE_PIC_NOTE + GameData.instance.RoleInfo.UserID;
        tmpshifo.imagePath = Application.persistentDataPath + "/SavedScreen.png";
        ShareManager.Instance.ShareByMode(tmpshifo, ShareMode.Weixin);
    }

    public void SharePicSuccess(string info)
    {
        ExceptionWindowShow(DogsGameDefines.SHARE_PIC_SUCCESS, true);
    }
    
	public void SharePicFail(string info){
		ExceptionWindowShow(DogsGameDefines.SHARE_PIC_FAIL, true);
	}

	//照相功能入口
	public void TakePhoto(IUIObject obj)
	{
        if (mIsShowInterUI)
        {
            HideFriendDogInterUI();
            HideFriendProgress();
        }

		UIStateToggleBtn tmpbtn = (UIStateToggleBtn)obj;
		switch(tmpbtn.StateNum)
		{
			// State 0 leaves photo mode. The photo window is hidden fast, and the show state is
			// restored to PhotoLastState if the HUD was in TakePhoto_State, or otherwise
			// re-applied. cur_showstate is set to Empty_State before the restore call.
			case 0:
                PhotoWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.FAST_HIDE);
				SHOW_STATE tmps = cur_showstate;
				cur_showstate = SHOW_STATE.Empty_State;
				if (tmps == SHOW_STATE.TakePhoto_State)
				{
					ChangeShowState(PhotoLastState);
				}
				else
				{
				    ChangeShowState(tmps);
				}
				
				// SendMessage delivers "DestoryPhoto" to components on this same GameObject.
				SendMessage("DestoryPhoto");
				break;
			// State 1 enters photo mode. The current show state is saved in PhotoLastState so
			// state 0 can return to it, then "takePhoto" is sent to this GameObject's components.
			case 1:
				PhotoLastState = cur_showstate;
				Debuger.Log(cur_showstate);
				ChangeShowState(SHOW_STATE.TakePhoto_State);
				SendMessage("takePhoto");
				break;
			default:break;
		}
		
	}
	
	/// <summary>
	/// Close, Save and Share all just flip CameraBtn. The toggle's value-changed delegate then runs
	/// TakePhoto with state 0, which leaves photo mode.
	/// </summary>
	public void PhotoWindowCloseBtnFuc(UIButton btn)
	{
		CameraBtn.ToggleState();
	}


	public void PhotoWindowSaveBtnFuc(UIButton btn)
	{
		CameraBtn.ToggleState();
	}
	
	public void PhotoWindowShareBtnFuc(UIButton btn)
	{
		CameraBtn.ToggleState();
	}
	
	/// <summary>
	/// Hide takes the opposite flag, so passing isshow = true makes both side buttons visible.
	/// </summary>
	void ShowHideSideFunction(bool isshow)
    {
        SideFunctionBtn.Hide(!isshow);
        NewMoreGameIcon.Hide(!isshow);
    }

    void ShowHideFastBuyDiamondWindow(bool isshow)
    {
        FastBuyDiamondBtn.Hide(!isshow);
    }
	
	/// <summary>
	/// Before the camera-mode window is hidden, an active camera (state 1) is toggled off so photo
	/// mode is left properly rather than hidden mid-shot.
	/// </summary>
	void ShowHideCameraModeWindow(bool isshow)
    {
        if (isshow)
        {
            CameraModeWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.FAST_SHOW);
        }
        else
        {
            if (CameraBtn.StateNum == 1)
            {
                CameraBtn.ToggleState();
            }
            CameraModeWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.FAST_HIDE);
        }
    }
	
	#endregion

    #region 收金卡

    /// <summary>
    /// Finds the card button and routes its click to UseCollectMoneyCard on this script.
    /// </summary>
    void CollectMoneyCardInit()
    {
        CollectMoneyCard = GameObject.Find("CollectMoneyCard").GetComponent<UIButton>();
        CollectMoneyCard.scriptWithMethodToInvoke = this;
        SetButtonMetthodInCurScript(CollectMoneyCard, "UseCollectMoneyCard");
    }

    public void HideCollectMoneyCard(bool isHide)
    {
        if (isHouse)
        {
            CollectMoneyCard.gameObject.SetActive(!isHide);
        }
    }
    /// <summary>
    /// Queues a two-button confirmation note; only the confirm button proceeds, by calling
    /// UseCollectMoneyCardFun.
    /// </summary>
    public void UseCollectMoneyCard(UIButton btn)
    {
        UINoteWindow tmpnote = new UINoteWindow();
        tmpnote.note1 = DogsGameDefines.UseCollectMoneyCardInfo;
        tmpnote.UINoteWindowComFirmDele = UseCollectMoneyCardFun;
        tmpnote.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        UINoteWindow.instance.AddOneShowToNoteList(tmpnote);
    }

    /// <summary>
    /// Refuses if the current gain fatigue plus the number of placed furniture objects would exceed
    /// the user's limit. Example: 95 + 8 = 103 against a limit of 100 is refused. Otherwise it uses
    /// the first bag item with GoodsID 99023 in the first room of RoomList; with none in the bag,
    /// it offers to buy that ID for cash.
    /// </summary>
    public void UseCollectMoneyCardFun()
    {
        int dogsmonsterfurnicount = FurniControlManager.instance.furni_list.Count;
        PtCntUserSelfInfo tmpusi = GameData.instance.RoleSelfInfo;

        //判断是否已到达疲劳极限
        if (tmpusi.GainFatigue + dogsmonsterfurnicount > tmpusi.C_GainMobilityLimit)//新的规则，适用于一切增加疲劳的功能
        {
            instance.ExceptionWindowShow(DogsGameDefines.ExceedGainMobilityLimit, false);
            return;
        }

        foreach (PtCntUserGoodsInfo tmpgoodsinfo in GameData.instance.RoleInfo.GoodsBag)
        {
            if (tmpgoodsinfo.GoodsID == 99023)
            {
                PtCntUserRoomInfo tmproom = (PtCntUserRoomInfo)GameData.instance.RoleInfo.RoomList[0];
                NetControl.instance.netbase.UseFurnitureDropCard(tmpgoodsinfo.GoodsID, tmpgoodsinfo.UniqueID, tmproom.RoomID);
                return;
            }
        }

        // "XX" in the prompt is replaced by the price looked up for the same goods ID.
        string tmps = DogsGameDefines.NoCollectMoneyCard.Replace("XX", UseORBuyGoodsByID.GetPriceByID(99023));
        UseORBuyGoodsByID.BuyGoodsByID(99023, tmps, EnumMoneyType.EMT_Cash);
    }

    /// <summary>
    /// Shows the amount received in place of "XX". Confirming the note calls
    /// ReFreshCollectMoneyCard.
    /// </summary>
    public void UseCollectMoneyCardSuccess(int addGoldBag)
    {
        UINoteWindow tmpnote = new UINoteWindow();
        tmpnote.note1 = DogsGameDefines.UseCollectMoneyCardSuccess.Replace("XX", addGoldBag.ToString());
        tmpnote.uinote_style = UINoteWindow.UINoteStyle.One_ComFirm;
        tmpnote.UINoteWindowComFirmDele = ReFreshCollectMoneyCard;
        UINoteWindow.instance.AddOneShowToNoteList(tmpnote);
    }

    #endregion

    #region 摆设界面初始化

    /// <summary>
    /// Greys or hides menu entries by scene. The three range checks apply first and can overlap;
    /// the switch then adds scene-specific changes. Example: in the park, rename is hidden and
    /// Furniture, Nursery, Beauty, Cloth and Kennel are all greyed.
    /// </summary>
    void BtnIconSceneShowHideUIManager()
    {
        //家和家的后院里面才显示改名按钮
        if (newGameMain.instance.curScene != newGameMain.GameScene._GAMEHOUSE)
        {
            GameObject.Find("DogsChangeBtn").GetComponent<UIButton>().Hide(true);
            EnalbeButtonToGreyStyle("Item_Furniture", "UIButton");
            EnalbeButtonToGreyStyle("Item_Nursery", "UIButton");
        }
        if (newGameMain.instance.curScene != newGameMain.GameScene._GAMEHOUSE &&
            newGameMain.instance.curScene != newGameMain.GameScene._GAMEBACKYARD)
        {
            GameObject.Find("DogsChangeBtn").GetComponent<UIButton>().Hide(true);
            EnalbeButtonToGreyStyle("Item_Beauty", "UIButton");
            EnalbeButtonToGreyStyle("Item_Cloth", "UIButton");
        }
        if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE ||
            newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD ||
            newGameMain.instance.curScene == newGameMain.GameScene._GAMEPARK ||
            newGameMain.instance.curScene == newGameMain.GameScene._GAMESTREET)
        {
            EnalbeButtonToGreyStyle("Item_Kennel", "UIButton");
        }

        //根据场景显示
        switch (newGameMain.instance.curScene)
        {
            case newGameMain.GameScene._GAMEHOUSE:
                break;
            case newGameMain.GameScene._GAMEBACKYARD:
                EnalbeButtonToGreyStyle("Furniture Button", "UIStateToggleBtn");
                EnalbeButtonToGreyStyle("Item_Furniture", "UIButton");
                break;
            // Only the friend's house also hides HeartIcon; the friend's backyard keeps it.
            case newGameMain.GameScene._FRIENDSHOUSE:
                //主控桃菜单
                GameObject.Find("MainControlBtn").GetComponent<UIStateToggleBtn>().Hide(true);
                GameObject.Find("Friends Button").transform.localPosition = new Vector3(-455f, -330f, 0f);
                //区块
                GameObject.Find("HeartIcon").GetComponent<UIButton>().Hide(true);
                GameObject.Find("IconDiamond").GetComponent<UIButton>().Hide(true);
                GameObject.Find("IconGold").GetComponent<UIButton>().Hide(true);
                GameObject.Find("PlayerHeartBar").GetComponent<UIProgressBar>().Hide(true);
				GameObject.Find("PlayerDiamondText").GetComponent<SpriteText>().Text=string.Empty;
				GameObject.Find("PlayerGoldText").GetComponent<SpriteText>().Text=string.Empty;
                break;
            case newGameMain.GameScene._FRIENDSBACKYARD:
                //主控桃菜单
                GameObject.Find("MainControlBtn").GetComponent<UIStateToggleBtn>().Hide(true);
                GameObject.Find("Friends Button").transform.localPosition = new Vector3(-455f, -330f, 0f);
                //区块
                GameObject.Find("IconDiamond").GetComponent<UIButton>().Hide(true);
                GameObject.Find("IconGold").GetComponent<UIButton>().Hide(true);
                GameObject.Find("PlayerHeartBar").GetComponent<UIProgressBar>().Hide(true);
				GameObject.Find("PlayerDiamondText").GetComponent<SpriteText>().Text=string.Empty;
				GameObject.Find("PlayerGoldText").GetComponent<SpriteText>().Text=string.Empty;
                break;
            case newGameMain.GameScene._GAMEPARK:
                //主控桃菜单
                GameObject.Find("MainControlBtn").GetComponent<UIStateToggleBtn>().Hide(true);
                GameObject.Find("Friends Button").transform.localPosition = new Vector3(-455f, -330f, 0f);
                break;
            case newGameMain.GameScene._GAMESTREET:
                //主控桃菜单
                GameObject.Find("MainControlBtn").GetComponent<UIStateToggleBtn>().Hide(true);
                GameObject.Find("Friends Button").transform.localPosition = new Vector3(-455f, -330f, 0f);

                EnalbeButtonToGreyStyle("Item_Street", "UIButton");
                break;
        }
    }

    #endregion

    #region 地图窗口

    /// <summary>
    /// Caches the map panels and binds each map item to its handler by method name. The names must
    /// match the public methods below exactly; note that Item_Home maps to Map_House and
    /// Item_Kennel to Map_Kernel.
    /// </summary>
    void ShowMapWindowInit()
    {
        MapWindow = FindPanel("Map Window");
        Item_Places = FindPanel("Item_Places");
        Item_Shop = FindPanel("Item_Shop");

        UIButton tmpb = FindButton("Item_Care");
        tmpb.scriptWithMethodToInvoke = this;
        tmpb.methodToInvoke = "Map_Care";

        tmpb = FindButton("Item_Cloth");
        tmpb.scriptWithMethodToInvoke = this;
        tmpb.methodToInvoke = "Map_Cloth";

        tmpb = FindButton("Item_Diamond");
        tmpb.scriptWithMethodToInvoke = this;
        tmpb.methodToInvoke = "Map_Diamond";

        tmpb = FindButton("Item_Furniture");
        tmpb.scriptWithMethodToInvoke = this;
        tmpb.methodToInvoke = "Map_Furniture";

        tmpb = FindButton("Item_Backyard");
        tmpb.scriptWithMethodToInvoke = this;
        tmpb.methodToInvoke = "Map_Backyard";

        tmpb = FindButton("Item_Home");
        tmpb.scriptWithMethodToInvoke = this;
        tmpb.methodToInvoke = "Map_House";

        tmpb = FindButton("Item_Kennel");
        tmpb.scriptWithMethodToInvoke = this;
        tmpb.methodToInvoke = "Map_Kernel";

        tmpb = FindButton("Item_Park");
        tmpb.scriptWithMethodToInvoke = this;
        tmpb.methodToInvoke = "Map_Park";

        tmpb = FindButton("Item_Street");
        tmpb.scriptWithMethodToInvoke = this;
        tmpb.methodToInvoke = "Map_Street";

        tmpb = FindButton("Item_Beauty");
        tmpb.scriptWithMethodToInvoke = this;
        tmpb.methodToInvoke = "Map_Beauty";

        tmpb = FindButton("Item_Nursery");
        tmpb.scriptWithMethodToInvoke = this;
        tmpb.methodToInvoke = "Map_Nursery";
    }

    /// <summary>
    /// Outside the house and backyard it always allows going out. Otherwise it checks the selected
    /// dog's food, water, cleanliness and illness in that order. The first failing check puts the
    /// dog's nickname plus its message into Prompt and returns false. If the selected dog is not in
    /// the list, it returns false with Prompt unchanged.
    /// </summary>
    public bool CheckDogCanGoOut(ref string Prompt)
    {
        if (newGameMain.instance.curScene != newGameMain.GameScene._GAMEHOUSE &&
            newGameMain.instance.curScene != newGameMain.GameScene._GAMEBACKYARD)
        {
            return true;
        }

        int dog_id = newGameMain.instance.selectDogManager.dog_id;
        foreach (PtCntUserDogInfo dogsinfo in GameData.instance.RoleInfo.DogList)
        {
            if (dogsinfo.UserDogID == dog_id)
            {
                if (dogsinfo.Food < DogsGameDefines.OUTDOOR_FOOD_LIMIT)
                {
                    Prompt = dogsinfo.NickName + DogsGameDefines.DogsHungryCanotOut;
                    return false;
                }
                else if (dogsinfo.Water < DogsGameDefines.OUTDOOR_WATER_LIMIT)
                {
                    Prompt = dogsinfo.NickName + DogsGameDefines.DogsThirstyCanotOut;
                    return false;
                }
                else if (dogsinfo.Clean < DogsGameDefines.OUTDOOR_CLEAN_LIMIT)
                {
                    Prompt = dogsinfo.NickName + DogsGameDefines.DogsDirtyCanotOut;
                    return false;
                }
                else if (dogsinfo.Illness > 0)
                {
                    Prompt = dogsinfo.NickName + DogsGameDefines.DogsIllCanotOut;
                    return false;
                }
                return true;
            }
        }

        return false;
    }

    public void BuyDiamondClick(UIButton btn)
    {
        Map_Diamond_Function();
    }

    /// <summary>
    /// Closes the map toggle first if it is open (state 1), then runs the beauty action.
    /// </summary>
    public void Map_Beauty(UIButton btn)
    {
        if (map_btn.StateNum == 1)
            map_btn.ToggleState();
        Fun_Map_Beauty();

    }

    /// <summary>
    /// Only allows the scene change, starts the loading screen and requests the baby dog data; no
    /// scene switch is made here.
    /// </summary>
    public void Map_Nursery(UIButton btn)
    {
        UINursery.CanChangeScene = true;
        LoadingLevelControl.instance.StartToLoading();
        NetControl.instance.netbase.GetBabyDog();
    }

    /// <summary>
    /// Drops are collected before the scene change so none are left behind. The manager may not
    /// exist in every scene, hence the null check.
    /// </summary>
    public void Map_House(UIButton btn)
    {
        //加入掉落结束处理 点击进屋  乱入直接切换到屋里有对应的处理
        if (GetDropManager.instance != null)
        {
            GetDropManager.instance.CollectAllDrops();
        }

        LoadingLevelControl.instance.StartToLoading();
        NetControl.instance.netbase.GoHome();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
    }

    public void Map_Kernel(UIButton btn)
    {
        Map_Kennel_Function();
    }

    void Map_Kennel_Function()
    {
        LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEKENNEL);
    }

    /// <summary>
    /// Only when leaving the house does an ill dog (IllnessFlag &gt; 0) block the move; it shows
    /// the dog's nickname with the illness message.
    /// </summary>
    public void Map_Backyard(UIButton btn)
    {
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
        {
            if (newGameMain.instance.selectDogManager.IllnessFlag > 0)
            {
                ExceptionWindowShow(GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).NickName +
                                        DogsGameDefines.DogsIllCanotOut, true);
                return;
            }
        }

        LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEBACKYARD);
    }

    /// <summary>
    /// From the house or backyard, the full CheckDogCanGoOut rules apply. The server is told via
    /// GoPark with the dog ID before the loading screen and the scene change start.
    /// </summary>
    public void Map_Park(UIButton btn)
    {
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE ||
            newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
        {
            string Prompt = string.Empty;
            if (!CheckDogCanGoOut(ref Prompt))
            {
                ExceptionWindowShow(Prompt, true);
                return;
            }
        }
        NetControl.instance.netbase.GoPark(newGameMain.instance.selectDogManager.dog_id);
        LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEPARK);
    }

    #endregion
}
