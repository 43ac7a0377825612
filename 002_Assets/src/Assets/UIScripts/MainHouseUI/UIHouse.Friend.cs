/*
 * Runs the friends panel of the house screen. Four tab radio buttons pick a FRIENDS_STATE, and
 * each state either builds a page from the locally cached friend dictionary or sends a network
 * request. The request's reply (for example GetOnlineNonfriendsList) fills the shared good_list.
 * Clicking an item records the selection and opens a reusable ButtonBar whose buttons call the
 * visit, chat, mail, invite, view, add-friend and send-goods handlers at the bottom.
 * ShowFriendsWindowInit must run before anything else, because it creates the collections and
 * finds the labels that later methods use without null checks. IsFriendListCreatFin blocks paging
 * while a page is being rebuilt or awaited.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public partial class UIHouse : UIBase
{
    #region 好友系统初始化
    /// <summary>
    /// Finds the four tab buttons by fixed scene names and sets their labels. It loads the default
    /// portraits, creates the paging stack, the friend list and its comparer, and attaches one
    /// shared change handler to all four tabs. GameObject.Find returns null for a missing name, so
    /// the chained GetComponent calls throw if a label is absent.
    /// </summary>
    private void ShowFriendsWindowInit()
    {
        DeleteFriendPanel = FindPanel("DeleteFriends Window");

        // -1 means nothing is selected. FriendAddDeleteClick acts only when this is greater than
        // 0.
        FriendSelectId = -1;
        // Starting in Empty lets the first FriendSelectClear skip cancelling photo loading, since
        // no apply ID has been issued yet.
        friends_state = FRIENDS_STATE.Empty;
        
        go = GameObject.Find("Label_Friends");
        friends_rb = go.GetComponent<UIRadioBtn>();
        friends_rb.Text = DogsGameDefines.Btn_Label_CareBar_Friend;

        go = GameObject.Find("Label_Nearby");
        nearby_rb = go.GetComponent<UIRadioBtn>();
        nearby_rb.Text = DogsGameDefines.Btn_Label_CareBar_Actively;

        go = GameObject.Find("Label_ClanFriend");
        clan_rb = go.GetComponent<UIRadioBtn>();
        clan_rb.Text = DogsGameDefines.ClanWord;
        
        rooms_rb = GameObject.Find("Label_Room").GetComponent<UIRadioBtn>();
        rooms_rb.Text = DogsGameDefines.Btn_Label_CareBar_Room;

        SetButtonMethodInCurScript("Label_Invite_Btn", "OpInviteFun");
        SetButtonText("Label_Invite_Btn", DogsGameDefines.Friend_Invite_Show_Text_Note);

        Default_Boy_Image = (Texture2D)Resources.Load("Image/Player/player_boy");
        Default_Girl_Iamge = (Texture2D)Resources.Load("Image/Player/player_girl");

        FriendNumStateText = GameObject.Find("FriendNumStateText").GetComponent<SpriteText>();
        FriendPageNumText = GameObject.Find("FriendPageText").GetComponent<SpriteText>();

        // This runs before online_friend_page exists. That is safe only because the Empty state
        // falls through to the default page number 1 and never touches the stack.
        ShowCurPageNumText();

        // Nearby paging keeps the user ID each page starts after. The stack depth is the page
        // number shown.
        online_friend_page = new Stack<int>();

        My_Friends_List = new ArrayList();

        Friends_Compare = new FRIENDS_COMPARE();

        // The same handler receives both the deselect event of the old tab and the select event of
        // the new one.
        friends_rb.SetValueChangedDelegate(FriendsRadioButtonSelected);
        nearby_rb.SetValueChangedDelegate(FriendsRadioButtonSelected);
		rooms_rb.SetValueChangedDelegate(FriendsRadioButtonSelected);
        clan_rb.SetValueChangedDelegate(FriendsRadioButtonSelected);

        ResetFriendIconLabel();
    }

    /// <summary>
    /// Puts every tab into its resting layout: background at z -10 and label text pushed to z
    /// -1000. The selected tab is raised later in FriendsRadioButtonSelected.
    /// </summary>
    void ResetFriendIconLabel()
    {
        friends_rb.transform.FindChild("Lable_BG").localPosition = new Vector3(0, 0, -10);
        friends_rb.spriteText.transform.localPosition = new Vector3(0, 0, -1000);

        nearby_rb.transform.FindChild("Lable_BG").localPosition = new Vector3(0, 0, -10);
        nearby_rb.spriteText.transform.localPosition = new Vector3(0, 0, -1000);

        clan_rb.transform.FindChild("Lable_BG").localPosition = new Vector3(0, 0, -10);
        clan_rb.spriteText.transform.localPosition = new Vector3(0, 0, -1000);

        rooms_rb.transform.FindChild("Lable_BG").localPosition = new Vector3(0, 0, -10);
        rooms_rb.spriteText.transform.localPosition = new Vector3(0, 0, -1000);
    }

    void FriendsRadioButtonSelected(IUIObject obj)
    {
        UIRadioBtn rb = (UIRadioBtn)obj;

        // Runs for both events, so every tab change clears the selection, empties the list and
        // cancels the previous tab's photo loading before anything new is built.
        FriendSelectClear();

        // A deselected tab only returns to the resting layout. The tab that became true does the
        // loading.
        if (false == rb.Value)
        {
            rb.transform.FindChild("Lable_BG").localPosition = new Vector3(0, 0, -10);
            rb.spriteText.transform.localPosition = new Vector3(0, 0, -1000);
            return;
        }
        // Selected-tab layout: background lifted to y 25, text moved to y 5 and brought forward to
        // z -10.
        rb.transform.FindChild("Lable_BG").localPosition = new Vector3(0, 25f, -10);
        rb.spriteText.transform.localPosition = new Vector3(0, 5f, -10);
        cur_showname = rb.name;
        // Drops the first six characters of the object name to get the state name. For example,
        // "Label_Nearby" becomes "Nearby" and "Label_ClanFriend" becomes "ClanFriend". Enum.Parse
        // throws if the remainder names no FRIENDS_STATE member, so renaming a tab object breaks
        // this.
        cur_showname = cur_showname.Substring(6);
        ChangeFriendsState((FRIENDS_STATE)System.Enum.Parse(typeof(FRIENDS_STATE), cur_showname));

        if (friends_state == FRIENDS_STATE.Friends)
        {
            ShowCurPageNumText();
        }
        else
        {
            ShowHideFriendNumStateText(false);
        }

        // Takes a fresh request ID for this opening of the list. CreateFriendItem tags its photo
        // loads with it, and FriendSelectClear cancels it on the next tab change.
        friend_photo_apply_id = LoadPhotoManager.instance.GetApplyEnumeratorID();//设置好当前列表请求ID

        switch (friends_state)
        {
            case FRIENDS_STATE.Friends://我的好友列表
                {
                    CreateFriendsUserList();
                    break;
                }
            case FRIENDS_STATE.Room://房东列表
                {
                    // While visiting another player's house or backyard, the room list is
                    // requested for the visited user instead of the player.
                    if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE
                        || newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD)
                    {//串串门，走到按钮查看的是个好友的roomie
                        NetControl.instance.netbase.GetMyRoomieList(GameData.instance.VisitUserRoleInfo.UserID);
                    }
                    else
                    {//自己的 好友的roomie
                        NetControl.instance.netbase.GetMyRoomieList(GameData.instance.RoleInfo.UserID);
                    }

                    break;
                }
            case FRIENDS_STATE.Nearby://附近用户
                {
                    // Resets nearby paging: the stack holds only 0, so the page shows as 1 and the
                    // first request starts from ID 0.
                    online_friend_page.Clear();
                    online_friend_page.Push(0);
                    ShowCurPageNumText();

                    online_friend_apply_count = 0;

                    //从0 开始
                    Last_Online_ID = -1;

                    online_friend_has_apply = true;

                    Frinend_Online_Over = false;

                    NetControl.instance.netbase.GetOnlineNonfriendsList(0, 0);
                    //防止网络异常
                    StartCoroutine("ResetForApplyFriendTimeOut");
                    break;
                }
            case FRIENDS_STATE.ClanFriend://公会列表
                {
                    OpClanFriendList();
                    break;
                }
        }
    }

    /// <summary>
    /// 清除之前创建的对象（编辑器 刷新 清除之前创建的对象）
    /// </summary>
    void FriendSelectClear()
    {
        FriendSelectId = -1;
        FriendSelectName = string.Empty;

        _friendlistindex = 0;

        // Called while the old state is still set, so it shows that state's page number.
        ShowCurPageNumText();

        FriendFrameClear();

        good_list.ClearList(true);

        ShowHideFriendNumStateText(false);

        // The cancellation must be tested before the state changes to Empty below, or the previous
        // tab's photo loading would never be stopped.
        if (friends_state != FRIENDS_STATE.Empty)
        {
            LoadPhotoManager.instance.OverTheEnumerator(friend_photo_apply_id);
        }

        ChangeFriendsState(FRIENDS_STATE.Empty);

        ResetFriendIconLabel();
    }

    public void FriendFrameClear()
    {
        FriendSelectId = -1;
        FriendSelectName = string.Empty;

        ShowCurPageNumText();
    }

    /// <summary>
    /// Button Data holds the user ID set in CreateFriendItem. Clicking the player's own entry
    /// stores that ID but returns before any button bar appears.
    /// </summary>
    public void FriendsItemClick(UIButton btn)
    {
        FriendSelectId = (int)btn.Data;
        if (FriendSelectId == GameData.instance.RoleInfo.UserID)
        {
            return;
        }
        if (this.friends_state == FRIENDS_STATE.Room)
        {
            // In the room tab, the item container's Data holds a dog ID, which RoomBundsGoods
            // later sends along with the user ID.
            cur_user_dog_id = (int)btn.transform.parent.GetComponent<UIListItemContainer>().Data;
        }

        if (this.friends_state == FRIENDS_STATE.Nearby || this.friends_state == FRIENDS_STATE.ClanFriend)
        {
            // In the nearby and clan tabs, the container's GameObject name is kept as the user
            // name for CareAddFriendClick.
            cur_olusername = btn.transform.parent.name;
        }

        // Highlights the clicked row's inner radio button.
        HelperTool.FindChildTransform(btn.transform.parent.gameObject, "Good_Bg_Inner").GetComponent<UIRadioBtn>().Value = true;

        FriendSelectName = btn.transform.parent.GetComponent<UIListItemContainer>().Text;

        protocol.PtCntUserFriendInfo ft = new PtCntUserFriendInfo();
        // Online status is refreshed only for users present in FriendList. For anyone else,
        // IsSelectFriendOnline keeps its previous value.
        if (GameData.instance.FriendList.ContainsKey(FriendSelectId))
        {
            ft = GameData.instance.FriendList[FriendSelectId];

            IsSelectFriendOnline = ft.C_IsOnline == 1 ? true : false;
        }

        // A clan member may also be a friend. The two message strings decide whether the bar shows
        // friend actions or the add-friend button.
        if (this.friends_state == FRIENDS_STATE.ClanFriend)
        {
            //有些人在公会内看到的，它还 是你的好友，这样会造成问题，你点击他（例如访问）
            if (GameData.instance.FriendList.ContainsKey(FriendSelectId))
            {
                ShowFriendButtonBar(btn.gameObject, "clanfriend");
            }
            else
            {
                ShowFriendButtonBar(btn.gameObject, "clanstranger");
            }
        }
        else
        {
            ShowFriendButtonBar(btn.gameObject);
        }
    }

    /// <summary>
    /// Creates the ButtonBar prefab on first use and then reuses it, anchoring it under the clicked
    /// row at the button's local position. ResetButton clears the previous configuration before the
    /// state-specific buttons are assigned below.
    /// </summary>
    void ShowFriendButtonBar(GameObject btn, string mesg = "")
    {
        if (null == FriendButtonbar)
        {
            FriendButtonbar = HelperTool.NewGameObject("New Prefab/MainHouseUI/ButtonBar").GetComponent<ButtonBar>();
        }
        FriendButtonbar.loacl_parent_transfrom = btn.transform.parent;

        FriendButtonbar.pos = btn.transform.localPosition;

        FriendButtonbar.ResetButton();

        // In this state only the first button is configured, and it is greyed out when the caller
        // passes the literal checked on the next line.
        if (this.friends_state == FRIENDS_STATE.Kakao)
        {
            FriendButtonbar.SetButtonMethod_1(this, "KakaoFriendSendMesg", DogsGameDefines.Friend_Invite_Show_Text_Note);

            if (mesg == "kakaoalreadyinvite")
            {
                DisableButtonToGreyStyle(FriendButtonbar._1_Button);
            }

            FriendButtonbar._2_Button.Hide(true);
            FriendButtonbar._3_Button.Hide(true);
            FriendButtonbar._4_Button.Hide(true);
            return;
        }
        else
        {
            #region 加好友的信息显示
            // Outside that state, button 1 always views info and button 2 always visits.
            FriendButtonbar.SetButtonMethod_1(this, "FriendViewInfoClick", DogsGameDefines.Btn_Lable_View_Friend_Text);
            #endregion
            
            #region 拜访好友
            FriendButtonbar.SetButtonMethod_2(this, "VisitFriendClick", DogsGameDefines.Visit_Btn_Show_Text);
            #endregion

            #region 举例好友特色按键
            // Nearby users and clan members who are not friends get an add-friend button 3, and
            // button 4 is hidden.
            if (this.friends_state == FRIENDS_STATE.Nearby || mesg == "clanstranger")
            {//附近
                FriendButtonbar.SetButtonMethod_3(this, "CareAddFriendClick", DogsGameDefines.AddFriend_Btn_Show_Text);
                FriendButtonbar._4_Button.Hide(true);
            }
            #endregion

            #region 好友界面
            if (this.friends_state == FRIENDS_STATE.Friends || mesg == "clanfriend")
            {//我的好友
                // Online friends get chat on button 3 only when IsPGTalkSet is true. Offline
                // friends get mail when it is set, or no button 3 otherwise.
                if (IsSelectFriendOnline)
                {
                    if (GameData.instance.IsPGTalkSet)
                    {
                        FriendButtonbar.SetButtonMethod_3(this, "ChatWithClick", DogsGameDefines.Btn_Lable_Chat_Friend_Text);
                    }
                }
                else
                {
                    if (GameData.instance.IsPGTalkSet)
                    {
                        FriendButtonbar.SetButtonMethod_3(this, "SendMailToFriend", DogsGameDefines.SendMailWord);
                    }
                    else
                    {
                        FriendButtonbar._3_Button.Hide(true);
                    }

                    FriendButtonbar._4_Button.Hide(true);
                }

                // Button 4 is settled last for friends: hidden while visiting another player's
                // scene, otherwise configured as invite.
                if ((newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
                    || (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD))
                {//访问时，这个地方不能继续创建邀请按钮（避免重叠的情况）
                    FriendButtonbar._4_Button.Hide(true);
                }
                else
                {
                    FriendButtonbar.SetButtonMethod_4(this, "InviteFriend", DogsGameDefines.Friend_Invite_Show_Text_Note);
                }
            }
            #endregion

            #region 房东界面
            // Room entries get a send-goods button 3 except while visiting, and never a button 4.
            if (this.friends_state == FRIENDS_STATE.Room)
            {//房东
                if ((newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
                    || (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD))
                {//访问时，这个地方不能继续创建邀请按钮（避免重叠的情况）
                    FriendButtonbar._3_Button.Hide(true);
                }
                else
                {
                    FriendButtonbar.SetButtonMethod_3(this, "RoomBundsGoods", DogsGameDefines.Friend_SendApple_Show_Text_Note);
                }
                FriendButtonbar._4_Button.Hide(true);
            }
            #endregion
        }
    }

    #endregion 

    #region 翻页计算，防止页超出边界的问题
    /// <summary>
    /// //0开始的
    /// </summary>
    int FriendListIndex
    {
        // A zero-based index of the first item on the current page. For the own-friends tab it is
        // stored in GameData so that it outlives tab switches; other tabs use the local field.
        set
        {
            if (this.friends_state == FRIENDS_STATE.Friends)
            {
                GameData.instance.FriendList_Index = value;
            }
            else
            {
                _friendlistindex = value;
            }
        }
        get
        {
            if (this.friends_state == FRIENDS_STATE.Friends)
            {
                return GameData.instance.FriendList_Index;
            }
            return _friendlistindex;
        }
    }

    /// <summary>
    /// 朋友列表上下页
    /// </summary>
    void MyFriendLastNextPage(bool isnext)
    {
        // Moves by pages of ten and wraps at both ends. With 23 friends: going back from index 0
        // jumps to 23/10*10 = 20; back from 20 goes to 10; back from 15 snaps down to 10. Going
        // forward from 20 (at least 23 - 3 = 20) wraps to 0; forward from 10 goes to 20.
        if (!isnext)
        {//上一页
            if (FriendListIndex < 10)
            {
                FriendListIndex = My_Friends_List.Count
                    / 10 * 10;
            }
            else
            {
                if (FriendListIndex % 10 > 0)
                {
                    FriendListIndex = FriendListIndex - FriendListIndex % 10;
                }
                else
                {
                    FriendListIndex = FriendListIndex - 10;
                }
            }
        }
        else
        {//下一页
            if (FriendListIndex >= (My_Friends_List.Count - My_Friends_List.Count % 10))
            {
                FriendListIndex = 0;
            }
            else
            {
                FriendListIndex = FriendListIndex + 10;
            }
        }

        ShowFriendListPage();
    }

    public void FriendLastClick(IUIObject obj)
    {
        // Ignores clicks while a page is being built or a server reply is pending. The room and
        // Empty states have no paging.
        if (!IsFriendListCreatFin)
        {
            return;
        }
        switch (this.friends_state)
        {
            case FRIENDS_STATE.Friends:
            case FRIENDS_STATE.Kakao:
                {
                    MyFriendLastNextPage(false);
                    break;
                }
            case FRIENDS_STATE.Nearby:
                {
                    NextbyLastNextPage(false);
                    break;
                }
            case FRIENDS_STATE.ClanFriend:
                {
                    ClanbyLastNextPage(false);
                    break;
                }
        }
    }

    public void FriendNextClick(IUIObject obj)
    {
        if (!IsFriendListCreatFin)
        {
            return;
        }
        switch (this.friends_state)
        {
            case FRIENDS_STATE.Friends:
            case FRIENDS_STATE.Kakao:
                {
                    MyFriendLastNextPage(true);
                    break;
                }
            case FRIENDS_STATE.Nearby:
                {
                    NextbyLastNextPage(true);
                    break;
                }
            case FRIENDS_STATE.ClanFriend:
                {
                    ClanbyLastNextPage(true);
                    break;
                }
        }
    }

    int GetCurFriendPage()
    {
        // A one-based page number: index 20 gives page 3.
        return FriendListIndex / 10 + 1;
    }

    void ShowCurPageNumText()
    {
        // Replaces every "X" in the template with the current page number.
        FriendPageNumText.Text = DogsGameDefines.PageNumShowText.Replace("X", FriendCurPageNum.ToString());
    }

    int FriendCurPageNum
    {
        get
        {
            switch (this.friends_state)
            {
                case FRIENDS_STATE.Friends:
                case FRIENDS_STATE.Kakao:
                    {
                        return GetCurFriendPage();
                    }
                case FRIENDS_STATE.Nearby:
                    {
                        // The stack holds one start ID per page visited, so its depth is the page
                        // number.
                        return online_friend_page.Count;
                    }
                case FRIENDS_STATE.ClanFriend:
                    {
                        return FriendClanPageNum;
                    }
            }
            // The room and Empty states always show page 1.
            return 1;
        }
    }

    void ShowHideFriendNumStateText(bool istrue)
    {
        if (istrue)
        {
            // Shows the friend count against the friend limit, for example "(23/50)".
            FriendNumStateText.Text = "(" + My_Friends_List.Count
                + "/" + GameData.instance.RoleSelfInfo.C_FriendLimit + ")";
        }
        else
        {
            FriendNumStateText.Text = string.Empty;
        }
    }

    #endregion
    #region 刷新友方登陆
    /// <summary>
    /// Reacts only when the own-friends tab is active and the friends panel is showing. It tints
    /// the matching visible row's portrait white for login or grey for logout. Rows on other pages
    /// and the sort order of My_Friends_List are not updated.
    /// </summary>
    public void FrendsLogInOut(int friendid, bool islogin)
    {
        if (this.friends_state == FRIENDS_STATE.Friends
            && cur_showstate == SHOW_STATE.Friends_State)
        {
            if (good_list.Count > 0)
            {
                for (int i = 0; i < good_list.Count; i++)
                {
                    UIListItemContainer item = good_list.GetItem(i).gameObject.GetComponent<UIListItemContainer>();
                    if ((int)item.Data == friendid)
                    {
                        SimpleSprite ss = HelperTool.FindChildGameObject(item.gameObject, "CareFriendImage").GetComponent<SimpleSprite>();
                        if (islogin)
                        {
                            ss.SetColor(UnityEngine.Color.white);
                        }
                        else
                        {
                            ss.SetColor(new Color(unlog_c, unlog_c, unlog_c, 1));
                        }
                    }
                }
            }
        }
    }

    #endregion
    #region 产生一个好友对象
    /// <summary>
    /// data 是 protocol.PtCntUserFriendInfo
    /// </summary>
    /// <param name="data">Data.</param>
    UIListItemContainer CreateFriendItem(object data)
    {
        // Clones the CareFriend_BG template. Both the container and its button carry the friend's
        // user ID as Data: FriendsItemClick reads the button's and other lookups read the
        // container's. The portrait is requested at 86 by 86 under the current apply ID, and
        // offline friends are greyed with the same unlog_c tint as FrendsLogInOut.
        protocol.PtCntUserFriendInfo friend = (protocol.PtCntUserFriendInfo)data;

        UIListItemContainer cur_item = ((GameObject)GameObject.Instantiate(CareFriend_BG)).GetComponent<UIListItemContainer>();
        cur_item.Text = friend.RoleName;
        cur_item.Data = friend.FriendUserID;

        UIButton cur_button = HelperTool.FindChildGameObject(cur_item.gameObject, "FriendItem_Bg").GetComponent<UIButton>();

        cur_button.scriptWithMethodToInvoke = this;
        cur_button.methodToInvoke = "FriendsItemClick";
        cur_button.Data = friend.FriendUserID;//查看朋友信息

        SpriteText cur_level = HelperTool.FindChildGameObject(cur_item.gameObject, "CareFriendLevelText").GetComponent<SpriteText>();
        cur_level.Text = friend.Level.ToString();

        SimpleSprite cur_image = HelperTool.FindChildGameObject(cur_item.gameObject, "CareFriendImage").GetComponent<SimpleSprite>();
        List<SimpleSprite> io_image_list = new List<SimpleSprite>(1);
        io_image_list.Add(cur_image);

        LoadPhotoManager.instance.ApplyPhoto(friend_photo_apply_id, friend.Icon
            , io_image_list, 86, 86, friend.Gender);

        if (friend.C_IsOnline != 1)
        {//不在线
            cur_image.Color = new Color(unlog_c, unlog_c, unlog_c, 1);
        }

        return cur_item;
    }

    #endregion

    #region 换一批创建对象

    /// <summary>
    /// 创建好友列表
    /// </summary>
    void AddSomeFriendsItem()
    {
        // Uses FriendListIndex as a moving cursor and restores it at the end, so the page start
        // never changes here. count and friendlist_index are shared fields. Example: with 23
        // friends and a page start of 20, three items are added and the index returns to 20.
        friendlist_index = FriendListIndex;
        count = 0;
        while (FriendListIndex < My_Friends_List.Count)
        {
            count++;
            // The limit is checked before an item is created, so the eleventh pass breaks and a
            // page holds at most ten items. With no item factory set, nothing is added.
            if (count > 10
                || null == GetFriendShowItem)
            {
                break;
            }

            UIListItemContainer friend_item_obj = GetFriendShowItem(My_Friends_List[FriendListIndex]);

            // The first row on each page becomes the default selection.
            if (1 == count)
            {//默认选择第一个添加的item
                GetFirstItemSelect(My_Friends_List[FriendListIndex], friend_item_obj.gameObject);
            }
            good_list.AddItem(friend_item_obj);
            FriendListIndex++;
        }

        FriendListIndex = friendlist_index;
    }

    void FriendGetFirstItem(protocol.PtCntUserFriendInfo friend)
    {
        FriendSelectId = friend.FriendUserID;

        FriendSelectName = friend.RoleName;
    }

    void GetFirstItemSelect(object friend, GameObject container)
    {
        // Only the own-friends tab copies the first row's ID and name into the selection. The row
        // highlight is set in every state.
        if (this.friends_state == FRIENDS_STATE.Friends)
        {
            FriendGetFirstItem((protocol.PtCntUserFriendInfo)friend);
        }

        HelperTool.FindChildTransform(container, "Good_Bg_Inner").GetComponent<UIRadioBtn>().Value = true;
    }
    #endregion

    #region 好友列表
    /// <summary>
    /// Copies the cached friends into a list and sorts it on the client with Friends_Compare. The
    /// page cursor is not reset, so the stored page is kept.
    /// </summary>
    public void CreateFriendsUserList()
    {
        My_Friends_List.Clear();

        foreach (KeyValuePair<int, protocol.PtCntUserFriendInfo> cur_item in GameData.instance.FriendList)
        {//服务端是个hash表，也没有在线不在线，所以2次排序统一放到客户端
            My_Friends_List.Add(cur_item.Value);
        }
        My_Friends_List.Sort(Friends_Compare);

        ShowHideFriendNumStateText(true);

        // Sets CreateFriendItem as the row factory that AddSomeFriendsItem calls.
        SetFriendShowItemDel(CreateFriendItem);//采用传递函数的形式

        ShowFriendListPage();
    }

    void ShowFriendListPage()
    {
        // Clears the paging flag while the page is rebuilt and sets it again when the page is
        // done.
        IsFriendListCreatFin = false;

        if (good_list.Count > 0)
        {
            good_list.ClearList(true);
        }

        ShowCurPageNumText();
        AddSomeFriendsItem();

        IsFriendListCreatFin = true;
    }

    #endregion

    #region Delete Friends
    public void FriendAddDeleteClick(UIButton btn)
    {
        string io_friendname = string.Empty;
        // Acts only with a real selection in the own-friends tab. The name comes from the visible
        // rows; if no row matches, an empty name is passed on.
        if (FriendSelectId > 0 && this.friends_state == FRIENDS_STATE.Friends)
        {//选中不为空，且是在 我的好友的列表中

            for (int i = 0; i < good_list.Count; i++)
            {
                IUIListObject item = good_list.GetItem(i);
                if ((int)(item.Data) == FriendSelectId)
                {
                    io_friendname = item.Text;
                }
            }

            FriendAddDeleteFunction(io_friendname, FriendSelectId);
        }
    }
    /// <summary>
    /// 删除好友返回
    /// </summary>
    public void DeleFriendSucess(int id)
    {
        // List updates happen only in the own-friends tab. The removed row is not replaced by one
        // from the next page.
        if (this.friends_state == FRIENDS_STATE.Friends)
        {
            ShowHideFriendNumStateText(true);

            for (int i = 0; i < My_Friends_List.Count; i++)
            {
                protocol.PtCntUserFriendInfo temp = (protocol.PtCntUserFriendInfo)My_Friends_List[i];
                if (temp.FriendUserID == id)
                {
                    My_Friends_List.RemoveAt(i);
                    break;
                }
            }

            for (int i = 0; i < good_list.Count; i++)
            {
                IUIListObject friend = good_list.GetItem(i);
                if ((int)(friend.Data) == id)
                {
                    good_list.RemoveItem(i, true);
                    break;
                }
            }
        }
        //相互是好友时，加载访问对象
        if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE && GameData.instance.VisitUserRoleInfo.UserID == id)
        {
            ChangeOtherPlayerHouseMode(false);
            CheckUIFocus();
        }
    }

    public void AddFriendSucess(protocol.PtCntUserFriendInfo fi)
    {
        //相互是好友时，加载访问对象
        if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE && GameData.instance.VisitUserRoleInfo.UserID == fi.FriendUserID)
        {
            ChangeOtherPlayerHouseMode(true);
        }
        if (this.friends_state == FRIENDS_STATE.Friends)
        {
            // A row is added on screen only when the page start is at or past the end of the list,
            // for example an empty list at index 0. The new friend is appended unsorted until
            // CreateFriendsUserList runs again.
            if (FriendListIndex >= My_Friends_List.Count)
            {//更新列表
                if (null != GetFriendShowItem)
                {
                    good_list.AddItem(GetFriendShowItem(fi));
                }
            }
            My_Friends_List.Add(fi);
        }
    }

    #endregion

    #region 公会好友
    void OpClanFriendList()
    {
        // Every opening starts at page 1 of 1.
        FriendClanPageNum = 1;

        TotalPage = 1;

        ShowCurPageNumText();

        // Players with no guild ID above 0 send no request, so the clan list stays empty.
        if (GameData.instance.RoleInfo.InGuildID > 0)
        {
            ApplyClanMember(FriendClanPageNum, GameData.instance.RoleInfo.InGuildID);
        }
    }

    /// <summary>
    /// 请求服务器
    /// </summary>
    /// <param name="pagenum"></param>
    /// <param name="clanid"></param>
    void ApplyClanMember(int pagenum, int clanid)
    {
        // Requests a page of 30 members for the given guild.
        NetControl.instance.netbase.IGetGuildMemberList(clanid, pagenum, 30);
    }

    void ClanbyLastNextPage(bool isnext)
    {
        // Paging is bounded to 1 through TotalPage. Each move clears the rows and disables paging
        // before requesting the new page.
        if (isnext && FriendClanPageNum < TotalPage)
        {
            IsFriendListCreatFin = false;
            good_list.ClearList(true);
            FriendClanPageNum++;
            ShowCurPageNumText();
            ApplyClanMember(FriendClanPageNum, GameData.instance.RoleInfo.InGuildID);
        }
        else if (!isnext && FriendClanPageNum > 1)
        {
            IsFriendListCreatFin = false;
            good_list.ClearList(true);
            FriendClanPageNum--;
            ShowCurPageNumText();
            ApplyClanMember(FriendClanPageNum, GameData.instance.RoleInfo.InGuildID);
        }
    }

    #endregion

    #region 防止网络异常状态,5秒钟 不 收到回复服务器，处理方式
    /// <summary>
    /// Cancels the five-second timeout by the same name it was started with.
    /// </summary>
    public void StopResetForApplyFriendTimeOut()
    {
        StopCoroutine("ResetForApplyFriendTimeOut");
    }

    IEnumerator ResetForApplyFriendTimeOut()
    {
        // If no reply cancels this within five seconds, the waiting indicator is closed and a
        // network error window is shown.
        yield return new WaitForSeconds(5f);

        instance.OPCloseConectingWaiting();
        ExceptionWindowShow(DogsGameDefines.GetNoOnlineUserWithNetFault);
    }
    #endregion

    #region 附近好友
    /// <summary>
    /// 接受请求后的显示页面
    /// </summary>
    public void GetOnlineNonfriendsList(protocol.PtOnlineUserList onlineuserlist
        , byte cangetup, byte cangetdown)
    {
        OPCloseConectingWaiting();

        StopResetForApplyFriendTimeOut();

        //必须放在函数开头
        online_friend_has_apply = false;

        if (cur_showstate == SHOW_STATE.Friends_State
            && this.friends_state == FRIENDS_STATE.Nearby)
        {
            Frinend_Online_Over = cangetdown == 1 ? false : true;

            CreateOnlineUserList(onlineuserlist);

            if (onlineuserlist.Count > 0)
            {
                Last_Online_ID = ((protocol.PtOnlineUserInfo)(onlineuserlist[(onlineuserlist.Count - 1)])).UserID;
            }

            OPCloseConectingWaiting(false, true);//show obj
        }
        else if (cur_showstate == SHOW_STATE.AddFriend_State
            && addfriend_state == UIHouse.AddFriend_State.FriendDetail_Active)
        {//增加朋友的回调
            Addfriend_Over = cangetdown == 1 ? false : true;

            GetNewOnlineList(onlineuserlist);

            if (onlineuserlist.Count > 0)
            {
                Addfriend_Last_Online_ID = ((protocol.PtOnlineUserInfo)(onlineuserlist[(onlineuserlist.Count - 1)])).UserID;
            }

            OPCloseConectingWaiting(false, true);//show obj

            AddFriendMoverList.ReleaseUpdateOk();
        }

        // Paging is enabled again whichever branch ran, including when neither did.
        IsFriendListCreatFin = true;
    }

    void NextbyLastNextPage(bool isnext)
    {
        // Going back pops the current page's start and re-requests from the new top, for example a
        // stack of [0, 57] becoming [0] and requesting from 0. The first entry is never popped.
        if (!isnext)
        {//之前
            if (online_friend_page.Count > 1)
            {
                IsFriendListCreatFin = false;
                good_list.ClearList(true);
                online_friend_apply_count = 0;
                online_friend_page.Pop();//删除页数
                ShowCurPageNumText();

                int firstid = online_friend_page.Peek();
                NetControl.instance.GetOnlineNonfriendsList(firstid, 0);
            }
        }
        else
        {//之后
            // Going forward stops when the server reported no further pages. Otherwise the last
            // seen ID is pushed and requested, so [0] becomes [0, 57] if the page ended with user
            // 57.
            if (Frinend_Online_Over) { return; }

            IsFriendListCreatFin = false;
            good_list.ClearList(true);
            online_friend_apply_count = 0;

            online_friend_page.Push(Last_Online_ID);//记录第一个ID
            ShowCurPageNumText();
            NetControl.instance.GetOnlineNonfriendsList(Last_Online_ID, 0);//申请下一页
        }
    }

    #endregion

    #region 房东 方面的 Fun
    public void RoomBundsGoods(IUIObject obj)
    {
        // Disables the bar, then sends goods using the friend and dog IDs recorded in
        // FriendsItemClick.
        FriendButtonbar.Dis_Enalbe = true;

        RoomsBoundGoods(FriendSelectId, cur_user_dog_id);
    }

    void RoomsBoundGoods(int friendid, int dog_id)
    {
        string uni = MyExceptionManager.instance.GetAppleUni(7001);

        // The same 7001 value keys both the token lookup and the request. An empty token shows a
        // failure message and sends nothing.
        if (uni.Length < 1)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.Friend_Bouns_Goods_ShowFail_Note);
            return;
        }
        else
        {
            NetControl.instance.netbase.RoomBounsGoods(friendid, dog_id, 7001, uni);
        }
    }
    #endregion

    #region Visit Friend

    /// <summary>
    /// 反访，访问陌生人
    /// </summary>
    private void VisitNearbyUser()
    {
        // Identical to VisitFriendUser except for the visit behaviour it records. The dog check
        // runs only when leaving the player's own house or backyard, and drops are collected
        // before the visit request.
        string io_error_msg = string.Empty;

        if ((newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
            || (newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD))
        {
            if (!CheckDogCanGoOut(ref io_error_msg))
            {
                ExceptionWindowShow(io_error_msg);
                return;
            }
        }

        int tar_user = FriendSelectId;

        GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.NotFriend_House;
        if (null != GetDropManager.instance)
        {
            GetDropManager.instance.CollectAllDrops();
        }

        NetControl.instance.VisitFriendUser(
            newGameMain.instance.selectDogManager.dog_id
            , tar_user, 0, 0);
    }

    /// <summary>
    /// Request网络访问
    /// </summary>
    private void VisitFriendUser()
    {
        string io_error_msg = string.Empty;

        if ((newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
            || (newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD))
        {
            if (!CheckDogCanGoOut(ref io_error_msg))
            {
                ExceptionWindowShow(io_error_msg);
                return;
            }
        }

        int tar_user = FriendSelectId;

        GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.Friend_House;
        if (null != GetDropManager.instance)
        {
            GetDropManager.instance.CollectAllDrops();
        }

        NetControl.instance.VisitFriendUser(
            newGameMain.instance.selectDogManager.dog_id
            , tar_user, 0, 0);
    }

    #endregion

    #region 邀请好友访问
    /// <summary>
    /// Clears the player control state before opening the invite flow.
    /// </summary>
    public void OpInviteFun(UIButton btn)
    {
        PlayerControlStateToNull();
        OpFriendInvite();
    }
    public void InviteFriend(IUIObject obj)
    {
        // Disables the bar and shows the sent notice before the invite request goes out.
        FriendButtonbar.Dis_Enalbe = true;

        MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.Friend_Invite_Send_Show_Note);

        NetControl.instance.netbase.IInviteVisit(FriendSelectId);
    }
    #endregion

    #region 邮件和访问好友

    public void SendMailToFriend(IUIObject obj)
    {
        EnterSendMailWithFunc(FriendSelectId);
    }

    public void VisitFriendClick(IUIObject obj)
    {
        // The three handlers that follow share this pattern. Inside the friends panel the selected
        // ID is used; elsewhere an int in the caller's Data is used; otherwise -1 is passed on.
        FriendButtonbar.Dis_Enalbe = true;

        int useid = -1;

        if (cur_showstate == SHOW_STATE.Friends_State)
        {
            useid = this.FriendSelectId;
        }
        else if (obj.Data is int)
        {
            useid = (int)(obj.Data);
        }

        EnterVisitFriendFun(useid);
    }

    public void ChatWithClick(IUIObject obj)
    {
        FriendButtonbar.Dis_Enalbe = true;
        int useid = -1;

        if (cur_showstate == SHOW_STATE.Friends_State)
        {
            useid = this.FriendSelectId;
        }
        else if (obj.Data is int)
        {
            useid = (int)(obj.Data);
        }

        CheckUIFocus();
        EnterChatWithFunc(useid);
    }

    public void FriendViewInfoClick(IUIObject obj)
    {
        FriendButtonbar.Dis_Enalbe = true;

        int useid = -1;

        // Inside the friends panel the info window opens in Independ mood. Elsewhere UI focus is
        // rechecked first.
        if (cur_showstate == SHOW_STATE.Friends_State)
        {
            UIL2TypeWindow.instance.CurMood = UIL2TypeWindow.L2WindowMood.Independ;
            useid = this.FriendSelectId;
            RequestRoleInfoFromSever(useid);
        }
        else
        {
            if (obj.Data is int)
            {
                useid = (int)(obj.Data);
            }

            CheckUIFocus();
            RequestRoleInfoFromSever(useid);
        }
    }

    public void CareAddFriendClick(IUIObject obj)
    {
        FriendButtonbar.Dis_Enalbe = true;

        int useid = -1;

        if (cur_showstate == SHOW_STATE.Friends_State)
        {
            useid = this.FriendSelectId;
        }
        else if (obj.Data is int)
        {
            useid = (int)(obj.Data);
        }

        // The name comes from cur_olusername, which FriendsItemClick sets only in the nearby and
        // clan tabs.
        AddFriendFunction(cur_olusername, useid);
    }
    #endregion



    #region 增加朋友的mod
    private void ChangeAddFriendState(UIHouse.AddFriend_State state)
    {
        // The tutorial trigger sees the new state before addfriend_state is updated.
        UITutorial.instance.TutorialTrigger((int)cur_showstate, (int)state);
        addfriend_state = state;
    }
    #endregion
}
