/*
 * Runs the house screen's player control panel. LoadingPlayerControlWindowInit looks up the panels
 * by name, wires the toggles and buttons, and resets the mode fields, and UIAdaption pins edge
 * windows to the camera's visible half-width. Mode switching rests on two fields: cur_showstate
 * holds the open mode (daily, clothes, furniture, friends, map and others), and change_showstate
 * marks a mode being closed because another one is opening. Toggle handlers hide and show panels
 * and clear the shared good_list through ReleaseLabelForResponse. A coroutine refills the list a
 * quarter-second later. ChangeShowState updates cur_showstate, except in photo mode, where it only
 * records the request.
 */
using UnityEngine;
using System.Collections;
using protocol;
using System.Collections.Generic;

public partial class UIHouse : UIBase
{
		/// <summary>
		/// Reuses obj as the first pointer and clones it num-1 times under the same parent, each
		/// clone 22 units right of the previous one at the same y and z. For example, num 3 with
		/// obj at x 100 gives pointers at 100, 122 and 144. num must be at least 1, or writing slot
		/// 0 throws.
		/// </summary>
		private UIStateToggleBtn[] CreatPoints (GameObject obj, int num)
		{
				UIStateToggleBtn[] Points = new UIStateToggleBtn[num];
				Points [0] = obj.GetComponent<UIStateToggleBtn> ();
				for (int i = 1; i < num; i++) {
						// Instantiate returns an Object, so it is cast to GameObject before the
						// toggle component is fetched.
						Points [i] = ((GameObject)Instantiate (obj)).GetComponent<UIStateToggleBtn> ();
						// The clone is reparented first, so the localPosition set next is measured
						// in the same parent space as the previous pointer's.
						Points [i].transform.parent = obj.transform.parent;
						Points [i].transform.localPosition = new Vector3 (Points [i - 1].transform.localPosition.x + 22f, Points [i - 1].transform.localPosition.y, Points [i - 1].transform.localPosition.z);
				}
				return Points;
		}
    
    
		/// <summary>
		/// Shows or hides the shop page pointers by moving only their z, to 0 or to -1000; x and y
		/// are kept. The shared IconPosi field is used as the scratch vector.
		/// </summary>
		private void ShowHideShopSlider (bool isshow)
		{
				for (int i = 0; i < ShopPointerBtnS.Length; i++) {
						IconPosi = ShopPointerBtnS [i].transform.localPosition;
						if (!isshow) {
								IconPosi.z = -1000.0f;
						} else {
								IconPosi.z = 0.0f;
						}
						ShopPointerBtnS [i].transform.localPosition = IconPosi;
				}
		}

		/// <summary>
		/// A list item's name is treated as its index and turned into a page number before the dot
		/// is lit.
		/// </summary>
		private void ChangePagePointer (IUIObject obj)
		{
				if (obj != null) {
						SetPagePoint (this.CalPageNum (obj.name));
				}
		}
    
		/// <summary>
		/// Lights the dot at index n (state 1) and sets every other non-null dot to state 0. If n
		/// is not below the array length, nothing changes, so the previously lit dot stays lit. A
		/// negative n passes the check and clears all dots.
		/// </summary>
		private void SetPagePoint (int n)
		{
				if (n < PointerBtnS.Length) {
						for (int i = 0; i < PointerBtnS.Length; i++) {
								if (PointerBtnS [i] != null) {
										if (i == n) {
												PointerBtnS [i].SetState (1);
										} else {
												PointerBtnS [i].SetState (0);
										}
								}
						}
				}
		}
		/// <summary>
		/// Turns an item index into a page: the three shop modes hold 8 items per page and dog mode
		/// holds 6. For example, "13" gives page 1 in a shop and page 2 in dog mode. Any other mode
		/// returns the index itself.
		/// </summary>
		private int CalPageNum (string num)
		{
				int n = 0;
				// TryParse leaves n at 0 when the name is not a number, so the first dot gets lit.
				if (!int.TryParse (num, out n)) {
						Debuger.Log ("erin.................");
						return n;
				}
				switch (cur_showstate) {
				case SHOW_STATE.CareShop_State:
				case SHOW_STATE.FurniShop_State:
				case SHOW_STATE.ClothShop_State:
						n = n / 8;
						break;
				case SHOW_STATE.Dogs_State:
						n = n / 6;
						break;
				}
				return n;
		}
    
		/// <summary>
		/// With true, the selected dog is moved to the pattern position and made to stand, and dog
		/// calling, mouse behaviour, the door flag and furniture interaction are all switched off
		/// before the camera enters its change-dog mode. With false, AI, calling, mouse, door and
		/// furniture are switched back on, but the dog is not moved and the camera mode is not
		/// changed.
		/// </summary>
		private void OpCloseOneDogFocusMood (bool istrue)
		{
				if (istrue) {
						newGameMain.instance.selectPetControl.transform.position = DogsGameDefines.PATTERN_POS;
						newGameMain.instance.selectDogManager.ChangePetState (AllPetManager._PET_STATE.PET_STAND);
						PracticeManager.instance.Call_Dog_State = CallDogState.UnStart;
						MouseBehaviourManager.instance.PutOnOffMouseBehaviour (false);
						instance.ChangeOpenTheDoorFlag (false);
						// The furniture manager and the camera controller are null-checked, so
						// this still works in a scene without them.
						if (FurniControlManager.instance != null) {
								FurniControlManager.instance.PutOnOffFurniInteract (false);
						}
						if (DogsCameraContorl.instance != null) {
								DogsCameraContorl.instance.ChangeCameraMoveState (DogsCameraContorl.CAMERA_MOVE_STATE.ChangeDog_State);
						}
                        
				} else {
						newGameMain.instance.selectDogManager.ChangePetState (AllPetManager._PET_STATE.PET_AI);
						PracticeManager.instance.Call_Dog_State = CallDogState.Start;
						MouseBehaviourManager.instance.PutOnOffMouseBehaviour (true);
						instance.ChangeOpenTheDoorFlag (true);
						if (FurniControlManager.instance != null) {
								FurniControlManager.instance.PutOnOffFurniInteract (true);
						}
				}
		}
    
