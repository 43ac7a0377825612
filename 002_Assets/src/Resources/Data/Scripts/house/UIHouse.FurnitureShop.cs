/*
 * Runs the furniture shop inside the house screen and sets up the wider shop window. Category tabs
 * pick a category from their object name, and a coroutine builds and caches item boxes for each
 * category. Clicking an item previews it in the house; a repeat click, or the bottom-frame button,
 * opens a buy or unlock confirmation whose callbacks send the network request. The methods share
 * SelectTestFurniId, Isneedunlock, the per-category caches shopfurni_list and shopfurni_isload,
 * and the current show and sub-shop states. LoadingShopWindowInit must run first, because it finds
 * the scene objects and allocates the ten cache slots the builders index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class UIHouse : UIBase
{
	/// <summary>
	/// Runs after an unlock succeeds, but acts only while the furniture or cloth shop is shown. It
	/// switches the bottom button text back to buying and clears Isneedunlock, so the next
	/// bottom-frame click buys instead of unlocking again.
	/// </summary>
	private void ClothAndFuriShopUnLockSucess()
	{
		if(cur_showstate == SHOW_STATE.FurniShop_State || cur_showstate == SHOW_STATE.ClothShop_State)
		{
			OPCloseConectingWaiting(false);
			SetBottomFrameShowText(DogsGameDefines.ResetClothBuyText,DogsGameDefines.BuyShowText);
			Isneedunlock = false;
		}
	}
	
	private void LoadFurniStore()
	{
		// All five category tabs share FurniShopRadioBtnFunction, which reads the category from
		// the object name after its 10-character "ShopLabel_" prefix, so these scene objects must
		// keep that naming.
		shopfurni_rb = GameObject.Find("ShopLabel_Furniture").GetComponent("UIRadioBtn") as UIRadioBtn;
        shopfurni_rb.SetValueChangedDelegate(FurniShopRadioBtnFunction);
		
		shopbuild_rb = GameObject.Find("ShopLabel_Build").GetComponent("UIRadioBtn") as UIRadioBtn;
        shopbuild_rb.SetValueChangedDelegate(FurniShopRadioBtnFunction);
		
		shopdecor_rb = GameObject.Find("ShopLabel_Decor").GetComponent("UIRadioBtn") as UIRadioBtn;
        shopdecor_rb.SetValueChangedDelegate(FurniShopRadioBtnFunction);
		
		shopdevice_rb = GameObject.Find("ShopLabel_Device").GetComponent("UIRadioBtn") as UIRadioBtn;
        shopdevice_rb.SetValueChangedDelegate(FurniShopRadioBtnFunction);
		
		shophouse_rb = GameObject.Find("ShopLabel_House").GetComponent("UIRadioBtn") as UIRadioBtn;
        shophouse_rb.SetValueChangedDelegate(FurniShopRadioBtnFunction);
	}
	
	public void Map_Furniture (UIButton btn)
	{
		if(map_btn.StateNum == 1)
		{
			map_btn.ToggleState();
		}
		
		// The show state is set before the tab is selected below, because the tutorial trigger
		// fired from that selection reads cur_showstate.
		ChangeShowState(SHOW_STATE.FurniShop_State);
		shopshowname = "furniture";
		
		shop_state = SHOP_STATE.Furni_State;
		OpenFurnitureShop();
		
		// Setting false and then true makes the value really change, so the tab handler runs and
		// builds the furniture list even if this tab was already selected.
		shopfurni_rb.Value = false;
		shopfurni_rb.Value = true;
		
		TextureManager.instance.LoadTexture("Icon_Furniture Material");
	}
	
	private void OpenFurnitureShop()
	{
		PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.VISIBLE_MODE);
		FurnitureShopWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.VISIBLE_MODE);
		
		ResetBottomFrameSideObj(true,false);
		// Bottom-frame buttons are bound by method name, so ResetFurniShopClick and
		// ShopBuyOneFurniClick must stay public under these exact names.
		SetBottomFrameSideMethod("ResetFurniShopClick","ShopBuyOneFurniClick");
		SetBottomFrameShowText(DogsGameDefines.ResetClothBuyText,DogsGameDefines.BuyShowText);
		ShowHideBottomFrameObj(false);
		
		CommonReturnBtnShow(CloseFurnitureShop);
		My_Good_List.IsRefreshMood = true;
		
		ShowHideAllWindow(false);
		
		// Puts the preview system into its start state. CloseFurnitureShop returns it to
		// Unstart_State, so the two calls stay paired.
		FurniControlManager.instance.ChangeTestFurniState(FurniControlManager.TESTFURNI_STATE.Start_State);
	}
	
	/// <summary>
	/// Reverses OpenFurnitureShop. It hides both panels, clears the list and the unlock flag,
	/// resets the shop and show states to Empty_State and ends preview mode, so reopening starts
	/// from empty states.
	/// </summary>
	private void CloseFurnitureShop()
	{
		PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.INVISIBLE_MODE);
		FurnitureShopWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.INVISIBLE_MODE);
		
		
		MyExceptionManager.instance.CloseCubeMessage();
		
		good_list.ClearList(false);
		
		ResetBottomFrameSideObj(false,true);
		My_Good_List.IsRefreshMood = false;
		
		ShowHideAllWindow(true);
		
		ChangeShopFurniState(SHOP_FURNI_STATE.Empty_State);
		ChangeShowState(SHOW_STATE.Empty_State);
		cur_showname = string.Empty;
		
		Isneedunlock = false;
		
		FurniControlManager.instance.ChangeTestFurniState(FurniControlManager.TESTFURNI_STATE.Unstart_State);
	}
	
	/// <summary>
	/// Bottom-frame reset button. It clears the selection, removes the preview and sets
	/// SelectTestFurniId to 0, which makes ShopBuyTestFurni ignore any buy until another item is
	/// picked.
	/// </summary>
	public void ResetFurniShopClick(UIButton btn)
	{
		CheckIfSelect(btn);
		ShowHideBottomFrameObj(false);
		
		MyExceptionManager.instance.CloseCubeMessage();
		
		FurniControlManager.instance.ResetTestFurni();
		SelectTestFurniId = 0;
	}
	
	/// <summary>
	/// Bottom-frame action button. Isneedunlock, set by the last item click, decides between the
	/// unlock confirmation and the buy path for SelectTestFurniId. On the unlock path the control
	/// panel is hidden, and UnlockFurniShop or CancelBuyFurni shows it again.
	/// </summary>
	public void ShopBuyOneFurniClick(UIButton btn)
	{
		Debuger.Log("ShopBuyOneFurniClick");
		MyExceptionManager.instance.CloseCubeMessage();
		
		if(Isneedunlock)
		{
			PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.INVISIBLE_MODE);
			MyExceptionManager.instance.NoteAccountCommandUnLock(SelectTestFurniId,UnlockFurniShop,CancelBuyFurni);
		}else
		{
			ShopBuyTestFurni(SelectTestFurniId);
		}
	}
	
	/// <summary>
	/// Click handler that CreatShopItem binds by name to each item. When CheckIfSelect reports
	/// true, the click goes straight to buying. Otherwise the id is read from btn.Data, the item is
	/// previewed and its details shown, and the bottom button is set to buy mode.
	/// </summary>
	public void ShopViemFurniClick(UIButton btn)
	{
		if(CheckIfSelect(btn))
		{
			ShopBuyTestFurni(SelectTestFurniId);
		}else
		{
			ShowHideBottomFrameObj(true);
			
			SelectTestFurniId = (int)btn.Data;
			TestFurni(SelectTestFurniId);
			
			SetBottomFrameShowText(DogsGameDefines.ResetClothBuyText,DogsGameDefines.BuyShowText);
			
			MyExceptionManager.instance.NoteBuyItemDetail(SelectTestFurniId);
			Isneedunlock = false;
		}
	}
	
	/// <summary>
	/// Id 0 means nothing is selected, so nothing happens. Items with CanBuy false only show a
	/// message. Otherwise the control panel is hidden and a confirmation opens: confirming calls
	/// CheckUserAccountForBuyFunri and cancelling calls CancelBuyFurni.
	/// </summary>
	private void ShopBuyTestFurni(int id)
	{
		if(id == 0)
			return;
		
		if(!GoodsManager.instance.Furni_GetDictInfo(id).CanBuy)
		{
			ExceptionWindowShow(DogsGameDefines.CanNotBuyDirectly,false);
			return;
		}
		
		PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.INVISIBLE_MODE);
		MyExceptionManager.instance.NoteAccountRoleCommandBuy(id,CheckUserAccountForBuyFunri,CancelBuyFurni);
	}
	
	/// <summary>
	/// Shows the control panel again. It sends a purchase of quantity 1 for the selected id only if
	/// CheckRoleAccount passes, and then opens the waiting indicator.
	/// </summary>
	private void CheckUserAccountForBuyFunri()
	{
		PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.VISIBLE_MODE);
		if(MyExceptionManager.instance.CheckRoleAccount(SelectTestFurniId))
		{
			NetControl.instance.netbase.ShopBuyGoods(0,SelectTestFurniId,1,protocol.EnumMoneyType.EMT_Unknown);
			OPCloseConectingWaiting(true,true);
		}
	}
	
	/// <summary>
	/// Shared cancel callback for the buy and unlock confirmations. With a selection, it re-shows
	/// the item details and the control panel; with SelectTestFurniId at 0, the panel stays hidden.
	/// </summary>
	private void CancelBuyFurni()
	{
		if(SelectTestFurniId > 0)
		{
			MyExceptionManager.instance.NoteBuyItemDetail(SelectTestFurniId);
			PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.VISIBLE_MODE);
		}
	}
	
	/// <summary>
	/// Routes the preview by item type. "ground" and "device" share one call, while "wall",
	/// "floor", "rug" and "house" each have their own; any other type leaves the preview unchanged.
	/// </summary>
	private void TestFurni(int id)
	{
		GoodsManager.FurniItem selectitem = GoodsManager.instance.Furni_GetDictInfo(id);
		switch(selectitem.ItemType)
		{
		case "ground":
		case "device":
			FurniControlManager.instance.ChangeTestFurni(id);
			break;
		case "wall":
			FurniControlManager.instance.ChangeTestWall(id);
			break;
		case "floor":
			FurniControlManager.instance.ChangeTestFloor(id);
			break;
		case "rug":
			FurniControlManager.instance.ChangeTestCarpet(id);
			break;
		case "house":
			FurniControlManager.instance.ChangeTestHouse(id);
			break;
		}
	}
	
	/// <summary>
	/// Returns on the deselect event, so each tab change does its work once, for the newly selected
	/// tab. It then clears the selection and preview, takes the category from the object name, and
	/// fills the list from the cache or through the coroutine.
	/// </summary>
	private void FurniShopRadioBtnFunction(IUIObject obj)
	{
		UIRadioBtn radiobtn = (UIRadioBtn)obj;
		
		if(!radiobtn.Value)
		{
			return;
		}
		
		CheckIfSelect(null);
		FurniControlManager.instance.ResetTestFurni();
		ShowHideBottomFrameObj(false);
		MyExceptionManager.instance.CloseCubeMessage();
		
		SelectTestFurniId = 0;
		
		// For "ShopLabel_Furniture", Substring(10) gives "Furniture" and ToLower gives
		// "furniture". That value is both the key for GetShopFurniStateByName and the BagClass
		// value that items are filtered by.
		shopshowname = obj.name.Substring(10).ToLower();
		ChangeShopFurniState(GetShopFurniStateByName(shopshowname));
		// An unrecognised name leaves the state at Empty_State and keeps the list already shown.
		if(shopfurni_state == SHOP_FURNI_STATE.Empty_State)
			return;
		
		good_list.ClearList(false);
		StartCoroutine(CreateFurniShopItem());
	}
	
	private SHOP_FURNI_STATE GetShopFurniStateByName(string name)
	{
		// Accepts either a full object name or an already trimmed one. "ShopLabel_Device" is cut
		// to "device", while "furniture" has 9 characters and passes unchanged.
		if(name.Length > 10)
			name = name.Substring(10).ToLower();
		
		SHOP_FURNI_STATE tempstate = SHOP_FURNI_STATE.Empty_State;
		switch(name)
		{
		case "furniture":
			tempstate = SHOP_FURNI_STATE.ShopFurniFurni_State;
			break;
		case "build":
			tempstate = SHOP_FURNI_STATE.ShopFurniBuild_State;
			break;
		case "device":
			tempstate = SHOP_FURNI_STATE.ShopFurniDevice_State;
			break;
		case "decor":
			tempstate = SHOP_FURNI_STATE.ShopFurniDecor_State;
			break;
		case "house":
			tempstate = SHOP_FURNI_STATE.ShopFurniHouse_State;
			break;
		default:
			tempstate = SHOP_FURNI_STATE.Empty_State;
			break;
		}
		return tempstate;
	}
	
	private void ChangeShopFurniState(SHOP_FURNI_STATE state)
    {
		// The tutorial receives the current show state and the new sub-state before the field
		// changes.
		UITutorial.instance.TutorialTrigger((int)cur_showstate,(int)state);
		
		shopfurni_state = state;
    }
	
	/// <summary>
	/// Builds one page of boxes for the current category, or re-adds the cached ones.
	/// shopfurni_isload[state] is the index in Furni_StortList where the last scan stopped, with 0
	/// meaning not loaded. The state and name are copied first because the player can switch tabs
	/// during the yields.
	/// </summary>
	private IEnumerator CreateFurniShopItem()
	{
		SHOP_FURNI_STATE partshopfurni_state = shopfurni_state;
		string partshopshowname = shopshowname;
		
		int state = (int)shopfurni_state;
		
		if(shopfurni_isload[state] <= 0)
		{
			bool isMember = GameData.instance.CheckUserMember();
			Dictionary < int , protocol.PtCntGoodsMallInfo > MallInfoList = GameData.instance.MallInfoList;
			
			int i = 0;
			int num = 0;
			List<GoodsManager.FurniItem> newlist = new List<GoodsManager.FurniItem>();
			
			// Skips ids without mall info and items whose BagClass differs from the category,
			// stopping after ShopTryPageItemNum matches. For example, with a page size of 8 and
			// the eighth match at index 20, i ends at 21.
			for(; i < GoodsManager.instance.Furni_StortList.Length && num < DogsGameDefines.ShopTryPageItemNum; i++)
			{
				if(!MallInfoList.ContainsKey(GoodsManager.instance.Furni_StortList[i]))
				{
					continue;
				}
				
				GoodsManager.FurniItem furniitem = GoodsManager.instance.Furni_GetDictInfo(GoodsManager.instance.Furni_StortList[i]);
				if(furniitem.BagClass != partshopshowname)
				{
					continue;
				}
				num++;
				
				newlist.Add(furniitem);
			}
			
			// The index is stored before any yield, so a second call for this category while boxes
			// are still being made takes the cached branch and adds only the boxes stored so far.
			// A category with no matches still stores the list length and is not rescanned.
			shopfurni_isload[state] = i;
			
			foreach(GoodsManager.FurniItem furniitem in newlist)
			{
				
				GameObject Icon = HelperTool.NewGameObject("New Prefab/furniture/" + furniitem.Icon);
				// Each yield waits a frame, which spreads icon loading, box creation and setup
				// across frames.
				yield return 1;
				
				GameObject item_box = (GameObject)GameObject.Instantiate(PlayControlShopItemBox);
				Icon.transform.parent = item_box.transform;
				
				yield return 1;
				// The radio group is 200 plus the category index, so items from different
				// categories never share a group. ShowState 1 selects the furniture handlers.
				CreatShopItem(furniitem.GoodsID,MallInfoList[furniitem.GoodsID].CurrCashPrice,MallInfoList[furniitem.GoodsID].CurrGoldPrice,isMember,furniitem.NeedRoleLevel,furniitem.Describe,1,furniitem.Data07,200 + (int)state,Icon,item_box,furniitem.CanBuy);
				
				yield return 1;
				UIListItemContainer lic = item_box.GetComponent("UIListItemContainer") as UIListItemContainer;
				// Boxes built for a tab the player has already left are not shown, but they are
				// still cached under their own category below.
				if(partshopfurni_state == shopfurni_state)
				{
					good_list.AddItem(lic);
				}
				
				yield return 1;
				shopfurni_list[state].Add (lic);
			}
		}else
		{
			foreach(UIListItemContainer lic in shopfurni_list[state])
			{
				good_list.AddItem(lic);
			}
		}
	}
	
	/// <summary>
	/// Loads the next page of the current category. It resumes at the stored index, appends to the
	/// same cache and yields once per item. The resume index is written only after the loop ends.
	/// </summary>
	private IEnumerator AddOneFurniItem()
	{
		SHOP_FURNI_STATE partshopfurni_state = shopfurni_state;
		string partshopshowname = shopshowname;
		
		int state = (int)shopfurni_state;
		
		int i = shopfurni_isload[state];
		
		bool isMember = GameData.instance.CheckUserMember();
		Dictionary < int , protocol.PtCntGoodsMallInfo > MallInfoList = GameData.instance.MallInfoList;
					
		int num = 0;
		for(; i < GoodsManager.instance.Furni_StortList.Length && num < DogsGameDefines.ShopTryPageItemNum; i++)
		{
			if(!MallInfoList.ContainsKey(GoodsManager.instance.Furni_StortList[i]))
			{
				continue;
			}
			
			GoodsManager.FurniItem furniitem = GoodsManager.instance.Furni_GetDictInfo(GoodsManager.instance.Furni_StortList[i]);
			if(furniitem.BagClass != partshopshowname)
			{
				continue;
			}
			num++;
			
			GameObject Icon = HelperTool.NewGameObject("New Prefab/furniture/" + furniitem.Icon);
			
			GameObject item_box = (GameObject)GameObject.Instantiate(PlayControlShopItemBox);
			Icon.transform.parent = item_box.transform;
			
			yield return 1;
			CreatShopItem(furniitem.GoodsID,MallInfoList[furniitem.GoodsID].CurrCashPrice,MallInfoList[furniitem.GoodsID].CurrGoldPrice,isMember,furniitem.NeedRoleLevel,furniitem.Describe,1,furniitem.Data07,200 + (int)state,Icon,item_box,furniitem.CanBuy);
			
			UIListItemContainer lic = item_box.GetComponent("UIListItemContainer") as UIListItemContainer;
			if(partshopfurni_state == shopfurni_state)
			{
				good_list.AddItem(lic);
			}
			
			shopfurni_list[state].Add (lic);
		}
		
		shopfurni_isload[state] = i;
	}
	
	/// <summary>
	/// Lock-button handler. A repeat click (CheckIfSelect true) opens the unlock confirmation. A
	/// first click selects and previews the item, shows unlock text, and sets Isneedunlock so the
	/// bottom button unlocks too.
	/// </summary>
	public void ShopFurniUnLockClick(UIButton obj)
	{
		if(CheckIfSelect(obj))
		{
			PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.INVISIBLE_MODE);
			MyExceptionManager.instance.NoteAccountCommandUnLock(SelectTestFurniId,UnlockFurniShop,CancelBuyFurni);
		}else
		{
			SelectTestFurniId = (int)obj.Data;
			ShowHideBottomFrameObj(true);
			
			TestFurni(SelectTestFurniId);
			
			SetBottomFrameShowText(DogsGameDefines.ResetClothBuyText, DogsGameDefines.UnLockBtnShowText);
			
			MyExceptionManager.instance.NoteBuyItemDetail(SelectTestFurniId);
			Isneedunlock = true;
		}
	}
	
	/// <summary>
	/// Confirm callback for unlocking. It shows the control panel again and sends the unlock
	/// request only if CheckUnLockAcoount passes for the selected id.
	/// </summary>
	private void UnlockFurniShop()
	{
		PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.VISIBLE_MODE);
		if(MyExceptionManager.instance.CheckUnLockAcoount(SelectTestFurniId))
		{
			NetControl.instance.netbase.UnlockBuyGoods(SelectTestFurniId);
		}
	}
	
	/// <summary>
	/// Fills a freshly instantiated box. The box is renamed to the goods id, and its children,
	/// found by name, get the price, radio group and click handlers. The same box is returned.
	/// </summary>
	GameObject CreatShopItem(int GoodsID , int CashPrice , int GoldPrice , bool isMember , byte NeedRoleLevel , string Describe , 
		int ShowState , string Data03 , int radiogroup , GameObject Icon, GameObject item_box,bool canbuy = true )
	{
		item_box.name = GoodsID.ToString();
		
        Transform[] childs = item_box.GetComponentsInChildren<Transform>();
		UIStateToggleBtn goldOrDiamondBtn = HelperTool.FindChildTransform(childs,"GoldOrDiamond").GetComponent("UIStateToggleBtn") as UIStateToggleBtn;
		// Members get the gold price scaled by MEMBERSHIP_LEVEL_DISCOUNT, truncated and floored at
		// 1. With a factor of 0.8, 3 becomes 2, and 1 becomes 0 and then 1. A zero gold price
		// instead toggles the currency button.
		if(GoldPrice > 0)
		{
			if(isMember)
			{
				GoldPrice = (int)(GoldPrice * DogsGameDefines.MEMBERSHIP_LEVEL_DISCOUNT);
				if(GoldPrice < 1)
					GoldPrice = 1;
			}
		}else
		{
			goldOrDiamondBtn.ToggleState();
		}
		
		goldOrDiamondBtn.controlIsEnabled = false;
		// The label shows cash plus gold, taken after the discount.
		HelperTool.FindChildTransform(childs, "Item_Cost").GetComponent<SpriteText>().Text = (CashPrice + GoldPrice).ToString();
		
		if( !canbuy )
		{
			// Unbuyable items keep their box, but the currency button is moved far along z and the
			// cost text becomes a single space.
			goldOrDiamondBtn.transform.localPosition = new Vector3(0,0,-1000);
			HelperTool.FindChildTransform(childs, "Item_Cost").GetComponent<SpriteText>().Text = " ";
		}
		
		HelperTool.FindChildTransform(childs, "Good_Bg_Inner").GetComponent<UIRadioBtn>().radioGroup = radiogroup;
		
		UIButton shopitembuy_btn = HelperTool.FindChildTransform(childs, "ShopItemBuyBtn").GetComponent("UIButton") as UIButton;
		shopitembuy_btn.Data = GoodsID;
		shopitembuy_btn.scriptWithMethodToInvoke = this;
		// ShowState 2 binds the cloth handlers and 1 the furniture ones; any other value keeps the
		// prefab's handler.
		if(ShowState == 2)
			shopitembuy_btn.methodToInvoke = "ShopTryClothClick";
		else if(ShowState == 1)
			shopitembuy_btn.methodToInvoke = "ShopViemFurniClick";
		
		if(cur_tryclothstate_id == GoodsID)
		{
			CheckIfSelect(shopitembuy_btn);
		}
		
		UIButton shoplock_btn = HelperTool.FindChildTransform(childs, "Lock_Btn").GetComponent("UIButton") as UIButton;
		// The lock is placed only when the role level is below NeedRoleLevel and UnlockGoods,
		// checked against the id as a string, lacks this id. Otherwise the lock button stays where
		// the prefab puts it.
		if(NeedRoleLevel > GameData.instance.RoleInfo.Level && !GameData.instance.RoleSelfInfo.UnlockGoods.Contains(GoodsID.ToString()))
		{
			shoplock_btn.Data = GoodsID;
			shoplock_btn.scriptWithMethodToInvoke = this;
			
			if(ShowState == 2)
				shoplock_btn.methodToInvoke = "ShopClothUnLockClick";
			if(ShowState == 1)
				shoplock_btn.methodToInvoke = "ShopFurniUnLockClick";
			
			shoplock_btn.Text = DogsGameDefines.Buy_Level_SHOW_Text + NeedRoleLevel;
			
			shoplock_btn.name = "LockBtn"+GoodsID;
			shoplock_btn.transform.localPosition = new Vector3(0,20,-20);
		}
		
        Icon.transform.localPosition = new Vector3 (0 , 20 , -15);
		
		if(ShowState == 2)
			BufferSetting(Data03,"CareBufferIcon","Item_Buffer_1",item_box);
		if(ShowState == 1)
			Buffer2Setting_Data7(Data03,"Item_Buffer_1",item_box);
		
		return item_box;
	}
	
	/// <summary>
	/// Like ChangeShopFurniState, these setters notify the tutorial with the current show state
	/// before storing the new sub-state.
	/// </summary>
	private void ChangeShopCareState(SHOP_CARE_STATE state)
    {
		UITutorial.instance.TutorialTrigger((int)cur_showstate,(int)state);
		
		shopcare_state = state;
    }
	
	private void ChangeShopDiamondState(SHOP_DIAMOND_STATE state)
    {
		UITutorial.instance.TutorialTrigger((int)cur_showstate,(int)state);
		
		shopdiamond_state = state;
    }
	
	/// <summary>
	/// One-time setup for all shop windows, which must run before any shop handler. It finds panels
	/// and labels by scene name, loads item prefabs, resets every sub-shop state and the pending
	/// purchase, and allocates the caches.
	/// </summary>
	private void LoadingShopWindowInit()
	{
		LoadClothShopStore();
		
		LoadFurniStore();
		
		ShopBuyCrownSign = GameObject.Find("ShopBuyCrownSign").GetComponent<UIButton>();
		ShopBuyCrownSign.Hide(true);
		IsBuyComFirmShowFlag = false;
		
		CareShopWindow =  this.FindPanel("CareShopWindow");
		SpecialRightWidow = GameObject.Find("SpecialRightWidow").GetComponent<UIPanel>();
		VipRightText = SpecialRightWidow.transform.FindChild("VipRightText").GetComponent<SpriteText>();
		VipRightTitle = SpecialRightWidow.transform.FindChild("VipRightTitle").GetComponent<SpriteText>();
		MemberRightText = SpecialRightWidow.transform.FindChild("MemberRightTitle").GetComponent<SpriteText>();
		MemberRightTitle = SpecialRightWidow.transform.FindChild("MemberRightText").GetComponent<SpriteText>();
		
		VipRightText.Text = DogsGameDefines.VipRightText;
		VipRightTitle.Text = DogsGameDefines.VipRightTitle;
		MemberRightText.Text = DogsGameDefines.MemberRightText;
		MemberRightTitle.Text = DogsGameDefines.MemberRightTitle;
		
		DiamondShopWindow =  this.FindPanel("DiamondShopWindow");
		
		ShopWindow = this.FindPanel("Shop Window");
		BuyItemComfirmWindow = this.FindPanel("BuyItemWindow");
		
		GameObject.Find("TapjoyTxt").GetComponent<SpriteText>().Text = DogsGameDefines.TAPJOY_BT_TXT;
		UIButton actioinBtn = GameObject.Find("Label_Tapjoy").GetComponent<UIButton>();
		// Bound by name, so ShowTapJoyWindow must keep its name.
		actioinBtn.scriptWithMethodToInvoke = this;
		actioinBtn.methodToInvoke = "ShowTapJoyWindow";

		LocalizationManager.SetVersionFunctionControl(actioinBtn);
		
		BuyItemNeedLevel = HelperTool.FindChildTransform(BuyItemComfirmWindow.gameObject, "BuyItemNeedLevel").GetComponent("SpriteText") as SpriteText;
		BuyItemName = HelperTool.FindChildTransform(BuyItemComfirmWindow.gameObject, "BuyItemNane").GetComponent("SpriteText") as SpriteText;
		BuyItemDetail = HelperTool.FindChildTransform(BuyItemComfirmWindow.gameObject, "BuyItemDetail").GetComponent("SpriteText") as SpriteText;
		BuyItemBoxBg = GameObject.Find("BuyItemBoxBg");
		
		Gold_Item = Resources.Load("New Prefab/LittleSquareItem/Gold_Item");
		Diamond_Item = Resources.Load("New Prefab/LittleSquareItem/Diamond_Item_En");
		Gift_Item = Resources.Load("New Prefab/LittleSquareItem/Gift_Item");
		shopitembox = Resources.Load("New Prefab/LittleSquareItem/ShopItemBox");
		empty_item = Resources.Load("New Prefab/LittleSquareItem/EmptyItem");
		FreeStrength_Item = Resources.Load("New Prefab/LittleSquareItem/FreeStrength_Item");
		
		ShopItemEmpty = GameObject.Find("ShopItemEmptyBtn");
		
		lockBtn = Resources.Load("New Prefab/LittleSquareItem/LockBtn");
		
		buy_num  = HelperTool.FindChildTransform(BuyItemComfirmWindow.gameObject, "BuyNumText").GetComponent("MyTextField") as MyTextField;
		buy_num.AddCheckCharDele(BuyNumInputDel);
		
		buy_item_cost = HelperTool.FindChildTransform(BuyItemComfirmWindow.gameObject, "CostText_txt").GetComponent("SpriteText") as SpriteText;
		
		NextBuyCrownText = HelperTool.FindChildTransform(BuyItemComfirmWindow.gameObject, "NextBuyCrownText").GetComponent("CountDownText") as CountDownText;
		
		buy_item_pay_way = HelperTool.FindChildTransform(BuyItemComfirmWindow.gameObject, "PayByGoldOrDiamond").GetComponent("UIStateToggleBtn") as UIStateToggleBtn;
		
		shopitem_list = GameObject.Find("ShopItem_List").GetComponent("UIScrollList") as UIScrollList;
		shopitem_list.AddItemSnappedDelegate(ChangePagePointer);
		
		ShopPointerBtnS = CreatPoints(GameObject.Find("ShopsPointers"),5);
		
		shop_mover = GameObject.Find("ShopList_Mover").GetComponent("UIListItemContainer") as UIListItemContainer;
		
		shopshowname = string.Empty;
		
		shop_state = SHOP_STATE.Empty_State;
		shopfurni_state = SHOP_FURNI_STATE.Empty_State;
		shopcare_state = SHOP_CARE_STATE.Empty_State;
		shopcloth_state = SHOP_CLOTH_STATE.Empty_State;
		shopdiamond_state = SHOP_DIAMOND_STATE.Empty_State;
		
		// The pending purchase resets to id -1, quantity 1 and the gold money type.
		buyinfo.id = -1;
		buyinfo.itemcost = 0;
		buyinfo.mallid = 0;
		buyinfo.num = 1;
		buyinfo.moneytype =  protocol.EnumMoneyType.EMT_Gold;
		
		if(buy_item_pay_way.StateNum == 1)
		{
			buy_item_pay_way.ToggleState();
		}
		
		// Ten slots are created per cache, and the sub-shop state enums are cast to int to index
		// them, so those enum values must stay below 10.
		for (int i = 0 ; i < 10 ; i ++)
		{
			shopcare_list.Add(new List<UIListItemContainer>());
			shopcare_isload[i] = 0;
			shopcare_pageindex[i] = 0;
			shopfurni_list.Add(new List<UIListItemContainer>());
			shopfurni_isload[i] = 0;
			shopcloth_list.Add(new List<UIListItemContainer>());
			shopcloth_isload[i] = 0;
			shopdiamond_list.Add(new List<UIListItemContainer>());
			shopdiamond_isload[i] = false;
		}
		SetButtonMedthod("PlayerExtend","BuyDiamond","PlayerBuyDiamond");
		
		// AddBuyNum, PlusBuyNum and the confirm button all route to ShopBuyGoods by name.
		SetButtonMedthod(BuyItemComfirmWindow.gameObject,"AddBuyNum", "ShopBuyGoods");
		SetButtonMedthod(BuyItemComfirmWindow.gameObject,"PlusBuyNum", "ShopBuyGoods");
		SetButtonMedthod(BuyItemComfirmWindow.gameObject,"ComfitBuyBtn", "ShopBuyGoods");
		
		LoadFreeDiamondWindow();
		
		OpColseBuyCrownCountDown(false);
		
		AdsManager.Instance.QueryPoints(AdsMode.AdsTapjoy);
		
		PluginAgent.Instance.ProcessMissedOrder();
		
		ReFreshAdScoreShowInit();
	}
	
	/// <summary>
	/// The free-diamond tab shares DiamondShopRadioBtnFunction and starts deselected. Three buttons
	/// are bound by name to the wall handlers and given the same label.
	/// </summary>
	private void LoadFreeDiamondWindow()
	{
		FreeDiamondWindow = GameObject.Find("FreeGetDiamondWindow").GetComponent<UIPanel>();
		Label_DiamondMine = GameObject.Find("ChnDiamond_Btn").GetComponent<UIRadioBtn>();
		Label_DiamondMine.SetValueChangedDelegate(DiamondShopRadioBtnFunction);
		Label_DiamondMine.Value = false;
		
		SetButtonMethodInCurScript("1FreeGetBtn","ShowDomobWall");
		
		SetButtonMethodInCurScript("2FreeGetBtn","ShowDianRuWall");
		
		SetButtonMethodInCurScript("3FreeGetBtn","ShowLiMeiWall");
		SetButtonText("1FreeGetBtn",DogsGameDefines.FreeDiamondMine);
		SetButtonText("2FreeGetBtn",DogsGameDefines.FreeDiamondMine);
		SetButtonText("3FreeGetBtn",DogsGameDefines.FreeDiamondMine);
	}

	private void ReFreshAdScoreShowInit()
	{
		AdScoreNumTxt = GameObject.Find("AdScoreNumTxt").GetComponent<SpriteText>();
		
		ReFreshAdScoreShow();
	}

	/// <summary>
	/// Shows the score of the entry whose AdID is "AdsTapjoy", and shows 0 for a missing or empty
	/// list. LastGetTime goes through DateTime.Parse, which throws on text it cannot read. If that
	/// time falls in another month or on another day of the month than local game time, the label
	/// shows 0 over InitConvertRate; otherwise it shows LeftAdScore over ConvertRate.
	/// </summary>
	public void ReFreshAdScoreShow()
	{
		if(GameData.instance.RoleSelfInfo.C_AdScoreList == null || GameData.instance.RoleSelfInfo.C_AdScoreList.Count == 0)
		{
			AdScoreNumTxt.Text = 0.ToString();
			return;
		}
		foreach(protocol.PtAdScoreInfo theInfo in GameData.instance.RoleSelfInfo.C_AdScoreList)
		{
			if(theInfo.AdID == "AdsTapjoy")
			{
				DateTime lastDataTime = System.DateTime.Parse(theInfo.LastGetTime);
				DateTime now = GameTimeManager.instance.Local_Time;
				if(lastDataTime.Month != now.Month)
				{
					AdScoreNumTxt.Text = 0+"/"+theInfo.InitConvertRate;
				}
				else if(lastDataTime.Day != now.Day)
				{
					AdScoreNumTxt.Text = 0+"/"+theInfo.InitConvertRate;
				}
				else
				{
					AdScoreNumTxt.Text = theInfo.LeftAdScore + "/" + theInfo.ConvertRate;
				}
				break;
			}
			Debug.LogError("the GameData.instance.RoleSelfInfo.C_AdScoreList don't have AdsTapjoy");
		}
	}

	/// <summary>
	/// Showing the panel hides the item list and clears the L2 window's selection. Hiding it sets
	/// Label_DiamondMine to false; if that fires DiamondShopRadioBtnFunction, the handler returns
	/// at once on a false value.
	/// </summary>
	private void OpCloseFreeDiamondShop(bool isshow)
	{
		FreeDiamondWindow.StartTransition(isshow ? UIPanelManager.SHOW_MODE.VISIBLE_MODE : UIPanelManager.SHOW_MODE.INVISIBLE_MODE);
		
		ShowHideShopItemList(!isshow);
		if(isshow)
		{
			UIL2TypeWindow.instance.ClearRBSelection();
		}
		else
		{
			Label_DiamondMine.Value = false;
		}
	}
	
	public void ShowDianRuWall(UIButton btn)
	{
	}
	
	public void ShowDomobWall(UIButton btn)
	{
	}
	
	public void ShowLiMeiWall(UIButton btn)
	{
	}
	

	public void ShowTapJoyWindow(UIButton button)
	{
		AdsManager.Instance.ShowAds(AdsMode.AdsTapjoy);
	}

	/// <summary>
	/// Hides the list by moving it to y 1000 rather than deactivating it.
	/// </summary>
	public void ShowHideShopItemList(bool ishow)
	{
		if(ishow)
			shopitem_list.transform.localPosition = new Vector3(-5,-15,0);
		else
			shopitem_list.transform.localPosition = new Vector3(-5,1000,0);
	}
	
	public void PlayerBuyDiamond (UIButton btn)
	{
		EmptyAccountBuyDiamondFun();
	}
	
	/// <summary>
	/// Returns on deselect events and clears any open buy confirmation. It then takes the category
	/// from the name after "ShopLabel_", rebuilds the list, and scrolls to the first item only when
	/// there are items.
	/// </summary>
	private void CareShopRadioBtnFunction(IUIObject obj)
	{
		UIRadioBtn radiobtn = (UIRadioBtn)obj;
		
		if(!radiobtn.Value)
		{
			return;
		}
		
		if(IsBuyComFirmShowFlag)
		{
			BuyComfirmInfoClear();
		}
		
		shopshowname = obj.name.Substring(10).ToLower();
		ChangeShopCareState(GetShopCareStateByName(shopshowname));
		if(shopcare_state == SHOP_CARE_STATE.Empty_State)
			return;
		
		shopitem_list.ClearList(false);
		CreateCareShopItem();
		if(shopitem_list.Count > 0)
			shopitem_list.ScrollToItem(0,0);
	}
	
	/// <summary>
	/// The builder is chosen by the full object name: diamonds; gold, with a notice while
	/// NeverExChangeGoldFlag is set; or free strength. The right-hand panel shows only for
	/// "ShopLabel_Right" and the free-diamond panel only for "ChnDiamond_Btn"; otherwise both are
	/// hidden.
	/// </summary>
	private void DiamondShopRadioBtnFunction(IUIObject obj)
	{
		UIRadioBtn radiobtn = (UIRadioBtn)obj;
		
		if(!radiobtn.Value)
		{
			return;
		}

		shopshowname = obj.name.Substring(10).ToLower();
		ChangeShopDiamondState(GetShopDiamondStateByName(shopshowname));
		if(shopdiamond_state == SHOP_DIAMOND_STATE.Empty_State)
			return;
		
		shopitem_list.ClearList(true);
		if(obj.name == "ShopLabel_Diamond")
		{
			CreateDiamondItem();
		}
		if(obj.name == "ShopLabel_Gold")
		{
			if(GameData.instance.NeverExChangeGoldFlag)
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ShowExhcangeAwardText);
			
			CreateGoldItem();
		}
		
		if(obj.name == "ShopLabel_FreeStrength")
		{
			CreateFreeStrengthItem();
		}

		OpenCloseSpecialRightWidow(obj.name == "ShopLabel_Right");
		OpCloseFreeDiamondShop(obj.name == "ChnDiamond_Btn");
	}

}
