/*
 * Runs the add-friend window of the house screen. Four tabs in the shared second-level window each
 * set a state, and that state decides what opening or pulling the list does: request online
 * non-friends, request pages of friend applications, show the search panel, or build the invite
 * panel. Requests go out through NetControl, and response handlers such as GetMyFriendApplyList
 * and ReceiverMySearchInfo fill the scroll list with rows that alternate between two colours; row
 * photos load under one photo job ID per tab. Several methods share paging state: a pending flag
 * blocks repeated pulls, a batch counter caps each visible page at three server pages, and
 * prev/next rows call back into AddFriendPrevNextPage. LoadFriendDetailInit must run first,
 * because the other methods use the panels, lists and delegate it sets up.
 */
using System.Collections;
using protocol;
using System;
using UnityEngine;

using System.Collections.Generic;

public partial class UIHouse : UIBase
{
    #region 添加好友

    /// <summary>
    /// Loads the two row prefabs that Addfriend_color alternates between, finds the panels and
    /// lists, and resets the tab and paging flags. The offline-application banner is shown only
    /// when GameData's flag is exactly 1. Pulling the list loads more through
    /// FreindDetailReleaseToUpdate, which is registered here as the list's release delegate.
    /// </summary>
    private void LoadFriendDetailInit()
    {
        AddFriendMover1 = Resources.Load("New Prefab/Goods/AddFriendMover1");
        AddFriendMover2 = Resources.Load("New Prefab/Goods/AddFriendMover2");
        AddFriendMoverList = GameObject.Find("AddFriendsDetailList").GetComponent<MyScrollList>();
        AddFriendsDetailList = FindScrollList("AddFriendsDetail Window", "AddFriendsDetailList");
        HasFriendApply_Window = FindPanel("HasFriendApply Window");
        AddFriendSearchWindow = FindPanel("AddFriendsSerchWindow");

        HasOffLineFriendApplyNote(GameData.instance.HasOffLineFriendApply == 1);

        SetButtonMedthod("HasFriendApply Window", "HasFriendApply", "OpenCloseFriendDetail");

        // An empty flag means no tab is open yet, so the first tab selection does not try to end a
        // photo job.
        FriendDetailStateFlag = string.Empty;
        IsThisTypeDateEnd = false;
        Addfriend_Last_Online_ID = 0;
        SetButtonMedthod("AddFriendsSerchWindow", "SeachPlayerInfoBtn", "FriendSearchClick");
        // Holds the start ID of each visited page of the online list, so the prev row can return
        // to an earlier page.
        addfriend_page = new Stack<int>();
        Serch_Text = GameObject.Find("SeachIdText").GetComponent<MyTextField>();
        AddFriendMoverList.SetReleaseUpdateDelegate(FreindDetailReleaseToUpdate);
    }
    /// <summary>
    /// Sets up the shared second-level window with its title, panel, close handler and four radio
    /// tabs. L2Type_rb follows the order of the '|'-separated names, so index 0 is Activly, 1 is
    /// Request and 2 is Invite; the Search tab at index 3 is not cached.
    /// </summary>
    private void FriendDetailSetUpL2()
    {
        UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.AddFriendDetailTitile;
        UIL2TypeWindow.instance.CurShowWindow = FrendAddDetailWindow.gameObject.GetComponent<UIPanel>();
        UIL2TypeWindow.instance.ColseButtonActionDele += CloseFriendDetailClick;
        UIL2TypeWindow.instance.SetUpRadioButton(ChangeFrendDetialRadioFunction, "AddLabel_Activly|AddLabel_Request|AddLabel_Invite|AddLabel_Search", DogsGameDefines.AddFriendLabelText);
        FriendDetailInvite_rb = UIL2TypeWindow.instance.L2Type_rb[2];
        FriendDetailApply_rb = UIL2TypeWindow.instance.L2Type_rb[1];
        FriendDetailActive_rb = UIL2TypeWindow.instance.L2Type_rb[0];
        UIL2TypeWindow.instance.L2WindowShow();
    }