		/// <summary>
		/// Fetches the currently selected dog's record and scans its equip list for a matching
		/// EquipID. If the lookup returns null, reading EquipList throws.
		/// </summary>
		private bool CheckIfDogsHasEquip (int id)
		{
				protocol.PtCntUserDogInfo curdoginfo = GameData.instance.GetCntDogInfoByDogID (newGameMain.instance.selectDogManager.dog_id);
				foreach (protocol.PtCntUserDogEquipInfo eqinfo in curdoginfo.EquipList) {
						if (eqinfo.EquipID == id) {
								return true;
						}
				}
				return false;
		}
    
		/// <summary>
		/// Closes any open second-level window and opens the diamond/gold shop on its gold tab. The
		/// tab is set false and then true, so it goes through a real change into the selected state
		/// even if it was already selected.
		/// </summary>
		private void EmptyAccountBuyGoldFun ()
		{
				if (UIL2TypeWindow.instance.L2TypeWindowShowFlag) {
						UIL2TypeWindow.instance.L2WindowClose ();
				}
				CheckUIFocus ();
				Map_Diamond_Function ();
				shopshowname = "gold";
				UIL2TypeWindow.instance.L2Type_rb [1].Value = false;
				UIL2TypeWindow.instance.L2Type_rb [1].Value = true;
		}
		/// <summary>
		/// Same sequence as the gold version, but it selects tab 0 and sets shopshowname to
		/// "diamond".
		/// </summary>
		private void EmptyAccountBuyDiamondFun ()
		{
				if (UIL2TypeWindow.instance.L2TypeWindowShowFlag) {
						UIL2TypeWindow.instance.L2WindowClose ();
				}
				CheckUIFocus ();
				Map_Diamond_Function ();
				shopshowname = "diamond";
				UIL2TypeWindow.instance.L2Type_rb [0].Value = false;
				UIL2TypeWindow.instance.L2Type_rb [0].Value = true;
		}
		/// <summary>
		/// Anchors the edge windows to the visible width. Windows are placed at plus or minus halfw
		/// with fixed margins, mostly 62. For example, with halfw 480, the list width is 960-136 =
		/// 824 and its centre x is 10+412-480 = -58. That puts its left edge at -470 (10 in from
		/// the screen edge) and its right edge at 354 (126 short of the other edge).
		/// </summary>
		private void UIAdaption ()
		{
				Transform PlayerControBG = PlayerControlWindow.transform.Find ("PlayerControl BG");
				UIButton _PlayerControl_BG_Center = PlayerControBG.Find ("PlayerControl_BG_Center").GetComponent<UIButton> ();
				// ScreenToWorldPoint of pixel (0,0) is the world position of the left screen edge;
				// subtracting it from the camera's x gives half the visible width, and the int
				// cast truncates it.
				int halfw = (int)(EZGUI_Camera.transform.position.x - EZGUI_Camera.ScreenToWorldPoint (Vector3.zero).x);
				_PlayerControl_BG_Center.SetSize (halfw * 2, _PlayerControl_BG_Center.height);
				// GameObject.Find searches the whole scene and finds only active objects, so
				// PlayerUnChooseBG must be active when this runs.
				UIButton _PlayerUnChooseBG = GameObject.Find ("PlayerUnChooseBG").GetComponent<UIButton> ();
				_PlayerUnChooseBG.SetSize (halfw + 90, _PlayerUnChooseBG.height);
				PlayerCrlCloseBG = PlayerControlWindow.transform.Find ("PlayerCrlCloseBG");
				Vector3 _TempPos = PlayerCrlCloseBG.transform.localPosition;
				_TempPos.x = halfw - 62;
				PlayerCrlCloseBG.transform.localPosition = _TempPos;
				
				Transform _PlayerCtlBehaviourWindow = PlayerControlWindow.transform.Find ("PlayerCtlBehaviour Window");
				_TempPos = _PlayerCtlBehaviourWindow.transform.localPosition;
				_TempPos.x = halfw - 62;
				_PlayerCtlBehaviourWindow.transform.localPosition = _TempPos;
				
				_TempPos = good_list.transform.localPosition;
				int _GoodListw = halfw * 2 - 136;
				_TempPos.x = 10 + _GoodListw / 2 - halfw;
				good_list.transform.localPosition = _TempPos;
				// After the width is written into viewableArea, UpdateCamera is called so the list
				// re-applies its new viewable width.
				good_list.viewableArea.x = _GoodListw;
				good_list.UpdateCamera ();
        
				Transform ShowWindow = PlayerControlWindow.transform.Find ("Show Window");
				_TempPos = ShowWindow.localPosition;
				// The Show Window uses its own left margin of 317 instead of 62.
				_TempPos.x = 317 - halfw;
				ShowWindow.localPosition = _TempPos;
        
				_TempPos = PlayerTaskWindow.transform.localPosition;
				_TempPos.x = 62 - halfw;
				PlayerTaskWindow.transform.localPosition = _TempPos;

				_TempPos = FriendHouseAppWindow.transform.localPosition;
				_TempPos.x = 62 - halfw;
				FriendHouseAppWindow.transform.localPosition = _TempPos;

        
				// MainBtnWindow is found scene-wide; its two child windows are then found by
				// relative path under it.
				Transform B_Window = GameObject.Find ("MainBtnWindow").transform;
				Transform _MainControl_Windows = B_Window.Find ("MainControl Window");
				_TempPos = _MainControl_Windows.transform.localPosition;
				_TempPos.x = 62 - halfw;
				_MainControl_Windows.transform.localPosition = _TempPos;
        
				Transform _MapControlWindow = B_Window.Find ("MapControl Window");
				_TempPos = _MapControlWindow.transform.localPosition;
				_TempPos.x = halfw - 62;
				_MapControlWindow.transform.localPosition = _TempPos;
    
				_TempPos = friends_btn.transform.localPosition;
				_TempPos.x = 67 - halfw;
				friends_btn.transform.localPosition = _TempPos;
				
				_TempPos = TempAppWindow.transform.localPosition;
				_TempPos.x = halfw - 62;
				TempAppWindow.transform.localPosition = _TempPos;
				
				Transform _CameraRota_Window = GameObject.Find ("CameraRota Window").transform;
				Transform _CameraTurnLeftBtn = _CameraRota_Window.Find ("CameraTurnLeftBtn");
				_TempPos = _CameraTurnLeftBtn.transform.localPosition;
				_TempPos.x = 62 - halfw;
				_CameraTurnLeftBtn.transform.localPosition = _TempPos;
				Transform _CameraTurnRightBtn = _CameraRota_Window.Find ("CameraTurnRightBtn");
				_TempPos = _CameraTurnRightBtn.transform.localPosition;
				_TempPos.x = halfw - 62;
				_CameraTurnRightBtn.transform.localPosition = _TempPos;

				// The photo close button sits 42 in from the left edge, closer than the 62 used
				// elsewhere.
				Transform _CloseBtn = PhotoWindow.transform.Find ("CloseBtn");
				_TempPos = _CloseBtn.transform.localPosition;
				_TempPos.x = 42 - halfw;
				_CloseBtn.transform.localPosition = _TempPos;
		}
    
