/*
 * Runs the rankings chart window. When a category radio button is selected, the code resets the
 * paging state and asks NetControl for the player's own rank and one page of entries. The server's
 * replies then reach one of the CreateRankList overloads, which turn each entry into a row in the
 * shared scroll list. Pages load in blocks of up to three. Pulling the list calls
 * RankingReleaseToUpdate, which fetches the next page. A full block ends in a "next page" row, and
 * a block that starts after page 1 begins with a "previous page" row. The paging counters are
 * stored through SetRequestPageDate, and rankpage_hasapply blocks a second request while one is
 * pending. Start must run first, because it looks up every scene object the other methods use.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class UIRankingChart : MonoBehaviour
{
    /// <summary>
    /// Cached singleton, filled only by the instance getter.
    /// </summary>
    static UIRankingChart sInstance = null;
    /// <summary>
    /// Searches the scene on first access and caches the result. It stays null if no UIRankingChart
    /// exists yet, so the search runs again on the next access.
    /// </summary>
    public static UIRankingChart instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = FindObjectOfType(typeof(UIRankingChart)) as UIRankingChart;
            }
            return sInstance;
        }
    }
    /// <summary>
    /// Reads only the cached field and never triggers the scene search, so it reports false until
    /// instance has been read at least once.
    /// </summary>
    public static bool IsOn
    {
        get
        {
            if (sInstance == null)
                return false;
            return sInstance._isOn;
        }
    }
    /// <summary>
    /// Set true by RankingSetUpL2 and cleared by RankingsChartCloseBtn.
    /// </summary>
    public bool _isOn;
    /// <summary>
    /// TOTAL_REFRESH_PAGE and CURENT_READ_PAGE are written by SetRequestPageDate and reset by
    /// RequestPageInFoClear to 0 and -1. The paging checks in RankingReleaseToUpdate and the
    /// CreateRankList overloads compare them.
    /// </summary>
    public int TOTAL_REFRESH_PAGE;
    public int CURENT_READ_PAGE;
    public int CURENT_REQUEST_PAGE;

    UIPanel RankingChartWindow;
    UIPanel MyRankingInfoWindow;

    UIRadioBtn money_rb;
    UIRadioBtn popularity_rb;
    UIRadioBtn level_rb;

    UIStateToggleBtn MyInfoIcon;
    SpriteText MyRankFlowerCount;
    SpriteText MyRankOrder;

    UIScrollList rank_list;
    UIButton MyRankingInfoBtn;
    UIButton MyRankBG;

    public UIRadioBtn FacebookFriendsRankButton;

    /// <summary>
    /// Two alternating row prefabs, loaded in Start and picked by color_rank in CreatRankingItem.
    /// </summary>
    Object chart_mover1;
    Object chart_mover2;
    Object refresh_text;

    /// <summary>
    /// True while the my-rank board is pushed in. OpCloseMyRaningClick uses it to decide between
    /// showing and hiding.
    /// </summary>
    bool IsMyRankInfoSHOW;

    /// <summary>
    /// Row alternation flag. When it is true the next row uses chart_mover1, and it flips after
    /// every row and after a previous-page row.
    /// </summary>
    bool color_rank;

    /// <summary>
    /// Page number of the first page in the current block of up to three pages. It is set to 1 on a
    /// category change and moved by GetRankNextPrevPage.
    /// </summary>
    int rank_page;
    /// <summary>
    /// Name of the selected radio button, used as the category key in every switch here. It is
    /// empty while the window is closed.
    /// </summary>
    public string current_rank;

    /// <summary>
    /// Same GameObject as rank_list. Its IsRefreshMood flag is turned on when a category is chosen
    /// and when a block starts after page 1. It is turned off for the rule tab, on close, and once
    /// a user or game block is full.
    /// </summary>
    MyScrollList MyRankList;

    /// <summary>
    /// Values arrive as the int stored in each radio button's Data. ChangeRankingState passes them
    /// to the tutorial trigger.
    /// </summary>
    enum Ranking_State
    {
        empty_state = 0,
        contest_state = 1,
        housevalue_state = 2,
        popularity_state = 3,
        level_state = 4,
        rope_state = 5,
        cookies_state = 6,
        faceook_state = 7,
    }
    Ranking_State ranking_state;

    /// <summary>
    /// Created in Start. The CreateRankList overloads use their own parameter of the same name, not
    /// this field.
    /// </summary>
    public PtUserRankList ranklist;
    /// <summary>
    /// Photo batch ID from LoadPhotoManager, renewed on each category change. Every ApplyPhoto call
    /// in a row carries it, so OverTheEnumerator can stop that batch's pending loads when the
    /// category changes or the window closes.
    /// </summary>
    int rank_photo_apply_id;
    /// <summary>
    /// Number of pages appended in the current block. It drives the previous-page row (at 0) and
    /// the next-page row (at 3 or more).
    /// </summary>
    int rank_page_count;
    /// <summary>
    /// True while a page request is pending. It stops RankingReleaseToUpdate from sending another,
    /// and each CreateRankList overload clears it when a reply arrives.
    /// </summary>
    bool rankpage_hasapply;

    // Use this for initialization
    void Start()
    {
        IsMyRankInfoSHOW = false;
        ranklist = new PtUserRankList();
        chart_mover1 = Resources.Load("New Prefab/Goods/HouseValue Mover1");
        chart_mover2 = Resources.Load("New Prefab/Goods/HouseValue Mover2");
        refresh_text = Resources.Load("New Prefab/Goods/RefreshingText");
        rank_list = GameObject.Find("RankingChartList").GetComponent<UIScrollList>();
        // The list GameObject carries both the UIScrollList and the MyScrollList component.
        MyRankList = GameObject.Find("RankingChartList").GetComponent<MyScrollList>();
        // Pull-to-refresh on the list calls RankingReleaseToUpdate.
        MyRankList.SetReleaseUpdateDelegate(RankingReleaseToUpdate);
        RankingChartWindow = GameObject.Find("RankingsChart Window").GetComponent<UIPanel>();
        MyRankingInfoWindow = GameObject.Find("MyRankingChartBoard").GetComponent<UIPanel>();
        MyInfoIcon = GameObject.Find("MyIconranking").GetComponent<UIStateToggleBtn>();
        MyRankFlowerCount = GameObject.Find("MyRankFlowerCount").GetComponent<SpriteText>();
        MyRankOrder = GameObject.Find("MyRankOrder").GetComponent<SpriteText>();
        MyRankBG = GameObject.Find("MyRankBG").GetComponent<UIButton>();
        // Both buttons call OpCloseMyRaningClick by method name. That method tells them apart by
        // GameObject name, so renaming either scene object breaks the toggle.
        MyRankBG.scriptWithMethodToInvoke = this;
        MyRankBG.methodToInvoke = "OpCloseMyRaningClick";
        MyRankingInfoBtn = GameObject.Find("MyRankingInfoBtn").GetComponent<UIButton>();
        MyRankingInfoBtn.scriptWithMethodToInvoke = this;
        MyRankingInfoBtn.methodToInvoke = "OpCloseMyRaningClick";

        // The Facebook button is looked up and wired only in Facebook login mode. Otherwise the
        // public field keeps whatever the inspector assigned.
        if (DogsGameDefines.loginMode == DogsGameDefines.LoginMode.Facebook)
        {
            FacebookFriendsRankButton = GameObject.Find("FacebookFriendsRankButton").GetComponent<UIRadioBtn>();
            FacebookFriendsRankButton.SetValueChangedDelegate(FacebookFriendsRank);
        }
    }

    /// <summary>
    /// Hands this panel to the shared second-level window, registers the close and radio-click
    /// callbacks, and shows it. No ranking data is requested here; fetching starts in
    /// RankingChartRadioBtnClick.
    /// </summary>
    public void RankingSetUpL2(string rank_state, string label_name)
    {
        UIL2TypeWindow.instance.CurShowWindow = RankingChartWindow;
        UIL2TypeWindow.instance.AddL2CloseDele(RankingsChartCloseBtn);
        UIL2TypeWindow.instance.SetUpRadioButton(RankingChartRadioBtnClick, rank_state, label_name);
        UIL2TypeWindow.instance.L2WindowShow();
        MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OpRankNoteShowText);
        _isOn = true;
    }
    /// <summary>
    /// Builds one row from a single ranking entry. Row colour alternates through color_rank, so
    /// after a reset that sets it true the rows use mover1, mover2, mover1, and so on. The ID text
    /// shows player_id in parentheses, so 1234 displays as "(1234)". The order text wraps RankIdx
    /// in the prefix and suffix from DogsGameDefines.
    /// </summary>
    public UIListItemContainer CreatRankingItem(string rolename, int rank_player_no, int rank_score, int RankIdx, string Icon, byte gender, byte Level, int player_id)
    {
        UIListItemContainer item;
        if (color_rank)
        {
            item = ((GameObject)Instantiate(chart_mover1)).GetComponent<UIListItemContainer>();
        }
        else
        {
            item = ((GameObject)Instantiate(chart_mover2)).GetComponent<UIListItemContainer>();
        }
        color_rank = !color_rank;
        UIStateToggleBtn icon = HelperTool.FindChildGameObject(item.gameObject, "Iconranking").GetComponent<UIStateToggleBtn>();
        SpriteText RoleNameText = HelperTool.FindChildGameObject(item.gameObject, "ChartText_1").GetComponent<SpriteText>();
        SpriteText ObjectText = HelperTool.FindChildGameObject(item.gameObject, "ChartText_2").GetComponent<SpriteText>();
        SpriteText ScoreText = HelperTool.FindChildGameObject(item.gameObject, "ChartText_3").GetComponent<SpriteText>();
        SpriteText OrderText = HelperTool.FindChildGameObject(item.gameObject, "ChartText_4").GetComponent<SpriteText>();
        // The icon is only a display here; its state is chosen by category below.
        icon.controlIsEnabled = false;
        RoleNameText.Text = rolename;
        ObjectText.Color = DogsGameDefines.RANKING_TEST_COLOR;
        ObjectText.Text = "(" + player_id + ")";
        ScoreText.Text = rank_score.ToString();
        OrderText.Text = DogsGameDefines.the_show_text + RankIdx + DogsGameDefines.the_orders_show_text;

        SimpleSprite player_photo = HelperTool.FindChildGameObject(item.gameObject, "Ranking_PlayerImage").GetComponent<SimpleSprite>();
        List<SimpleSprite> player_list = new List<SimpleSprite>();
        player_list.Add(player_photo);
        // The photo request carries the current batch ID so closing or switching category can stop
        // it. The image is requested at 86 by 86.
        LoadPhotoManager.instance.ApplyPhoto(rank_photo_apply_id, Icon, player_list, 86, 86, gender);

        UIButton player_level = HelperTool.FindChildGameObject(item.gameObject, "RankerLevel").GetComponent<UIButton>();
        player_level.Text = Level.ToString();
        // The level button calls UIHouse.instance.ViewRoleInfoClick with the player's ID in Data.
        // Its GameObject is renamed to the window's name, so anything reading the button name sees
        // "RankingsChart Window" rather than "RankerLevel".
        player_level.scriptWithMethodToInvoke = UIHouse.instance;
        player_level.methodToInvoke = "ViewRoleInfoClick";
        player_level.Data = player_id;
        player_level.name = "RankingsChart Window";

        // Label_Money and Label_Popularity share icon state 3. FacebookFriendsRank keeps the
        // prefab's state. Any other name, the Street_ tabs included, falls to state 6.
        switch (current_rank)
        {
            case "Label_Money":
                {
                    icon.SetState(3);
                    break;
                }
            case "Label_HouseValue":
                {
                    icon.SetState(0);
                    break;
                }
            case "Label_Popularity":
                {
                    icon.SetState(3);
                    break;
                }
            case "Label_Level":
                {
                    icon.SetState(1);
                    break;
                }
            case "Label_Rope":
                {
                    icon.SetState(4);
                    break;
                }
            case "Label_Cookies":
                {
                    icon.SetState(5);
                    break;
                }
            case "Label_Ball":
                {
                    icon.SetState(7);
                    break;
                }
            case "Label_Trophy":
                {
                    icon.SetState(8);
                    break;
                }
            case "FacebookFriendsRank":
                {
                    break;
                }
            default:
                {
                    icon.SetState(6);
                    break;
                }
        }
        return item;
    }
    /// <summary>
    /// Shows (true) or hides (false) the my-rank board. Showing first sets the icon for the current
    /// category. Label_Facebook keeps the icon's current state, and Street_Rule returns before
    /// anything is shown, so the board never opens on the rule tab.
    /// </summary>
    void OPCloseMyRaningInfoFunction(bool isshow)
    {
        if (isshow)
        {
            switch (current_rank)
            {
                case "Label_Money":
                    {
                        MyInfoIcon.SetState(3);
                        break;
                    }
                case "Label_HouseValue":
                    {
                        MyInfoIcon.SetState(0);
                        break;
                    }
                case "Label_Popularity":
                    {
                        MyInfoIcon.SetState(3);
                        break;
                    }
                case "Label_Level":
                    {
                        MyInfoIcon.SetState(1);
                        break;
                    }
                case "Label_Rope":
                    {
                        MyInfoIcon.SetState(4);
                        break;
                    }
                case "Label_Cookies":
                    {
                        MyInfoIcon.SetState(5);
                        break;
                    }
                case "Label_Ball":
                    {
                        MyInfoIcon.SetState(7);
                        break;
                    }
                case "Label_Trophy":
                    {
                        MyInfoIcon.SetState(8);
                        break;
                    }
                case "Street_Rule":
                    {
                        return;
                    }
                case "Label_Facebook":
                    {
                        break;
                    }
                default:
                    {
                        MyInfoIcon.SetState(6);
                        break;
                    }
            }
            MyRankingInfoWindow.StartTransition(UIPanelManager.SHOW_MODE.PUSHED_IN);
            IsMyRankInfoSHOW = true;
            // Re-activates the icon and its children after the push-in starts.
            MyInfoIcon.gameObject.SetActiveRecursively(true);
        }
        else
        {
            // Hiding always starts the push-out transition and clears the flag, whether or not the
            // board was showing.
            MyRankingInfoWindow.StartTransition(UIPanelManager.SHOW_MODE.PUSHED_OUT);
            IsMyRankInfoSHOW = false;
        }
    }
    /// <summary>
    /// Sends the requests for one page of the current category. On page 1 it also asks for the
    /// player's own rank. User-rank categories use GetMyUserRank with a rank type, game categories
    /// use GetMyGameRank with a game code, and Street_ tabs use GetMyStreetFightRank with a period
    /// code. Every path except Street_Rule reaches the final connecting-wait call, including an
    /// unknown category, which sends nothing.
    /// </summary>
    public void GetRankingList(int newpage)
    {

        switch (current_rank)
        {
            // The five user-rank cases also make the connecting-wait call before their request,
            // when UIHouse exists.
            case "Label_Trophy":
                {
                    if (newpage == 1)
                    {
                        NetControl.instance.netbase.GetMyRankInfo(EnumUserRankType.EURT_PremierCupNum);
                    }
                    if (UIHouse.instance != null)
                    {
                        UIHouse.instance.OPCloseConectingWaiting(true, true);
                    }
                    NetControl.instance.netbase.GetMyUserRank(EnumUserRankType.EURT_PremierCupNum, newpage);
                    break;
                }
            case "Label_Money":
                {
                    if (newpage == 1)
                    {
                        NetControl.instance.netbase.GetMyRankInfo(EnumUserRankType.EURT_PraisedNum);
                    }
                    if (UIHouse.instance != null)
                    {
                        UIHouse.instance.OPCloseConectingWaiting(true, true);
                    }
                    NetControl.instance.netbase.GetMyUserRank(EnumUserRankType.EURT_PraisedNum, newpage);
                    break;
                }
            case "Label_HouseValue":
                {
                    if (newpage == 1)
                    {
                        NetControl.instance.netbase.GetMyRankInfo(EnumUserRankType.EURT_HouseValue);
                    }
                    if (UIHouse.instance != null)
                    {
                        UIHouse.instance.OPCloseConectingWaiting(true, true);
                    }
                    NetControl.instance.netbase.GetMyUserRank(EnumUserRankType.EURT_HouseValue, newpage); 
                    break;
                }
            case "Label_Popularity":
                {
                    if (newpage == 1)
                    {
                        NetControl.instance.netbase.GetMyRankInfo(EnumUserRankType.EURT_VisitedNum);
                    }
                    if (UIHouse.instance != null)
                    {
                        UIHouse.instance.OPCloseConectingWaiting(true, true);
                    }
                    NetControl.instance.netbase.GetMyUserRank(EnumUserRankType.EURT_VisitedNum, newpage);
                    break;
                }
            case "Label_Level":
                {
                    if (newpage == 1)
                    {
                        NetControl.instance.netbase.GetMyRankInfo(EnumUserRankType.EURT_UserLevel);
                    }
                    if (UIHouse.instance != null)
                    {
                        UIHouse.instance.OPCloseConectingWaiting(true, true);
                    }
                    NetControl.instance.netbase.GetMyUserRank(EnumUserRankType.EURT_UserLevel, newpage);
                    break;
                }
            // Game and street cases send their requests without the earlier wait call. They only
            // get the one after the switch.
            case "Label_Rope":
                {
                    if (newpage == 1)
                    {
                        NetControl.instance.netbase.GetMyGameRankInfo(1, 0);
                    }
                    NetControl.instance.netbase.GetMyGameRank(1, 0, newpage);
                    break;
                }
            case "Label_Cookies":
                {
                    if (newpage == 1 && newpage == 1)
                    {
                        NetControl.instance.netbase.GetMyGameRankInfo(2, 0);
                    }
                    NetControl.instance.netbase.GetMyGameRank(2, 0, newpage);
                    break;
                }
            case "Label_Ball":
                {
                    if (newpage == 1 && newpage == 1)
                    {
                        NetControl.instance.netbase.GetMyGameRankInfo(3, 0);
                    }
                    NetControl.instance.netbase.GetMyGameRank(3, 0, newpage);
                    break;
                }
            case "Street_Day":
                {
                    if (newpage == 1 && newpage == 1)
                    {
                        NetControl.instance.netbase.GetMyStreetFightRankInfo(1);
                    }
                    NetControl.instance.netbase.GetMyStreetFightRank(1, newpage);
                    break;
                }
            case "Street_Week":
                {
                    if (newpage == 1 && newpage == 1)
                    {
                        NetControl.instance.netbase.GetMyStreetFightRankInfo(2);
                    }
                    NetControl.instance.netbase.GetMyStreetFightRank(2, newpage);
                    break;
                }
            case "Street_Month":
                {
                    if (newpage == 1 && newpage == 1)
                    {
                        NetControl.instance.netbase.GetMyStreetFightRankInfo(3);
                    }
                    NetControl.instance.netbase.GetMyStreetFightRank(3, newpage);
                    break;
                }
            case "Street_Total":
                {
                    if (newpage == 1 && newpage == 1)
                    {
                        NetControl.instance.netbase.GetMyStreetFightRankInfo(4);
                    }
                    NetControl.instance.netbase.GetMyStreetFightRank(4, newpage);
                    break;
                }
            // The rule tab loads no pages. It hides the my-rank button, adds the rule text row,
            // and returns before the wait call.
            case "Street_Rule":
                {
                    MyRankingInfoBtn.Hide(true);
                    CreatRuleUI();
                    return;
                }
            default:
                {
                    break;
                }
        }
        UIHouse.instance.OPCloseConectingWaiting(true, true);

    }
    /// <summary>
    /// MyRankBG always closes the board; MyRankingInfoBtn toggles it based on IsMyRankInfoSHOW.
    /// </summary>
    public void OpCloseMyRaningClick(UIButton btn)
    {
        if (btn.name == "MyRankBG")
        {
            OPCloseMyRaningInfoFunction(false);
        }
        if (btn.name == "MyRankingInfoBtn")
        {
            if (IsMyRankInfoSHOW)
            {
                OPCloseMyRaningInfoFunction(false);
            }
            else
            {
                OPCloseMyRaningInfoFunction(true);
            }
        }
    }
    /// <summary>
    /// Every capital X in the order template is replaced with the given order, for example "15".
    /// </summary>
    public void SetMyRankingInfoText(string count, string order)
    {
        MyRankFlowerCount.Text = count;
        MyRankOrder.Text = DogsGameDefines.Ranking_Order_SHOW_Text.Replace("X", order);
    }
    /// <summary>
    /// Resets the window on close. Clearing current_rank makes the next radio selection of any
    /// button count as a change and trigger a fresh fetch. It also stops pending photo loads, hides
    /// the my-rank board if shown, and destroys the list rows.
    /// </summary>
    public void RankingsChartCloseBtn()
    {
        _isOn = false;
        current_rank = string.Empty;
        MyRankList.IsRefreshMood = false;
        ChangeRankingState(Ranking_State.empty_state);
        UIHouse.instance.ChangeShowState(UIHouse.SHOW_STATE.Empty_State);
        LoadPhotoManager.instance.OverTheEnumerator(rank_photo_apply_id);
        if (IsMyRankInfoSHOW)
        {
            OPCloseMyRaningInfoFunction(false);
        }
        rank_list.ClearList(true);
    }
    /// <summary>
    /// Handles a radio button change and ignores the event of a button being deselected. A new
    /// category gets a new photo batch, a cleared list, reset paging (total 0, read -1, block
    /// starting at page 1), and a request for page 1.
    /// </summary>
    public void RankingChartRadioBtnClick(IUIObject obj)
    {
        UIRadioBtn rb = (UIRadioBtn)obj;
        if (!rb.Value)
            return;
        // The button is shown again here because the Street_Rule path hides it.
        MyRankingInfoBtn.Hide(false);
        if (current_rank != string.Empty)
        {
            LoadPhotoManager.instance.OverTheEnumerator(rank_photo_apply_id);
        }
        if (rb.name != current_rank)
        {
            // The rule tab has no pages, so the list's refresh mode is turned off for it.
            if (rb.name == "Street_Rule")
            {
                MyRankList.IsRefreshMood = false;
            }
            else
            {
                MyRankList.IsRefreshMood = true;
            }
            // Restarts row alternation so the first row of the new list uses chart_mover1.
            color_rank = true;
            rank_photo_apply_id = LoadPhotoManager.instance.GetApplyEnumeratorID();
            rank_list.ClearList(true);
            current_rank = rb.name;
            RequestPageInFoClear();
            rank_page_count = 0;
            rank_page = 1;
            // Set before GetRankingList(1) so pulls are ignored until page 1 arrives.
            rankpage_hasapply = true;
            // Data must hold a boxed int, or this unboxing cast throws.
            ChangeRankingState((Ranking_State)(int)rb.Data);
            GetRankingList(1);
        }
    }

    /// <summary>
    /// Loads the next page on pull only when no request is pending, fewer than three pages are in
    /// the block, and more pages exist. For example, with a total of 10, page 2 read and 2 pages in
    /// the block, page 3 is requested. Once the block holds 3 pages, pulls do nothing and the
    /// next-page row takes over.
    /// </summary>
    public void RankingReleaseToUpdate()
    {
        if (!rankpage_hasapply && rank_page_count < 3 && CURENT_READ_PAGE < TOTAL_REFRESH_PAGE)
        {
            rankpage_hasapply = true;
            GetRankingList(CURENT_READ_PAGE + 1);
        }
    }
    /// <summary>
    /// Appends one page of game-rank entries. The three overloads differ only in the entry type,
    /// the fields used for score and order, and whether they touch IsRefreshMood.
    /// </summary>
    public void CreateRankList(PtGameRankList ranklist)
    {
        rankpage_hasapply = false;
        // A previous-page row is added only for the first page of a block that starts after page
        // 1. The flip keeps the following rows alternating.
        if (rank_page_count == 0 && rank_page > 1)
        {
            UIListItemContainer pre_index = HelperTool.NewGameObject("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer>();
            HelperTool.FindChildTransform(pre_index.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.PRE_PAGE_TEXT;
            UIButton pre_index_butt = HelperTool.FindChildTransform(pre_index.gameObject, "ChartMoverBG").GetComponent<UIButton>();
            pre_index_butt.scriptWithMethodToInvoke = this;
            pre_index_butt.methodToInvoke = "GetRankNextPrevPage";
            pre_index_butt.Data = -1;
            rank_list.AddItem(pre_index);
            color_rank = !color_rank;
            MyRankList.IsRefreshMood = true;
        }
        // Incremented before the check below, so the third page of a block counts toward the limit
        // of three.
        rank_page_count++;
        foreach (PtGameRankInfo item in ranklist)
        {
            rank_list.AddItem(CreatRankingItem(item.RoleName, item.HouseNo, item.Score, item.RankIdx, item.Icon, item.Gender, item.Level, item.UserID));
        }
        // Uses whatever CURENT_READ_PAGE holds when this runs, so this reply's page numbers should
        // already be stored through SetRequestPageDate. The next-page row uses the PrevPage prefab
        // when color_rank is true so its colour continues the alternation, but both prefab choices
        // get the next-page text.
        if (rank_page_count >= 3 && CURENT_READ_PAGE < TOTAL_REFRESH_PAGE)
        {
            UIListItemContainer next_index;
            if (color_rank)
            {
                next_index = HelperTool.NewGameObject("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer>();
                HelperTool.FindChildTransform(next_index.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
            }
            else
            {
                next_index = HelperTool.NewGameObject("New Prefab/Goods/HouseValue NextPage").GetComponent<UIListItemContainer>();
                HelperTool.FindChildTransform(next_index.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
            }
            UIButton next_index_butt = HelperTool.FindChildTransform(next_index.gameObject, "ChartMoverBG").GetComponent<UIButton>();
            next_index_butt.scriptWithMethodToInvoke = this;
            next_index_butt.methodToInvoke = "GetRankNextPrevPage";
            // -2 marks the next-page row; GetRankNextPrevPage treats any value other than -1 as
            // "next".
            next_index_butt.Data = -2;
            rank_list.AddItem(next_index);
            MyRankList.IsRefreshMood = false;
        }
    }
    /// <summary>
    /// User-rank entries take their score from RankInt and their order from RankNo.
    /// </summary>
    public void CreateRankList(PtUserRankList ranklist)
    {
        rankpage_hasapply = false;
        if (rank_page_count == 0 && rank_page > 1)
        {
            UIListItemContainer pre_index = HelperTool.NewGameObject("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer>();
            HelperTool.FindChildTransform(pre_index.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.PRE_PAGE_TEXT;
            UIButton pre_index_butt = HelperTool.FindChildTransform(pre_index.gameObject, "ChartMoverBG").GetComponent<UIButton>();
            pre_index_butt.scriptWithMethodToInvoke = this;
            pre_index_butt.methodToInvoke = "GetRankNextPrevPage";
            pre_index_butt.Data = -1;
            rank_list.AddItem(pre_index);
            color_rank = !color_rank;
            MyRankList.IsRefreshMood = true;
        }
        rank_page_count++;
        foreach (PtUserRankInfo item in ranklist)
        {
            rank_list.AddItem(CreatRankingItem(item.RoleName, item.HouseNo, item.RankInt, item.RankNo, item.Icon, item.Gender, item.Level, item.UserID));
        }
        if (rank_page_count >= 3 && CURENT_READ_PAGE < TOTAL_REFRESH_PAGE)
        {
            UIListItemContainer next_index;
            if (color_rank)
            {
                next_index = HelperTool.NewGameObject("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer>();
                HelperTool.FindChildTransform(next_index.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
            }
            else
            {
                next_index = HelperTool.NewGameObject("New Prefab/Goods/HouseValue NextPage").GetComponent<UIListItemContainer>();
                HelperTool.FindChildTransform(next_index.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
            }
            UIButton next_index_butt = HelperTool.FindChildTransform(next_index.gameObject, "ChartMoverBG").GetComponent<UIButton>();
            next_index_butt.scriptWithMethodToInvoke = this;
            next_index_butt.methodToInvoke = "GetRankNextPrevPage";
            next_index_butt.Data = -2;
            rank_list.AddItem(next_index);
            MyRankList.IsRefreshMood = false;
        }
    }
    /// <summary>
    /// Street-fight entries follow the same paging rules but leave the list's refresh mode
    /// unchanged.
    /// </summary>
    public void CreateRankList(PtStreetFightRankList ranklist)
    {
        rankpage_hasapply = false;
        if (rank_page_count == 0 && rank_page > 1)
        {
            UIListItemContainer pre_index = HelperTool.NewGameObject("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer>();
            HelperTool.FindChildTransform(pre_index.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.PRE_PAGE_TEXT;
            UIButton pre_index_butt = HelperTool.FindChildTransform(pre_index.gameObject, "ChartMoverBG").GetComponent<UIButton>();
            pre_index_butt.scriptWithMethodToInvoke = this;
            pre_index_butt.methodToInvoke = "GetRankNextPrevPage";
            pre_index_butt.Data = -1;
            rank_list.AddItem(pre_index);
            color_rank = !color_rank;
        }
        rank_page_count++;
        foreach (PtStreetFightRankInfo item in ranklist)
        {
            rank_list.AddItem(CreatRankingItem(item.RoleName, item.HouseNo, item.Score, item.RankIdx, item.Icon, item.Gender, item.Level, item.UserID));
        }
        if (rank_page_count >= 3 && CURENT_READ_PAGE < TOTAL_REFRESH_PAGE)
        {
            UIListItemContainer next_index;
            if (color_rank)
            {
                next_index = HelperTool.NewGameObject("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer>();
                HelperTool.FindChildTransform(next_index.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
            }
            else
            {
                next_index = HelperTool.NewGameObject("New Prefab/Goods/HouseValue NextPage").GetComponent<UIListItemContainer>();
                HelperTool.FindChildTransform(next_index.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
            }
            UIButton next_index_butt = HelperTool.FindChildTransform(next_index.gameObject, "ChartMoverBG").GetComponent<UIButton>();
            next_index_butt.scriptWithMethodToInvoke = this;
            next_index_butt.methodToInvoke = "GetRankNextPrevPage";
            next_index_butt.Data = -2;
            rank_list.AddItem(next_index);
        }
    }
    /// <summary>
    /// Replaces the list with another block. For a previous-page press (-1), it requests rank_page
    /// - 3 and moves rank_page back by 3. Any other value starts the block at the page after the
    /// last one read. For example, after pages 4 to 6 (CURENT_READ_PAGE 6), next requests page 7.
    /// Previous from rank_page 7 then requests page 4, and because 4 is above 1, that block gets a
    /// previous-page row. Data must hold a boxed int.
    /// </summary>
    public void GetRankNextPrevPage(UIButton btn)//control btns
    {
        // Block state is reset before the request so the reply is counted as page 1 of the new
        // block, and pulls stay blocked until it arrives.
        rank_page_count = 0;
        color_rank = true;
        rank_list.ClearList(true);
        rankpage_hasapply = true;
        if ((int)btn.Data == -1)
        {
            GetRankingList(rank_page - 3);
            rank_page -= 3;
        }
        else
        {
            rank_page = CURENT_READ_PAGE + 1;
            GetRankingList(rank_page);
        }
    }
    /// <summary>
    /// Stores the current page and the total page count used by the paging checks.
    /// </summary>
    public void SetRequestPageDate(int cur_page, int total_page)
    {
        TOTAL_REFRESH_PAGE = total_page;
        CURENT_READ_PAGE = cur_page;
    }

    /// <summary>
    /// Resets the page counters to total 0 and read -1 for a new category.
    /// </summary>
    public void RequestPageInFoClear()
    {
        TOTAL_REFRESH_PAGE = 0;
        CURENT_READ_PAGE = -1;
    }

    /// <summary>
    /// Wraps the rule text in a new empty GameObject set to layer 8. The text is offset under it at
    /// (0, -20, -10), and the wrapper gets a UIListItemContainer so the scroll list can take it as
    /// a row.
    /// </summary>
    void CreatRuleUI()
    {
        GameObject RuleText = (GameObject)Instantiate(refresh_text);
        GameObject some = new GameObject();
        some.layer = 8;
        SpriteText refresh_text_text = RuleText.GetComponent<SpriteText>();
        refresh_text_text.Text = DogsGameDefines.rankingruleshowtext;
        RuleText.transform.parent = some.transform;
        RuleText.transform.localPosition = new Vector3(0, -20, -10);
        UIListItemContainer notetext = some.AddComponent<UIListItemContainer>();
        rank_list.AddItem(notetext);
    }

    /// <summary>
    /// The tutorial trigger gets the house's current show state and the new ranking state before it
    /// is stored.
    /// </summary>
    void ChangeRankingState(Ranking_State state)
    {
        UITutorial.instance.TutorialTrigger((int)UIHouse.cur_showstate, (int)state);
        ranking_state = state;
    }

    /// <summary>
    /// Registered in Start as the Facebook button's value-changed delegate, in Facebook login mode
    /// only.
    /// </summary>
    public void FacebookFriendsRank(IUIObject obj)
    {

    }

    public void CreateFacebookFriendsRankList()
    {
    }

    public void SetFacebookFriendsRankList(string rankInfo)
    {
    }
}