    /// <summary>
    /// Runs on every radio change. Unchecked events return at once, so each tab switch is handled
    /// only by the newly checked button.
    /// </summary>
    public void ChangeFrendDetialRadioFunction(IUIObject obj)
    {
        UIRadioBtn button = (UIRadioBtn)obj;
        if (!button.Value)
            return;
        // Only a real tab switch tears down the old tab: its photo job ends (skipped when no tab
        // was open), the search panel goes back, and the list and end flag are cleared.
        // Reselecting the same tab skips this but still reloads below.
        if (FriendDetailStateFlag != button.name)
        {
            if (FriendDetailStateFlag != string.Empty)
                LoadPhotoManager.instance.OverTheEnumerator(addfriend_photo_apply_id);
            AddFriendSearchWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
            RequestPageInFoClear();
            AddFriendsDetailList.ClearList(true);
            IsThisTypeDateEnd = false;
        }
        FriendDetailStateFlag = button.name;
        cur_showname = FriendDetailStateFlag;
        // Refresh mode is on only for the Active and Request tabs, the two states that
        // FreindDetailReleaseToUpdate can page.
        if (cur_showname == "AddLabel_Invite" || cur_showname == "AddLabel_Search")
        {
            AddFriendMoverList.IsRefreshMood = false;
        }
        else
        {
            AddFriendMoverList.IsRefreshMood = true;
        }
        // DestroyImmediate removes the old invite container within this frame, so the
        // GameObject.Find calls in CreateInviteUI reach the new container's children and not a
        // copy still waiting to be destroyed.
        if (mCurrentInviteUI != null)
        {
            GameObject.DestroyImmediate(mCurrentInviteUI);
        }
        if (cur_showname == "AddLabel_Invite")
        {
            CreateInviteUI();
        }
        else
        {
            // The tab's state comes from the radio's Data. Every non-invite tab restarts paging: a
            // new photo job ID, page 1, start ID -1, the ID stack seeded with 0, batch count 0,
            // and the pending flag set so no pull fires before the first response.
            ChangeAddFriendState((AddFriend_State)(int)button.Data);
            addfriend_photo_apply_id = LoadPhotoManager.instance.GetApplyEnumeratorID();
            current_pageno = 1;
            current_start_page = 1;
            online_friend_has_apply = true;
            Addfriend_Last_Online_ID = -1;
            Addfriend_Over = false;

            addfriend_page.Clear();
            addfriend_page.Push(0);

            addfriend_apply_count = 0;
            Addfriend_color = true;
            FriendDetaileDifferGetData();
        }
    }
    /// <summary>
    /// Called when the scroll list is released. More data loads only when no request is pending,
    /// the server has not reported the end, and fewer than three batches fill the page. Active
    /// repeats the request from the current start ID; Request moves on to the next server page. The
    /// pending flag is then set again.
    /// </summary>
    public void FreindDetailReleaseToUpdate()
    {
        if (AddFriendMoverList.IsUpdatetopSign)
            return;
        if (!(online_friend_has_apply || Addfriend_Over || addfriend_apply_count >= 3))
        {
            switch (addfriend_state)
            {
                case UIHouse.AddFriend_State.FriendDetail_Active:
                    FriendDetaileDifferGetData();
                    online_friend_has_apply = true;
                    break;
                case UIHouse.AddFriend_State.FriendDetail_Apply:
                    current_pageno++;
                    FriendDetaileDifferGetData();
                    online_friend_has_apply = true;
                    break;
            }
        }
    }
    /// <summary>
    /// Sends the request for the current state, starts the timeout coroutine by name and shows the
    /// waiting overlay. The online list treats a negative start ID (the -1 sentinel) as 0. Search
    /// sends nothing here; it only brings the search panel forward, and FriendSearchClick sends the
    /// query.
    /// </summary>
    private void FriendDetaileDifferGetData()
    {
        if (addfriend_state == UIHouse.AddFriend_State.FriendDetail_Active)
        {
            StartCoroutine("ResetForApplyFriendTimeOut");
            NetControl.instance.GetOnlineNonfriendsList(Addfriend_Last_Online_ID < 0 ? 0 : Addfriend_Last_Online_ID, 0);
            OPCloseConectingWaiting(true, true);
        }
        else if (addfriend_state == UIHouse.AddFriend_State.FriendDetail_Apply)
        {
            StartCoroutine("ResetForApplyFriendTimeOut");

            NetControl.instance.netbase.GetMyGameLogList(EnumGameLogType.EGLT_FriendApply, current_pageno);
            OPCloseConectingWaiting(true, true);
        }
        else if (addfriend_state == UIHouse.AddFriend_State.FriendApply_Search)
        {
            AddFriendSearchWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
        }
    }
    /// <summary>
    /// Returns everything to closed: the list is emptied, the tab's photo job ends, and the tab
    /// flag is cleared so the next opening counts as a tab switch in
    /// ChangeFrendDetialRadioFunction.
    /// </summary>
    public void CloseFriendDetailClick(IUIObject obj)
    {
        AddFriendsDetailList.ClearList(true);
        LoadPhotoManager.instance.OverTheEnumerator(addfriend_photo_apply_id);
        FriendDetailStateFlag = string.Empty;
        cur_showname = string.Empty;
        ChangeAddFriendState(AddFriend_State.Empty_State);
        ChangeShowState(SHOW_STATE.Empty_State);
        AddFriendMoverList.IsRefreshMood = false;
    }
    /// <summary>
    /// Opens the window from the add-friend button on the Active tab, or from the
    /// offline-application banner on the Request tab.
    /// </summary>
    public void OpenCloseFriendDetail(IUIObject obj)
    {
        if (obj.name == "FrendAdd_Btn")
        {
            OpFriendDetail();
            cur_showname = FriendDetailActive_rb.name;
            // Setting false and then true makes true a change even when this tab was already
            // checked, so the tab is selected again.
            FriendDetailActive_rb.Value = false;
            FriendDetailActive_rb.Value = true;
        }
        else if (obj.name == "HasFriendApply")
        {
            OpFriendDetail();
            cur_showname = FriendDetailApply_rb.name;
            FriendDetailApply_rb.Value = false;
            FriendDetailApply_rb.Value = true;
        }
    }
    /// <summary>
    /// Opening steps shared by every entry point: reset the start ID sentinel, build the tab
    /// window, hide the offline banner (which marks it seen), and switch the house screen to the
    /// add-friend state.
    /// </summary>
    private void OpFriendDetail()
    {
        Addfriend_Last_Online_ID = -1;
        FriendDetailSetUpL2();
        CheckUIFocus();
        HasOffLineFriendApplyNote(false);
        ChangeShowState(SHOW_STATE.AddFriend_State);
    }
    //前后翻页
    public void AddFriendPrevNextPage(UIButton btn)
    {
        // Handles the prev row (Data -1) and the next row (Data -2). The list, batch counter and
        // row colour are reset because the page is rebuilt from its first batch.
        AddFriendsDetailList.ClearList(true);
        Addfriend_color = true;
        addfriend_apply_count = 0;
        switch (addfriend_state)
        {
            case UIHouse.AddFriend_State.FriendDetail_Active:
                // The stack holds each page's start ID: prev pops the current page and peeks the
                // one before it, and next pushes the current start ID. Example: with the stack at
                // [0] and the start ID at 57, next gives [0, 57] and loads from 57; prev then pops
                // 57, peeks 0 and loads from 0.
                if ((int)btn.Data == -1)
                {
                    addfriend_page.Pop();
                    Addfriend_Last_Online_ID = addfriend_page.Peek();
                }
                else
                    addfriend_page.Push(Addfriend_Last_Online_ID);
                FriendDetaileDifferGetData();
                break;
            case UIHouse.AddFriend_State.FriendDetail_Apply:
                // A visible page spans up to three server pages, so prev moves the start back
                // three. Example: start 4 with pulls up to page 6; next makes page 7 the new
                // start; prev from start 7 returns to 4.
                if ((int)btn.Data == -1)
                {
                    current_start_page -= 3;
                    current_pageno = current_start_page;
                }
                else
                {
                    current_pageno++;
                    current_start_page = current_pageno;
                }
                FriendDetaileDifferGetData();
                break;
        }
    }

