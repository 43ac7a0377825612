/*
 * Runs the flow when the player's selected dog meets a dog in a visited friend's house, and covers
 * a few other house actions: contest and rob requests, the proposal sign and the clothes window
 * setup. ShowFriendDogInterUI must run first, because it fills curMainDogInfo, curSelectDogInfo
 * and mSelectedFriendDog, which the propose, make-dog, take-care and relation-action handlers read
 * later. Buttons are wired by method-name strings, so those handlers are found by name when a
 * button is pressed. The Hide* methods undo what the show path sets up: pet states, window
 * visibility, the door flag, the call-dog state and panel positions.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using protocol;

public partial class UIHouse : UIBase
{
	/// <summary>
	/// Exposes isUsedDiamond. DogCopulationToServer reads it through instance and turns it into the
	/// byte flag sent with the copulation request.
	/// </summary>
	public bool UsedDiamondCompulation
	{
		get { return isUsedDiamond; }
	}

	public void ShowFriendDogInterUI ( GameObject dog )
	{
		// Refuses to open the panel when Is_Inter_Same_Dog rejects the clicked dog's dog_id, and
		// leaves all current state untouched.
		if ( Is_Inter_Same_Dog ( dog.GetComponentInChildren<AllPetManager> ().dog_id ) )
		{
			MyExceptionManager.instance.ShowOneMessageToScreen ( DogsGameDefines.DontInterSameDog );
			return ;
		}

		UIButton lvl1Btn = null;
		UIButton lvl2Btn = null;
		UIButton lvl3Btn = null;
		UIButton lvl4Btn = null;
		UIButton lvl5Btn = null;
		UIButton breedBtn = null;
		UIButton takecareBtn = null;
		GameObject lvl5leaveBtn = null;
		CheckUIFocus ();
		ShowHideAllWindow ( false );
		ChangeOpenTheDoorFlag ( false );
		PracticeManager.instance.Call_Dog_State = CallDogState.UnStart;
		this.CameraModeWindow.uiPanelBase.StartTransition ( UIPanelManager.SHOW_MODE.BringInForward ); 
		mIsCanFriednInteract = false;
		mIsShowInterUI = true;
		// A previously selected friend dog is put back to PET_AI before mSelectedFriendDog is
		// replaced, so it does not stay stuck in an interact state.
		if ( mSelectedFriendDog != null )
			( ( AllPetManager ) ( mSelectedFriendDog.GetComponentInChildren ( typeof ( AllPetManager ) ) ) ).ChangePetState ( AllPetManager._PET_STATE.PET_AI );
		mSelectedFriendDog = dog;
		// mFriendDogInteractUI is looked up again on every call because HideFriendDogInterUI nulls
		// the reference after moving the panel away.
		mFriendDogInteractUI = GameObject.Find ( "FriendDogInter" );
		mFriendDogInteractUI.transform.parent = GameObject.Find ( "EZGUI_Camera" ).transform;
		mFriendDogInteractUI.transform.localPosition = new Vector3 ( -4, -92, 400 );
		lvl1Btn = HelperTool.FindChildGameObject ( mFriendDogInteractUI, "Lvl1InteractBt" ).GetComponent ( "UIButton" ) as UIButton;
		lvl2Btn = HelperTool.FindChildGameObject ( mFriendDogInteractUI, "Lvl2InteractBt" ).GetComponent ( "UIButton" ) as UIButton;
		UIButton lvl2_dark = HelperTool.FindChildGameObject ( mFriendDogInteractUI, "Lvl2Dark" ).GetComponent ( "UIButton" ) as UIButton;
		lvl3Btn = HelperTool.FindChildGameObject ( mFriendDogInteractUI, "Lvl3InteractBt" ).GetComponent ( "UIButton" ) as UIButton;
		UIButton lvl3_dark = HelperTool.FindChildGameObject ( mFriendDogInteractUI, "Lvl3Dark" ).GetComponent ( "UIButton" ) as UIButton;
		lvl4Btn = HelperTool.FindChildGameObject ( mFriendDogInteractUI, "Lvl4InteractBt" ).GetComponent ( "UIButton" ) as UIButton;
		UIButton lvl4_dark = HelperTool.FindChildGameObject ( mFriendDogInteractUI, "Lvl4Dark" ).GetComponent ( "UIButton" ) as UIButton;
		UIButton lvl5_dark = HelperTool.FindChildGameObject ( mFriendDogInteractUI, "Lvl5Dark" ).GetComponent ( "UIButton" ) as UIButton;
		lvl5Btn = HelperTool.FindChildGameObject ( mFriendDogInteractUI, "Lvl5InteractBt" ).GetComponent ( "UIButton" ) as UIButton;
		// The buttons call these handlers by string name, so renaming DoInteractActionOne and the
		// other handlers without updating these strings silently unbinds the buttons.
		lvl1Btn.scriptWithMethodToInvoke = this;
		lvl1Btn.methodToInvoke = "DoInteractActionOne";

		lvl2Btn.scriptWithMethodToInvoke = this;
		lvl2Btn.methodToInvoke = "DoInteractActionTwo";

		lvl3Btn.scriptWithMethodToInvoke = this;
		lvl3Btn.methodToInvoke = "DoInteractActionThree";

		lvl4Btn.scriptWithMethodToInvoke = this;
		lvl4Btn.methodToInvoke = "DoInteractActionFour";

		lvl5Btn.scriptWithMethodToInvoke = this;
		lvl5Btn.methodToInvoke = "DoInteractPropose";
		// The propose button is reset to full scale here, and the mate branch below may shrink it
		// to zero again.
		lvl5Btn.transform.localScale = new Vector3 ( 1, 1, 1 );
		
		GameObject.Destroy ( lvl5leaveBtn );
		lvl5leaveBtn = null;

		//relation ship
		mRelationShipDisplay = GameObject.Find ( "RelationshipDisplay" );
		mRelationProgress = mRelationShipDisplay.GetComponent ( "UIProgressBar" ) as UIProgressBar;
		UIButton display_lvl1Btn = HelperTool.FindChildGameObject ( mRelationShipDisplay, "Lvl1InteractBt" ).GetComponent ( "UIButton" ) as UIButton;
		UIButton display_lvl2Btn = HelperTool.FindChildGameObject ( mRelationShipDisplay, "Lvl2InteractBt" ).GetComponent ( "UIButton" ) as UIButton;
		UIButton display_lvl3Btn = HelperTool.FindChildGameObject ( mRelationShipDisplay, "Lvl3InteractBt" ).GetComponent ( "UIButton" ) as UIButton;
		UIButton display_lvl4Btn = HelperTool.FindChildGameObject ( mRelationShipDisplay, "Lvl4InteractBt" ).GetComponent ( "UIButton" ) as UIButton;
		mRelationShipDisplay.transform.position = new Vector3 ( 10060, 9809, 10500 );
		// relationShip stays 0 when the visited user is not in FriendList, which puts the display
		// in the lowest band below.
		int userid = GameData.instance.VisitUserRoleInfo.UserID;
		int relationShip = 0;
		
		if ( GameData.instance.FriendList.ContainsKey ( userid ) )
		{
			PtCntUserFriendInfo friend = GameData.instance.FriendList[userid];
			relationShip = friend.RelationShip;
		}
		
		int selectDogID = mSelectedFriendDog.GetComponentInChildren<AllPetManager> ().dog_id;
		int dogID = newGameMain.instance.selectDogManager.dog_id;
		bool hasPracticalTube = false;	
		// hasPracticalTube is true if any goods entry in the bag has GoodsID 99006. It is one of
		// the conditions for enabling the lvl5 button below.
		foreach ( PtCntUserGoodsInfo good in GameData.instance.RoleInfo.GoodsBag )
		{
			if ( good.GoodsID == 99006 )
			{
				hasPracticalTube = true;
			}
		}
		
		// Each loop keeps the last entry with a matching id. If none matches, curMainDogInfo or
		// curSelectDogInfo keeps whatever value an earlier call left in it.
		foreach ( PtCntUserDogInfo dogInfo in GameData.instance.RoleInfo.DogList )
		{
			if ( dogInfo.UserDogID == newGameMain.instance.selectDogManager.dog_id )
			{
				curMainDogInfo = dogInfo;
			}
		}
		
		foreach ( PtCntUserDogInfo dogInfo in GameData.instance.VisitUserRoleInfo.DogList )
		{
			if ( dogInfo.UserDogID == selectDogID )
			{
				curSelectDogInfo = dogInfo;
			}
		}
		
		// This branch runs only when the main dog's recorded mate is this exact dog of the visited
		// user. The propose button is then hidden by zero scale, and a breed or care button may
		// take its place at the same parent and local position.
		if ( curMainDogInfo.MateUserDogID == curSelectDogInfo.UserDogID && curMainDogInfo.MateUserID == GameData.instance.VisitUserRoleInfo.UserID )
		{	
			lvl5Btn.transform.localScale = new Vector3 ( 0, 0, 0 );
			// The breed button appears when the main dog is Pregnant, or when it is Married with
			// Gender 2.
			if ( curMainDogInfo.MarryState == ( int ) MarriageState.Pregnant || ( curMainDogInfo.MarryState == ( int ) MarriageState.Married && curMainDogInfo.Gender == 2 ) )
			{
				lvl5leaveBtn = HelperTool.NewGameObject ( "UI/Button/BreedInteractBt" );
				lvl5leaveBtn.name = "BreedInteractBtName";
				lvl5leaveBtn.transform.parent = lvl5Btn.transform.parent;
				lvl5leaveBtn.transform.localPosition = lvl5Btn.transform.localPosition;
				breedBtn = lvl5leaveBtn.GetComponent<UIButton> ();
				breedBtn.scriptWithMethodToInvoke = this;
				breedBtn.methodToInvoke = "DoInteractMakeDog";
				lvl5leaveBtn.GetComponentInChildren<SpriteText> ().text = DogsGameDefines.PROPOSE_MAKE_DOG;
			}
			// For a Married main dog with Gender 1, any breed button is destroyed at once and a
			// care button is created instead. The names given to these objects are the ones later
			// found and destroyed by GameObject.Find.
			if ( curMainDogInfo.MarryState == ( int ) MarriageState.Married && curMainDogInfo.Gender == 1 && curMainDogInfo.MateUserDogID == curSelectDogInfo.UserDogID )
			{
				GameObject.DestroyImmediate ( lvl5leaveBtn );
				lvl5leaveBtn = HelperTool.NewGameObject ( "UI/Button/CareInteractBt" );
				lvl5leaveBtn.name = "CareInteractBtName";
				lvl5leaveBtn.transform.parent = lvl5Btn.transform.parent;
				lvl5leaveBtn.transform.localPosition = lvl5Btn.transform.localPosition;
				takecareBtn = lvl5leaveBtn.GetComponent<UIButton> ();
				takecareBtn.scriptWithMethodToInvoke = this;
				takecareBtn.methodToInvoke = "DoInteractTakeCare";
				lvl5leaveBtn.GetComponentInChildren<SpriteText> ().text = DogsGameDefines.PROPOSE_TAKE_CARE;
			}
		}
		else
		{
			// Buttons left over from an earlier opening are found by name and destroyed, so only
			// the current pairing's buttons remain.
			GameObject breedBtnName = GameObject.Find ( "BreedInteractBtName" );
			GameObject TakeCareName = GameObject.Find ( "CareInteractBtName" );
			GameObject PropsoeFetationName = GameObject.Find ( "FetationInteract" );
			GameObject.Destroy ( breedBtnName );
			GameObject.Destroy ( TakeCareName );
			GameObject.Destroy ( PropsoeFetationName );
			if ( curMainDogInfo.MarryState == ( int ) MarriageState.Single )
			{
				lvl5Btn.transform.localScale = new Vector3 ( 1, 1, 1 );
				if ( lvl5leaveBtn != null )
				{
					GameObject.Destroy ( lvl5leaveBtn );
					lvl5leaveBtn = null;
				}
			}
		}
		// The lvl5 dark overlay stays visible (Hide(false)) if any one check fails: same gender,
		// either dog not Single, negative relationship, or no 99006 goods. Only when all of them
		// pass is it hidden.
		if ( curMainDogInfo.Gender == curSelectDogInfo.Gender || curMainDogInfo.MarryState != ( int ) MarriageState.Single || curSelectDogInfo.MarryState != ( int ) MarriageState.Single || relationShip < 0 || !hasPracticalTube )
		{
			lvl5_dark.Hide ( false );
		}
		else
		{
			lvl5_dark.Hide ( true );
		}
		// The relationship bands are 80+, 40–79, 10–39 and below 10. Each band shows one display
		// icon, and the dark overlays of the levels reached are hidden.
		if ( relationShip >= 80 )
		{

			display_lvl1Btn.Hide ( true );
			display_lvl2Btn.Hide ( true );
			display_lvl3Btn.Hide ( true );
			display_lvl4Btn.Hide ( false );
			// Progress within the top band: relationship 90 gives (90-80)*0.05 = 0.5, and 100
			// gives 1.0.
			mRelationProgress.Value = ( relationShip - 80.0f ) * 0.05f;
			lvl2_dark.Hide ( true );
			lvl3_dark.Hide ( true );
			lvl4_dark.Hide ( true );

		}
		else if ( relationShip >= 40 )
		{
			display_lvl1Btn.Hide ( true );
			display_lvl2Btn.Hide ( true );
			display_lvl3Btn.Hide ( false );
			display_lvl4Btn.Hide ( true );
			// Relationship 60 gives (60-40)*0.025 = 0.5, and 80 would give 1.0, which is where the
			// next band starts.
			mRelationProgress.Value = ( relationShip - 40.0f ) * 0.025f;
			lvl2_dark.Hide ( true );
			lvl3_dark.Hide ( true );
			lvl4_dark.Hide ( false );
		}
		else if ( relationShip >= 10 )
		{
			display_lvl1Btn.Hide ( true );
			display_lvl2Btn.Hide ( false );
			display_lvl3Btn.Hide ( true );
			display_lvl4Btn.Hide ( true );
			// Relationship 25 gives (25-10)*0.03 = 0.45.
			mRelationProgress.Value = ( relationShip - 10.0f ) * 0.03f;
			lvl2_dark.Hide ( true );
			lvl3_dark.Hide ( false );
			lvl4_dark.Hide ( false );
		}
		else
		{
			display_lvl1Btn.Hide ( false );
			display_lvl2Btn.Hide ( true );
			display_lvl3Btn.Hide ( true );
			display_lvl4Btn.Hide ( true );
			// Relationship 5 gives 0.5. A negative relationship gives a negative value.
			mRelationProgress.Value = relationShip * 0.1f;
			lvl2_dark.Hide ( false );
			lvl3_dark.Hide ( false );
			lvl4_dark.Hide ( false );
		}
		
		// The friend dog goes into the interact-idle state, and the player's selected dog goes
		// into the friend-idle state, while the panel is open.
		AllPetManager selectDogManager = mSelectedFriendDog.GetComponentInChildren ( typeof ( AllPetManager ) ) as AllPetManager;
		selectDogManager.ChangePetState ( AllPetManager._PET_STATE.PET_FRIEDN_INTERACT_IDLE );
		mSelectedFriendDogManager = selectDogManager;
		newGameMain.instance.selectDogManager.ChangePetState ( AllPetManager._PET_STATE.PET_FRIEDN_IDLE );
	}

	/// <summary>
	/// Tears down the interaction. Both pets return to PET_AI and their mIsInFriendInteract flags
	/// are cleared, then the other windows, the door flag and the call-dog state are restored and
	/// the relationship display is moved away.
	/// </summary>
	public void HideFriendProgress ()
	{
		if ( mSelectedFriendDog != null )
		{
			AllPetManager selectDogManager = mSelectedFriendDog.GetComponentInChildren ( typeof ( AllPetManager ) ) as AllPetManager;
			selectDogManager.mIsInFriendInteract = false;
			selectDogManager.ChangePetState ( AllPetManager._PET_STATE.PET_AI );
		}
		// The player's dog is reset even when no friend dog is selected.
		newGameMain.instance.selectDogManager.ChangePetState ( AllPetManager._PET_STATE.PET_AI );
		newGameMain.instance.selectDogManager.mIsInFriendInteract = false;
		mSelectedFriendDog = null;
		ShowHideAllWindow ( true );
		ChangeOpenTheDoorFlag ( true );
		PracticeManager.instance.Call_Dog_State = CallDogState.Start;
		if ( mRelationShipDisplay != null )
		{
			mRelationShipDisplay.transform.position = new Vector3 ( 10060, 1000, 1000 );
		}
		if ( PracticeManager.instance != null )
		{
			PracticeManager.instance.Call_Dog_State = CallDogState.Start;
		}
	}

	/// <summary>
	/// Unlike HideFriendProgress, this variant leaves both pets' states and flags alone. It also
	/// calls Clear_CommonReturn.
	/// </summary>
	public void NormalHideFriendProgress ()
	{
		mSelectedFriendDog = null;
		ShowHideAllWindow ( true );
		ChangeOpenTheDoorFlag ( true );
		PracticeManager.instance.Call_Dog_State = CallDogState.Start;
		Clear_CommonReturn ();
		if ( mRelationShipDisplay != null )
		{
			mRelationShipDisplay.transform.position = new Vector3 ( 10060, 1000, 1000 );
		}
		if ( PracticeManager.instance != null )
		{
			PracticeManager.instance.Call_Dog_State = CallDogState.Start;
		}
	}

	/// <summary>
	/// Destroys the dynamic breed, care and fetation buttons, looked up by name, then moves the
	/// panel to a fixed position and drops the reference so the next show finds it again.
	/// </summary>
	public void HideFriendDogInterUI ()
	{
		GameObject breedBtnName = GameObject.Find ( "BreedInteractBtName" );
		GameObject TakeCareName = GameObject.Find ( "CareInteractBtName" );
		GameObject PropsoeFetationName = GameObject.Find ( "FetationInteract" );
		GameObject.Destroy ( breedBtnName );
		GameObject.Destroy ( TakeCareName );
		GameObject.Destroy ( PropsoeFetationName );
		mIsShowInterUI = false;
		if ( mFriendDogInteractUI != null )
		{
			mFriendDogInteractUI.transform.position = new Vector3 ( 1000, 1000, 1000 );
			mFriendDogInteractUI = null;
		}
	}

	/// <summary>
	/// If the selected dog has at most 1 bone but another of the player's dogs has more than 1, a
	/// two-button note is shown first, and its confirm still sends the contest request. Example:
	/// the selected dog has 1 bone and another dog has 3, so the note appears. If every dog has at
	/// most 1 bone, the request goes out directly.
	/// </summary>
	public void AskContest ( UIButton btn )
	{
		PtCntUserDogInfo info = GameData.instance.GetCntDogInfoByDogID ( newGameMain.instance.selectDogManager.dog_id );
		if ( info.Bones <= 1 )
		{
			foreach ( newGameMain.SceneDogs dogs in newGameMain.instance.mydogslist )
			{
				PtCntUserDogInfo info2 = GameData.instance.GetCntDogInfoByDogID ( dogs.dog_ID );
				int bones = info2.Bones;
				if ( bones > 1 )
				{
					UINoteWindow win = new UINoteWindow ();
					win.note1 = DogsGameDefines.EnergyNotEnoughWhenContest;
					win.UINoteWindowComFirmDele = delegate
					{
						NetPremier.instance.AskPremier(GameData.instance.VisitUserRoleInfo.UserID);
					};
					win.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
					UINoteWindow.instance.AddOneShowToNoteList ( win );
					return;
				}
			}
		}
		NetPremier.instance.AskPremier ( GameData.instance.VisitUserRoleInfo.UserID );
	}

	/// <summary>
	/// DogContestType 1 is set before the scene change, just as TakePartInRobConterst sets 3 before
	/// the same call.
	/// </summary>
	public void TakePartInConterst ()
	{
		GameData.instance.DogContestType = 1;
		LoadingLevelControl.instance.StartToLoading ();
		newGameMain.instance.ChangeGameScene ( newGameMain.GameScene._GAMECONTEST );
	}

	/// <summary>
	/// Closes the panel and sends the proposal using curSelectDogInfo, which ShowFriendDogInterUI
	/// filled.
	/// </summary>
	public void DoInteractPropose ( UIButton btn )
	{
		HideFriendProgress ();
		HideFriendDogInterUI ();
		NetControl.instance.netbase.DogMakeProposal ( newGameMain.instance.selectDogManager.dog_id, GameData.instance.VisitUserRoleInfo.UserID, curSelectDogInfo.UserDogID );
	}

	public void DoInteractMakeDog ( UIButton button )
	{
		// Counts the player's dogs in the Married state and stops once the count reaches
		// UINursery.MAXCOUNT. Reaching it forbids a new mating.
		bool isCanMate = true;
		int count = 0;
		foreach(PtCntUserDogInfo dog in GameData.instance.RoleInfo.DogList)
		{
			if(dog.MarryState == (int)MarriageState.Married)
				count++;
			if(count >= UINursery.MAXCOUNT)
			{
				isCanMate = false;
				break;
			}
		}
		
		// Mating proceeds only when the main dog is not Married and the cap was not reached.
		if ( curMainDogInfo.MarryState != ( int ) MarriageState.Married && isCanMate)
		{
			DateTime currentTime =GameTimeManager.instance.Local_Time;
			
			// DateTime.Parse throws a FormatException if LastCopulationTime is not a parseable
			// date string.
			DateTime compulationTime =DateTime.Parse(curMainDogInfo.LastCopulationTime);
			DateTime compulationTimeSelect =DateTime.Parse(curSelectDogInfo.LastCopulationTime);
			
			Debug.Log(curMainDogInfo.C_TodayLeftCopulationNum+" curMainDogInfo "+curSelectDogInfo.C_TodayLeftCopulationNum +" curSelectDogInfo ");
			Debug.Log(currentTime.Date+" Local_Time.Date "+compulationTime.Date+" compulationTime ");

			Debug.Log(currentTime.Date+" Local_Time.Date "+compulationTimeSelect.Date+" compulationTime ");
			
			
			// A free attempt is allowed when the main dog's last copulation was on a different
			// calendar day from the local game time, or it still has attempts left today.
			// Otherwise the cash path (CompulationUseCash) is taken. compulationTimeSelect is only
			// logged.
			if(currentTime.Date!=compulationTime.Date || curMainDogInfo.C_TodayLeftCopulationNum > 0)
				RunMakeDogState();
			else
				CompulationUseCash();
	          
		}
		else
		{	
			// Both messages can appear together when the cap was reached and the main dog is
			// Married.
			NormalHideFriendProgress ();
			if ( !isCanMate )
			{
				ExceptionWindowShow ( DogsGameDefines.HAS_OTHER_DOG_BABYHOUSE, true );
			}
			if ( curMainDogInfo.MarryState == ( int ) MarriageState.Married )
			{	
				ExceptionWindowShow ( DogsGameDefines.NOT_IN_MAKE_DOG_STATE, true );
			}
			
		}
		// The panel is hidden on every path through this method.
		HideFriendDogInterUI ();
	}
	
	
	/// <summary>
	/// Links the two pets to each other, gives the player's dog a random XXOO action and the friend
	/// dog its relative action, and locks both out of further interaction before sending the
	/// copulation request.
	/// </summary>
	void RunMakeDogState()
	{
			// BreakInteract is registered as the common return action, so leaving the screen
			// undoes the links set here.
			CommonReturnBtnShow ( BreakInteract );
			mMakeDogTarget = curSelectDogInfo.UserDogID;
			// TotalCharm is kept for the failure message that DogCopulation builds from it.
			TotalCharm = curSelectDogInfo.C_BaseCharm + curMainDogInfo.C_BaseCharm;
			AllPetManager selectDogManager = mSelectedFriendDog.GetComponentInChildren ( typeof ( AllPetManager ) ) as AllPetManager;
			selectDogManager.mFriendTargDog = newGameMain.instance.selectPetModel.gameObject;
			selectDogManager.mFriendTargDogManager = newGameMain.instance.selectDogManager;
			newGameMain.instance.selectDogManager.mFriendTargDog = selectDogManager.gameObject;
			
			newGameMain.instance.selectDogManager.mFriendTargDogManager = selectDogManager;
			
			string randomName = FriendDogActionConfig.GetRandomAction ( ( int ) RELATION_ACTION_STATE.XXOO );
			newGameMain.instance.selectDogManager.mFriendInteractName = randomName;
			selectDogManager.mFriendInteractName = FriendDogActionConfig.GetRelativeAction ( randomName );
			selectDogManager.ChangeXXOOState ();
			newGameMain.instance.selectDogManager.ChangeXXOOState ();
			selectDogManager.mIsLeaveFriendInteract = false;
			newGameMain.instance.selectDogManager.mIsLeaveFriendInteract = false;
			selectDogManager.mCanFriendInter = false;
			newGameMain.instance.selectDogManager.mCanFriendInter = false;
			newGameMain.instance.selectDogManager.mIsInFriendInteract = true;
			DogCopulationToServer();
	}
	
	/// <summary>
	/// usedDiamond is captured before the request is queued, and DogCopulation sends it with the
	/// request.
	/// </summary>
	public void DogCopulationToServer()
	{
		usedDiamond = (byte)(instance.UsedDiamondCompulation ? 1 : 0);

		MyRequestChecker.AddOneRequest(new CheckDelegate(DogCopulation));
	}
	
	/// <summary>
	/// The request is sent before the first yield, and the response is read from data only after
	/// enumeration continues, so the checker is expected to have filled IsSucess, ReData and Num_1
	/// by then.
	/// </summary>
	private IEnumerable<bool> DogCopulation(MyRequestChecker data)
	{
		NetControl.instance.netbase.DogCopulation (
			newGameMain.instance.selectDogManager.dog_id,
			GameData.instance.VisitUserRoleInfo.UserID,
			mMakeDogTarget,
			0,usedDiamond);
	
		yield return false;
		if(data.IsSucess && data.ReData != null)
		{
			// A result of 1 means success. Any other byte shows the failure text, with Num_1 in
			// place of "X", followed by the text from GetDogMaxFetationlosstimes for TotalCharm.
			byte fetationresult = (byte)data.ReData;
			if ( fetationresult == 1 )
			{
				MyExceptionManager.instance.ShowOneMessageToScreen ( DogsGameDefines.COMPULATION_SUCCESS );
				
				foreach ( PtCntUserDogInfo dog in GameData.instance.RoleInfo.DogList )
				{
					if ( newGameMain.instance.selectDogManager.dog_id == dog.UserDogID )
					{
						// The player's dog gets its own Gender value. The partner scene dog,
						// matched by mMakeDogTarget and the visited user's id, gets the other one:
						// Gender 1 gives 2, and anything else gives 1.
						newGameMain.instance.selectDogManager.CreatePregnantState ( dog.Gender );
						foreach ( newGameMain.SceneDogs curdog in newGameMain.instance.dogList )
						{
							if ( curdog.dog_ID == mMakeDogTarget && curdog.user_ID == GameData.instance.VisitUserRoleInfo.UserID )
							{
								curdog.petModel.GetComponent<AllPetManager> ().CreatePregnantState ( dog.Gender == 1 ? 2 : 1 );
								break;
							}
						}
						break;
					}
				}
			}
			else
			{
				MyExceptionManager.instance.ShowOneMessageToScreen ( DogsGameDefines.COMPULATION_FAIL + DogsGameDefines.NotePregnentTime.Replace ( "X", data.Num_1.ToString () ) + DogsShowInfo.GetDogMaxFetationlosstimes ( TotalCharm ) );
			}
		}	
		
		yield return true;
	}

	/// <summary>
	/// Closes the interaction, then looks for goods with GoodsID 2001. For each matching entry it
	/// either reports Nutrition_Full (FetationHealth 100 or more) or sends a use request for that
	/// entry's UniqueID.
	/// </summary>
	public void DoInteractTakeCare ( UIButton button )
	{
		HideFriendProgress ();
		HideFriendDogInterUI ();
		bool hasuseTool = false;
		foreach ( PtCntUserGoodsInfo goods in GameData.instance.RoleInfo.GoodsBag )
		{
			if ( goods.GoodsID == 2001 )
			{
				hasuseTool = true;
				if ( curSelectDogInfo.FetationHealth >= 100 )
				{
					ExceptionWindowShow ( DogsGameDefines.Nutrition_Full, true );
				}
				else
				{
				NetControl.instance.netbase.UseDogUpgradeGoods 
						(GameData.instance.VisitUserRoleInfo.UserID, 
						curSelectDogInfo.UserDogID,
						goods.GoodsID,goods.UniqueID);
				}
			}
		}
		
		// Reached with hasuseTool still false only when the bag holds no 2001 goods.
		if ( !hasuseTool )
		{
			ExceptionWindowShow ( DogsGameDefines.PROPOSE_TAKECARETOOL, true );
		}
	}

	/// <summary>
	/// Each of the four level buttons maps to the RELATION_STATE and RELATION_ACTION_STATE of the
	/// same level.
	/// </summary>
	public void DoInteractActionOne ( UIButton btn )
	{
		RelationActionCall ( RELATION_STATE.ONE, RELATION_ACTION_STATE.ONE );
	}

	public void DoInteractActionTwo ( UIButton btn )
	{
		RelationActionCall ( RELATION_STATE.TWO, RELATION_ACTION_STATE.TWO );
	}

	public void DoInteractActionThree ( UIButton btn )
	{
		RelationActionCall ( RELATION_STATE.THREE, RELATION_ACTION_STATE.THREE );
	}

	public void DoInteractActionFour ( UIButton btn )
	{
		RelationActionCall ( RELATION_STATE.FOUR, RELATION_ACTION_STATE.FOUR );
	}

	/// <summary>
	/// The panel is hidden first. With fewer than 1 bone, the interaction is torn down and the cash
	/// prompt (FurniInterUseCash) is shown instead of acting.
	/// </summary>
	private void RelationActionCall ( RELATION_STATE relation, RELATION_ACTION_STATE actID )
	{
		HideFriendDogInterUI ();
		float bones = GameData.instance.GetCntDogInfoByDogID ( newGameMain.instance.selectDogManager.dog_id ).Bones;
		Debuger.Log ( "!!!!!!!!!!!!!!!!!!!!!!!!!!!!" + bones );
		if ( bones < 1 )
		{
			HideFriendProgress ();
			FurniInterUseCash();
			return;
		}
		if ( mSelectedFriendDog != null )
		{
			AllPetManager selectDogManager = mSelectedFriendDog.GetComponentInChildren ( typeof ( AllPetManager ) ) as AllPetManager;
			int userid = GameData.instance.VisitUserRoleInfo.UserID;
			// The relationship is compared with the numeric value of relation. It counts as 0 when
			// the visited user is not in FriendList.
			if ( ( GameData.instance.FriendList.ContainsKey ( userid ) ? GameData.instance.FriendList[userid].RelationShip : 0 ) >= ( int ) relation )
			{
				CommonReturnBtnShow ( BreakInteract );
				selectDogManager.mFriendTargDog = newGameMain.instance.selectPetModel.gameObject;
				selectDogManager.mFriendTargDogManager = newGameMain.instance.selectDogManager;
				newGameMain.instance.selectDogManager.mFriendTargDog = selectDogManager.gameObject;
				newGameMain.instance.selectDogManager.mFriendTargDogManager = selectDogManager;
				// The player's dog plays a random action for actID, and the friend dog plays the
				// matching relative action.
				string randomName = FriendDogActionConfig.GetRandomAction ( ( int ) actID );
				newGameMain.instance.selectDogManager.mFriendInteractName = randomName;
				selectDogManager.mFriendInteractName = FriendDogActionConfig.GetRelativeAction ( randomName );
				selectDogManager.ChangeNomalInteract ();
				newGameMain.instance.selectDogManager.ChangeNomalInteract ();
				selectDogManager.mIsLeaveFriendInteract = false;
				newGameMain.instance.selectDogManager.mIsLeaveFriendInteract = false;
				selectDogManager.mCanFriendInter = false;
				newGameMain.instance.selectDogManager.mCanFriendInter = false;
				newGameMain.instance.selectDogManager.mIsInFriendInteract = true;
				NetControl.instance.netbase.DogInteractive ( newGameMain.instance.selectDogManager.dog_id, userid, selectDogManager.dog_id, 0 );
			}
			else
			{
				HideFriendProgress ();
				// The message names the level that was not reached.
				switch ( relation )
				{
					case RELATION_STATE.ONE:
						ExceptionWindowShow ( DogsGameDefines.NeedAchieveStrangerLevel, true );
						break;
					case RELATION_STATE.TWO:
						ExceptionWindowShow ( DogsGameDefines.NeedAchieveFamilarLevel, true );
						break;
					case RELATION_STATE.THREE:
						ExceptionWindowShow ( DogsGameDefines.NeedAchieveFriendlyLevel, true );
						break;
					case RELATION_STATE.FOUR:
						ExceptionWindowShow ( DogsGameDefines.NeedAchieveCloseLevel, true );
						break;
				}
			}
		}
	}

	/// <summary>
	/// Does nothing unless a friend dog is selected. Otherwise it clears the links and locks set by
	/// RunMakeDogState or RelationActionCall, then runs HideFriendProgress.
	/// </summary>
	void BreakInteract ()
	{
		if ( mSelectedFriendDog != null )
		{
			AllPetManager selectDogManager = mSelectedFriendDog.GetComponentInChildren ( typeof ( AllPetManager ) ) as AllPetManager;
			selectDogManager.ChangePetState ( AllPetManager._PET_STATE.PET_AI );
			newGameMain.instance.selectDogManager.ChangePetState ( AllPetManager._PET_STATE.PET_AI );
			selectDogManager.mIsLeaveFriendInteract = true;
			newGameMain.instance.selectDogManager.mIsLeaveFriendInteract = true;
			selectDogManager.mCanFriendInter = true;
			newGameMain.instance.selectDogManager.mCanFriendInter = true;
			newGameMain.instance.selectDogManager.mIsInFriendInteract = false;
			HideFriendProgress ();
		}
	}
	

	void ShowFetationHealthNote ()
	{
		// Runs at most once per login, because isLogin is cleared before the check.
		if ( newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE && GameData.instance.isLogin )
		{
			GameData.instance.isLogin = false;
			foreach ( PtCntUserDogInfo dog in GameData.instance.RoleInfo.DogList )
			{
				// One message is shown if any dog with Gender 2 is Married with FetationHealth
				// below 70, and the loop stops at the first such dog.
				if ( dog.Gender == 2 && dog.MarryState == ( int ) MarriageState.Married && dog.FetationHealth < 70 )
				{
					MyExceptionManager.instance.ShowOneMessageToScreenAtSceneStart ( DogsGameDefines.FetationHealth_NOTE );
					break;
				}
			}
		}
	}

	/// <summary>
	/// Builds the proposal sign under "PlayerTask Window" and wires its click to ProposalSignClick
	/// by name.
	/// </summary>
	public void DisplayProposalSign ()
	{
		GameObject prefab = HelperTool.NewGameObject ( "UI/HasNewProposal Window" );
		prefab.name = "HasNewProposal Window";
		prefab.transform.parent = GameObject.Find ( "PlayerTask Window" ).transform;
		prefab.transform.localPosition = new Vector3 ( 300, 0, 0 );
		prefab.GetComponent<UIPanel> ().StartTransition ( UIPanelManager.SHOW_MODE.BringInForward );
		UIButton proposal_btn = GameObject.Find ( "HasNewProposalClick" ).GetComponent<UIButton> ();
		proposal_btn.scriptWithMethodToInvoke = this;
		proposal_btn.methodToInvoke = "ProposalSignClick";
	}

	public void ProposalSignClick ( UIButton button )
	{
		// The sign is found and destroyed by name before the message view is opened.
		GameObject.Destroy ( GameObject.Find ( "HasNewProposal Window" ) );
	
		CheckUIFocus();
		MessageSetUpL2();
		ChangeShowState(SHOW_STATE.Message_State);
		cur_showname = mate_rb.name;
		StartCoroutine(MateMessageStartSlowly());
	}

	/// <summary>
	/// After half a second, mate_rb is set to false and then to true, so setting it true is always
	/// a change from false.
	/// </summary>
	IEnumerator MateMessageStartSlowly ()
	{
		yield return new WaitForSeconds ( 0.5f );
		mate_rb.Value = false;
		mate_rb.Value = true;
	}

	public void AskRob ( UIButton btn )
	{
		// Both the player's level and the visited player's level must be at least RobProtectLevel.
		if ( GameData.instance.RoleInfo.Level < DogsGameDefines.RobProtectLevel )
		{
			MyExceptionManager.instance.ShowOneMessageToScreen ( DogsGameDefines.RobSelfLevelShowText );
			return;
		}
		if ( GameData.instance.VisitUserRoleInfo.Level < DogsGameDefines.RobProtectLevel )
		{
			MyExceptionManager.instance.ShowOneMessageToScreen ( DogsGameDefines.RobLevelShowText );
			return;
		}
		// While the player's own protection time has not arrived, a confirmation is asked first,
		// because RobComfirm runs only from its confirm button. Otherwise the rob request goes out
		// directly.
		if ( !DataAnalysis.IsTimeArrive ( GameData.instance.RoleInfo.ProtectEndTime ) )
		{
			UINoteWindow win = new UINoteWindow ();
			win.note1 = DogsGameDefines.ComfirmRobText;
			win.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
			win.UINoteWindowComFirmDele = RobComfirm;
			UINoteWindow.instance.AddOneShowToNoteList ( win );
		}
		else
		{
			RobComfirm ();
		}
	}

	private void RobComfirm ()
	{
		NetControl.instance.netbase.AskRob ( GameData.instance.VisitUserRoleInfo.UserID );
	}

	public void TakePartInRobConterst ()
	{
		GameData.instance.DogContestType = 3;
		LoadingLevelControl.instance.StartToLoading ();
		newGameMain.instance.ChangeGameScene ( newGameMain.GameScene._GAMECONTEST );
	}


	/// <summary>
	/// True only when GameVersion equals EGameVersion.dongmeng.
	/// </summary>
	public bool IsKakaoShow
	{
		get {return DogsGameDefines.GameVersion == EGameVersion.dongmeng;}
	}


	
	/// <summary>
	/// Players above level 1 get the invite input disabled and the InviteFriendsLimitLevel text. At
	/// level 1 or below, the collider is enabled again.
	/// </summary>
	private void LimitInputWithLevel()
	{
		if (GameData.instance.RoleInfo.Level > 1)
		{
			InviteInputTxt.GetComponent<BoxCollider>().enabled = false;
			InviteInputTxt.spriteText.Text = DogsGameDefines.InviteFriendsLimitLevel;
		}
		else
		{
			InviteInputTxt.GetComponent<BoxCollider>().enabled = true;
		}
	}
	
	void ChangeClothesState(CLOTHES_STATE state)
	{
		// The tutorial trigger receives the current show state and the new clothes state before
		// clothes_state is overwritten.
		UITutorial.instance.TutorialTrigger((int)cur_showstate,(int)state);
		clothes_state = state;
	}
		
	/// <summary>
	/// Finds the six clothes tab radio buttons under ClothesWindow and gives them all the same
	/// selection handler, then loads three background prefabs.
	/// </summary>
	private void ShowClothesWindowInit()
	{
		clothes_state = CLOTHES_STATE.Empty_State;
		go = this.ClothesWindow.gameObject;
		cloth_all =	HelperTool.FindChildTransform(go,"Label_Clothes").GetComponent<UIRadioBtn>() as UIRadioBtn;
		body_rb =	HelperTool.FindChildTransform(go,"Label_Body").GetComponent<UIRadioBtn>() as UIRadioBtn;
		eye_rb =	HelperTool.FindChildTransform(go,"Label_Eye").GetComponent<UIRadioBtn>() as UIRadioBtn;
		head_rb =	HelperTool.FindChildTransform(go,"Label_Head").GetComponent<UIRadioBtn>() as UIRadioBtn;
		neck_rb =	HelperTool.FindChildTransform(go,"Label_Neck").GetComponent<UIRadioBtn>() as UIRadioBtn;
		foot_rb =	HelperTool.FindChildTransform(go,"Label_Foot").GetComponent<UIRadioBtn>() as UIRadioBtn;
		
		CareFriend_BG = Resources.Load("New Prefab/LittleSquareItem/CareFriend_BG");
		Good_BG1 = Resources.Load("New Prefab/LittleSquareItem/Good_BG1");
		Good_BG2 = Resources.Load("New Prefab/LittleSquareItem/Good_BG2");
		
		cloth_all.SetValueChangedDelegate(ClothesRadioButtonSelected);
		body_rb.SetValueChangedDelegate(ClothesRadioButtonSelected);
		eye_rb.SetValueChangedDelegate(ClothesRadioButtonSelected);
		head_rb.SetValueChangedDelegate(ClothesRadioButtonSelected);
		neck_rb.SetValueChangedDelegate(ClothesRadioButtonSelected);
		foot_rb.SetValueChangedDelegate(ClothesRadioButtonSelected);
		Cloth_List = new ArrayList();	
		// Appends six empty lists to clothes_list and marks indices 0 to 5 of clothes_isload as
		// not loaded.
		for(int i=0;i<6;i++)
		{
			ArrayList clo_list = new ArrayList();
			clothes_list.Add(clo_list);
			clothes_isload[i] = false;
		}
	}
}