		/// <summary>
		/// Outside photo mode, the tutorial trigger fires with the state's integer value before
		/// cur_showstate is updated. In photo mode, only PhotoLastState is written, and neither
		/// cur_showstate nor the tutorial is touched.
		/// </summary>
		public void ChangeShowState (SHOW_STATE state)
		{
				if (cur_showstate != SHOW_STATE.TakePhoto_State) {
						UITutorial.instance.TutorialTrigger ((int)state, -1);
						cur_showstate = state;
				} else {
						PhotoLastState = state;
				}
		}
		/// <summary>
		/// Must run before UIAdaption and the handlers below, because they read the panel, toggle
		/// and list fields that are filled here. Panels are found first, then toggles, then the
		/// bindings, texts, list, mode reset and the sub-window inits, in that order.
		/// </summary>
		private void LoadingPlayerControlWindowInit ()
		{
				ClothShopBehaviourWindow = FindPanel ("ClothShopBehaviour Window");
				DailyBehaviourWindow = FindPanel ("DailyBehaviour Window");
				FriendsBehaviourWindow = FindPanel ("FriendsBehaviour Window");
				FurnitureBehaviourWindow = FindPanel ("FurnitureBehaviour Window");
				ClothesBehaviourWindow = FindPanel ("ColthBehaviour Window");
				PlayerControlWindow = FindPanel ("PlayerControl Window");
				CallDogAttributeSignWindow = FindPanel ("CallDogAttributeSign Window");
				PracticeWindow = FindPanel ("Practice Window");
				ClothesWindow = FindPanel ("Clothes Window");
				DailyWindow = FindPanel ("Daily Window");
				FriendsWindow = FindPanel ("Friends Window");
				FurnitureWindow = FindPanel ("Furniture Window");
				ClothShopWindow = FindPanel ("ClothShop Window");
				FurnitureShopWindow = FindPanel ("FurniShopWindow");
				CloseOpWindow = FindPanel ("CloseOp Window");
				ChangeStateWindow = FindPanel ("ChangeState Window");
				PlayerTaskWindow = FindPanel ("PlayerTask Window");
				FrendAddDetailWindow = FindPanel ("AddFriendsDetail Window");    

				daily_btn = FindStateToggleBtn ("Daily Button");
				clothes_btn = FindStateToggleBtn ("Clothes Button");
				furniture_btn = FindStateToggleBtn ("Furniture Button");
				friends_btn = FindStateToggleBtn ("Friends Button");
				map_btn = FindStateToggleBtn ("Map Button");

				SetButtonMedthod ("PlayerControl Window", "Practice Button", "SetPracticeBtnFunction");
				SetButtonMedthod ("PlayerControl Window", "PlayerCrlCloseBtn", "PlayerCrlMeunCloseFunction");
				// All four mode toggles share one handler, which tells them apart by button name
				// through GetStateByName. The map toggle has its own handler.
				daily_btn.SetValueChangedDelegate (SetOperationBtnFunction);
				clothes_btn.SetValueChangedDelegate (SetOperationBtnFunction);
				furniture_btn.SetValueChangedDelegate (SetOperationBtnFunction);
				friends_btn.SetValueChangedDelegate (SetOperationBtnFunction);
				map_btn.SetValueChangedDelegate (SetMapBtnFunction);



				// These plain buttons go to SetOperationBtnMedthod, which toggles the
				// UIStateToggleBtn on their parent. Handler names are passed as strings, so they
				// must match public method names exactly.
				SetButtonMedthod ("CloseOp Window", "Clothes Btn", "SetOperationBtnMedthod");
				SetButtonMedthod ("Operation Window", "Daily Btn", "SetOperationBtnMedthod");
				SetButtonMedthod ("CloseOp Window", "Friends Btn", "SetOperationBtnMedthod");
				SetButtonMedthod ("CloseOp Window", "Furniture Btn", "SetOperationBtnMedthod");
				SetButtonMedthod ("CloseOp Window", "Shop Btn", "SetOperationBtnMedthod");
				SetButtonMedthod ("MainBtnWindow", "Map Btn", "SetOperationBtnMedthod");
				SetButtonMedthod ("Practice Window", "Style_HandStand", "Action_HandStand");
				SetButtonMedthod ("Practice Window", "Style_LieDown", "Action_LieDown");
				SetButtonMedthod ("Practice Window", "Style_PlayDead", "Action_PlayDead");
				SetButtonMedthod ("Practice Window", "Style_Sit", "Action_Sit");
				SetButtonMedthod ("Practice Window", "Style_Stand", "Action_Stand");
				SetButtonMedthod ("Practice Window", "Style_StandUp", "Action_StandUp");
				SetButtonMedthod ("FriendsBehaviour Window", "DeleteFriend_Btn", "FriendAddDeleteClick");
				SetButtonMedthod ("FriendsBehaviour Window", "FrendAdd_Btn", "OpenCloseFriendDetail");
				SetButtonMedthod ("FriendsBehaviour Window", "FreindsLastPage_Btn", "FriendLastClick");
				SetButtonMedthod ("FriendsBehaviour Window", "FriendsNextPage_Btn", "FriendNextClick");

				// The three recycle buttons share one handler, which flips a single RecycleFlag
				// for whatever good_list currently shows.
				SetButtonMedthod ("ColthBehaviour Window", "ClothesRecycleBtn", "CareGoodGoInRecycleState");
				SetButtonMedthod ("DailyBehaviour Window", "DailyRecycleBtn", "CareGoodGoInRecycleState");
				SetButtonMedthod ("FurnitureBehaviour Window", "FurnitureRecycleBtn", "CareGoodGoInRecycleState");



				SetButtonText ("ClothesRecycleBtn", DogsGameDefines.Btn_Recycle_Show_Text);
				SetButtonText ("DailyRecycleBtn", DogsGameDefines.Btn_Recycle_Show_Text);
				SetButtonText ("FurnitureRecycleBtn", DogsGameDefines.Btn_Recycle_Show_Text);
				SetButtonText ("DeleteFriend_Btn", DogsGameDefines.Delete_Btn_Show_Text);
				SetButtonText ("FrendAdd_Btn", DogsGameDefines.Add_Btn_Show_Text);
				RecycleFlag = false;

				// One Good_List object is used through two components: UIScrollList for selection
				// callbacks and MyScrollList for the release delegate that loads more items.
				My_Good_List = PlayerControlWindow.transform.Find ("Good_List").GetComponent<MyScrollList> ();
				good_list = PlayerControlWindow.transform.Find ("Good_List").GetComponent<UIScrollList> ();
				good_list.scriptWithMethodToInvoke = this;
				good_list.methodToInvokeOnSelect = "GoodListClick";
				My_Good_List.SetReleaseUpdateDelegate (GoodListCheckUpdate);

				// Both mode fields start empty, so the first toggle press opens the control window
				// instead of swapping from another mode.
				cur_showstate = SHOW_STATE.Empty_State;
				change_showstate = SHOW_STATE.Empty_State;

				// The sub-window inits run last, after good_list and the mode fields are set.
				ShowClothesWindowInit ();
				ShowDailyWindowInit ();
				ShowMapWindowInit ();
				ShowFurnitureWindowInit ();
				ShowFriendsWindowInit ();
		}