    #region 邀请好友
    /// <summary>
    /// Opens the window directly on the Invite tab, using the same false-then-true toggle as
    /// OpenCloseFriendDetail.
    /// </summary>
    void OpFriendInvite()
    {
        OpFriendDetail();
        cur_showname = FriendDetailInvite_rb.name;
        FriendDetailInvite_rb.Value = false;
        FriendDetailInvite_rb.Value = true;
    }
    /// <summary>
    /// Hides the invite container by moving it 1000 units back on z rather than deactivating it.
    /// Showing moves it back to the local origin.
    /// </summary>
    private void ShowHideInviteUI(bool isshow)
    {
        if (isshow)
        {
            mCurrentInviteUI.transform.localPosition = Vector3.zero;
        }
        else
        {
            mCurrentInviteUI.transform.localPosition = new Vector3(0, 0, -1000);
        }
    }
    /// <summary>
    /// Builds the invite panel from its prefab and fills it in. Buttons call handlers by name
    /// through scriptWithMethodToInvoke/methodToInvoke, so each string must match a method name in
    /// this class. GameObject.Find searches the whole scene by name.
    /// </summary>
    public void CreateInviteUI()
    {
        mCurrentInviteUI = HelperTool.NewGameObject("UI/Invite/InviteLowLvlUIContainer");
        GameObject.Find("NoteInviteInputTxt").GetComponent<SpriteText>().Text = GetNoteInputInviteUserID;

        // The invite text is the defined prefix, the player's own invite code, the defined middle
        // text and the player's user ID. The SMS and share handlers below build the same string.
        GameObject.Find("NoteInviteInfoTxt").GetComponent<SpriteText>().Text = DogsGameDefines.INVITE_SEND_INFO_F + GameData.instance.RoleInfo.C_MyInviteCode + DogsGameDefines.INVITE_SEND_INFO_B + GameData.instance.RoleInfo.UserID;
        UIButton verify_btn = GameObject.Find("InviteSendVerifyBt").GetComponent<UIButton>();
        verify_btn.scriptWithMethodToInvoke = this;
        verify_btn.methodToInvoke = "InviteServerVertifyCall";

        UIButton msg_btn = GameObject.Find("InviteSendMsgBt").GetComponent<UIButton>();
        msg_btn.scriptWithMethodToInvoke = this;
        msg_btn.methodToInvoke = "InviteSendMsgCall";
        LocalizationManager.SetVersionFunctionControl(msg_btn);

        UIButton weibo_btn = GameObject.Find("InviteSendWBBt").GetComponent<UIButton>();
        weibo_btn.scriptWithMethodToInvoke = this;
        weibo_btn.methodToInvoke = "InviteSendWBCall";
        LocalizationManager.SetVersionFunctionControl(weibo_btn);
        SpriteText txt = null;
        txt = GameObject.Find("InviteSendMsgBtTxt").GetComponent<SpriteText>();
        if (txt != null)
        {
            txt.Text = DogsGameDefines.UI_INVITE_SENDMESSAGE;
        }
        txt = GameObject.Find("InviteSendWBBTxt").GetComponent<SpriteText>();
        if (txt != null)
        {
            txt.Text = DogsGameDefines.UI_INVITE_SENDWB;
        }
        txt = GameObject.Find("InviteSendVerifyBtTxt").GetComponent<SpriteText>();
        if (txt != null)
        {
            txt.Text = DogsGameDefines.UI_INVITE_VERTIFY;
        }
        txt = GameObject.Find("InviteInputNoteTxt").GetComponent<SpriteText>();
        if (txt != null)
        {
            txt.Text = DogsGameDefines.UI_INVITE_CODE;
        }

        UIButton fb_btn = GameObject.Find("InviteFriendsByFacebook").GetComponent<UIButton>();
        fb_btn.scriptWithMethodToInvoke = this;
        fb_btn.methodToInvoke = "InviteFriendsByFacebook";
        fb_btn.Text = DogsGameDefines.FacebookInviteText;
        LocalizationManager.SetVersionFunctionControl(fb_btn);

        UIButton wx_btn = GameObject.Find("InviteFriendsByWeChat").GetComponent<UIButton>();
        wx_btn.scriptWithMethodToInvoke = this;
        wx_btn.methodToInvoke = "InviteFriendsByWX";
        wx_btn.Text = DogsGameDefines.WeChatInviteText;
        LocalizationManager.SetVersionFunctionControl(wx_btn);

        // This button gets only its text and version control in this method; no handler is bound
        // to it.
        UIButton kakao_btn = GameObject.Find("inviteFriendByKakao").GetComponent<UIButton>();
        kakao_btn.Text = DogsGameDefines.KakaoInviteText;
        LocalizationManager.SetVersionFunctionControl(kakao_btn);

        // After creation the container is parented under the detail window and placed at the local
        // origin, the same position ShowHideInviteUI uses for showing it.
        mCurrentInviteUI.transform.parent = GameObject.Find("AddFriendsDetail Window").transform;
        mCurrentInviteUI.transform.localPosition = Vector3.zero;
        InviteInputTxt = mCurrentInviteUI.transform.FindChild("InviteInputTxt").GetComponent<UITextField>();
        LimitInputWithLevel();
    }
    /// <summary>
    /// Note text naming who invited this player. An inviter ID of 0 means none and shows the
    /// defined none word.
    /// </summary>
    private string GetNoteInputInviteUserID
    {
        get
        {
            if (GameData.instance.RoleInfo.C_InviteUserID != 0)
                return DogsGameDefines.INVITE_NOTE_INPUT + GameData.instance.RoleInfo.C_InviteUserID;
            else
                return DogsGameDefines.INVITE_NOTE_INPUT + DogsGameDefines.NoneWord;
        }
    }
    /// <summary>
    /// The note argument is ignored; this only shows the device-not-supported message.
    /// </summary>
    public void SendMsgNotSupport(string note)
    {
        ExceptionWindowShow(DogsGameDefines.DEVICE_NOT_SUPPORT_MS, true);
    }
    /// <summary>
    /// The note argument is ignored; this reports a sent invite message to the server.
    /// </summary>
    public void InviteSendMsgSuccess(string note)
    {
        NetControl.instance.netbase.MessageInvite();
    }
    /// <summary>
    /// Sends the invite text as a message. On iPhone the share interface sends an SMS. The Android
    /// block gets UnityPlayer.currentActivity and calls its Java SendMessage method with the text;
    /// the using blocks dispose both JNI references.
    /// </summary>
    public void InviteSendMsgCall(UIButton button)
    {
        string shareContent = DogsGameDefines.INVITE_SEND_INFO_F + GameData.instance.RoleInfo.C_MyInviteCode + DogsGameDefines.INVITE_SEND_INFO_B + GameData.instance.RoleInfo.UserID;

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            WBShareInterface.SendSMS(shareContent);

        }
        using (AndroidJavaClass cls_Player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject objActivity = cls_Player.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                objActivity.Call("SendMessage", shareContent);
            }
        }
    }
    /// <summary>
    /// Shares the invite text through the share manager in Weibo mode with an empty image path. The
    /// Facebook and WeChat handlers below differ only in mode.
    /// </summary>
    public void InviteSendWBCall(UIButton button)
    {
        Debuger.Log("InviteSendWBCall");
        ShareInfo shareInfo = new ShareInfo();
        shareInfo.msg = DogsGameDefines.INVITE_SEND_INFO_F + GameData.instance.RoleInfo.C_MyInviteCode + DogsGameDefines.INVITE_SEND_INFO_B + GameData.instance.RoleInfo.UserID;
        shareInfo.imagePath = string.Empty;
        ShareManager.Instance.ShareByMode(shareInfo, ShareMode.SinaWeibo);
    }
    /// <summary>
    /// Sends the typed invite code to the server behind the waiting overlay. Only null text is
    /// rejected, so an empty string is still sent. The refresh event is set only when it is empty,
    /// so an existing handler is kept; the one set here rewrites the inviter note from RoleInfo.
    /// </summary>
    public void InviteServerVertifyCall(UIButton button)
    {
        string verifyCode = GameObject.Find("InviteInputTxt").GetComponent<UITextField>().Text;
        if (verifyCode == null)
        {
            ExceptionWindowShow(DogsGameDefines.INVITE_VERIFY_ERROR, true);
            return;
        }
        else
        {
            OPCloseConectingWaiting(true, true);
            NetControl.instance.netbase.SetInviteCode(verifyCode);
            if (NetBehavior.RefreshInviteWindowEvent == null)
            {
                NetBehavior.RefreshInviteWindowEvent = delegate ()
                {
                    GameObject.Find("NoteInviteInputTxt").GetComponent<SpriteText>().Text = GetNoteInputInviteUserID;
                };
            }
        }
    }
    public void InviteFriendsByFacebook(UIButton btn)
    {
        ShareInfo shareInfo = new ShareInfo();
        shareInfo.msg = DogsGameDefines.INVITE_SEND_INFO_F + GameData.instance.RoleInfo.C_MyInviteCode + DogsGameDefines.INVITE_SEND_INFO_B + GameData.instance.RoleInfo.UserID;
        shareInfo.imagePath = string.Empty;
        ShareManager.Instance.ShareByMode(shareInfo, ShareMode.Facebook);
    }
    public void InviteFriendsByWX(UIButton btn)
    {
        Debuger.Log("InviteFriendsByWX");
        ShareInfo shareInfo = new ShareInfo();
        shareInfo.msg = DogsGameDefines.INVITE_SEND_INFO_F + GameData.instance.RoleInfo.C_MyInviteCode + DogsGameDefines.INVITE_SEND_INFO_B + GameData.instance.RoleInfo.UserID;
        shareInfo.imagePath = string.Empty;
        ShareManager.Instance.ShareByMode(shareInfo, ShareMode.WeChat);
    }
    #endregion

    #region 添加好友搜索
    /// <summary>
    /// Rejects an empty field or a single space, then clears the list and the field before sending.
    /// Results arrive in ReceiverMySearchInfo.
    /// </summary>
    public void FriendSearchClick(UIButton btn)
    {
        string text = Serch_Text.Text;
        if (text.Length <= 0 || text == " ")
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.InputCannotBeEmpty);
            return;
        }
        AddFriendsDetailList.ClearList(true);
        Serch_Text.Text = string.Empty;
        OPCloseConectingWaiting(true, true);
        NetControl.instance.netbase.SearchMyPlayerInfo(text);
    }
    /// <summary>
    /// Builds one search-result row. The prefab alternates with Addfriend_color, which flips on
    /// every row. The level button opens the player's info with UserID as Data and is renamed to
    /// the window name. The 92x92 photo loads under the current tab's job ID, the one that tab
    /// switches and CloseFriendDetailClick end.
    /// </summary>
    private UIListItemContainer CreateApplyItem(PtSearchedUserInfo onlineUser)
    {
        UIListItemContainer newListItem;
        if (Addfriend_color)
            newListItem = ((GameObject)UnityEngine.Object.Instantiate(AddFriendMover1)).GetComponent<UIListItemContainer>();
        else
            newListItem = ((GameObject)UnityEngine.Object.Instantiate(AddFriendMover2)).GetComponent<UIListItemContainer>();
        Addfriend_color = !Addfriend_color;
        newListItem.name = onlineUser.RoleName;
        newListItem.gameObject.FindChildGameObject("FriendAdderMoverAgeText").GetComponent<SpriteText>().Text = onlineUser.C_Age + DogsGameDefines.Years_Old_Show_Text;
        newListItem.gameObject.FindChildGameObject("FriendAdderMoverNameText").GetComponent<SpriteText>().Text = onlineUser.RoleName;

        newListItem.gameObject.FindChildGameObject("FriendAdderLevelText").GetComponent<SpriteText>().Text = onlineUser.Level.ToString();

        UIButton lookinfo_btn = newListItem.gameObject.FindChildGameObject("FriendAdderLevel").GetComponent<UIButton>();
        lookinfo_btn.scriptWithMethodToInvoke = this;
        lookinfo_btn.methodToInvoke = "ViewRoleInfoClick";
        lookinfo_btn.Data = onlineUser.UserID;
        lookinfo_btn.name = "AddFriendsDetail Window";

        SimpleSprite role_photo = newListItem.gameObject.FindChildGameObject("FriendDetailMover_PlayerImage").GetComponent<SimpleSprite>();
        List<SimpleSprite> role_list = new List<SimpleSprite>();
        role_list.Add(role_photo);
        LoadPhotoManager.instance.ApplyPhoto(addfriend_photo_apply_id, onlineUser.Icon, role_list, 92, 92, onlineUser.Gender);
        return newListItem;
    }
    /// <summary>
    /// 搜索得到的信息
    /// </summary>
    /// <param name="searcheduserlist"></param>
    public void ReceiverMySearchInfo(PtSearchedUserList searcheduserlist)
    {
        // Results that arrive after the user has left the Search tab are dropped.
        if (addfriend_state != UIHouse.AddFriend_State.FriendApply_Search)
            return;
        OPCloseConectingWaiting(false, false);
        if (searcheduserlist.Count > 0)
        {
            foreach (PtSearchedUserInfo user in searcheduserlist)
            {
                AddFriendsDetailList.AddItem(CreateApplyItem(user));
            }
        }
        else
        {
            ExceptionWindowShow(DogsGameDefines.SearchFailNoteText, false);
        }
    }
    #endregion
    /// <summary>
    /// Maps a tab name to its state. The Search tab name and any unknown name map to Empty_State.
    /// </summary>
    private AddFriend_State GetAddFriendStateByName(string str)
    {
        switch (str)
        {
            case "AddLabel_Activly":
                return AddFriend_State.FriendDetail_Active;
            case "AddLabel_Request":
                return AddFriend_State.FriendDetail_Apply;
            case "AddLabel_Invite":
                return AddFriend_State.FriendApply_Invite;
            default:
                return AddFriend_State.Empty_State;
        }
    }
    /// <summary>
    /// Accept and refuse buttons must be direct children of the row container, whose Index picks
    /// the row to remove. The decision then goes to the server with the user ID taken from Data.
    /// </summary>
    public void FriendDetailDealYesApply(UIButton btn)
    {
        int index = btn.transform.parent.GetComponent<UIListItemContainer>().Index;
        AddFriendsDetailList.RemoveItem(index, true);
        FriendAppyDeal(true, (int)btn.Data);
    }
    public void FriendDetailDealNoApply(UIButton btn)
    {
        int index = btn.transform.parent.GetComponent<UIListItemContainer>().Index;
        AddFriendsDetailList.RemoveItem(index, true);
        FriendAppyDeal(false, (int)btn.Data);
    }
    /// <summary>
    /// 得到好友申请的列表
    /// </summary>
    /// <param name="gameloglist"></param>
    /// <param name="isend"></param>
    public void GetMyFriendApplyList(PtCntUserGameLogList gameloglist, bool isend)
    {
        // Handles a friend-application page: stops the timeout, tells the list its pull is done,
        // clears the pending flag, and records whether the server has reached the end.
        StopResetForApplyFriendTimeOut();
        AddFriendMoverList.ReleaseUpdateOk();
        online_friend_has_apply = false;
        Addfriend_Over = isend;
        // The first batch of any page other than server page 1 starts with a prev row (Data -1).
        // Flipping the colour keeps the application rows after it alternating.
        if (addfriend_apply_count == 0 && current_pageno != 1)
        {
            UIListItemContainer newListItem = HelperTool.NewGameObject("New Prefab/Goods/AddFriendMover PrevPage").GetComponent<UIListItemContainer>();
            newListItem.gameObject.FindChildTransform("Text").GetComponent<SpriteText>().Text = DogsGameDefines.PRE_PAGE_TEXT;

            UIButton lookinfo_btn = newListItem.gameObject.FindChildTransform("AddFriendMoverBG").GetComponent<UIButton>();
            lookinfo_btn.scriptWithMethodToInvoke = this;
            lookinfo_btn.methodToInvoke = "AddFriendPrevNextPage";
            lookinfo_btn.Data = -1;
            AddFriendsDetailList.AddItem(newListItem);
            Addfriend_color = !Addfriend_color;
        }
        addfriend_apply_count++;
        // Entries whose FriendAudited is not 0 are skipped, so only undecided applications are
        // listed.
        foreach (PtCntUserGameLogInfo onlineUser in gameloglist)
        {
            if (onlineUser.FriendAudited != 0)
            {
                continue;
            }
            AddFriendsDetailList.AddItem(CreateApplyItem(onlineUser));
        }
        // After the third batch the page is full. Unless the server reported the end, a next row
        // (Data -2) is added, using one of two prefabs chosen by the current colour. Example: page
        // 4 opens with a prev row, two pulls load pages 5 and 6, and the third response adds the
        // next row.
        if (addfriend_apply_count >= 3 && !Addfriend_Over)
        {
            UIListItemContainer newListItem;
            if (Addfriend_color)
            {
                newListItem = HelperTool.NewGameObject("New Prefab/Goods/AddFriendMover PrevPage").GetComponent<UIListItemContainer>();
                newListItem.gameObject.FindChildTransform("Text").GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
            }
            else
            {
                newListItem = HelperTool.NewGameObject("New Prefab/Goods/AddFriendMover NextPage").GetComponent<UIListItemContainer>();
                newListItem.gameObject.FindChildTransform("Text").GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
            }
            UIButton lookinfo_btn = newListItem.gameObject.FindChildTransform("AddFriendMoverBG").GetComponent<UIButton>();
            lookinfo_btn.scriptWithMethodToInvoke = this;
            lookinfo_btn.methodToInvoke = "AddFriendPrevNextPage";
            lookinfo_btn.Data = -2;
            AddFriendsDetailList.AddItem(newListItem);
        }
    }
    private void FriendAppyDeal(bool isok, int userid)
    {
        // Audit code sent to the server: 1 accepts the application, 2 refuses it.
        if (isok)
        {
            NetControl.instance.netbase.AuditFriendApply(userid, 1);
        }
        else
        {
            NetControl.instance.netbase.AuditFriendApply(userid, 2);
        }
    }
    /// <summary>
    /// Builds one application row from the log entry's related-user fields, with the same colour
    /// alternation, level button and photo job as the search row. Only in the Request state are the
    /// accept and refuse buttons placed at x 90 and 260 and bound to the deal handlers with the
    /// applicant's ID.
    /// </summary>
    private UIListItemContainer CreateApplyItem(PtCntUserGameLogInfo onlineUser)
    {
        UIListItemContainer newListItem;
        if (Addfriend_color)
            newListItem = ((GameObject)UnityEngine.Object.Instantiate(AddFriendMover1)).GetComponent<UIListItemContainer>();
        else
            newListItem = ((GameObject)UnityEngine.Object.Instantiate(AddFriendMover2)).GetComponent<UIListItemContainer>();
        Addfriend_color = !Addfriend_color;
        newListItem.name = onlineUser.RelatedRoleName;
        newListItem.gameObject.FindChildGameObject("FriendAdderMoverAgeText").GetComponent<SpriteText>().Text = 22 + DogsGameDefines.Years_Old_Show_Text;
        newListItem.gameObject.FindChildGameObject("FriendAdderMoverNameText").GetComponent<SpriteText>().Text = onlineUser.RelatedRoleName;

        newListItem.gameObject.FindChildGameObject("FriendAdderLevelText").GetComponent<SpriteText>().Text = onlineUser.RelatedLevel.ToString();
        if (addfriend_state == UIHouse.AddFriend_State.FriendDetail_Apply)
        {
            UIButton lookinfo_btnY = newListItem.gameObject.FindChildGameObject("FriendDetailMoverYesBtn").GetComponent<UIButton>();
            lookinfo_btnY.transform.localPosition = new Vector3(90, 0, -10);
            lookinfo_btnY.scriptWithMethodToInvoke = this;
            lookinfo_btnY.methodToInvoke = "FriendDetailDealYesApply";
            lookinfo_btnY.Data = onlineUser.RelatedUserID;
            lookinfo_btnY.Text = DogsGameDefines.Agree_Btn_Show_Text;

            UIButton lookinfo_btnN = newListItem.gameObject.FindChildGameObject("FriendDetailMoverNoBtn").GetComponent<UIButton>();
            lookinfo_btnN.transform.localPosition = new Vector3(260, 0, -10);
            lookinfo_btnN.scriptWithMethodToInvoke = this;
            lookinfo_btnN.methodToInvoke = "FriendDetailDealNoApply";
            lookinfo_btnN.Data = onlineUser.RelatedUserID;
            lookinfo_btnN.Text = DogsGameDefines.RefuseBtn_Show_Text;
        }
        UIButton lookinfo_btn = newListItem.gameObject.FindChildGameObject("FriendAdderLevel").GetComponent<UIButton>();
        lookinfo_btn.scriptWithMethodToInvoke = this;
        lookinfo_btn.methodToInvoke = "ViewRoleInfoClick";
        lookinfo_btn.Data = onlineUser.RelatedUserID;
        lookinfo_btn.name = "AddFriendsDetail Window";

        SimpleSprite role_photo = newListItem.gameObject.FindChildGameObject("FriendDetailMover_PlayerImage").GetComponent<SimpleSprite>();
        List<SimpleSprite> role_list = new List<SimpleSprite>();
        role_list.Add(role_photo);
        LoadPhotoManager.instance.ApplyPhoto(addfriend_photo_apply_id, onlineUser.RelatedIcon, role_list, 92, 92, onlineUser.RelatedGender);
        return newListItem;
    }
    /// <summary>
    /// 有离线的好友申请
    /// </summary>
    public void HasOffLineFriendApplyNote(bool ishave)
    {
        // Showing activates the banner and brings it forward. Hiding deactivates it and changes a
        // nonzero flag to -1, so LoadFriendDetailInit, which shows the banner only for 1, keeps it
        // hidden. A flag of 0 stays 0.
        if (ishave)
        {
            HasFriendApply_Window.gameObject.SetActiveRecursively(true);
            HasFriendApply_Window.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
        }
        else
        {
            HasFriendApply_Window.gameObject.SetActiveRecursively(false);
            if (GameData.instance.HasOffLineFriendApply != 0)
                GameData.instance.HasOffLineFriendApply = -1;
        }
    }
    #endregion
    /// <summary>
    /// Returns true when the same dog ID comes again before the timer clears it. A new ID restarts
    /// the timer and is remembered. A repeat does not restart the timer, so the time window runs
    /// from the first interaction. Stopping by name works because the coroutine is started with the
    /// same name string.
    /// </summary>
    private bool Is_Inter_Same_Dog(int id)
    {
        if (last_dog_id == id)
        {
            return true;
        }
        else
        {
            this.StopCoroutine("SameDogInteractLimited");
            this.StartCoroutine("SameDogInteractLimited");
            last_dog_id = id;
        }
        return false;
    }
    /// <summary>
    /// After the defined interval, resets the remembered dog ID to 0.
    /// </summary>
    private IEnumerator SameDogInteractLimited()
    {
        yield return new WaitForSeconds(DogsGameDefines.SameDogInteractTime);
        last_dog_id = 0;
    }
}
