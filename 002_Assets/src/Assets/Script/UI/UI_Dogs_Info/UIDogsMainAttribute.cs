/*
 * Drives the selected dog's stats panel. ShowInfo copies a DogsLShowInfo into labels and bars, and
 * routes the dog id, energy and maturity through properties that compare each call with the
 * previous one, so change reports and notes fire only for the local player's dog when the same dog
 * is shown again. When energy reaches zero, a once-per-second countdown runs; when it expires, it
 * sets the dog's bones to 1 locally and pushes the info again. The extend bar and the energy
 * window slide in opposite directions, and the extend bar pulls itself up 5 seconds after it is
 * shown. Start subscribes to UIHouse show/hide events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIDogsMainAttribute:MyShowDataContent<DogsLShowInfo>{

	static UIDogsMainAttribute sInstance = null;
	/// <summary>
	/// Looked up lazily by the object name "Dogs Window", and returns null if no such object
	/// exists. Start also assigns it, so the lookup is only needed before Start has run.
	/// </summary>
	public static UIDogsMainAttribute instance
	{
		get{
			if (!sInstance)
			{
				GameObject temp = GameObject.Find("Dogs Window");
				if(temp){
					sInstance = temp.GetComponent<UIDogsMainAttribute>();
				}
			}
			return sInstance;
		}
	}
	
	public GameObject DogsIconPosi;
	string dogsicon = "";
	GameObject DogsIconObj = null;
	string icon_path = "New Prefab"+"/"+"dogsUI"+"/";
	public bool isMySelf;

	public int CurrUserID;
	//宠物条满时发出的光
	public GameObject DogFullEffect;
	
	//宠物数据显示
	public MyPackSpriteText DogsName;
	public MyPackSpriteText DogsEnergyText;
	public SpriteText DogsMatrity;
	public MyPackSpriteText DogsEnergyCountDown;
	public MyPackUIProcessBar DogsMatrityPercent;
	public MyPackUIProcessBar DogsClean;
	public MyPackUIProcessBar DogsMood;
	public MyPackUIProcessBar DogsFood;
	public MyPackUIProcessBar DogsWater;
	public MyPackSprite DogsPhoto;
	public UIStateToggleBtn DogsGender;
	
	/// <summary>
	/// Write-only property. It destroys and re-instantiates the icon prefab only when the name
	/// changes, loading it from icon_path + value under DogsIconPosi.
	/// </summary>
	public string DogsICon{
		set{
			if(dogsicon != value){
				if(DogsIconObj != null){
					GameObject.Destroy(DogsIconObj);
				}
				DogsIconObj = HelperTool.AddPrefabToParent(DogsIconPosi, icon_path + value);
				dogsicon = value;
			}
		}
	}
	
	public DateTime NextDogsEnergyResumeTime;
	bool isdogextendup = false;
	public UIPanel DogsExtendWindow;
	public UIPanel DogsEnergyWindow;
	int lastuserid;
	/// <summary>
	/// Starting at -1 means the first ShowInfo sees a different dog, so IsSameDog is false and no
	/// change report or maturity note fires on first display.
	/// </summary>
	int lastselectdogid = -1;

	protected void Start(){
		sInstance = this;
		UIHouse.UIPrimierShowHideDelegate += ShowHideDogsMainINFO;
		UpdateChangeDogsFunction();
		ShowHideDogsMainINFO(true);
	}
	
	public override void OnRefresh(){
		if(ShowData != null){
			ShowInfo(ShowData);
		}
	}
	
    public override void ShowInfo(DogsLShowInfo info)
    {
		if(info == null){
			return;
		}
		// The order below matters: CurrUserID must be set before LastSelectDogId, which compares
		// it with lastuserid from the previous call. That call decides IsSameDog, which DogsEnergy
		// and MaturiltyValue then read. lastuserid is updated only at the end.
		isMySelf = info.UserID == GameData.instance.RoleInfo.UserID;
		CurrUserID = info.UserID;
		LastSelectDogId = info.DogsUseId;
		DogsEnergy = info.info.Bones;
		if(DogsName != null){
			DogsName.mText = (info.DogsName);
		}
		if(DogsEnergyText != null){
			DogsEnergyText.mText = info.DogsEnergy ?? string.Empty;
		}
		if(DogsGender != null){
			DogsGender.SetState(info.DogsGender);
		}
		if(DogsMatrity != null){
			DogsMatrity.Text = info.DogsMatrityPercentText ?? string.Empty;
		}
		if(DogsMatrityPercent != null){
			DogsMatrityPercent.mValue = info.DogsMatrityPercent;
		}
		MaturiltyValue = info.DogsMatrityPercent;
		if(DogsClean != null){
			DogsClean.mValue = info.DogsClean;
		}
		if(DogsFood != null){
			DogsFood.mValue = info.DogsFood;
		}
		if(DogsMood != null){
			DogsMood.mValue = info.DogsMood;
		}
		if(DogsWater != null){
			DogsWater.mValue = info.DogsWater;
		}
		NextDogsEnergyResumeTime = info.NextDogsEnergyResumeTime;
		DogsICon = info.info.C_Icon ?? string.Empty;
		
		UpdateChangeDogsFunction();
		lastuserid = info.UserID;
    }

    private void HideSomeInfo()
    {
		DogsEnergyCountDown.mText = " ";
		HelperTool.EnableGameObj(DogFullEffect, false);
    }

    /// <summary>
    /// Setting it to false also turns off UIHouse's full-state effect if that effect is on.
    /// Switching dogs or users therefore clears the glow.
    /// </summary>
    private bool IsSameDog{
		get{
			return issamedog;
		}
		set{
			issamedog = value;
			if(value == false && IsFullStateFlag){
				IsFullStateFlag = value;
			}
		}
	}
	
	/// <summary>
	/// Holds no state of its own: it reads UIHouse's flag and forwards writes to
	/// OpCloseDogWindowFullStateEffect.
	/// </summary>
	private bool IsFullStateFlag{
		get{
			return UIHouse.instance.IsFullStateFlag;
		}
		set{
			UIHouse.instance.OpCloseDogWindowFullStateEffect(value);
		}
	}
	
	bool issamedog = false;
	int dogsenergy = 0;
	float dogsmaturitiy = 1f;
	
	public float MaturiltyValue{
		get{
			return dogsmaturitiy;
		}
		set{
			// The note fires only on an upward crossing for the player's own, unchanged dog that
			// has not learned every motion. For example, 0.95 then 1.0 shows the note, while 1.0
			// then 1.0 does not.
			if(isMySelf && IsSameDog && dogsmaturitiy < 1 && value >=1 && DogsShowInfo.HasLearnAllMotion(LastSelectDogId) == false){
				MaturityFullNote();
			}
			dogsmaturitiy = value;
		}
	}
	
	public int LastSelectDogId{
		get{
			return lastselectdogid;
		}
		set{
			if(lastuserid != CurrUserID || lastselectdogid != value){
				IsSameDog = false;
				lastselectdogid = value;
			}
			else
			{
				IsSameDog = true;
				lastselectdogid = value;
			}
		}
	}	
	
	public int DogsEnergy{
		get{
			return dogsenergy;
		}
		set{
			// Reports the signed delta as "bones". For example, going from 3 to 2 reports -1, but
			// only for the player's own dog when it is shown again.
			if(dogsenergy != value && isMySelf && IsSameDog && MyExceptionManager.instance != null){
				MyExceptionManager.instance.AttributeChange("bones", value - dogsenergy);
			}
			// A value of zero restarts the countdown and a positive value stops it. A negative
			// value leaves the timer as it is.
			if(value == 0){
				ShowEnergyResumeLeftTime();
			}
			else if(value > 0){
				ShowOrHideEnergyResumeTime(false);
			}
			dogsenergy = value;
		}
	}
	
	public UIButton DogsChangeBtn;
	public void UpdateChangeDogsFunction()
	{
		if(DogsChangeBtn == null){
			return;
		}
		if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE){
			// Shown only when more than one dog exists, and only in the house scene. Outside that
			// scene the button keeps its current state.
			DogsChangeBtn.Hide(newGameMain.instance.dogList.Count > 1 ? false : true);
		}
	}
	
	/// <summary>
	/// Switches to the next dog, moves the camera, refreshes the shared dog info, closes the house
	/// control window and drops the extend bar down again.
	/// </summary>
	public void ChangeDogFuctionClick(UIButton btn){
		newGameMain.instance.SetNextDog();
		DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.ChangeDog_State);
		InfoExChange.instance.SetDogsInfo();
		UIHouse.instance.CLoseControlWindowForCallDog();
		showPetExtengBar();
	}

	public void ShowEnergyResumeLeftTime()
	{
		// Cancelling first keeps repeated calls from stacking several InvokeRepeating timers.
		ShowOrHideEnergyResumeTime(false);
		ShowOrHideEnergyResumeTime(true);
	}
	
	
	void ShowOrHideEnergyResumeTime(bool ishow){
		if(ishow){
			InvokeRepeating("ShowCurrentLeftEnergyRusumeTime", 0f,1f);
		}
		else{
			CancelInvoke("ShowCurrentLeftEnergyRusumeTime");
			DogsEnergyCountDown.mText = " ";
		}
	}
    void ShowCurrentLeftEnergyRusumeTime()
    {
        if (DataAnalysis.IsTimeArrive(NextDogsEnergyResumeTime))
        {
            SimulateEnergyResumeTime();
            return;
        }
        // Keeps the mm:ss part of the TimeSpan text. For example, "00:04:37" becomes "04:37".
        DogsEnergyCountDown.Text = (NextDogsEnergyResumeTime - DataAnalysis.GetGameTime()).ToString().Substring(3, 5);
    }

    //模拟体力恢复
    void SimulateEnergyResumeTime()
    {
		// Stops the countdown first so it does not fire again while the refreshed info arrives.
		ShowOrHideEnergyResumeTime(false);
        protocol.PtCntUserDogInfo temp = new protocol.PtCntUserDogInfo();
        if (newGameMain.instance != null && newGameMain.instance.selectDogManager != null)
        {
            temp = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
        }
        // A DogItemID of 0 means no dog was found, which includes the default object used when no
        // dog is selected. In that case nothing is updated.
        if (temp.DogItemID != 0)
        {
            temp.Bones = 1;
            GameData.instance.UpdataDogsInfo(temp);
            InfoExChange.instance.SetDogsInfo();
        }
    }

    private void MaturityFullNote()
    {
        UINoteWindow temp = new UINoteWindow();
        temp.note1 = DogsGameDefines.MATURILTY_FULL_NOTE;
        temp.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
        UINoteWindow.instance.AddOneShowToNoteList(temp);
    }
	
	public void PullUpORDownDogsExtend(UIButton btn)
	{
		// Which action runs depends on the button's GameObject name, so renaming either button
		// disables its branch.
		if(btn.name == "DogsExtendPullUp"){
			pullUPorDownPetExtengBar(true);
		}
		else if(btn.name == "DogsExtendPullDown"){
			showPetExtengBar();
		}
	}

    public void showPetExtengBar()
    {
        pullUPorDownPetExtengBar(false);

        // pullUPorDownPetExtengBar(false) has just cleared isdogextendup, so the 5-second auto
        // pull-up starts whenever this object is active.
        if (isdogextendup == false && this.gameObject.activeSelf)
        {
            StartCoroutine("AutoPullUpPetExtendbar");
        }

		if(UIHouse.instance != null){
			UIHouse.instance.CLoseControlWindowForCallDog();
		}
    }

    IEnumerator AutoPullUpPetExtendbar()
    {
        yield return new WaitForSeconds(5);
        pullUPorDownPetExtengBar(true);
    }

    /// <summary>
    /// The two windows always move in opposite directions: "up" sends the extend bar back and
    /// brings the energy window forward, and "down" does the reverse.
    /// </summary>
    void pullUPorDownPetExtengBar(bool isup)
    {
        if (isup == true)
        {
            DogsExtendWindow.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
            OPCloseEnergyWindow(!isup);
            isdogextendup = true;
        }
        else
        {
            DogsExtendWindow.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
            OPCloseEnergyWindow(!isup);
            isdogextendup = false;
        }
    }

    void OPCloseEnergyWindow(bool isup)
    {
        if (isup == true)
        {
            DogsEnergyWindow.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
        }
        else
        {
            DogsEnergyWindow.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
        }
    }

    /// <summary>
    /// When shown, it blanks the countdown text and the full effect, then redraws from the last
    /// ShowData.
    /// </summary>
    void ShowHideDogsMainINFO(bool isshow)
    {
        HelperTool.EnableGameObj(this.gameObject, isshow);
        if (isshow)
        {
            HideSomeInfo();
            OnRefresh();
        }
    }

}