		/// <summary>
		/// The flag is flipped before the call because each helper returns early unless RecycleFlag
		/// already matches the state it sets up.
		/// </summary>
		public void CareGoodGoInRecycleState(UIButton btn){
				if(RecycleFlag){
						RecycleFlag = !RecycleFlag;
				GoodsOutRecycleState();
				}
				else{
						RecycleFlag = !RecycleFlag;
						GoodsToRecycleState();
				}
		}
		/// <summary>
		/// Brings each current item's GoodClear_Btn into view at (45,60,-10). Items added to the
		/// list later are not moved here.
		/// </summary>
		private void GoodsToRecycleState(){
				if(!RecycleFlag){
						return;
				}
				IUIObject _TempObj;
				GameObject _recycleBtn;
				for (int i = 0; i < good_list.Count; i++) {
						_TempObj = good_list.GetItem(i);
						_recycleBtn = HelperTool.FindChildGameObject (_TempObj.gameObject, "GoodClear_Btn");
						_recycleBtn.transform.localPosition = new Vector3 (45.0f, 60.0f, -10.0f);
				}
		}
		/// <summary>
		/// Parks each current item's clear button at z -1000, the same off-view depth the shop
		/// pointers use.
		/// </summary>
		private void GoodsOutRecycleState () {
				if (RecycleFlag) {
						return;
				}
				IUIObject _TempObj;
				GameObject _recycleBtn;
				for (int i = 0; i < good_list.Count; i++) {
						_TempObj = good_list.GetItem (i);
						_recycleBtn = HelperTool.FindChildGameObject (_TempObj.gameObject, "GoodClear_Btn");
						_recycleBtn.transform.localPosition = new Vector3 (30.0f, 30.0f, -1000.0f);
				}
		}
		/// <summary>
		/// A missing panel is logged and skipped. Otherwise the panel slides in from the bottom or
		/// hides.
		/// </summary>
		private void ShowHidePanelWindow (UIBase.Panel UIpanel, bool isShow)
		{
				if (UIpanel == null) {
						Debuger.Log ("!!!!!!!! panel is not found!!!!");
						return;
				}
				if (isShow) {
						UIpanel.uiPanelBase.StartTransition (UIPanelManager.SHOW_MODE.BOTTOM_SHOW);
				} else {
						UIpanel.uiPanelBase.StartTransition (UIPanelManager.SHOW_MODE.HIDE);
				}
		}
    
