/*
 * One part of the house UI class. It queues short pop-up notes, shows other players' role details
 * and sends friend, challenge and visit requests. Most of it runs the clothing shop for the
 * selected dog. On opening, the dog's worn items are copied into orignal_cloth, one slot per body
 * part. Try-ons go into curtry_cloth. Buy and unlock dialogs send requests whose replies arrive in
 * BuyClothesSucess. Closing the shop restores the avatar from both arrays and then discards them.
 * The current tab, shopcloth_state, is the index every cloth array is read through, so it must be
 * set before any try, buy or reset.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using System;
using protocol;


public partial class UIHouse:UIBase
{
    /// <summary>
    /// Current clothing tab. Cast to int, it indexes curtry_cloth, orignal_cloth, shopcloth_isload
    /// and shopcloth_list. ColseShopColthWindow sets it back to Empty_State.
    /// </summary>
    private SHOP_CLOTH_STATE shopcloth_state;

    #region // 道具框
    public void NoteBuyNewDog()//Note to player that he has bought a new dog
    {
        // The flag is cleared whether or not the message was shown, so the note appears at most
        // once for each purchase that sets it.
        if (GameData.instance.HasBuyNewDog)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.NoteNewBuyDogSucess);
        }
        GameData.instance.HasBuyNewDog = false;
    }

    public void NoteDogSick()//Note to player ,one of your dog is sick,and need go to hospital
    {
        // Stops at the first dog with State 0 and a positive Illness. With several such dogs, the
        // message still shows only once.
        for (int i = 0; i < GameData.instance.RoleInfo.DogList.Count; i++)
        {
            PtCntUserDogInfo info = (PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[i];
            if (info.State == 0 && info.Illness > 0)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.NoteDogIll);
                break;
            }
        }
    }

    public void DogsStarUp(int stars, int dogsid)
    {
        // Each note below follows the same pattern: build a fresh UINoteWindow with its text and
        // showing delegate, then queue it on the singleton so notes are shown in turn rather than
        // over each other.
        UINoteWindow tempnote = new UINoteWindow();
        // Every "X" in the template is replaced by the star count. For example, with stars = 3
        // each X becomes "3". The dogsid argument does not affect the text.
        tempnote.note1 = DogsGameDefines.DogsStarCardSucessful.Replace("X", stars.ToString());
        tempnote.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
        UINoteWindow.instance.AddOneShowToNoteList(tempnote);
    }

    public void MyLevelUpNote()
    {
        UINoteWindow tempnote = new UINoteWindow();
        tempnote.note1 = DogsGameDefines.PLAYER_UP_LEVEL_NOTE;
        tempnote.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
        UINoteWindow.instance.AddOneShowToNoteList(tempnote);
    }

    private void PraiseFriendHouseNote(string rolename, int awardgold)
    {
        UINoteWindow tempnote = new UINoteWindow();
        // Text is built as role name + praise text + gold amount + money word + "!". For example,
        // awardgold 50 puts "50" between the two fixed strings.
        tempnote.note1 = rolename + DogsGameDefines.PRAISE_FRIENDHOUSE_NOTE + awardgold + DogsGameDefines.EDP_Money + "!";
        tempnote.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
        UINoteWindow.instance.AddOneShowToNoteList(tempnote);
    }


    public void MoodAddAfterUseGoodNote()
    {
        UINoteWindow tempnote = new UINoteWindow();
        tempnote.note1 = DogsGameDefines.DogsMoodAdd;
        tempnote.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
        UINoteWindow.instance.AddOneShowToNoteList(tempnote);
    }

    public void EnergyAddAfterUseGoodNote()
    {
        UINoteWindow tempnote = new UINoteWindow();
        tempnote.note1 = DogsGameDefines.DogsEnergyAdd;
        tempnote.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
        UINoteWindow.instance.AddOneShowToNoteList(tempnote);
    }

    public void RobFatigueAddAfterUseGoodNote()
    {
        UINoteWindow tempnote = new UINoteWindow();
        tempnote.note1 = DogsGameDefines.DogRobFatigueAddSucess;
        tempnote.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
        UINoteWindow.instance.AddOneShowToNoteList(tempnote);
    }

    public void ExchangeSucessShowNote(int id)
    {
        // The description of the exchanged item is looked up by id and placed between the two
        // fixed message parts.
        GoodsManager.DataItem temp = GoodsManager.instance.AllType_GetDictInfo(id);
        UINoteWindow tempnote = new UINoteWindow();
        tempnote.note1 = DogsGameDefines.ExchangeSucess_Info1 + temp.Describe + DogsGameDefines.ExchangeSucess_Info2;
        tempnote.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
        UINoteWindow.instance.AddOneShowToNoteList(tempnote);
    }

    public void UnLockNewGoodOKNote()
    {
        UINoteWindow tempnote = new UINoteWindow();
        tempnote.note1 = DogsGameDefines.UNLockSucessNote;
        tempnote.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
        UINoteWindow.instance.AddOneShowToNoteList(tempnote);
    }

    #endregion

    #region// Role Detail info

    #region// my detail info
    public void LoadingPlayerDogsDetailWindow()
    {
        // Wires the portrait button to OpenPlayerDetailClick and caches the info panel that
        // ShowHidePlayerINFO moves.
        SetButtonMedthod("PlayerPortrait", "PlayerImage BG", "OpenPlayerDetailClick");
        PlayerInformation_Window = FindPanel("PlayerInformation Window");
    }

    void ShowHidePlayerINFO(bool isshow)
    {
        // Showing and hiding only move the panel: y = -84 puts it in view and y = 500 moves it
        // off-screen. The object is never deactivated.
        if (isshow)
        {
            PlayerInformation_Window.transform.localPosition = new Vector3(168, -84, 0);
        }
        else
        {
            PlayerInformation_Window.transform.localPosition = new Vector3(168, 500f, 0);
        }
    }

    public void OpenPlayerDetailClick(IUIObject btn)
    {
        // Focus is checked before the show state changes, and the detail page is then selected at
        // index 0 of the "UIPlayerDetail" content.
        CheckUIFocus();
        ChangeShowState(SHOW_STATE.Player_State); //状态设置为这个状态
        BaseUIContent.SelectOne("UIPlayerDetail", 0);
    }

    public void SetPlayerImageByTakePhoto(Texture2D tt)
    {
        // Only resets PlayerApplyPhoto to -1.
        GameData.instance.PlayerApplyPhoto = -1;
    }
    #endregion

    #region// Friend detail info

    public void RoleInfoDetailVisitFriendClick(UIButton btn)
    {
        // Visits the house of the role whose details were last received by GetRoleInfoFromSever.
        VisitRoleInfoHouse(image_roleinfo.UserID);
    }

    public void ViewRoleInfoClick(UIButton btn)
    {
        // The button carries a user id in Data. Clicks on the player's own id, or on ids below 1,
        // send no request.
        if ((int)btn.Data == GameData.instance.RoleInfo.UserID || (int)btn.Data < 1)
        {
            return;
        }
        RequestRoleInfoFromSever((int)btn.Data);
    }

    public void ChanllegeViewInfoClick(UIButton btn)
    {
        // Only sends the challenge when a role with a positive user id is currently shown.
        if (image_roleinfo.UserID > 0)
        {
            NetPremier.instance.AskPremier(image_roleinfo.UserID);
        }
    }

    public void FriendDetailMoverAddClick(UIButton btn)
    {
        // Prefers the shown role's name and id. Without one, the name of the button's parent
        // object is used as the role name and the button's Data as the id.
        if (image_roleinfo.UserID > 0)
        {
            AddFriendFunction(image_roleinfo.RoleName, image_roleinfo.UserID);
        }
        else if (btn.Data != null && btn.transform.parent != null )
        {
            AddFriendFunction(btn.transform.parent.name,(int)btn.Data);
        }
    }

    public void GetRoleInfoFromSever(PtCntUserRoleInfo roleinfo)
    {
        // Stores the reply so the visit, challenge and add-friend buttons act on this role.
        image_roleinfo = roleinfo;
        // If a second-level window is already open, the details open as its extra window and clear
        // on back, after the current panel state is saved. Otherwise they become the main
        // second-level window and clear on close. Both paths end in ClearRoleInfoWindow.
        if (UIL2TypeWindow.instance.L2TypeWindowShowFlag)
        {
            UIL2TypeWindow.instance.ShowHideExtraWindow(true, RoleDetailInfo.instance.gameObject);
            UIL2TypeWindow.instance.AddL2ExtraBackDele(ClearRoleInfoWindow);
            UIL2TypeWindow.instance.SaveAndResetCurPanelInfo();
            UIL2TypeWindow.instance.ExtraShowName = DogsGameDefines.PlayerDetailTitile;
        }
        else
        {
            UIL2TypeWindow.instance.SetUpRadioButton();
            UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.PlayerDetailTitile;
            UIL2TypeWindow.instance.AddL2CloseDele(ClearRoleInfoWindow);
            UIL2TypeWindow.instance.CurShowWindow = RoleDetailInfo.instance.gameObject.GetComponent<UIPanel>();
            UIL2TypeWindow.instance.L2WindowShow();
        }
        // Filled after the window is set up, in both branches.
        RoleDetailInfo.instance.Show(new PlayerLShowInfo(roleinfo));
    }

    private void RequestRoleInfoFromSever(int roleid)
    {
        if (roleid > 0)
        {
            // The shared id list is cleared and refilled with a single id, so each request asks
            // for exactly one user. The reply is expected to reach GetRoleInfoFromSever.
            FequestIdList.Clear();
            FequestIdList.Add(roleid);
            NetControl.instance.netbase.RequestSomeUserData("TapPhotoViemInfo", FequestIdList);
        }
    }

	public void VisitRoleInfoHouse(int roleid)
	{
		string note = string.Empty;
		// The go-out check only applies in the house and backyard scenes. In other scenes the
		// visit proceeds without it.
		if ((newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE) ||
		    (newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD) )
		{
			// When the check fails, it fills note with the reason, which is shown before
			// returning.
			if (!CheckDogCanGoOut(ref note))
			{
				ExceptionWindowShow(note,true);
				return;
			} 
		}	
		if (GetDropManager.instance != null)
		{
			// Pending drops are collected before leaving the scene.
			GetDropManager.instance.CollectAllDrops();
		}
        // The visit is recorded as a friend visit when the id is in the friend list, otherwise as
        // a player visit. It is sent with the selected dog's id.
        GameData.instance.Visit_Behaviour=GameData.instance.FriendList.ContainsKey(roleid)?VISIT_BEHAVIOUR.VB_VIEW_FRIEND:VISIT_BEHAVIOUR.VB_VIEW_PLAYER;
        NetControl.instance.VisitFriendUser(newGameMain.instance.selectDogManager.dog_id, roleid, 0, 0);
    }

    void ClearRoleInfoWindow()
    {
        // Used as both the back delegate and the close delegate in GetRoleInfoFromSever. It does
        // nothing when no RoleDetailInfo instance exists.
        if (RoleDetailInfo.instance != null)
        {
            RoleDetailInfo.instance.Hide(null);
        }
    } 
    #endregion
    #endregion


    #region //服装商店

    void LoadClothShopStore()
    {
        // All five tab buttons share one handler, which tells them apart by object name. This must
        // run before the shop opens, because the cached tabs and the item-box prefab loaded below
        // are used by Map_Cloth and the item coroutines.
        shophead_rb = GameObject.Find("ShopLabel_Head").GetComponent<UIRadioBtn>();
        shophead_rb.SetValueChangedDelegate(ClothShopRadioBtnFunction);
        shopbody_rb = GameObject.Find("ShopLabel_Body").GetComponent<UIRadioBtn>();
        shopbody_rb.SetValueChangedDelegate(ClothShopRadioBtnFunction);
        shopeye_rb = GameObject.Find("ShopLabel_Eye").GetComponent<UIRadioBtn>();
        shopeye_rb.SetValueChangedDelegate(ClothShopRadioBtnFunction);
        shopfoot_rb = GameObject.Find("ShopLabel_Foot").GetComponent<UIRadioBtn>();
        shopfoot_rb.SetValueChangedDelegate(ClothShopRadioBtnFunction);
        shopneck_rb = GameObject.Find("ShopLabel_Neck").GetComponent<UIRadioBtn>();
        shopneck_rb.SetValueChangedDelegate(ClothShopRadioBtnFunction);
        PlayControlShopItemBox = Resources.Load("New Prefab/LittleSquareItem/PlayControlShopItemBox");
    }

    /// <summary>
    /// 上衣商店事件
    /// </summary>
    /// <param name="btn"></param>
    public void Map_Cloth(UIButton btn)
    {
        // Toggles the map button back off if it is in state 1 before switching to the shop.
        if (map_btn.StateNum == 1)
            map_btn.ToggleState();
        shopshowname = "head";
        ChangeShowState(SHOW_STATE.ClothShop_State);
        shop_state = SHOP_STATE.Cloth_State;
        OpShopClothWindow();
        // Setting the head tab to false and then true makes its value change even if it was
        // already selected. ClothShopRadioBtnFunction then sees a true value and loads the head
        // page.
        shophead_rb.Value = false; shophead_rb.Value = true;
        TextureManager.instance.LoadTexture("Icon_Clothes Material");
    }

    void OpShopClothWindow()
    {
        // The bottom frame's two side buttons are wired to reset (ResetColthClick) and buy
        // (ShopBuyTryClothClick). The return button is wired to ColseShopColthWindow.
        PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.HIDE_TO_SHOW);
        ClothShopWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.HIDE_TO_SHOW);
        ResetBottomFrameSideObj(true, false);
        SetBottomFrameSideMethod("ResetColthClick", "ShopBuyTryClothClick");
        SetBottomFrameShowText(DogsGameDefines.ResetClothBuyText, DogsGameDefines.BuyShowText);
        ShowHideBottomFrameObj(false);
        CommonReturnBtnShow(ColseShopColthWindow);
        My_Good_List.IsRefreshMood = true;
        ShowHideAllWindow(false);
        // Snapshots what the dog currently wears into orignal_cloth. All reset and buy logic
        // compares against this snapshot, so it must run before any try-on.
        SetUpOldDogColthData();
        OpCloseOneDogFocusMood(true);
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
        {
            // In the house scene this is called with false on open and with true on close.
            newGameMain.instance.RemoveORAddOhterDog(false, false);
        }
        newGameMain.instance.selectDogManager.alteravatar.ShowPetPart();
    }

    /// <summary>
    /// 关闭商店服装购买界面
    /// </summary>
    void ColseShopColthWindow()
    {
        Debuger.Log("ColseShopColthWindow()");
        PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW_TO_HIDE);
        ClothShopWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW_TO_HIDE);
        // The order matters here. ResetDogsCloth and the radio-button untick read orignal_cloth
        // and curtry_cloth, so they run before both arrays are replaced with empty six-slot
        // arrays.
        OpCloseOneDogFocusMood(false);
        MyExceptionManager.instance.CloseCubeMessage();
        // The list is cleared twice, first with false and later with true, with the bottom frame
        // reset between the two calls.
        good_list.ClearList(false);
        ResetBottomFrameSideObj(false, true);
        good_list.ClearList(true);
        ResetDogsCloth();
        orignal_cloth = new DogTryClothInfo[6];
        // Unticks the item box of the current tab's try-on, if one exists, before the try data is
        // discarded.
        if (curtry_cloth[(int)shopcloth_state].clothTr != null)
        {
            UIRadioBtn temp = HelperTool.FindChildTransform(curtry_cloth[(int)shopcloth_state].clothTr.gameObject, "Good_Bg_Inner").GetComponent<UIRadioBtn>();
            temp.Value = false;
        }
        curtry_cloth = new DogTryClothInfo[6];
        My_Good_List.IsRefreshMood = false;
        ShowHideAllWindow(true);
        // Clearing the tab state here also runs the tutorial trigger in ChangeShopClothState.
        ChangeShopClothState(SHOP_CLOTH_STATE.Empty_State); //清除商城状态
        ChangeShowState(SHOW_STATE.Empty_State);
        cur_showname = string.Empty;
        Isneedunlock = false;
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
        {
            newGameMain.instance.RemoveORAddOhterDog(true, false);
        }
        newGameMain.instance.selectDogManager.alteravatar.CombineMesh();
    }

    void ResetDogsCloth()
    {
        // Visits slot indices 1 to 5 only. In each slot the item worn before opening is restored,
        // together with its unique id. If nothing was worn but something was tried on, the tried
        // id is passed with an empty unique id.
        for (int i = 1; i < 6; i++)
        {
            if (orignal_cloth[i].id > 0)
            {
                newGameMain.instance.selectDogManager.alteravatar.ChangeAvatarForSure(orignal_cloth[i].id, orignal_cloth[i].unique);
            }
            else if (curtry_cloth[i].id > 0)
            {
                newGameMain.instance.selectDogManager.alteravatar.ChangeAvatarForSure( curtry_cloth[i].id, string.Empty);
            }
        }
        newGameMain.instance.selectDogManager.alteravatar.CheckShowOutFit();
    }

    void SetUpOldDogColthData()
    {
        // Starts from a fresh array, so slots with nothing equipped keep id 0. Each equipped item
        // lands in the slot given by its BagClass, for example "neck" maps to the neck state's
        // index. IsBuy marks slots holding an owned item.
        orignal_cloth = new DogTryClothInfo[6];
        PtCntUserDogInfo dogs = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
        foreach (PtCntUserDogEquipInfo equipinfo in dogs.EquipList)
        {
            Debuger.Log("PtCntUserDogEquipInfo equipinfo" + equipinfo.C_EquipName);
            GoodsManager.ClothItem tempitem = GoodsManager.instance.Cloth_GetDictInfo(equipinfo.EquipID);
            int index = (int)GetShopClothStateByName(tempitem.BagClass);
            orignal_cloth[index].id = equipinfo.EquipID;
            orignal_cloth[index].type = (SHOP_CLOTH_STATE)index;
            orignal_cloth[index].unique = equipinfo.UniqueID;
            orignal_cloth[index].IsBuy = true;
        }
    }

    /// <summary>
    /// 还原形象
    /// </summary>
    /// <param name="obj"></param>
    public void ResetColthClick(UIButton obj)
    {
        // During tutorial task 1006 the current tutorial step is re-triggered before the reset.
        if (UITutorial.instance.CheckCurTaskAndUnFinished(1006))
        {
            UITutorial.instance.ReCurStateTutorialTrigger();
        }
        CheckIfSelect(obj);
        // Resets only the current tab's slot. The other parts keep their try-ons.
        ResetOneCloth((int)shopcloth_state);
        ShowHideBottomFrameObj(false);//清空
    }

	void ResetOneCloth(int index)
	{
        // Calls ChangeAvatar with the original item's id when one exists, otherwise with the tried
        // item's id. The slot is then emptied so a later buy finds no try-on.
        if (orignal_cloth[index].id > 0)
        {
            newGameMain.instance.selectDogManager.alteravatar.ChangeAvatar(orignal_cloth[index].id);
        }
        else if (curtry_cloth[index].id > 0)
        {
            newGameMain.instance.selectDogManager.alteravatar.ChangeAvatar(curtry_cloth[index].id);
        }
        curtry_cloth[index] = new DogTryClothInfo();
        MyExceptionManager.instance.CloseCubeMessage();
	}

    /// <summary>
    /// 试穿形象 and 购买形象
    /// </summary>
    /// <param name="obj"></param>
    public void ShopTryClothClick(UIButton obj)
    {
        // Breeds whose config has ClothFlag false cannot use "body" items. That case is rejected
        // before any try or buy.
        if (!DogsInfoConfig.instance.DogDict[newGameMain.instance.selectDogManager.dog_itemid].ClothFlag && GoodsManager.instance.Cloth_GetDictInfo((int)obj.Data).BagClass == "body")
        {
            ExceptionWindowShow(DogsGameDefines.DOG_CLASS_NO_CLOTH, false);
            return;
        }
        // When CheckIfSelect returns true for the clicked box, the click starts a purchase.
        // Otherwise the item is tried on, and the bottom frame's right button reads as buy.
        // Isneedunlock is cleared so the later buy uses the normal buy dialog.
        if (CheckIfSelect(obj))
        {
            Fun_BuyOneCloth();
        }
        else
        {
            Fun_TryOneCloth((int)obj.Data, obj.transform.parent);
            SetBottomFrameShowText(DogsGameDefines.ResetClothBuyText, DogsGameDefines.BuyShowText);
            Isneedunlock = false;
        }
    }

    void Fun_TryOneCloth(int id, Transform tran)
    {
        ShowHideBottomFrameObj(true); //开启底部框
        // The first try-on in a slot that held an owned item clears IsBuy. If the tried id is the
        // item already owned, ChangeAvatar is called once more with that id before the call below.
        if (orignal_cloth[(int)shopcloth_state].IsBuy)
        {
            orignal_cloth[(int)shopcloth_state].IsBuy = false;
            if (orignal_cloth[(int)shopcloth_state].id == id)//retry buy the same
            {
                newGameMain.instance.selectDogManager.alteravatar.ChangeAvatar(id);
            }
        }
        curtry_cloth[(int)shopcloth_state].id = id; //试穿且没购买
        curtry_cloth[(int)shopcloth_state].type = shopcloth_state;
        // A try-on has no unique id yet and stores " ". clothTr keeps the item box so
        // CheckIfClothOn and ColseShopColthWindow can find its radio button.
        curtry_cloth[(int)shopcloth_state].unique = " ";
        curtry_cloth[(int)shopcloth_state].clothTr = tran;
        newGameMain.instance.selectDogManager.alteravatar.ChangeAvatar(id);
        MyExceptionManager.instance.NoteBuyItemDetail(id);
        // In tutorial task 1006, trying item 21001 finishes the step. Any other item re-triggers
        // it.
        if (UITutorial.instance.CheckCurTaskAndUnFinished(1006))
        {
            if (id == 21001)
            {
                UITutorial.instance.FinishCurTutorial();
            }
            else
            {
                UITutorial.instance.ReCurStateTutorialTrigger();
            }
        }
    }
	
	public void ShopBuyTryClothClick(IUIObject obj)
	{
        Fun_BuyOneCloth();
	}

    void Fun_BuyOneCloth()
    {
        // Nothing is bought when the current slot has no try-on, though the tutorial check below
        // still runs.
        if (curtry_cloth[(int)shopcloth_state].id > 0)
        {
            MyExceptionManager.instance.CloseCubeMessage();
            // Items flagged as not buyable are refused with a message.
            if (!GoodsManager.instance.Cloth_GetDictInfo(curtry_cloth[(int)shopcloth_state].id).CanBuy)
            {
                ExceptionWindowShow(DogsGameDefines.CanNotBuyDirectly, false);
                return;
            }
            // The panel is hidden before either dialog opens. The confirm and cancel callbacks
            // show it again.
            if (Isneedunlock)
            {
                // Isneedunlock, set by ShopClothUnLockClick, sends the purchase to the unlock
                // dialog with ClothShopUnLockComfirm and CancelBuyColthFun.
                PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW_TO_HIDE);
                MyExceptionManager.instance.NoteAccountCommandUnLock(curtry_cloth[(int)shopcloth_state].id, ClothShopUnLockComfirm, CancelBuyColthFun);
                return;
            }
            else
            {
                // A normal purchase clears isbuyall and opens the buy dialog with
                // ComfirmClothBuyFun and CancelClothBuyFun.
                isbuyall = false;
                PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW_TO_HIDE);
                MyExceptionManager.instance.NoteAccountRoleCommandBuy(curtry_cloth[(int)shopcloth_state].id, ComfirmClothBuyFun, CancelClothBuyFun);
            }
        }
        if (UITutorial.instance.CheckCurTaskAndUnFinished(1006) && curtry_cloth[(int)shopcloth_state].id == 21001)
        {
            UITutorial.instance.FinishCurTutorial();
        }
    }

    void CheckIfClothOn()
    {
        // Runs each time a tab opens and restores the selection for that part. The try-on id is
        // remembered in cur_tryclothstate_id so AddOneClothItem can reselect the box when later
        // pages are built.
        int weared_id = curtry_cloth[(int)shopcloth_state].id;
        if (weared_id > 0) //between curtry weared not curtry and havebought not weared 
        {
            cur_tryclothstate_id = weared_id;
            UIRadioBtn temp = HelperTool.FindChildTransform(curtry_cloth[(int)shopcloth_state].clothTr.gameObject, "Good_Bg_Inner").GetComponent<UIRadioBtn>();
            if (temp)
            {
                temp.Value = true;
            }
            ShowHideBottomFrameObj(true); //开启物品试穿按钮面板
            MyExceptionManager.instance.NoteBuyItemDetail(weared_id);
            // When CheckIfNeedUnLock returns false, the right bottom button shows the unlock text
            // instead of the buy text.
            if (!MyExceptionManager.instance.CheckIfNeedUnLock(weared_id))
            {
                SetBottomFrameShowText(DogsGameDefines.ResetClothBuyText, DogsGameDefines.UnLockBtnShowText);
            }
            if (UITutorial.instance.CheckCurTaskAndUnFinished(1006))
            {
                if (weared_id == 21001)
                {
                    UITutorial.instance.FinishCurTutorial();
                }
                else
                {
                    UITutorial.instance.ReCurStateTutorialTrigger();
                }
            }
        }
        else
        {
            ShowHideBottomFrameObj(false);
        }
    }

    /// <summary>
    /// 选择对应部位形象
    /// </summary>
    /// <param name="obj"></param>
    void ClothShopRadioBtnFunction(IUIObject obj)
    {
        UIRadioBtn btn = obj as UIRadioBtn;
        // Tab changes also raise this event for the tab that was deselected. Those calls have
        // Value false and are ignored.
        if (!btn.Value) //切换点机状态时 新按钮触发该事件后，涉及之前按钮其实是选择状态变成了非选择状态也会触发该事件，该事件效果有待讨论
        {
            return;
        }
        // Tab objects are named with a 10-character prefix before the part, so "ShopLabel_Head"
        // becomes "head". Names that match no part give Empty_State and load nothing.
        shopshowname = btn.name.Substring(10).ToLower();
        ChangeShopClothState(GetShopClothStateByName(shopshowname));

        if (shopcloth_state == SHOP_CLOTH_STATE.Empty_State)
        {
            return;
        }

        // The remembered try-on id is reset before CheckIfClothOn sets it again for the new tab.
        // The page is then built over several frames.
        cur_tryclothstate_id = -1;
        good_list.ClearList(false);
        CheckIfClothOn();

        StartCoroutine(CreateClothShopItem());
    }

    void ChangeShopClothState(SHOP_CLOTH_STATE state)
    {
        // The tutorial is told about the change, from the current show state to the new cloth
        // state, before the field is overwritten.
        UITutorial.instance.TutorialTrigger((int)cur_showstate, (int)state);
        shopcloth_state = state;
    }

    SHOP_CLOTH_STATE GetShopClothStateByName(string name)
    {
        // Names longer than 10 characters lose the same 10-character prefix, so both tab names and
        // short BagClass values such as "eye" resolve here. Lookups are case-sensitive after that,
        // and unknown names give Empty_State.
        if (name.Length > 10)
        {
            name = name.Substring(10).ToLower();
        }

        switch(name)
        {
            case "head":
                return SHOP_CLOTH_STATE.ShopClothHead_State;         
            case "eye":
                return SHOP_CLOTH_STATE.ShopClothEye_State;
            case "body":
                return SHOP_CLOTH_STATE.ShopClothBody_State;
            case "foot":
                return SHOP_CLOTH_STATE.ShopClothFoot_State;
            case "neck":
                return SHOP_CLOTH_STATE.ShopClothNeck_State;
            default:
                return SHOP_CLOTH_STATE.Empty_State;
        }
    }

    IEnumerator CreateClothShopItem()
    {
        // The tab and part name are captured at the start because the coroutine spans frames. If
        // the user switches tabs meanwhile, items are still cached for the tab they were started
        // for but not added to the visible list.
        SHOP_CLOTH_STATE partshopcloth_state = shopcloth_state;
        string partshopshowname = shopshowname;
        int state = (int)shopcloth_state;
        // shopcloth_isload holds how far into Cloth_StortList the scan for this tab got. 0 or less
        // means nothing is cached yet, and any positive value means the cached containers are
        // reused.
        if (shopcloth_isload[state] <= 0)
        {
            Vector3 position = new Vector3(0f, 0f, 0f);
            bool isMember = GameData.instance.CheckUserMember();
            Dictionary<int, PtCntGoodsMallInfo> MallInfoList = GameData.instance.MallInfoList;
            int i = 0;
            int num = 0;
            List<GoodsManager.ClothItem> newList = new List<GoodsManager.ClothItem>();
            // Scans until a page of matching items is found. An item matches when it has a mall
            // entry and its BagClass equals the tab's part. For example, with a page size of 8,
            // the scan stops after the 8th match. The stored index is one past that match, which
            // is where AddOneClothItem resumes.
            for (; i < GoodsManager.instance.Cloth_StortList.Length && num < DogsGameDefines.ShopTryPageItemNum; i++)
            {
                if (!MallInfoList.ContainsKey(GoodsManager.instance.Cloth_StortList[i]))
                    continue;
                GoodsManager.ClothItem avater = GoodsManager.instance.Cloth_GetDictInfo(GoodsManager.instance.Cloth_StortList[i]);
                if (avater.BagClass != partshopshowname)
                    continue;
                num++;
                newList.Add(avater);
            }
            shopcloth_isload[state] = i;

            foreach (GoodsManager.ClothItem avater in newList)
            {
                GameObject Icon = HelperTool.NewGameObject("New Prefab/clothes/" + avater.Icon);
                // Each item is built across several frames so a full page does not stall one
                // frame.
                yield return 1;
                GameObject item_box = (GameObject)Instantiate(PlayControlShopItemBox);
                Icon.transform.parent = item_box.transform;
                yield return 1;
                // Category 100 plus the tab index is passed to CreatShopItem, along with the
                // prices, member flag, required level, description and buyable flag.
                CreatShopItem(avater.GoodsID,
                              MallInfoList[avater.GoodsID].CurrCashPrice, MallInfoList[avater.GoodsID].CurrGoldPrice, isMember,
                              avater.NeedRoleLevel, avater.Describe, 2, avater.Data03,
                              100 + state, Icon, item_box, avater.CanBuy);
                yield return 1;
                UIListItemContainer lic = item_box.GetComponent<UIListItemContainer>();
                if (partshopcloth_state == shopcloth_state)
                {
                    good_list.AddItem(lic);
                }
                yield return 1;
                // Every built container is cached for its tab, whether or not it was shown.
                shopcloth_list[state].Add(lic);
            }
        }
        else
        {
            // A revisited tab re-adds its cached containers without rebuilding, including any
            // pages added by AddOneClothItem.
            foreach (UIListItemContainer lic in shopcloth_list[state])
            {
                good_list.AddItem(lic);
            }
        }
    }

    IEnumerator AddOneClothItem()
    {
        SHOP_CLOTH_STATE partshopcloth_state = shopcloth_state;
        string partshopshowname = shopshowname;
        int state = (int)shopcloth_state;
        // Continues the scan from where the last page stopped and appends up to one more page for
        // the same tab.
        int i = shopcloth_isload[state];
        bool isMember = GameData.instance.CheckUserMember();
        Dictionary<int, PtCntGoodsMallInfo> MallInfoList = GameData.instance.MallInfoList;
        int num = 0;
        for (; i < GoodsManager.instance.Cloth_StortList.Length && num < DogsGameDefines.ShopTryPageItemNum; i++)
        {
            if (!MallInfoList.ContainsKey(GoodsManager.instance.Cloth_StortList[i]))
                continue;
            GoodsManager.ClothItem avater = GoodsManager.instance.Cloth_GetDictInfo(GoodsManager.instance.Cloth_StortList[i]);
            if (avater.BagClass != partshopshowname)
                continue;
            num++;
            GameObject Icon = HelperTool.NewGameObject("New Prefab/clothes/" + avater.Icon);
            GameObject item_box = (GameObject)Instantiate(PlayControlShopItemBox);
            Icon.transform.parent = item_box.transform;
            yield return 1;
            CreatShopItem(avater.GoodsID,
                          MallInfoList[avater.GoodsID].CurrCashPrice, MallInfoList[avater.GoodsID].CurrGoldPrice, isMember,
                          avater.NeedRoleLevel, avater.Describe, 2, avater.Data03,
                          100 + state, Icon, item_box, avater.CanBuy);

            // A box for the item currently tried on in this tab is passed to CheckIfSelect as it
            // is built, so the selection stays consistent on later pages.
            if (cur_tryclothstate_id == avater.GoodsID)
            {
                CheckIfSelect(HelperTool.FindChildTransform(item_box, "ShopItemBuyBtn").GetComponent<UIButton>());
            }
            UIListItemContainer lic = item_box.GetComponent<UIListItemContainer>();
            if (partshopcloth_state == shopcloth_state)
            {
                good_list.AddItem(lic);
            }
            shopcloth_list[state].Add(lic);
        }
        // Saves the new resume point. Once it reaches the list length, further calls find nothing.
        shopcloth_isload[state] = i;
    }

    public void ShopClothUnLockClick(UIButton obj)
    {
        // Same breed restriction on "body" items as in ShopTryClothClick. Only a message is shown.
        if (!DogsInfoConfig.instance.DogDict[newGameMain.instance.selectDogManager.dog_itemid].ClothFlag && GoodsManager.instance.Cloth_GetDictInfo((int)obj.Data).BagClass == "body")
        {
            ExceptionWindowShow(DogsGameDefines.DOG_CLASS_NO_CLOTH, false);
        }
        else
        {
            int id = (int)obj.Data;
            // When CheckIfSelect returns true, the unlock dialog opens directly. Otherwise the
            // item is tried on and Isneedunlock is set, so the bottom buy button in
            // Fun_BuyOneCloth routes to unlocking.
            if (CheckIfSelect(obj))
            {
                PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW_TO_HIDE);
                MyExceptionManager.instance.NoteAccountCommandUnLock(id, ClothShopUnLockComfirm, CancelBuyColthFun);
            }
            else
            {
                Fun_TryOneCloth(id, obj.transform.parent);
                SetBottomFrameShowText(DogsGameDefines.ResetClothBuyText, DogsGameDefines.UnLockBtnShowText);
                Isneedunlock = true;
            }
        }
    }

    void ComfirmClothBuyFun()
    { // input account comfirm buy fun, (all + sigle  if role account )
        PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.HIDE_TO_SHOW);
		// The request is only sent when the account check for the item passes and a try-on exists.
		// It buys one of that item, and the reply is handled by BuyClothesSucess.
		if (MyExceptionManager.instance.CheckRoleAccount(curtry_cloth[(int)shopcloth_state].id)
			&& curtry_cloth[(int)shopcloth_state].id > 0)
		{
			NetControl.instance.netbase.ShopBuyGoods(0, curtry_cloth[(int)shopcloth_state].id, 1, EnumMoneyType.EMT_Unknown);
			// The waiting display stays up until BuyClothesSucess turns it off.
			OPCloseConectingWaiting(true, true);
			
		}

        //教授 商城板块引导 植入
        if (UITutorial.instance.CheckCurTaskAndUnFinished(1006) && curtry_cloth[(int)shopcloth_state].id == 21001)
        {
            UITutorial.instance.FinishCurTutorial();
        }
    }

    void CancelClothBuyFun()
    {
        // Re-shows the tried item's details after the dialog closes.
        MyExceptionManager.instance.NoteBuyItemDetail(curtry_cloth[(int)shopcloth_state].id);
        PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.HIDE_TO_SHOW);
        // Cancelling item 21001 during tutorial task 1006 returns to the previous tutorial step.
        if (UITutorial.instance.CheckCurTaskAndUnFinished(1006) && curtry_cloth[(int)shopcloth_state].id == 21001)
        {
            UITutorial.instance.ReturnToLastTutorial();
        }
    }
    /// <summary>
    /// 购买形象成功反回请求
    /// </summary>
    /// <param name="recvedusergoodslist"></param>
    public void BuyClothesSucess(PtCntUserGoodsList recvedusergoodslist)
    {
        // A null reply is ignored. Replies are only applied while the cloth or furniture shop is
        // the current show state.
        if (recvedusergoodslist == null)
            return;
        if (cur_showstate == SHOW_STATE.ClothShop_State)
        {
            OPCloseConectingWaiting(false, false);
            foreach (PtCntUserGoodsInfo item in recvedusergoodslist)
            {
                GoodsManager.ClothItem tempitem = GoodsManager.instance.Cloth_GetDictInfo(item.GoodsID);
                // Goods that are not clothing are skipped.
                if (tempitem == null)
                    continue;
                int index = (int)GetShopClothStateByName(tempitem.BagClass);

                // Each bought piece takes off the item previously worn in that part, if any, and
                // puts on the new one. The new item becomes the slot's original, and the try-on is
                // cleared. A later reset or close then keeps the purchase.
                if (orignal_cloth[index].id > 0)
                {
                    NetControl.instance.netbase.DogWearDown(newGameMain.instance.selectDogManager.dog_id, orignal_cloth[index].id, orignal_cloth[index].unique);
                }
                NetControl.instance.netbase.DogWearUp(newGameMain.instance.selectDogManager.dog_id, item.GoodsID, item.UniqueID);
                orignal_cloth[index].id = item.GoodsID;
                orignal_cloth[index].type = (SHOP_CLOTH_STATE)index;
                orignal_cloth[index].unique = item.UniqueID;
                orignal_cloth[index].IsBuy = true;
                curtry_cloth[index] = new DogTryClothInfo();

                CheckIfSelect(null);
                MyExceptionManager.instance.CloseCubeMessage();
            }

        }
        // The furniture shop reuses this reply path only to turn off the waiting display.
        if (cur_showstate == SHOW_STATE.FurniShop_State)
        {
            OPCloseConectingWaiting(false, false);
        }
    }
    public void CancelBuyColthFun()
    {
        // Shows the panel hidden by Fun_BuyOneCloth or ShopClothUnLockClick again and repeats the
        // tried item's details.
        PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.HIDE_TO_SHOW);
        MyExceptionManager.instance.NoteBuyItemDetail(curtry_cloth[(int)shopcloth_state].id);
    }

    void ClothShopUnLockComfirm()
    {
        PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.HIDE_TO_SHOW);
        // The unlock request is only sent when CheckUnLockAcoount passes for the current try-on.
        // The panel is shown again either way.
        if (MyExceptionManager.instance.CheckUnLockAcoount(curtry_cloth[(int)shopcloth_state].id))
        {
            NetControl.instance.netbase.UnlockBuyGoods(curtry_cloth[(int)shopcloth_state].id);
            OPCloseConectingWaiting(true, true);
        }
    }

    #endregion
}
