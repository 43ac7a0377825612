/*
 * Runs the house screen's map and door navigation, the care and diamond shop entry points, praise
 * for a friend's house, and the goods exchange list, all within the UIHouse partial class and
 * sharing its fields. Leaving for the street, by map button or by clicking a door object, checks
 * whether the dog may go out, records the start house number and a tutorial flag, sends walk,
 * lodger and street-event requests, then starts loading. Shop and exchange windows go through
 * UIL2TypeWindow: each setup sets the title, panel, close callback and radio buttons, then
 * toggling the first radio button off and on fills the content. The exchange list compares bag
 * counts with each recipe to price the shortfall in diamonds, and its buttons call back into
 * ExchangeTOServer.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using protocol;

public partial class UIHouse : UIBase
{		
//-------------------------------------------------------------
//-----------------------MACP WINDOW FUNCTION------------------
//-------------------------------------------------------------
/// <summary>
/// 街道
/// </summary>
	#region STREET FUNCTIONS	
		public void Map_Street(UIButton btn)
	    {
			// The go-out check applies only when leaving from the player's own house or backyard;
			// from any other scene the street requests are sent without it.
			if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE || 
				newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
			{
				String noOutReason = string.Empty;
				if(!CheckDogCanGoOut(ref noOutReason))
				{			
					ExceptionWindowShow(noOutReason, true);
					return;
				}
			}
			// The start house and tutorial flag are recorded before any request is sent, so the
			// street state begins at the player's own house.
			GameData.instance.StreetStartHouseNO = GameData.instance.RoleInfo.HouseNo;
			// The flag is true when tutorial task 1015 or task 1016 is current and unfinished.
			GameData.instance.StreetFristFlag = UITutorial.instance.CheckCurTaskAndUnFinished(1015) 
												||UITutorial.instance.CheckCurTaskAndUnFinished(1016);
			NetControl.instance.netbase.WalkDog(newGameMain.instance.selectDogManager.dog_id);
			NetControl.instance.netbase.GetStreetLodgerList(GameData.instance.RoleInfo.HouseNo, 0);
			// Street data is reset between the lodger request and the event refresh; the door path
			// below keeps the same order.
			GameData.instance.ResetStreetData();
			// Events are requested for houses from four below to five above the player's, with a
			// floor of 1: house 3 gives 1 to 8, house 20 gives 16 to 25.
			NetControl.instance.netbase.RefreshStreetEvent(Math.Max(GameData.instance.RoleInfo.HouseNo - 4,1),
														GameData.instance.RoleInfo.HouseNo + 5);
			// Loading starts only after all street requests have been issued.
			LoadingLevelControl.instance.StartToLoading();
	    }
	#endregion	
//-------------------------------------------------------------
/// <summary>
/// 购物
/// </summary>
		#region CREAT SHOP WINDOW
		public void Map_Care(UIButton btn)
		{
			// The window is built first; the food tab is picked later by the coroutine, once the
			// window has had time to open.
			Map_Care_Function();
			shopcare_state = SHOP_CARE_STATE.ShopCareFood_State;
			shopshowname = "food";			
			// After 0.6 seconds the food radio button is set off and then on, so its handler sees
			// a fresh selection even if food was already selected.
			StartCoroutine(WaiteOpMapCare());
		}	
		
		private void Map_Care_Function()
		{
			// The map button is toggled back only from state 1, which the code marks as backyard,
			// before the shop opens.
			if(map_btn.StateNum ==1)//Backyard
			{
				map_btn.ToggleState();
			}
			MapCareSetUpL2();
			cur_showstate = SHOW_STATE.CareShop_State;
			shop_state = SHOP_STATE.Care_State;
		    OpenCloseCareShopWindow(true);
			OpenCloseShopWindow(true);				
			TextureManager.instance.LoadTexture("Icon_Goods Material");
		}	
		
		private IEnumerator WaiteOpMapCare()
		{
			yield return new WaitForSeconds(0.6f);
			shopfood_rb.Value = false;
			shopfood_rb.Value = true;
		}		
		
		private void MapCareSetUpL2()
		{
			UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.MapCareTitile;
			UIL2TypeWindow.instance.CurShowWindow = ShopWindow.gameObject.GetComponent<UIPanel>() ;     
			// The handler is added with +=, so every opening of this window adds it once more.
			UIL2TypeWindow.instance.ColseButtonActionDele += ShopWindowCloseBtnClick;
			// Six '|'-separated labels create six radio buttons, stored below in the same order,
			// with food at index 0 and chest at index 5.
			UIL2TypeWindow.instance.SetUpRadioButton(CareShopRadioBtnFunction,"ShopLabel_Food|ShopLabel_Clean|ShopLabel_Medical|ShopLabel_Toy|ShopLabel_Other|ShopLabel_Chest");//用具|清洁|药品制剂|玩具|其他
			shopfood_rb = UIL2TypeWindow.instance.L2Type_rb[0];
			shopclean_rb = UIL2TypeWindow.instance.L2Type_rb[1];
			shopmedical_rb = UIL2TypeWindow.instance.L2Type_rb[2];
			shoptoy_rb = UIL2TypeWindow.instance.L2Type_rb[3];
			shopother_rb = UIL2TypeWindow.instance.L2Type_rb[4];
			shopchest_rb = UIL2TypeWindow.instance.L2Type_rb[5];
			// BuyComfirmInfoClear runs when the L2 window goes back.
			UIL2TypeWindow.instance.AddL2BackDele(BuyComfirmInfoClear);
			UIL2TypeWindow.instance.L2WindowShow();
		}
		
		#endregion
		#region DAIMOND SHOP		
		/// <summary>
		/// 魔法商店
		/// </summary>
		public void Map_Diamond(UIButton btn)
		{
			// The map button is always reset to state 0 here, whereas the care path toggles it
			// only from state 1.
			map_btn.SetToggleState(0);
			Map_Diamond_Function();
			shopshowname = "diamond";
			// Unlike the care shop, the off/on toggle happens at once; shopdiamond_rb was assigned
			// just above by MapDiamondSetUpL2.
			shopdiamond_rb.Value = false;
			shopdiamond_rb.Value = true;
		}	
		
		private void MapDiamondSetUpL2()
		{
			UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.MapDiamondTitile;
			UIL2TypeWindow.instance.CurShowWindow = ShopWindow.gameObject.GetComponent<UIPanel>() ;      
			UIL2TypeWindow.instance.ColseButtonActionDele += ShopWindowCloseBtnClick;
			// Four tabs are created, but only the first radio button is kept in a field.
			UIL2TypeWindow.instance.SetUpRadioButton(DiamondShopRadioBtnFunction,"ShopLabel_Diamond|ShopLabel_Gold|ShopLabel_Right|ShopLabel_FreeStrength");
			shopdiamond_rb = UIL2TypeWindow.instance.L2Type_rb[0];
			UIL2TypeWindow.instance.L2WindowShow();
			ShowHideShopSlider(false);
		}
		
		private void Map_Diamond_Function()
		{
			MapDiamondSetUpL2();
			// The show state goes through ChangeShowState here, while the care shop assigns
			// cur_showstate directly.
			ChangeShowState(SHOW_STATE.DiamondShop_State);
			shop_state = SHOP_STATE.Diamond_State;
		    OpenCloseDiamondShopWindow(true);
		}
		#endregion
//-------------------------------------------------------------
//MAP OPEN CLOSE FUNCTIONS
//-------------------------------------------------------------
		private void OpenCloseMapWindow(bool isshow)
		{		
			// The message scroller is disabled while the map is shown and enabled again when it
			// hides.
			EnAbleWMessageScroller(!isshow);
			// Both the places panel and the shop panel come forward when shown and go back when
			// hidden.
			Item_Places.uiPanelBase.StartTransition(isshow ? UIPanelManager.SHOW_MODE.BringInForward:UIPanelManager.SHOW_MODE.BringInBack);
			Item_Shop.uiPanelBase.StartTransition(isshow ? UIPanelManager.SHOW_MODE.BringInForward:UIPanelManager.SHOW_MODE.BringInBack);
		}	
//-------------------------------------------------------------
//OPEN THE DOOR UPDATE UI
//-------------------------------------------------------------
		public void ChangeOpenTheDoorFlag(bool flag)
		{
			// OpenTheDoorUpdate does nothing while this flag is false.
			can_open_door = flag;
		}

		/// <summary>
		/// Accumulates Time.deltaTime, so it is meant to run every frame. A scene change needs two
		/// door clicks within DogsGameDefines.CLICK_INTERVAL: after a long idle the first click
		/// only resets the timer, and the second click then passes the check. In the street scene,
		/// door clicks are ignored.
		/// </summary>
		private void OpenTheDoorUpdate()
		{
			if(!can_open_door||newGameMain.instance.curScene == newGameMain.GameScene._GAMESTREET) return;			
			// The timer grows only while it is 3 or less, so it stops just above 3 however long
			// the player idles.
			if(changescene_timer <= 3f)
			{
				changescene_timer+=Time.deltaTime;
			}	
			if(GameInput.GetMouseButtonDown(0))
			{
				// On Android and iPhone the door is found with a raycast; other platforms use
				// MouseBehaviourManager's outdoor state and its last hit point.
				if((Application.platform == RuntimePlatform.Android)||
					(Application.platform == RuntimePlatform.IPhonePlayer))
				{
					if(CheckHitDoor())
					{
						if(changescene_timer <= DogsGameDefines.CLICK_INTERVAL)
						{
							string name = hitdoor.collider.name;
							// Door colliders start with a seven-character prefix, so Substring(7)
							// leaves the target, for example "Door_ToHouse" gives "house". The
							// length check keeps Substring from throwing, and clicks that land on
							// UI are ignored.
							if(name.Length >= 7 && !UIManager.instance.DidAnyPointerHitUI())
							{
								ChangeSceneByDoor(name.Substring(7).ToLower());
							}
						}
						// The timer resets on every door click, whether or not the scene changed,
						// so the next click inside the interval counts as the second.
						changescene_timer = 0;
					}			
				}
				else
				{
					// Unlike the mobile branch, this path does not check for the "Door_To" prefix,
					// only the name length.
					if(MouseBehaviourManager.instance.Cur_Mouse_State ==
						MouseBehaviourManager.MOUSE_STATE.Outdoor_State)
					{
						if(changescene_timer <= DogsGameDefines.CLICK_INTERVAL)
						{
							string name = MouseBehaviourManager.instance.Hit_Point.collider.name;
							if(name.Length >= 7 && !UIManager.instance.DidAnyPointerHitUI())
							{
								ChangeSceneByDoor(name.Substring(7).ToLower());//屏蔽UI遮蔽部分
							}
						}
						changescene_timer = 0;
					}
				}
			}			
		}	
		/// <summary>
		/// The lowercase door target and the current scene together choose the destination.
		/// Map_House and Map_Backyard take a button argument, so a placeholder UIButton is passed.
		/// </summary>
		private void ChangeSceneByDoor(string door_name)
		{
			UIButton temp = new UIButton();
			switch(door_name)
			{
					case "house":
						GameData.instance.Open_Door.Play();
						if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
						{
							Map_House( temp);
						}
						else if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD)
						{
							// When going from a friend's backyard into the house, Friend_BackYard
							// becomes Visit_Friend and any other behaviour becomes Visit_Guest.
							GameData.instance.Visit_Behaviour = (GameData.instance.Visit_Behaviour == VISIT_BEHAVIOUR.Friend_BackYard)?VISIT_BEHAVIOUR.Visit_Friend:VISIT_BEHAVIOUR.Visit_Guest;
							LoadingLevelControl.instance.StartToLoading();
							newGameMain.instance.ChangeGameScene(newGameMain.GameScene._FRIENDSHOUSE);					
						}
						break;
					case "backyard":
						if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)//小狗房屋到花园
						{
							Map_Backyard(temp);
							// The door sound is skipped while the loading control is in its
							// InitLoad state.
							if(LoadingLevelControl.instance.Load_State != LoadingLevelControl.SCENE_LOAD_STATE.InitLoad)
							{
								GameData.instance.Open_Door.Play();
							}
						}
						else if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)//朋友狗房屋至花园
						{
							GameData.instance.Open_Door.Play();
							// When going from a friend's house to the backyard, Visit_Friend
							// becomes Friend_BackYard and any other behaviour becomes
							// Guest_Backyard.
							GameData.instance.Visit_Behaviour =(GameData.instance.Visit_Behaviour == VISIT_BEHAVIOUR.Visit_Friend)? VISIT_BEHAVIOUR.Friend_BackYard:VISIT_BEHAVIOUR.Guest_Backyard;
							LoadingLevelControl.instance.StartToLoading();
							newGameMain.instance.ChangeGameScene(newGameMain.GameScene._FRIENDSBACKYARD);					
						}					
						break;	
					case "street":	
						// The door sound plays before the go-out check, so it also plays when the
						// dog is refused.
						GameData.instance.Open_Door.Play();
						if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
						{
							String noOutReason = string.Empty;
							if(!CheckDogCanGoOut(ref noOutReason))
							{			
								ExceptionWindowShow(noOutReason, true);
								// Returning here also skips StartToLoading at the end of the case.
								return;
							}
							
							GameData.instance.StreetStartHouseNO = GameData.instance.RoleInfo.HouseNo;
							GameData.instance.StreetFristFlag = UITutorial.instance.CheckCurTaskAndUnFinished(1015) 
															|| UITutorial.instance.CheckCurTaskAndUnFinished(1016);
							NetControl.instance.netbase.WalkDog(newGameMain.instance.selectDogManager.dog_id);
							NetControl.instance.netbase.GetStreetLodgerList(GameData.instance.RoleInfo.HouseNo, 0);
							GameData.instance.ResetStreetData();
							NetControl.instance.netbase.RefreshStreetEvent(Math.Max(GameData.instance.RoleInfo.HouseNo - 4,1),
														GameData.instance.RoleInfo.HouseNo + 5);
						}
						else if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD)
						{
							// From a friend's backyard only tutorial task 1015 counts, and the
							// street centres on the visited user's house, using the same minus-4,
							// plus-5 range clamped at 1.
							GameData.instance.StreetFristFlag = UITutorial.instance.CheckCurTaskAndUnFinished(1015);
							NetControl.instance.netbase.WalkDog(newGameMain.instance.selectDogManager.dog_id);
							GameData.instance.StreetStartHouseNO = GameData.instance.VisitUserRoleInfo.HouseNo; 
							NetControl.instance.netbase.GetStreetLodgerList( GameData.instance.VisitUserRoleInfo.HouseNo, 0);
							GameData.instance.ResetStreetData();
							NetControl.instance.netbase.RefreshStreetEvent(Math.Max(GameData.instance.VisitUserRoleInfo.HouseNo - 4,1), 
														GameData.instance.VisitUserRoleInfo.HouseNo + 5);
						}
						// Loading starts for every street door, including scenes that match
						// neither branch above.
						LoadingLevelControl.instance.StartToLoading();
						break;
					default:
						// Unknown door names are only logged; nothing else happens.
						Debuger.LogError("It's the wrong way to out door, please tell Robin!!!");
						break;
			}
		}
	#region HIT DOOR FUNCTION
		/// <summary>
		/// Walks the raycast hits in array order, and the first hit that matches a blocking rule
		/// returns false. A pet, furniture collider or "nec" object earlier in the array therefore
		/// stops a door behind it from being reported.
		/// </summary>
		private bool CheckHitDoor()
		{
			RaycastHit[] hits = HelperTool.GetHitObjectsByRaycastAll();
			int strLength;
			foreach(RaycastHit hit in hits)
			{
				if(hit.transform == null) continue;//bug 去掉NullReferenceException
				// str is a class field, not a local, so its value stays after the method returns.
				str = hit.transform.gameObject.name;
				strLength = str.Length;
				// RaycastHit.transform is the rigidbody's transform when the collider has one, so
				// the two names differ when the collider sits on a child. Such a hit whose name
				// has 14 or more characters and starts with "PetControl" blocks the door.
				if(strLength >= 14 && str != hit.collider.gameObject.name)
				{
					if(str.Substring(0,10) == "PetControl")
					{
						return false;
					}
				}
				if(hit.transform.parent!=null&&DogsGameDefines.FURNI_COLLIDER_NAME == hit.transform.parent.name)
				{
					return false;
				}				
				// The length check of at least 5 keeps Substring(0,3) from throwing on short
				// names.
				if(strLength>=5 && str.Substring(0,3) == "nec")//NECKLACE PUNDANT
				{
					return false;
				}
				// The strict greater-than means a name that is exactly "Door_To" is not a door.
				// The matching hit is stored in hitdoor for OpenTheDoorUpdate to read.
				if(strLength>7)
				{
					if(str.Substring(0,7) == "Door_To")
					{
						hitdoor = hit;
						return true;
					}
				}
			}
			return false;
		}	
	#endregion
//-------------------------------------------------------------
//FRIEND'S HOUSE FUNCTION
//-------------------------------------------------------------
	#region FRIEND'S HOUSE FUNCTIONS	
		private void LoadFriendHouseAppWindow()
		{
			FriendHouseAppWindow = FindPanel("FriendHouseAppWindow");
			TempAppWindow = FindPanel("TempAppWindow");			
			SetButtonMedthod("FriendHouseAppWindow","PrasieFriendBtn","PraiseFrendHouse");		
			prasie_count = HelperTool.GetOrAddComponent<SpriteText>(HelperTool.FindChildGameObject(FriendHouseAppWindow.gameObject,"PrasieCount"));
			// The praise count starts at 0, so praising is refused unless SetMyPrasieNum below
			// recomputes it in the friend's house scene.
			mypraisecount = 0;
			prasie_count.Text = mypraisecount.ToString();
			if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
			{	
				SetMyPrasieNum();			
				UIButton btn = HelperTool.GetOrAddComponent<UIButton>(UnityEngine.GameObject.Find("ContestBt"));
				Vector3 btnposi = btn.transform.localPosition;
				// The contest button is placed at x 67 minus UI_Offest, and its click calls
				// AskContest on this script by name.
				btnposi.x = 67 - UI_Offest;
				btn.transform.localPosition = btnposi;
				btn.scriptWithMethodToInvoke = this;
				btn.methodToInvoke = "AskContest";						
				btn.Text =  DogsGameDefines.ContestShowText;		
				SetButtonText("RobMoneyBt",DogsGameDefines.RobShowText);			
			}
			// The window starts hidden; ChangeOtherPlayerHouseMode shows it for a friend's house.
			ShowHideFriendAppWindow(false);			
			if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEPARK)
			{	
				// In the park scene, ParkRayCast.ShowNetBag is added to the show/hide delegate.
				UIPrimierShowHideDelegate += ParkRayCast.instance.ShowNetBag;
			}			
		}
			
		private void ShowHideTempAppWindow(bool isshow)
		{
			TempAppWindow.gameObject.SetActiveRecursively(isshow);
		}
		
		private void ShowHideFriendAppWindow(bool isshow)
		{
			if(isshow)
			{
				FriendHouseAppWindow.gameObject.SetActiveRecursively(true);
			}
			else
			{
				FriendHouseAppWindow.gameObject.SetActiveRecursively(false);
			}
		}			
		
		private void SetMyPrasieNum()
		{
			mypraisecount = GetPraiseCount();
			prasie_count.Text = mypraisecount.ToString();
		}
		
		private int GetPraiseCount()
		{
			bool isdiefferent = false;
			int _mypraisecount = 0;
			string remotetime = GameData.instance.VisitUserRoleInfo.C_LastHousePraisedByMeTime;
			// The string is parsed with the current culture; PraiseFriendHouseCountUpdate writes
			// it back with DateTime.ToString in the same culture.
			DateTime localtime = DateTime.Parse(remotetime);
			if(localtime.Year < GameTimeManager.instance.Local_Time.Year)
			{
				isdiefferent = true;
			}
			if(localtime.Month < GameTimeManager.instance.Local_Time.Month)
			{
				isdiefferent = true;
			}
			if(localtime.Date < GameTimeManager.instance.Local_Time.Date)
			{
				isdiefferent = true;
			}
			if(isdiefferent)
			{
				_mypraisecount = 1;
			}
			return _mypraisecount;
		}		

		public void PraiseFrendHouse(UIButton btn)
		{
			// The request is sent only while the count is positive. The count is lowered in
			// PraiseFriendHouseCountUpdate, not here.
			if(mypraisecount > 0)
			{
				NetControl.instance.netbase.PraiseMyFriendHouse(GameData.instance.VisitUserRoleInfo.UserID);
			}
			else
			{				
				ExceptionWindowShow(DogsGameDefines.AlreadyPrasieShow_Text,true);//已经赞过一次，明天再来
			}
			
		}	
		
		public void PraiseFriendHouseCountUpdate(int awardgold)
		{
			// Going from 1 to 0 blocks further praise. Storing the local time below makes
			// GetPraiseCount return 0 for the rest of that day.
			mypraisecount--;			
			prasie_count.Text = mypraisecount.ToString();
			PraiseFriendHouseNote(GameData.instance.VisitUserRoleInfo.RoleName,awardgold);
			if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
			{
				GameData.instance.VisitUserRoleInfo.C_LastHousePraisedByMeTime = GameTimeManager.instance.Local_Time.ToString();
			}
		}
	#endregion
	#region OTHER PLAYER FUNCTIONS
			/// <summary>
			/// A friend's house hides the add-friend button, shows the praise window and removes
			/// the apply-friend icon handler; any other house does the reverse. Removing a handler
			/// that was never added does nothing, but each += adds another copy.
			/// </summary>
			private void ChangeOtherPlayerHouseMode(bool isfriendhouse)
			{
				if(isfriendhouse)
				{
					ShowHideChangeStateBtn(false,AddFriendsBtn);
					ShowHideFriendAppWindow(true);
					IsFriendHouseFlag = true;
					UIPrimierShowHideDelegate -= ShowHideApplyFriendIcon;
				}
				else
				{
					ShowHideChangeStateBtn(true,AddFriendsBtn);	
					SetButtonMedthod("ChangeState Window","AddFriendsBtn","AddFriendBtnFunction");
					ShowHideFriendAppWindow(false);
					IsFriendHouseFlag = false;
					UIPrimierShowHideDelegate += ShowHideApplyFriendIcon;
				}		
			}	
	#endregion		
	#region EXCHANGE DETAIL FUNCTION
		private void ChangeExchangeState(Exchange_State state)
		{
			// The tutorial trigger gets the current show state and the new exchange state as ints
			// before the state is stored.
			UITutorial.instance.TutorialTrigger((int)cur_showstate,(int)state);
			exchange_state = state;
		}
		private void LoadingExchangeInit()
		{
			IsExchangeInfoShow = false;
			// With this flag set, CreateExchangeList reloads the container prefab on every build.
			loadExchangeContainerSource = true;
			// X positions of ingredient slots 1 to 4; index 0 is never read, because the slot
			// loops run from 1 to 4.
			collectGoodPosiList = new float[5]{   0f,
													-3.94f,
													94.53f,
													193.2f,
													290.46f};
			ExchangeGoodsEffectLogoPosi = new Vector3(-133.23f,
														54.78f,
														-10f);
			ExchangeGoodLogoPosi = new Vector3(-271f,
												2.86f,
												-10f);
			ExchangeScrollList = ExchangeDetailWindow.transform.Find("ExchangeDetail List").gameObject.GetComponent<UIScrollList>();
			ExchangeInfoResource = Resources.Load("New Prefab/Goods/Exchange_Resourse_Note");
			exchange_state = Exchange_State.Empty_State;
		}
		private void ExchangeSetUpL2()
		{
			UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.ExchangeTitile;
			UIL2TypeWindow.instance.CurShowWindow = ExchangeDetailWindow.gameObject.GetComponent<UIPanel>() ;      
			UIL2TypeWindow.instance.ColseButtonActionDele += ExchangeDetailCloseClick;
			// Five tabs are created: index 0 dog, 1 item, 2 cloth, 3 furniture. "clan" is not
			// stored and falls to the Empty_State default in CreatDiffExchangeItemBySeletion.
			UIL2TypeWindow.instance.SetUpRadioButton(SetExchangRaidoSelectFunction,"dog|item|cloth|furniture|clan",DogsGameDefines.ExchangeLabelText);
			Exchange_Good_rb = UIL2TypeWindow.instance.L2Type_rb[1];
			Exchange_Cloth_rb = UIL2TypeWindow.instance.L2Type_rb[2];
			Exchange_Furni_rb = UIL2TypeWindow.instance.L2Type_rb[3];
			Exchange_Dog_rb = UIL2TypeWindow.instance.L2Type_rb[0];
			UIL2TypeWindow.instance.L2WindowShow();
		}
		private void SetExchangRaidoSelectFunction(IUIObject obj)
		{
			UIRadioBtn item = (UIRadioBtn)obj;
			// The handler fires on deselect as well as select. Ignoring deselects and a repeat of
			// the current name means the list is rebuilt only on a new choice.
			if(!item.Value || item.name == CurrentExchangeSeletion) return;//仅第一次响应按钮状态
			CurrentExchangeSeletion = item.name;
			ExchangeScrollList.ClearList(true);
			CreatDiffExchangeItemBySeletion();
		}
		private void CloseExchangeDetailFuction()
		{
			ExchangeScrollList.ClearList(true);
			// Clearing the selection and unsetting the dog button lets the next open's off/on
			// toggle rebuild the dog list.
			CurrentExchangeSeletion = string.Empty;
			Exchange_Dog_rb.Value = false;
			cur_showname = string.Empty;			
			ChangeExchangeState(Exchange_State.Empty_State);
			ChangeShowState(SHOW_STATE.Empty_State);
		}

		private void OpenExchangeDetailFucntion()
		{
			CheckUIFocus();
			ExchangeSetUpL2();
			// The dog tab is selected 0.5 seconds later by the coroutine, while cur_showname is
			// set to its name right away.
			StartCoroutine(ExchangeOpenSlowly());
			ChangeShowState(SHOW_STATE.Exchange_State);
			cur_showname = Exchange_Dog_rb.name;
		}
		
		private IEnumerator ExchangeOpenSlowly()
		{
			yield return new WaitForSeconds(0.5f);
			Exchange_Dog_rb.Value = false;
			Exchange_Dog_rb.Value = true;
		}
		
		private void CreatDiffExchangeItemBySeletion()
		{
			Exchange_State tempstate;
			switch(CurrentExchangeSeletion)
			{
				case "item":
					tempstate = Exchange_State.Exchange_Good;
					// Each known category unloads the collect-goods icons and loads the goods
					// icons, or the clothes icons for the cloth tab.
					TextureManager.instance.UnloadTexOutSide("Icon_CollectGoods Material");
					TextureManager.instance.LoadTexture("Icon_Goods Material");
					break;
				case "dog":
					tempstate = Exchange_State.Exchange_Dog;
					TextureManager.instance.UnloadTexOutSide("Icon_CollectGoods Material");
					TextureManager.instance.LoadTexture("Icon_Goods Material");
					break;
				case "cloth":
					tempstate = Exchange_State.Exchange_Cloth;
					TextureManager.instance.UnloadTexOutSide("Icon_CollectGoods Material");					
					TextureManager.instance.LoadTexture("Icon_Clothes Material");
					break;
				case "furniture":
					tempstate = Exchange_State.Exchange_Furni;
					TextureManager.instance.UnloadTexOutSide("Icon_CollectGoods Material");
					TextureManager.instance.LoadTexture("Icon_Goods Material");
					break;
				default:
					tempstate = Exchange_State.Empty_State;
					break;
			}
			ChangeExchangeState(tempstate);
			cur_showname = CurrentExchangeSeletion;
			CreateExchangeList();			
		}
		
		private void CreateExchangeList()
		{
			if(loadExchangeContainerSource)
			{
				ExchangeContainerSource = Resources.Load("New Prefab/Goods/ExchangeListContaner");
			}
			// One list container is built for each config entry whose exchange type matches the
			// selected tab.
			foreach(KeyValuePair<int,GoodsExchangeConfig.GoodsExchangeInfo> keyvalue in GoodsExchangeConfig.ExchangeGoodsList)
	        {
				if(keyvalue.Value.exchangetype != CurrentExchangeSeletion) continue;//不是需要兑换的不显示。

				// Owned counts for ingredient slots 1 to 4 are summed over every matching bag
				// stack. An ID that appears in two slots gets the full count in each slot.
				int [] fangQianGuoNum = new int[5]{0,0,0,0,0};
				foreach(PtCntUserGoodsInfo Goods in GameData.instance.RoleInfo.GoodsBag)
				{
					for(int i = 1 ; i <= 4;i++)
					{
						if(keyvalue.Value.UseGoodsID[i] == Goods.GoodsID)
						{
							fangQianGuoNum[i] += Goods.Num;	
						}
					}
				}
								
				// The price is the sum, over slots that are short, of CashPrice times the missing
				// amount. For example, needing 5, holding 2 and a price of 3 adds 9; a slot with
				// enough adds 0.
				int marketprice =0;
				
				GameObject ex_cont = (GameObject)Instantiate(ExchangeContainerSource);
				#region ITEM NEED WHICH COLLECT NAME
				ex_cont.name = keyvalue.Value.TargetGoodsID.ToString();
				#endregion
				for(int i=1;i <= 4;i++)
				{
					GoodsManager.CollectItem sdc = GoodsManager.instance.Collect_GetDictInfo(keyvalue.Value.UseGoodsID[i]);
					GameObject item1 = HelperTool.NewGameObject("New Prefab/Collect/"+sdc.Icon);
			        item1.transform.parent = ex_cont.transform;	
					item1.transform.localPosition = new Vector3(collectGoodPosiList[i],5.0f,-20f);
					item1.name = "CollectGoodPosi"+i;
					// A short slot's icon is drawn with reduced alpha.
					if((fangQianGuoNum[i])<keyvalue.Value.UseGoodsNum[i])//check has reach Exchange condition.
					{
						item1.GetComponent<UIButton>().Color = new Color(1.0f,1.0f,1.0f,DogsGameDefines.ICON_COLOR_WHEN_NONE/255f);//置灰
					}
					SpriteText tempfqg = ex_cont.transform.Find("CollectGoodsNum"+i).gameObject.GetComponent<SpriteText>();
					// Shown as owned over needed, for example "2/5".
					tempfqg.Text = fangQianGuoNum[i]+"/"+keyvalue.Value.UseGoodsNum[i];
					#region NOTIFY SCROLL LIST FOR THIS ITEM
					UIButton ce_con = ex_cont.transform.Find("CollectBG"+i).GetComponent<UIButton>();
					ce_con.scriptWithMethodToInvoke =this;
					// The ingredient ID in Data is what ShowExchangeItemResourceInfo reads when
					// the slot is clicked.
					ce_con.Data = keyvalue.Value.UseGoodsID[i];
					ce_con.methodToInvoke = "ShowExchangeItemResourceInfo";
					#endregion
					#region NOTIFY SCROLL LIST FOR THIS ITEM
					UIButton ce_con_num = ex_cont.transform.Find("CollectBG"+i).GetComponent<UIButton>();
					ce_con_num.scriptWithMethodToInvoke =this;
					ce_con_num.methodToInvoke = "ShowExchangeItemResourceInfo";
					ce_con_num.Data = keyvalue.Value.UseGoodsID[i];
					#endregion
					#region NOTIFY SCROLL LIST FOR THIS ITEM
					UIButton ce_con_pic = ex_cont.transform.Find("CollectBG"+i).GetComponent<UIButton>();
					ce_con_pic.scriptWithMethodToInvoke =this;
					ce_con_pic.methodToInvoke = "ShowExchangeItemResourceInfo";
					ce_con_pic.Data = keyvalue.Value.UseGoodsID[i];
					#endregion
					#region NOTIFY SCROLL LIST FOR THIS ITEM
					UIButton ce_con_name = ex_cont.transform.Find("CollectBG"+i).GetComponent<UIButton>();
					ce_con_name.scriptWithMethodToInvoke =this;
					ce_con_name.methodToInvoke = "ShowExchangeItemResourceInfo";
					ce_con_name.Data = keyvalue.Value.UseGoodsID[i];
					#endregion
					if((fangQianGuoNum[i])<keyvalue.Value.UseGoodsNum[i])
					{
						marketprice += sdc.CashPrice*(keyvalue.Value.UseGoodsNum[i]-fangQianGuoNum[i]);
					}
				}
				
				ex_cont.transform.Find("ExchangeNeedDiamondText").gameObject.GetComponent<SpriteText>().Text = " "+marketprice;
				GoodsManager.DataItem dsg = GoodsManager.instance.AllType_GetDictInfo(keyvalue.Value.TargetGoodsID);	
				GameObject item2;
				// The goods class picks the prefab folder: clothes, furniture, or goods for
				// everything else.
				switch(dsg.GoodsClass)
				{
					case EnumGoodsClass.EGC_DogRestore://兑换狗粮
					case EnumGoodsClass.EGC_DogUpgrade://兑换战斗道具
					case EnumGoodsClass.EGC_DogBuffer://兑换兴奋剂
					case EnumGoodsClass.EGC_DogTraningFood://兑换训练道具
					case EnumGoodsClass.EGC_DogMedic://医疗
					case EnumGoodsClass.EGC_RoleUpgrade://身体道具
					case EnumGoodsClass.EGC_Toy://玩具
					case EnumGoodsClass.EGC_Chest:
					case EnumGoodsClass.EGC_DogChest:
						item2 = HelperTool.NewGameObject("New Prefab/Goods/"+dsg.Icon);
						break;
					case EnumGoodsClass.EGC_Apparel:
						item2 = HelperTool.NewGameObject("New Prefab/clothes/"+dsg.Icon);
						break;
					case EnumGoodsClass.EGC_Furniture:
					case EnumGoodsClass.EGC_Wallpaper://home 
					case EnumGoodsClass.EGC_Carpet:
					case EnumGoodsClass.EGC_Floor:
					case EnumGoodsClass.EGC_House:
						item2 = HelperTool.NewGameObject("New Prefab/furniture/"+dsg.Icon);
						break;
					default:
						item2 = HelperTool.NewGameObject("New Prefab/Goods/"+dsg.Icon);
						break;
				}	
				
		        item2.transform.parent = ex_cont.transform;	
				item2.transform.localPosition = ExchangeGoodLogoPosi;
				item2.name = "ExchangeGoodLogo";
				item2.transform.localScale = new Vector3(0.6f,0.6f,0.6f);
				ex_cont.transform.Find("CollectTargetname").gameObject.GetComponent<SpriteText>().Text = dsg.Describe;
				UIButton tobe = ex_cont.transform.Find("ExchangeToBtn").GetComponent<UIButton>();
				tobe.scriptWithMethodToInvoke = this;
				// The button's name carries the target ID and its Data the price; ExchangeTOServer
				// reads both back.
				tobe.name = keyvalue.Value.TargetGoodsID.ToString();
				tobe.Data =marketprice;
				tobe.methodToInvoke = "ExchangeTOServer";	
				if(marketprice <= 0)
				{
					tobe.Text = DogsGameDefines.Exchange_Free_SHOW_Text;
				}
				else
				{
					tobe.Text = DogsGameDefines.Exchange_Now_SHOW_Text;
				}
				// If an entry cannot be paid with cash and items are missing, the label and price
				// are blanked, the diamond icon is moved off-screen to x -1000, and a click shows
				// only a limit note.
				if(keyvalue.Value.CanUseCash == false && marketprice>0)
				{
					tobe.Text ="  ";
					tobe.methodToInvoke = "CanDirectExchange";	
					ex_cont.transform.Find("ExchangeNeedDiamondText").gameObject.GetComponent<SpriteText>().Text = "  ";
					tobe.transform.Find("IconDiamond").transform.localPosition = new Vector3(-1000,0,0);
				}			
				ExchangeScrollList.AddItem(ex_cont.GetComponent<UIListItemContainer>());//有效
			}
			// The list camera is updated once, after every container has been added.
			ExchangeScrollList.UpdateCamera();
		}
		
		/// <summary>
		/// Only one info popup exists at a time: the previous one is found by its stored name and
		/// destroyed. The new one is attached 125 units above the clicked button, shows the
		/// ingredient's TheWay text, and is destroyed after 4 seconds.
		/// </summary>
		public void ShowExchangeItemResourceInfo(UIButton btn)
		{
			if(IsExchangeInfoShow)
			 Destroy(GameObject.Find(Exchange_Item_Text));
			IsExchangeInfoShow = true;
			int collectID = (int)btn.Data;
			GoodsManager.CollectItem sdc = GoodsManager.instance.Collect_GetDictInfo(collectID);
			GameObject texttiles = (GameObject)Instantiate(ExchangeInfoResource);
			texttiles.transform.parent = btn.transform;			
		    texttiles.transform.localPosition = new Vector3(0,125,-21f);
			texttiles.transform.Find("Exchange_Resourse_Info_text").gameObject.GetComponent<SpriteText>().Text = sdc.TheWay;
			texttiles.name = collectID+"ExchanINFO"+btn.name;
			Exchange_Item_Text = texttiles.name;
		    Destroy(GameObject.Find(Exchange_Item_Text),4f);		
		}
	
		/// <summary>
		/// Clears the popup flag one second after it is started.
		/// </summary>
		private IEnumerator ClearExchangItemInfo()
		{
		    yield return new WaitForSeconds(1.0f);				
			IsExchangeInfoShow = false;
		}		
		
		public void CanDirectExchange(UIButton btn)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ExchangeLimitedNote);
		}
		
		public void ExchangeTOServer(UIButton btn)
		{
			// Convert.ToInt32 throws on a non-numeric name; CreateExchangeList sets the name to
			// the target goods ID.
			int exchangeId = Convert.ToInt32(btn.name);
			int neeCash = (int)btn.Data;
			// A zero price is sent straight to the server; any other price first goes through a
			// confirmation note.
			if(neeCash == 0)
			{
				ExchangeTOServerFunction(exchangeId,neeCash);
			}
			else
			{
				ExchangeNowComfirmNote(exchangeId,neeCash);
			}
		}		
		
		private void ExchangeTOServerFunction(int target_id,int needdiamond)
		{
			// ExchangeGoodsList is indexed by the target goods ID to get the exchange way; an ID
			// that is not a key throws KeyNotFoundException.
			NetControl.instance.netbase.GoodsExchange(target_id,GoodsExchangeConfig.ExchangeGoodsList[target_id].ExchangeWay,needdiamond);
		}
	#endregion
}