		/// <summary>
		/// StateNum 1 means the toggle was just pressed on, and 0 means it was released. Presses
		/// are ignored while the daily reward is showing.
		/// </summary>
		private void SetOperationBtnFunction (IUIObject obj)
		{
				Debuger.Log (obj.name);
				if (ISdailyrewardshow) {
						return;
				}			
				UIStateToggleBtn _btn = (UIStateToggleBtn)obj;
				switch (_btn.StateNum) {
				case 0:
						My_Good_List.IsRefreshMood = false;
						// A match means this toggle is being turned off because another mode is
						// opening. Only its panels are hidden and its list data released, and
						// cur_showstate is left for the new mode.
						if (GetStateByName (_btn.name) == change_showstate) {
								Panel panel = GetPanelByState (change_showstate);
								if (panel == null) {
										return;
								}
								GetPanelByState (change_showstate).uiPanelBase.StartTransition (UIPanelManager.SHOW_MODE.HIDE);
								GetBehaviourPanelByState (change_showstate).uiPanelBase.StartTransition (UIPanelManager.SHOW_MODE.HIDE);
								change_showstate = SHOW_STATE.Empty_State;
										
								ReleaseLabelForResponse (GetStateByName (_btn.name));
						} else {
								// Otherwise the user closed the active mode, so the main windows
								// come back, the control window hides and the mode returns to
								// empty. If no panel exists for cur_showstate, it returns before
								// the release and state reset.
								ShowHideAllWindow (true);
								if (IsFriendHouseFlag) {
										ShowHideFriendAppWindow (true);
								}
								PlayerControlWindow.uiPanelBase.StartTransition (UIPanelManager.SHOW_MODE.HIDE);
								Panel curPanel = GetPanelByState (cur_showstate);
								if(curPanel == null){
									return;
								}
								GetBehaviourPanelByState (cur_showstate).uiPanelBase.StartTransition (UIPanelManager.SHOW_MODE.HIDE);
								curPanel.uiPanelBase.StartTransition (UIPanelManager.SHOW_MODE.HIDE);
								change_showstate = SHOW_STATE.Empty_State;
								ReleaseLabelForResponse (GetStateByName (_btn.name));
								ChangeShowState (SHOW_STATE.Empty_State);
						}
						break;
				case 1:
						// Example: clothes is open and daily is pressed. change_showstate becomes
						// Clothes_State and clothes_btn is toggled off, so a state-0 call for it
						// takes the first branch above, and then cur_showstate becomes
						// Daily_State.
						ChangeOpenTheDoorFlag (false);
						CheckUIFocus ();
						ShowHideAllWindow (false);
						if (IsFriendHouseFlag) {
								ShowHideFriendAppWindow (false);
						}
                        
						// With no mode open, the control window itself slides in; with a mode
						// open, it is already up.
						if (cur_showstate == SHOW_STATE.Empty_State) {
								PlayerControlWindow.uiPanelBase.StartTransition (UIPanelManager.SHOW_MODE.BOTTOM_SHOW);
						} else {
								change_showstate = cur_showstate;
								Debuger.Log (cur_showstate.ToString ());
								if (GetStateToggleBtnByState (cur_showstate) != null) {
										GetStateToggleBtnByState (cur_showstate).ToggleState ();
								}
						}
						// After this call, cur_showstate is the new mode, unless photo mode is
						// active, in which case it stays unchanged.
						ChangeShowState (GetStateByName (_btn.name));
						Panel tempPanel = GetPanelByState (cur_showstate);
						if(tempPanel == null){
							return;
						}
						GetBehaviourPanelByState (cur_showstate).uiPanelBase.StartTransition (UIPanelManager.SHOW_MODE.BOTTOM_SHOW);
						tempPanel.uiPanelBase.StartTransition (UIPanelManager.SHOW_MODE.BOTTOM_SHOW);
						// The list refill is deferred by 0.25 s in a coroutine, so it runs after
						// the panel transitions have started.
						ResetLabelAndCreateItems (cur_showstate);
						// Refresh mode is on only for the friends, furniture and clothes lists.
						if (cur_showstate == SHOW_STATE.Friends_State || cur_showstate == SHOW_STATE.Furniture_State || cur_showstate == SHOW_STATE.Clothes_State) {
								My_Good_List.IsRefreshMood = true;
						} else {
								My_Good_List.IsRefreshMood = false;
						}
						break;
				}
	
		}
    
		/// <summary>
		/// State 0 closes the map and restores the side app window. State 1 first releases the
		/// pressed UIControlBtn and the open mode's toggle, then opens the map and sets
		/// RightBtn_State.
		/// </summary>
		private void SetMapBtnFunction (IUIObject obj)
		{
				if (ISdailyrewardshow) {
						return;
				}
				UIStateToggleBtn _btn = (UIStateToggleBtn)obj;
				switch (_btn.StateNum) {
				case 0:
						OpenCloseMapWindow (false);
						TempAppWindow.gameObject.SetActiveRecursively (true);
						ShowHideSideFunction (true);
						ChangeShowState (SHOW_STATE.Empty_State);
						break;
				case 1:
						if (UIControlBtn != null && UIControlBtn.StateNum == 1) {
								UIControlBtn.ToggleState ();
						}
						TempAppWindow.gameObject.SetActiveRecursively (false);
						if (GetStateToggleBtnByState (cur_showstate) != null) {
								GetStateToggleBtnByState (cur_showstate).ToggleState ();
						}
						OpenCloseMapWindow (true);
						ShowHideSideFunction (false);
						ChangeShowState (SHOW_STATE.RightBtn_State);
						break;
				}
		}
    
		/// <summary>
		/// Lets a plain button press drive the map toggle.
		/// </summary>
		public void SetMapBtnMedthod (UIButton btn)
		{
				map_btn.ToggleState ();
		}
		/// <summary>
		/// Clears the per-mode data and empties good_list. Furniture also ends editing, saves all
		/// house furniture and hands object checks back to the mouse behaviour.
		/// </summary>
		private void ReleaseLabelForResponse (SHOW_STATE state)
		{
				switch (state) {
				case SHOW_STATE.Clothes_State:
						ChangeClothesState (CLOTHES_STATE.Empty_State);
						Cloth_List.Clear ();
						good_list.ClearList (true);
						break;
				case SHOW_STATE.Daily_State:
						ChangeDailyState (DAILY_STATE.Empty_State);
						good_list.ClearList (true);
						break;
				case SHOW_STATE.Furniture_State:
						ChangeFurnitureState (FURNITURE_STATE.Empty_State);
						AllFurni_List.Clear ();
						Furni_List.Clear ();
						good_list.ClearList (true);
						FurniWindowControl (true);	
						OpenClosePlayerFurniControlWindow (false);
						FurniControlManager.instance.ChangeFurniState (FURNI_STATE.UnStart);
						FurniControlManager.instance.HouseFurniSaveAll ();							
						MouseBehaviourManager.instance.PutOnOffSceneObjCheck (true);
						break;
				case SHOW_STATE.Friends_State:
						ChangeFriendsState (FRIENDS_STATE.Empty);
						good_list.ClearList (true);
						FriendFrameClear ();
						break;
				}
		}
		private void ResetLabelAndCreateItems (SHOW_STATE state)
		{
				StartCoroutine (WaiteResetLabelAndCreateItems (state));
		}

		/// <summary>
		/// The state is passed in rather than read on resume, so the refill uses the mode chosen at
		/// press time. Each case sets cur_showname, switches its "all" tab false and then true so
		/// the tab goes through a real change into selected, and loads that mode's icon material.
		/// </summary>
		IEnumerator WaiteResetLabelAndCreateItems (SHOW_STATE state)
		{
				yield return new WaitForSeconds (0.25f);
				switch (state) {
				case SHOW_STATE.Clothes_State:					
						cur_showname = "Clothes";
						cloth_all.Value = false;
						cloth_all.Value = true;
						TextureManager.instance.LoadTexture ("Icon_Clothes Material");
						break;
				case SHOW_STATE.Daily_State:
						cur_showname = "Daily";
						daily_all.Value = false;
						daily_all.Value = true;
						TextureManager.instance.LoadTexture ("Icon_Goods Material");
						break;
				case SHOW_STATE.Furniture_State:
						// Furniture starts editing before its data is fetched: scene object checks
						// and the camera are turned off first.
						FurniWindowControl (false);
						FurniControlManager.instance.ChangeFurniState (FURNI_STATE.Start);
						MouseBehaviourManager.instance.PutOnOffSceneObjCheck (false);
						DogsCameraContorl.instance.CameraPutOff ();
						FurnitureStartGetDate ();
						cur_showname = "Furn_All";
						Furn_all.Value = false;
						Furn_all.Value = true;
						TextureManager.instance.LoadTexture ("Icon_Furniture Material");
						break;
				case SHOW_STATE.Friends_State:
						cur_showname = "Friends";
						// The photo loader for the pending friend application is ended before the
						// friends tab is reselected.
						LoadPhotoManager.instance.OverTheEnumerator (friend_photo_apply_id);
						friends_rb.Value = false;
						friends_rb.Value = true;
						break;
				}
		}
    
		/// <summary>
		/// The button must sit directly under an object with a UIStateToggleBtn; otherwise _btn is
		/// null and the toggle call throws.
		/// </summary>
		public void SetOperationBtnMedthod (UIButton btn)
		{
				Transform _btnsTR = btn.transform.parent;
				UIStateToggleBtn _btn = _btnsTR.GetComponent<UIStateToggleBtn> ();
				_btn.ToggleState ();
		}

		/// <summary>
		/// Names must match the toggle objects exactly. Any other name, including the map button's,
		/// maps to Empty_State.
		/// </summary>
		private UIHouse.SHOW_STATE GetStateByName (string name)
		{
				switch (name) {
				case "Clothes Button":
						return SHOW_STATE.Clothes_State;
				case "Daily Button":
						return SHOW_STATE.Daily_State;
				case "Friends Button":
						return SHOW_STATE.Friends_State;
				case "Furniture Button":
						return SHOW_STATE.Furniture_State;
				default:
						return SHOW_STATE.Empty_State;
				}
		}
    
		/// <summary>
		/// Returns null for modes without a toggle, and every caller here checks for that.
		/// </summary>
		private UIStateToggleBtn GetStateToggleBtnByState (SHOW_STATE state)
		{
				switch (state) {
				case SHOW_STATE.Daily_State:
						return daily_btn;
				case SHOW_STATE.Clothes_State:
						return clothes_btn;
				case SHOW_STATE.Friends_State:
						return friends_btn;
				case SHOW_STATE.Furniture_State:
						return furniture_btn;
				}
				return null;
		}
    
		/// <summary>
		/// Only the four list modes have a behaviour panel; every other state gives null.
		/// </summary>
		private Panel GetBehaviourPanelByState (SHOW_STATE state)
		{
				switch (state) {
				case SHOW_STATE.Empty_State:
						return null;
				case SHOW_STATE.Daily_State:
						return DailyBehaviourWindow;
				case SHOW_STATE.Clothes_State:
						return ClothesBehaviourWindow;
				case SHOW_STATE.Friends_State:
						return FriendsBehaviourWindow;
				case SHOW_STATE.Furniture_State:
						return FurnitureBehaviourWindow;
				default:
						return null;
				}
		}

		/// <summary>
		/// Same mapping as the behaviour panels but for the main panels. Callers use a null result
		/// to stop before any transition.
		/// </summary>
		private Panel GetPanelByState (SHOW_STATE state)
		{
				switch (state) {
				case SHOW_STATE.Empty_State:
						return null;
				case SHOW_STATE.Daily_State:
						return DailyWindow;
				case SHOW_STATE.Clothes_State:
						return ClothesWindow;
				case SHOW_STATE.Friends_State:
						return FriendsWindow;
				case SHOW_STATE.Furniture_State:
						return FurnitureWindow;
				default:
						return null;
				}
		}
    
		public void GoodListClick ()
		{
				switch (cur_showstate) {
				case SHOW_STATE.Clothes_State:
						break;
				case SHOW_STATE.Daily_State:
						break;
				case SHOW_STATE.Furniture_State:
						break;
				case SHOW_STATE.Friends_State:
						break;
				}
		}
		/// <summary>
		/// Turns off the open mode's toggle. With no list mode open, it does nothing.
		/// </summary>
		public void CLoseControlWindowForCallDog(){
				if (GetStateToggleBtnByState (cur_showstate) != null) {
						GetStateToggleBtnByState (cur_showstate).ToggleState ();
				}
		}
		/// <summary>
		/// The AI target is moved to the practice point before the pet is set to moving, so the
		/// move starts toward that point. Dog calling is reset to UnStart.
		/// </summary>
		public void SetPracticeBtnFunction ()
		{
				CLoseControlWindowForCallDog ();
				DogsPractice ();
				DogsCameraContorl.instance.SetCameraState (DogsCameraContorl.CAMERA_STATE.Call_State);
				PracticeManager.instance.Call_Dog_State = CallDogState.UnStart;
				newGameMain.instance.selectDogManager.mAItargetObject.transform.position = DogsCameraContorl.instance.Practice_Dog_Move_Target;
				newGameMain.instance.selectDogManager.ChangePetState (AllPetManager._PET_STATE.PET_PETMOVEING);
		}
		public void PlayerCrlMeunCloseFunction ()
		{
				CLoseControlWindowForCallDog ();
		}
		/// <summary>
		/// Runs when the list is released. Clothes and furniture append 10 more items. The shops
		/// add one item while the count already loaded for the current category is below the
		/// catalogue length; for example, 5 loaded of 12 adds one.
		/// </summary>
		public void GoodListCheckUpdate ()
		{
				switch (cur_showstate) {
				case SHOW_STATE.Clothes_State:
						AddSomeClothItem (10);
						break;
				case SHOW_STATE.Furniture_State:
						AddSomeFurniItem (10);
						break;
				case SHOW_STATE.Friends_State:
						break;
				case SHOW_STATE.ClothShop_State:
						if (shopcloth_isload [(int)shopcloth_state] < GoodsManager.instance.Cloth_StortList.Length) {
								StartCoroutine (AddOneClothItem ());
						}
						break;
				case SHOW_STATE.FurniShop_State:
						if (shopfurni_isload [(int)shopfurni_state] < GoodsManager.instance.Furni_StortList.Length) {
								StartCoroutine (AddOneFurniItem ());
						}
						break;
				}
		}
		public void LoadRankingChart ()
		{
				SetButtonMedthod ("Ranking Window", "OpRankingChart", "OpRankingChartFunc");
		}
		/// <summary>
		/// Ranking label names are joined with '|'. The first tab is selected half a second later,
		/// after the window has set itself up.
		/// </summary>
		public void OpRankingChartFunc (UIButton btn)
		{
				CheckUIFocus ();
				ChangeShowState (SHOW_STATE.Ranking_State);
				UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.RankingChartTitile;			
				UIRankingChart.instance.RankingSetUpL2 ("Label_Trophy|Label_Level|Label_Money|Label_Rope|Label_Cookies|Label_Ball", DogsGameDefines.RankingChartLabelText);
				StartCoroutine (RankingStartSlowly ());
		}
		IEnumerator RankingStartSlowly ()
		{
				yield return new WaitForSeconds (0.5f);
				UIL2TypeWindow.instance.L2Type_rb [0].Value = false;
				UIL2TypeWindow.instance.L2Type_rb [0].Value = true;
		}
    

		private void LoadWorldMessage ()
		{
				SetButtonMedthod ("HasPrivateChat Window", "HasPrivateChat", "CheckNewChatMsgClick");
				SetButtonMethodInCurScript ("WorldMessageBtn", "WorldMessageOpenFun");
				SetButtonText ("WorldMessageBtn", DogsGameDefines.MessageWord);
				SetButtonMethodInCurScript ("HasNewMailClick", "CheackNewMailClick");
		}
		/// <summary>
		/// Opens the chat board on label 2, but only once the talk flag is set.
		/// </summary>
		public void CheckNewChatMsgClick (UIButton btn)
		{
				if (GameData.instance.IsPGTalkSet) {
						UIChatBroad.instance.HasNewChatMsgIconOPClose (false);
						UIChatBroad.instance.Cur_LabelState = 2;
						UIChatBroad.instance.PROCESS_Flag = 2;
				}
		}
		/// <summary>
		/// The flag is passed straight through. When the message bar does not exist, the call does
		/// nothing.
		/// </summary>
		private void EnAbleWMessageScroller (bool isdisable)
		{
				if (UIWMessageBar.instance != null) {
						UIWMessageBar.instance.OpCloseCurShowInHouse (isdisable);
				}
		}
		/// <summary>
		/// Needs both the talk flag and the mailbox flag; opens label 1.
		/// </summary>
		public void WorldMessageOpenFun (UIButton btn)
		{
				if (UIChatBroad.instance == null) {
						return;
				}
				if (GameData.instance.IsPGTalkSet && GameData.instance.IsPGMailBox) {	
						CheckUIFocus ();
						UIChatBroad.instance.Cur_LabelState = 1;
						UIChatBroad.instance.PROCESS_Flag = 2;
				}
		}
		/// <summary>
		/// Same checks as the world message button, but opens label 3.
		/// </summary>
		public void CheackNewMailClick (IUIObject obj)
		{
				if (UIChatBroad.instance == null) {
						return;
				}
				if (GameData.instance.IsPGTalkSet && GameData.instance.IsPGMailBox) {
						CheckUIFocus ();
						UIChatBroad.instance.Cur_LabelState = 3;
						UIChatBroad.instance.PROCESS_Flag = 2;
				}
		}
		private void LoadMixUp ()
		{
				SetButtonMethodInCurScript ("MixUpBtn", "ClickOpenMixUp");
				SetButtonText ("MixUpBtn", DogsGameDefines.MixUpWord);
		}
		/// <summary>
		/// Focus is checked and the mode set before the mix-up content at index 0 is selected.
		/// </summary>
		public void ClickOpenMixUp (UIButton btn)
		{
				CheckUIFocus ();
				ChangeShowState (SHOW_STATE.MixUp_State);
				BaseUIContent.SelectOne ("UIMixUp", 0);
		}

		/// <summary>
		/// Both buttons are hidden in every scene except the house. They are found scene-wide by
		/// name, so they must be active at load.
		/// </summary>
		private void LoadActivity ()
		{
				UIActivtyBtn = GameObject.Find ("UIActivtyBtn").GetComponent<UIButton> ();
				UIActivtyBtn.Hide (newGameMain.instance.curScene != newGameMain.GameScene._GAMEHOUSE);
				SetButtonMetthodInCurScript (UIActivtyBtn, "ClickOpenActivity");

				UIGiftBtn = GameObject.Find ("UIGiftsBtn").GetComponent<UIButton> ();
				UIGiftBtn.Hide (newGameMain.instance.curScene != newGameMain.GameScene._GAMEHOUSE);
				SetButtonMetthodInCurScript (UIGiftBtn, "ClickOpenGift");
		}
}
