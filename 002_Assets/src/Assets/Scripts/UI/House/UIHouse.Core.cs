/*
 * Core of the house UI. It keeps the singleton, holds the fields shared by every other part of
 * UIHouse, and in Init calls each part's loader in a fixed order after caching newGameMain and the
 * EZGUI camera. Controls are found by GameObject name, and button clicks reach methods of this
 * script by method name. Name lookups therefore depend on the loaded scene. Shared helpers cover
 * greying controls out, one-at-a-time hide/show bars, the common return button with its stored
 * action, and the bottom confirm bar with radio selection. Further helpers build furniture, friend
 * and task lists, send item-use requests, and run an Update that drives door, shop, palette,
 * furniture dragging and practice gesture input.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using protocol;

/// <summary>
/// UIHouse 主体: 单例, Init (依次调用各部分的初始化), 各部分共用的字段和帮助方法.
/// 控件按名字在场景里查找.
/// </summary>
public partial class UIHouse : UIBase
{
    #region 单例与共用委托

    /// <summary>
    /// Set in both Awake and Init. OnDestroy clears it only while it still points at this object,
    /// so an old UIHouse being destroyed cannot wipe a newer one.
    /// </summary>
    public static UIHouse instance;

    /// <summary>  主界面窗口显示/隐藏时通知 (玩家信息, 狗狗信息, 世界消息...) </summary>
    public static BoolControlDelegate UIPrimierShowHideDelegate;

    /// <summary>  同一时间只显示一个自动隐藏的提示条 </summary>
    private static MyBaseUIShowHideObj CurShowHideObj;

    #endregion

    #region 各部分共用的字段
    // NewGame/Museum_BagWindow/UIHouse.BagFurnitureSellMessages.cs
    int stole_index;
    MESSAGE_STATE message_state;
    int sellnum;
    ArrayList Furni_List = new ArrayList();
    Stack<int> addstole_page;
    int addsteal_page_count;
    int OutOfDateGoodID;
    string OutOfDateUnique;
    Panel SellItemWindow;
    UIStateToggleBtn sell_item_pay_way;
    UITextField sell_num;
    bool DragFurni;
    UIRadioBtn event_rb;
    /// <summary>
    /// The LoadPhotoManager request id used for portraits in the message lists.
    /// </summary>
    int message_photo_apply_id;
    SpriteText sell_item_cost;
    int sellprice;
    ArrayList AllFurni_List = new ArrayList();
    int DragFurniId;
    string DragFurniUnique;
    GameObject FriendRequest;
    public bool FurniListShow;
    int Furni_Index;
    bool isbuild;
    int max_sellnum;
    int MessageTbInitCount;
    Panel PlayerFurniContorlWindow;
    FURNITURE_STATE furniture_state;
    Dictionary<int, UIListItemContainer> EventList;
    public PtCntUserGoodsList Interactdropgoodslist;
    GameObject ReturnVisit;
    Dictionary<int, UIListItemContainer> StoleList;
    UIRadioBtn consume_rb;
    public int mFriendDogRelationship;
    public int mFriendDogawardexp;
    public int mFriendDogawardmaturity;
    // UIHouse.BagClothesAndDaily.cs
    string cur_showname;
    ArrayList Cloth_List;
    float usecaregoodtime;
    int Max_usecaregoodtime;
    CLOTHES_STATE clothes_state;
    float usecare_good_changevalue;
    UIProgressBar usecaregoodbar;
    int Cloth_Index;
    float caredogvalueoffset;
    UIRadioBtn daily_all;
    string dailydog_state_str;
    public ChangeNameAndGenderHandler ReturnDogsChangeInfoEvnet;
    public ChangeNameAndGenderHandler ReturnPlayerChangeInfoEvent;
    bool StartToDogsFood;
    int caredogaddexp;
    int caredogaddmaturity;
    string caredogitemtypeformaturity;
    DAILY_STATE daily_state;
    int tagetabortdog_id;
    int tagetabortuser_id;
    float totalcaredogvalue;
    int use_caregoods_id;
    Panel ChangeStateWindow;
    UIRadioBtn chest_rb;
    UIRadioBtn food_rb;
    newGameMain gameMainScript;
    UIRadioBtn other_rb;
    UIRadioBtn toy_rb;
    UIRadioBtn treat_rb;
    UIRadioBtn wash_rb;
    GameObject DogFoodReturnBtn;
    int spcard_id;
    string spcard_unique;
    // Editor/UIHouse/UIHouse.ShopWindowsAndTattoo.cs
    List<ColorPaletteBorder> cpb_list;
    public Camera EZGUI_Camera;
    UISlider PatternSlider_R;
    UISlider PatternSlider_B;
    UISlider PatternSlider_G;
    Material patternMaterial;
    UISlider PatternSlider_X;
    UISlider PatternSlider_Y;
    SHOP_STATE shop_state;
    CountDownText NextBuyCrownText;
    UIPanel TaTTooWindow;
    int mCurrentPatternID;
    List<UIListItemContainer> PatternItemList;
    int cur_cpb_color;
    int query_id;
    UnityEngine.Object PatternItem;
    bool PatternItemListFlag;
    bool SetPaletteFlag = true;     // 调色板没打开 (CreatePatternSlider 打开)
    bool cpb_btn_flag = true;       // 等着按下调色板
    bool ColorPaletteInitFlag;
    UIRadioBtn LastCheckIfRb;
    bool[] shopdiamond_isload = new bool[10];
    GameObject PatternScrollList;
    Material mPatternOldMaterial;
    // DogsGame/Assets/Scripts/GameProcess/Control/UIControl/UIHouse.MapDoorsExchange.cs
    UIStateToggleBtn map_btn;
    UIScrollList ExchangeScrollList;
    int mypraisecount;
    string CurrentExchangeSeletion;
    Panel FriendHouseAppWindow;
    bool IsFriendHouseFlag;
    float changescene_timer;
    UIRadioBtn Exchange_Dog_rb;
    GameObject AddFriendsBtn;
    bool IsExchangeInfoShow;
    Panel ShopWindow;
    SpriteText prasie_count;
    Panel ExchangeDetailWindow;
    string Exchange_Item_Text;
    UIRadioBtn shopdiamond_rb;
    UIRadioBtn shopfood_rb;
    UnityEngine.Object ExchangeContainerSource;
    Vector3 ExchangeGoodLogoPosi;
    UnityEngine.Object ExchangeInfoResource;
    bool can_open_door = true;
    float[] collectGoodPosiList;
    Exchange_State exchange_state;
    RaycastHit hitdoor;
    bool loadExchangeContainerSource;
    Vector3 ExchangeGoodsEffectLogoPosi;
    UIRadioBtn Exchange_Cloth_rb;
    UIRadioBtn Exchange_Furni_rb;
    UIRadioBtn Exchange_Good_rb;
    int UI_Offest;
    UIRadioBtn shopchest_rb;
    UIRadioBtn shopclean_rb;
    UIRadioBtn shopmedical_rb;
    UIRadioBtn shoptoy_rb;
    // newGameScripts/UIControl/House/UIHouse.ControlWindow.cs
    public static SHOW_STATE cur_showstate;
    Panel PlayerControlWindow;
    bool RecycleFlag;
    MyScrollList My_Good_List;
    SHOW_STATE change_showstate;
    Panel TempAppWindow;
    UIStateToggleBtn[] PointerBtnS;
    UIStateToggleBtn friends_btn;
    bool ISdailyrewardshow;
    Vector3 IconPosi;
    UIRadioBtn cloth_all;
    Panel ClothesWindow;
    Panel DailyWindow;
    Transform PlayerCrlCloseBG;
    Panel PlayerTaskWindow;
    UIButton UIActivtyBtn;
    UIStateToggleBtn UIControlBtn;
    UIButton UIGiftBtn;
    UIStateToggleBtn clothes_btn;
    UIStateToggleBtn daily_btn;
    UIStateToggleBtn furniture_btn;
    Panel CallDogAttributeSignWindow;
    Panel ClothesBehaviourWindow;
    Panel DailyBehaviourWindow;
    Panel FrendAddDetailWindow;
    Panel FriendsBehaviourWindow;
    Panel FriendsWindow;
    UIRadioBtn Furn_all;
    Panel FurnitureBehaviourWindow;
    Panel FurnitureWindow;
    Panel CloseOpWindow;
    Panel ClothShopBehaviourWindow;
    // Resources/Data/Scripts/house/UIHouse.FurnitureShop.cs
    string shopshowname;
    int SelectTestFurniId;
    Panel BuyItemComfirmWindow;
    SHOP_FURNI_STATE shopfurni_state;
    bool Isneedunlock;
    SHOP_CARE_STATE shopcare_state;
    int[] shopfurni_isload = new int[10];
    UIPanel SpecialRightWidow;
    UIStateToggleBtn buy_item_pay_way;
    SHOP_DIAMOND_STATE shopdiamond_state;
    List<List<UIListItemContainer>> shopfurni_list = new List<List<UIListItemContainer>>();
    SpriteText AdScoreNumTxt;
    bool IsBuyComFirmShowFlag;
    UIRadioBtn Label_DiamondMine;
    UIButton ShopBuyCrownSign;
    UIRadioBtn shopfurni_rb;
    Panel FurnitureShopWindow;
    GameObject BuyItemBoxBg;
    Panel CareShopWindow;
    Panel DiamondShopWindow;
    UnityEngine.Object Diamond_Item;
    UIPanel FreeDiamondWindow;
    UnityEngine.Object FreeStrength_Item;
    UnityEngine.Object Gold_Item;
    SpriteText MemberRightText;
    SpriteText MemberRightTitle;
    SpriteText VipRightText;
    SpriteText VipRightTitle;
    UIRadioBtn shopbuild_rb;
    UIRadioBtn shopdecor_rb;
    UIRadioBtn shopdevice_rb;
    UIRadioBtn shophouse_rb;
    UnityEngine.Object Gift_Item;
    GameObject ShopItemEmpty;
    UnityEngine.Object lockBtn;
    // _Project/Script/UI/UIWindows/UIHouse.MessageLists.cs
    GameObject go;
    bool addevent_color;
    Texture2D Default_Girl_Iamge;
    UIScrollList MessageScrollList;
    int consume_index;
    int event_index;
    bool[] MessageFlag;
    int message_index;
    int record_index;
    Panel MessageDetailWindow;
    GameObject Message_BG_L1;
    Stack<int> addconsume_page;
    Stack<int> addevent_page;
    int addevent_page_count;
    Stack<int> addmate_page;
    Texture2D Default_Boy_Image;
    int addconsume_page_count;
    string str;
    Dictionary<int, UIListItemContainer> MessageList;
    Dictionary<int, UIListItemContainer> ConsumeList;
    Dictionary<int, UIListItemContainer> RecordList;
    // Assets/NewData/UIScript/UIHouse.ShopItemsAndBuy.cs
    BuyItemInfo buyinfo;
    int[] shopcare_pageindex = new int[10];
    UIScrollList shopitem_list;
    UIStateToggleBtn[] ShopPointerBtnS;
    MyTextField buy_num;
    List<List<UIListItemContainer>> shopcare_list = new List<List<UIListItemContainer>>();
    int[] shopcare_isload = new int[10];
    SpriteText BuyItemDetail;
    UIListItemContainer shop_mover;
    List<List<UIListItemContainer>> shopdiamond_list = new List<List<UIListItemContainer>>();
    SpriteText BuyItemName;
    SpriteText BuyItemNeedLevel;
    SpriteText buy_item_cost;
    int count;
    int gold_num;
    UnityEngine.Object empty_item;
    UnityEngine.Object shopitembox;
    // Assets/UIScripts/MainHouseUI/UIHouse.Friend.cs
    UIScrollList good_list;
    ButtonBar FriendButtonbar;
    FRIENDS_STATE friends_state;
    int FriendSelectId;
    ArrayList My_Friends_List;
    int FriendClanPageNum;
    bool IsFriendListCreatFin;
    Stack<int> online_friend_page;
    UIRadioBtn friends_rb;
    GetObjShowItem GetFriendShowItem;
    /// <summary>
    /// Every friend list item passes this id with its portrait request. Ending it in
    /// LoadPhotoManager drops the loads still running for the whole list at once.
    /// </summary>
    int friend_photo_apply_id;
    float unlog_c = 0.5f;   //不在线玩家头像的灰度
    UIRadioBtn clan_rb;
    UIRadioBtn nearby_rb;
    UIRadioBtn rooms_rb;
    string FriendSelectName;
    int Last_Online_ID;
    SpriteText FriendNumStateText;
    bool Frinend_Online_Over;
    int _friendlistindex;
    int online_friend_apply_count;
    SpriteText FriendPageNumText;
    FRIENDS_COMPARE Friends_Compare;
    bool IsSelectFriendOnline;
    int TotalPage;
    string cur_olusername;
    int cur_user_dog_id;
    int friendlist_index;
    Panel DeleteFriendPanel;
    // Assets/Scripts/GameUI/UIHouse.MateLogAndConfirmNotes.cs
    int mate_index;
    public bool ConectFlag;
    int addmate_page_count;
    GameObject UI_loadingroll;
    Panel ConectingWaitingWindow;
    bool ConnectProtectFlag;
    Panel ConnectProtectWindow;
    int costdiamond_intpara1;
    Dictionary<int, UIListItemContainer> MateList;
    bool NeedConnectWaiting;
    Panel ProtectWindow;
    int UseChestNote_goodclass;
    int UseChestNote_goodid;
    string UseChestNote_unique;
    bool costdiamond_boolpara1;
    int frunispeedup_cost;
    UIRadioBtn shopother_rb;
    int unlockitemid;
    bool IsCostDiamondNoteShow;
    int addfreindnoteid;
    int deletefreindnoteid;
    int exchagenow_itemid;
    int exchangenow_cost;
    bool isUsedDiamond;
    int note_dogid;
    int note_visitedogid;
    int note_visiteusrid;
    bool ExcepShowFlag;
    DateTime Tool_Limit_Time;
    string costdiamond_strpara1;
    // Assets/Scripts/UI/Main/UIHouse.FriendDetail.cs
    UIScrollList AddFriendsDetailList;
    bool Addfriend_color;
    AddFriend_State addfriend_state;
    MyScrollList AddFriendMoverList;
    int Addfriend_Last_Online_ID;
    GameObject mCurrentInviteUI;
    byte current_pageno;
    bool online_friend_has_apply;
    string FriendDetailStateFlag;
    int addfriend_apply_count;
    Stack<int> addfriend_page;
    bool Addfriend_Over;
    UIRadioBtn FriendDetailActive_rb;
    UIRadioBtn FriendDetailApply_rb;
    UIRadioBtn FriendDetailInvite_rb;
    Panel HasFriendApply_Window;
    UITextField InviteInputTxt;
    byte current_start_page;
    UnityEngine.Object AddFriendMover1;
    UnityEngine.Object AddFriendMover2;
    Panel AddFriendSearchWindow;
    MyTextField Serch_Text;
    int addfriend_photo_apply_id;
    int last_dog_id;
    bool IsThisTypeDateEnd;
    // Assets/Scripts/UI/House/UIHouse.TypesAndLoginReward.cs
    List<string> randomid = new List<string>();
    ArrayList DailyRewardRandomList;
    UIScrollList login_reward_scrollist;
    int randon_num;
    UIPanel login_reward_window;
    bool IsCollect;
    // Assets/Scripts/UIHouse.TasksAndDailyReward.cs
    GameObject OneTaskDetailWindow;
    GameObject OneTaskAwardContainer;
    public UIButton OneTaskGetAwardBtn;
    UIScrollList TaskDetailList;
    UIButton OneTaskUseCashBtn;
    UIButton TaskDetailReturnBtn;
    Panel TaskDetailWindow;
    public UI_TASK_STATE task_state;
    int continuous_day;
    public int LastTaskID;
    SpriteText[] OneTaskAward;
    UIButton TaskDetailCloseBtn;
    public bool TaskRecOnce;
    int award_num;
    GameObject TaskProtectWindow;
    UIStateToggleBtn TaskAlert;
    SpriteText TaskNum;
    int finallyrandomid;
    SpriteText OneTaskCondDesc;
    SpriteText OneTaskDesc;
    SpriteText OneTaskName;
    SpriteText OneTaskPreformance;
    bool OneTaskWindowInitFlag;
    UnityEngine.Object dailyreward_roll;
    UIButton login_reward_collect;
    UIListItemContainer login_reward_listcontainer;
    int task_pre_pristate;
    AnimParams taskdetail_bringback;
    AnimParams taskdetail_bringforward;
    UnityEngine.Object TaskItemBox1;
    UnityEngine.Object TaskItemBox2;
    string finallygoodsid;
    int finishtaskid;
    GameObject reward_cash;
    GameObject reward_gem;
    GameObject reward_gold;
    int task_pre_secstate;
    UINoteWindow.UINoteDelegate ComfirmCostDiamondNoteAction;
    ArrayList DailyRondomInfo;
    /// <summary>
    /// Keyed by task id and rebuilt by each CreateTaskItem call.
    /// </summary>
    Dictionary<int, TaskInterInfo> TaskInterInfoList = new Dictionary<int, TaskInterInfo>();
    UIButton login_reward_check;
    UIButton login_reward_itembtn;
    UIPanel login_reward_scrollist_container;
    // Assets/Scripts/MyUI/UIHouse.MainButtonsAndPhoto.cs
    UIStateToggleBtn CameraBtn;
    public Panel PhotoWindow;
    Panel CameraModeWindow;
    UIProgressBar CarePetFoodBar;
    UIProgressBar CarePetThistyBar;
    UIButton CollectMoneyCard;
    float delta_mood;
    UIProgressBar CarePetTouchBar;
    public bool IsFullStateFlag;
    UIButton NewMoreGameIcon;
    UIButton SideFunctionBtn;
    UIProgressBar mCatchProgressBarCom;
    float touchdogaddoffset;
    GameObject DogFullEffect;
    UIButton FastBuyDiamondBtn;
    SHOW_STATE PhotoLastState;
    bool TouchDogFlag;
    UIButton UIClanButton;
    bool isHouse;
    GameObject mCatchProgressBar;
    bool readyshowstatenote;
    int touchdogaddexp;
    int touchdogaddmaturity;
    float touchmydogdelta;
    Panel Item_Places;
    Panel Item_Shop;
    public UIButton PhotoBG;
    UIButton UIGameSupportBtn;
    int cur_houseid;
    Panel MapWindow;
    bool isfulleffectshow;
    // Assets/Script/Interface/Button/House/UIHouse.RoleInfoAndClothShop.cs
    DogTryClothInfo[] curtry_cloth = new DogTryClothInfo[6];
    DogTryClothInfo[] orignal_cloth;
    PtCntUserRoleInfo image_roleinfo;
    int[] shopcloth_isload = new int[10];
    List<List<UIListItemContainer>> shopcloth_list = new List<List<UIListItemContainer>>();
    UnityEngine.Object PlayControlShopItemBox;
    Panel ClothShopWindow;
    int cur_tryclothstate_id;
    UIRadioBtn shophead_rb;
    PtIntList FequestIdList = new PtIntList();
    Panel PlayerInformation_Window;
    UIRadioBtn shopbody_rb;
    UIRadioBtn shopeye_rb;
    UIRadioBtn shopfoot_rb;
    UIRadioBtn shopneck_rb;
    bool isbuyall;
    // Assets/Artist_Project/Script/Logic/Init/UILogic/UIHouse.CollectDiscoverPractice.cs
    Panel CollectWindow;
    /// <summary>
    /// Maps a key to the Transform carrying its count text. ResetExploreTimeList only updates keys
    /// already in it.
    /// </summary>
    Dictionary<int , Transform> ExploreTimesList;
    GameObject[] collectIconPosiList;
    public bool IsPlayAnimForBox;
    GameObject PracticeReturnBtn;
    bool collectHasReceive;
    SpriteText[] collectNumPosiList;
    bool mIsIntheDiscover;
    GameObject mWhistling;
    UIScrollList Discoverlist;
    UIScrollList PIScrollList;
    UIButton[] collectIconObj;
    bool collectWaiteForClose;
    int mCurrentDiscoverID;
    Panel DiscoverDetailWindow;
    GameObject ExChangeIconPosi;
    bool IsPractice;
    Vector3[] collectMoveTargetPosiList;
    bool collectNotFirstCreate;
    GameObject goldenbox;
    bool useMoneyDiscover;
    Panel CameraRotaWindow;
    SpriteText ExChangeNameText;
    Panel ExchangeBarWindow;
    UnityEngine.Object PraticeItem;
    DISCOVER_STATE discover_state;
    UnityEngine.Object discoveritem1;
    UnityEngine.Object discoveritem2;
    short mCurrentClickMotionID;
    GameObject mCurrentSelectedMotion;
    int mCurrentSkillExp;
    byte mExploreTimes;
    bool IsCreatePI;
    ArrayList PracticeInstructList;
    string discoverCity;
    string discoverContinent;
    string discoverContry;
    bool discoverLock;
    GAME_STATE game_state;
    // Assets/Resources/Script/CommandScript/UIHouse.FriendDogInteraction.cs
    public PtCntUserDogInfo curMainDogInfo;
    public PtCntUserDogInfo curSelectDogInfo;
    GameObject mFriendDogInteractUI;
    GameObject mSelectedFriendDog;
    GameObject mRelationShipDisplay;
    UIProgressBar mRelationProgress;
    UIRadioBtn mate_rb;
    UnityEngine.Object Good_BG2;
    public bool mIsCanFriednInteract;
    bool mIsShowInterUI;
    int mMakeDogTarget;
    UnityEngine.Object CareFriend_BG;
    UnityEngine.Object Good_BG1;
    int TotalCharm;
    UIRadioBtn body_rb;
    UIRadioBtn eye_rb;
    UIRadioBtn foot_rb;
    UIRadioBtn head_rb;
    UIRadioBtn neck_rb;
    byte usedDiamond;
    bool[] clothes_isload = new bool[6];
    ArrayList clothes_list = new ArrayList();
    AllPetManager mSelectedFriendDogManager;
    // Assets/_Scripts/UIHouse.PracticeAndNotices.cs
    GameObject mFoodForPracticModel;
    Queue notice_queue = new Queue();
    int player_id;
    bool IsPlayingMotion;
    bool isshowdone;
    SpriteText player_text;
    SpriteText CallDogDogsEnergyBar;
    /// <summary>
    /// Gesture names still to draw for the current motion. JudgeGesture takes the next one after
    /// each stroke that lands on its path.
    /// </summary>
    Queue gestureQueue;
    SpriteText notice_message;
    GameObject notice_window;
    UIButton Friend_Note_ViewBtn;
    UIButton StreetRankingChart;
    Queue friendappy = new Queue();
    EnumGameLogType logtype;
    short mCurrentSkillID;
    UIButton Friend_Note_AppleBtn;
    UIButton Friend_Note_InviteBtn;
    UIButton Friend_Note_RefuseBtn;
    UIButton Friend_Note_YesBtn;
    Panel PracticeWindow;
    bool isupdateenergy;
    GameObject mFoodForPractice;
    /// <summary>
    /// Quality carried across the strokes of one motion. JudgeGesture raises it to any higher
    /// stroke quality before the motion is played.
    /// </summary>
    byte MotionQuality;
    int mCurrentSkillPercentNum;
    GameObject mEatCookieMouthParticle;
    GameObject mEatCookieParticle;
    SpriteText mFoodPracticeNum;
    bool mIsLeftGesture;
    GameObject mTrainSuccessParticle;
    int playerdog_id;
    bool isfriendapplyshow;
    UIButton mCurrentClickMotionButton;
    int mCurrentFoodID;
    UIButton mBuyCookieButton;
    /// <summary>
    /// Items made by ShowFoodForPracticeItems, two for each call, appended in order.
    /// </summary>
    List<GameObject> mFoodForPracticeList = new List<GameObject>();
    /// <summary>
    /// Bag count for each practice cookie id. It is read from the bag again when items are built
    /// and after a matching purchase.
    /// </summary>
    Dictionary<int, int> mFoodForPracticeNumList = new Dictionary<int, int>();
    /// <summary>
    /// The path currently shown for drawing. Update tracks strokes only while it is set, and
    /// JudgeGesture destroys it after each stroke.
    /// </summary>
    GameObject mGesturePath;
    /// <summary>
    /// True from a press until its release, so a release without a tracked press is not judged.
    /// </summary>
    bool mIsDrawingGesture;
    Vector3 mGestureDownPosi;

    #endregion

    #region 公共返回按钮, 底部确认栏
    private UIButton CommonReturnBtn;
    /// <summary>
    /// Run by the shared return button. Reset_CommonReturn clears and hides it. Clear_CommonReturn
    /// clears it but leaves the button shown, so a click then does nothing.
    /// </summary>
    private UIActionDelegate CommonReturnAction;
    private GameObject BottomFrameObj;
    private UIButton BottomFrameLeftBtn;
    private UIButton BottomFrameRightBtn;
    #endregion

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// The parts load in this fixed order. The connecting-wait window, the shared return button,
    /// the bottom bar and the house widgets are found before any other part loader runs.
    /// </summary>
    public override void Init()
    {
        instance = this;
        base.Init();
        gameMainScript = newGameMain.instance;
        // The camera is cached so JudgeGesture can turn the gesture path's ends into the screen
        // coordinates that mouse positions use.
        EZGUI_Camera = GameObject.Find("EZGUI_Camera").camera;

        LoadConectWaiting();
        LoadCommonReturnAndBottomFrame();
        LoadHouseWidgets();
        LoadingPlayerControlWindowInit();
        LoadFriendHouseAppWindow();
        LoadingChangeStateWindow();
        LoadChangeStateCareBarWindow();
        LoadingShopWindowInit();
        LoadTattooPatternt();
        LoadFriendDetailInit();
        LoadTaskInit();
        LoadDiscoverInit();
        LoadingExchangeInit();
        CollectExchangeInit();
        LoadingCallDogWindowInit();
        LoadingCameraModeWindow();
        LoadingMessageDetailWindow();
        LoadingGameInfoWindowInit();
        LoadingPlayerDogsDetailWindow();
        LoadDogsAttributeUI();
        LoadNotice();
        LoadRankingChart();
        LoadWorldMessage();
        LoadMixUp();
        LoadActivity();
        LoadClan();
        LoadGameSupport();
        BtnIconSceneShowHideUIManager();
        UIAdaption();
        LoadSceneNote();
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
            UIPrimierShowHideDelegate = null;
        }
        // Removing a handler that is not subscribed does nothing for a C# event, so this is fine
        // even if no cookie purchase was started or the handler already removed itself.
        NetUpdate.buyGoodsResultEvent -= HandleBuyGoodsResult;
    }

    #region 查找控件
    /// <summary>
    /// Returns null when no active object has this name or the object has no UIButton, because
    /// GameObject.Find only sees active objects.
    /// </summary>
    public UIButton FindButton(string name)
    {
        GameObject obj = GameObject.Find(name);
        return obj == null ? null : obj.GetComponent<UIButton>();
    }

    UIScrollList FindScrollList(string panelName, string listName)
    {
        GameObject obj = HelperTool.FindChildGameObject(GameObject.Find(panelName), listName);
        return obj == null ? null : obj.GetComponent<UIScrollList>();
    }

    void SetButtonMetthodInCurScript(UIButton btn, string methodName)
    {
        HelperTool.SetButtonMethodInScript(btn, methodName, this);
    }

    /// <summary>  场景中所有叫这个名字的控件都绑定本脚本的方法 </summary>
    void SetButtonMethodInCurScriptAll<T>(string name, string methodName) where T : AutoSpriteControlBase
    {
        // FindObjectsOfType returns only active loaded objects of type T. Each one whose name
        // matches is bound to methodName on this script.
        foreach (T ctrl in FindObjectsOfType(typeof(T)))
        {
            if (ctrl.name != name)
                continue;
            UIButton btn = ctrl as UIButton;
            if (btn != null)
            {
                HelperTool.SetButtonMethodInScript(btn, methodName, this);
                continue;
            }
            // A UIStateToggleBtn gets its target fields set directly. A control of any other type
            // with the same name is left unbound.
            UIStateToggleBtn tbtn = ctrl as UIStateToggleBtn;
            if (tbtn != null)
            {
                tbtn.scriptWithMethodToInvoke = this;
                tbtn.methodToInvoke = methodName;
            }
        }
    }

    void SetStateToggleMedthod(string name, EZValueChangedDelegate del)
    {
        FindStateToggleBtn(name).SetValueChangedDelegate(del);
    }

    /// <summary>  变灰并不能点 </summary>
    void EnalbeButtonToGreyStyle(string name, string type)
    {
        // The component is looked up by type name as a string. A missing object, or a component
        // that is not an AutoSpriteControlBase, returns without change.
        GameObject obj = GameObject.Find(name);
        if (obj == null)
            return;
        ControlToGreyStyle(obj.GetComponent(type) as AutoSpriteControlBase);
    }

    void DisableButtonToGreyStyle(UIButton btn)
    {
        ControlToGreyStyle(btn);
    }

    private void ControlToGreyStyle(AutoSpriteControlBase ctrl)
    {
        if (ctrl == null)
            return;
        ctrl.controlIsEnabled = false;
        // Turns input off and tints the control to half grey with full alpha. The old colour is
        // not stored, so code that enables the control again has to set its colour itself.
        ctrl.SetColor(new Color(0.5f, 0.5f, 0.5f, 1f));
    }
    #endregion

    #region 界面焦点, 窗口显示
    /// <summary>  打开新界面前关掉当前占着焦点的二级窗口和内容窗口 </summary>
    public void CheckUIFocus()
    {
        // The second-level window is closed only if it exists and is showing. BaseUIContent then
        // closes its last UI, in that order.
        if (UIL2TypeWindow.instance != null && UIL2TypeWindow.instance.L2TypeWindowShowFlag)
        {
            UIL2TypeWindow.instance.L2WindowClose();
        }
        BaseUIContent.CloseLastUI();
    }

    /// <summary>  显示/隐藏主界面上的窗口 </summary>
    public void ShowHideAllWindow(bool isshow)
    {
        // With no subscribers nothing happens; otherwise every subscriber gets the same flag.
        if (UIPrimierShowHideDelegate != null)
        {
            UIPrimierShowHideDelegate(isshow);
        }
    }

    /// <summary>
    /// Keeps at most one bar showing. A different current bar is hidden with null data before the
    /// new one shows, and showing the same bar again just calls Show with the new data.
    /// </summary>
    public static void OneShowHideObjShow(MyBaseUIShowHideObj obj, object data)
    {
        if (CurShowHideObj != null && CurShowHideObj != obj)
        {
            CurShowHideObj.Hide(null);
        }
        CurShowHideObj = obj;
        obj.Show(data);
    }

    /// <summary>  状态栏上的返回/进度按钮 </summary>
    void ShowHideChangeStateBtn(bool isshow, GameObject btn)
    {
        HelperTool.EnableGameObj(btn, isshow);
    }

    /// <summary>
    /// Starts the hide transition of the control window, then sets both the pending and the current
    /// show state to Empty_State.
    /// </summary>
    void PlayerControlStateToNull()
    {
        PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.HIDE);
        change_showstate = SHOW_STATE.Empty_State;
        ChangeShowState(SHOW_STATE.Empty_State);
    }

    /// <summary>  商店页码点 </summary>
    void SetPointPageSlider(UIStateToggleBtn[] points)
    {
        // Stores the page dots and moves the highlight to the first page.
        PointerBtnS = points;
        SetPagePoint(0);
    }
    #endregion

    #region 公共返回按钮
    private void LoadCommonReturnAndBottomFrame()
    {
        // Clicks on the shared return button reach CommonReturnClick, which runs whatever action
        // was stored last.
        CommonReturnBtn = FindButton("CommonReturnBtn");
        SetButtonMetthodInCurScript(CommonReturnBtn, "CommonReturnClick");
        BottomFrameObj = GameObject.Find("BottomFrame");
        BottomFrameLeftBtn = FindButton("BottomFrameLeftBtn");
        BottomFrameRightBtn = FindButton("BottomFrameRightBtn");
    }

    /// <summary>  各部分用到而没有自己查找的控件 </summary>
    private void LoadHouseWidgets()
    {
        PracticeReturnBtn = GameObject.Find("PracticeReturnBtn");
        AddFriendsBtn = GameObject.Find("AddFriendsBtn");
        DogFoodReturnBtn = GameObject.Find("DogFoodReturnBtn");
        UIControlBtn = FindStateToggleBtn("MainControlBtn");
        PlayerFurniContorlWindow = FindPanel("PlayerFurniContorl Window");
        PatternScrollList = GameObject.Find("PatternScrollList");
    }

    /// <summary>  显示返回按钮, 点击时执行 action </summary>
    void CommonReturnBtnShow(UIActionDelegate action)
    {
        // Replaces any earlier action, so only the latest caller's action runs on click.
        CommonReturnAction = action;
        ShowHideCommonReturn(true);
    }

    public void CommonReturnClick(UIButton btn)
    {
        if (CommonReturnAction != null)
        {
            CommonReturnAction();
        }
    }

    void ShowHideCommonReturn(bool isshow)
    {
        HelperTool.EnableGameObj(CommonReturnBtn.gameObject, isshow);
    }

    void Reset_CommonReturn()
    {
        // Clears the action before hiding, so a click still queued cannot run the old action.
        CommonReturnAction = null;
        ShowHideCommonReturn(false);
    }

    void Clear_CommonReturn()
    {
        CommonReturnAction = null;
    }
    #endregion

    #region 底部确认栏
    /// <summary>
    /// Shows or hides the whole bottom confirm bar; the side buttons are handled by
    /// ResetBottomFrameSideObj.
    /// </summary>
    void ShowHideBottomFrameObj(bool isshow)
    {
        HelperTool.EnableGameObj(BottomFrameObj, isshow);
    }

    /// <summary>  isshow 显示两边按钮, isreset 清除上次选中 </summary>
    void ResetBottomFrameSideObj(bool isshow, bool isreset)
    {
        // Both side buttons switch together. When isreset is set, CheckIfSelect(null) unselects
        // the radio button picked last.
        HelperTool.EnableGameObj(BottomFrameLeftBtn.gameObject, isshow);
        HelperTool.EnableGameObj(BottomFrameRightBtn.gameObject, isshow);
        if (isreset)
        {
            CheckIfSelect(null);
        }
    }

    /// <summary>
    /// The side buttons are bound by method name to this script, so each name must be a method of
    /// UIHouse.
    /// </summary>
    void SetBottomFrameSideMethod(string leftmethod, string rightmethod)
    {
        SetButtonMetthodInCurScript(BottomFrameLeftBtn, leftmethod);
        SetButtonMetthodInCurScript(BottomFrameRightBtn, rightmethod);
    }

    void SetBottomFrameShowText(string lefttext, string righttext)
    {
        BottomFrameLeftBtn.Text = lefttext;
        BottomFrameRightBtn.Text = righttext;
    }

    /// <summary>  再次点中已选中的项返回 true; 否则选中它; btn 为 null 时清除选中 </summary>
    bool CheckIfSelect(UIButton btn)
    {
        // The radio button is searched under the parent of the clicked button. A first tap on item
        // A selects A and returns false; a second tap on A returns true. A tap on B then unselects
        // A, selects B and returns false.
        UIRadioBtn rb = btn == null ? null : btn.transform.parent.GetComponentInChildren<UIRadioBtn>();
        // rb.Value must still be true. If the radio was unselected elsewhere, the next tap counts
        // as a new selection.
        if (rb != null && rb == LastCheckIfRb && rb.Value)
        {
            return true;
        }
        if (LastCheckIfRb != null)
        {
            LastCheckIfRb.Value = false;
        }
        LastCheckIfRb = rb;
        if (rb != null)
        {
            rb.Value = true;
        }
        return false;
    }
    #endregion

    #region 家具
    void ShowFurnitureWindowInit()
    {
        // The shared field go is reused as a temporary. GameObject.Find only finds Furn_all while
        // it is active.
        go = GameObject.Find("Furn_all");
        Furn_all = go.GetComponent<UIRadioBtn>();
        Furn_all.SetValueChangedDelegate(FurnitureRadioButtonSelected);
        furniture_state = FURNITURE_STATE.Empty_State;
    }

    /// <summary>  选中"全部"家具 (同衣服, 日常列表): 列出房间里和背包里的全部家具 </summary>
    void FurnitureRadioButtonSelected(IUIObject obj)
    {
        UIRadioBtn rbtn = (UIRadioBtn)obj;
        // Only the button turning on rebuilds the list, so a radio being switched off causes no
        // work.
        if (!rbtn.Value)
            return;
        // The UI list, the working list and the paging index are all reset before the items are
        // created anew.
        RecycleFlag = false;
        ChangeFurnitureState(FURNITURE_STATE.Furni_All);
        good_list.ClearList(true);
        Furni_List.Clear();
        Furni_Index = 0;
        CreateFurnitureItem();
    }

    void ChangeFurnitureState(FURNITURE_STATE state)
    {
        furniture_state = state;
    }

    /// <summary>  取出房间里摆着的和背包里的家具 (同衣服列表) </summary>
    void FurnitureStartGetDate()
    {
        // AllFurni_List gathers all owned furniture. Pieces placed in rooms are marked used 1 and
        // pieces in the bag used 0.
        Furni_Index = 0;
        AllFurni_List.Clear();
        Furni_List.Clear();
        GoodsManager.FurniItem good;
        foreach (PtCntUserRoomInfo room in GameData.instance.RoleInfo.RoomList)
        {
            foreach (PtCntUserRoomSetInfo item in room.RoomSet)
            {
                // Set entries whose ids GoodsManager does not know as furniture are skipped.
                if (!GoodsManager.instance.Furni_GetDictInfo(item.FurnitureID, out good))
                    continue;
                AllFurni_List.Add(NewFurniCompareItem(good, item.ExpireTime, item.UniqueID, 1));
            }
        }
        foreach (PtCntUserGoodsInfo item in GameData.instance.RoleInfo.GoodsBag)
        {
            if (!GoodsManager.instance.Furni_GetDictInfo(item.GoodsID, out good))
                continue;
            AllFurni_List.Add(NewFurniCompareItem(good, item.ExpireTime, item.UniqueID, 0));
        }
    }

    private FurniCompareItem NewFurniCompareItem(GoodsManager.FurniItem good, string expiretime, string unique, int used)
    {
        FurniCompareItem furni = new FurniCompareItem();
        furni.iteminfo = good;
        // The expiry text goes through DateTime.Parse with the current culture; text it cannot
        // read raises FormatException.
        furni.expiretime = DateTime.Parse(expiretime);
        furni.good_id = good.GoodsID;
        furni.unique = unique;
        furni.used = used;
        return furni;
    }
    #endregion

    #region 好友列表
    /// <summary>  附近的人 </summary>
    void CreateOnlineUserList(PtOnlineUserList onlineuserlist)
    {
        // IsFriendListCreatFin is false while items are added, so other parts can tell the list is
        // still being built.
        IsFriendListCreatFin = false;
        foreach (PtOnlineUserInfo info in onlineuserlist)
        {
            // Online users come with no level or icon, so their items show an empty level and only
            // the default portrait for their gender.
            good_list.AddItem(CreateUserItem(info.UserID, info.RoleName, string.Empty, string.Empty, info.Gender, true));
        }
        IsFriendListCreatFin = true;
    }

    /// <summary>  加好友界面的在线玩家 </summary>
    void GetNewOnlineList(PtOnlineUserList onlineuserlist)
    {
        // Items are appended without clearing first, so each page received adds to the list.
        AddFriendMoverList.ReleaseUpdateOk();
        foreach (PtOnlineUserInfo info in onlineuserlist)
        {
            AddFriendsDetailList.AddItem(CreateUserItem(info.UserID, info.RoleName, string.Empty, string.Empty, info.Gender, true));
        }
    }

    /// <summary>  公会好友 </summary>
    public void CreatClanMemberList(PtGuildMemberList memberlist, int pagetotal)
    {
        // TotalPage is stored even when the clan tab is closed. The list itself is rebuilt only
        // while friends_state is ClanFriend, and the player's own entry is left out.
        TotalPage = pagetotal;
        if (this.friends_state != FRIENDS_STATE.ClanFriend)
            return;
        IsFriendListCreatFin = false;
        good_list.ClearList(true);
        foreach (PtGuildMemberInfo member in memberlist)
        {
            if (member.UserID == GameData.instance.RoleInfo.UserID)
                continue;
            good_list.AddItem(CreateUserItem(member.UserID, member.C_RoleName, member.C_Level.ToString(), member.C_Icon, member.C_Gender, true));
        }
        IsFriendListCreatFin = true;
    }

    /// <summary>  室友 </summary>
    public void CreatRoomieUserList(PtVisitUserList visituserlist)
    {
        // A roomie list that arrives after the tab has changed is dropped.
        if (this.friends_state != FRIENDS_STATE.Room)
            return;
        IsFriendListCreatFin = false;
        good_list.ClearList(true);
        foreach (PtVisitUserInfo info in visituserlist)
        {
            good_list.AddItem(CreateUserItem(info.UserID, info.RoleName, info.Level.ToString(), info.Icon, info.Gender, true));
        }
        IsFriendListCreatFin = true;
    }

    /// <summary>  同 CreateFriendItem, 用于非好友的玩家 </summary>
    private UIListItemContainer CreateUserItem(int userid, string rolename, string level, string icon, byte gender, bool isonline)
    {
        // Each item is a new copy of CareFriend_BG carrying the user id as data.
        UIListItemContainer cur_item = ((GameObject)GameObject.Instantiate(CareFriend_BG)).GetComponent<UIListItemContainer>();
        cur_item.Text = rolename;
        cur_item.Data = userid;

        // Clicks on the item background call FriendsItemClick with the user id as data.
        UIButton cur_button = HelperTool.FindChildGameObject(cur_item.gameObject, "FriendItem_Bg").GetComponent<UIButton>();
        cur_button.scriptWithMethodToInvoke = this;
        cur_button.methodToInvoke = "FriendsItemClick";
        cur_button.Data = userid;

        HelperTool.FindChildGameObject(cur_item.gameObject, "CareFriendLevelText").GetComponent<SpriteText>().Text = level;

        SimpleSprite cur_image = HelperTool.FindChildGameObject(cur_item.gameObject, "CareFriendImage").GetComponent<SimpleSprite>();
        List<SimpleSprite> io_image_list = new List<SimpleSprite>(1);
        io_image_list.Add(cur_image);
        // Portraits are 86 by 86. The default image is set at once, and a saved icon replaces it
        // later if the id is still running.
        LoadPhotoManager.instance.ApplyPhoto(friend_photo_apply_id, icon, io_image_list, 86, 86, gender);
        if (!isonline)
        {
            cur_image.Color = new Color(unlog_c, unlog_c, unlog_c, 1);
        }
        return cur_item;
    }

    /// <summary>  好友申请列表的页码 </summary>
    public void SetRequestPageDate(byte pageno, byte totalpage)
    {
        // Stores the page the server reports and its page count.
        current_pageno = pageno;
        TotalPage = totalpage;
    }

    void RequestPageInFoClear()
    {
        current_pageno = 1;
        current_start_page = 1;
        TotalPage = 0;
    }
    #endregion

    #region 任务列表
    /// <summary>  收到任务列表后创建任务项 </summary>
    public void CreateTaskItem()
    {
        // Both the list and TaskInterInfoList are cleared, so each call rebuilds everything from
        // GameData.PlayerTaskList.
        TaskDetailList.ClearList(true);
        TaskInterInfoList.Clear();
        int num = 0;
        foreach (PtCntUserTaskInfo usertask in GameData.instance.PlayerTaskList)
        {
            TaskManager.TaskInfo info = TaskManager.TaskInfo_List[usertask.TaskID];
            TaskInterInfo inter = new TaskInterInfo();
            inter.taskid = usertask.TaskID;
            inter.taskname = info.TaskName;
            inter.taskdesc = info.TaskDesc;
            inter.taskconddesc = TaskManager.TaskCondInfo_List[usertask.TaskID].CondDesc;
            // isFinished starts true and is ANDed with each condition. A task with no conditions
            // counts as finished; conditions reached 1 and 0 give false. The progress text ends as
            // the last condition's current value and is replaced by the finished text when all are
            // reached.
            inter.isFinished = true;
            inter.taskpreformance = string.Empty;
            foreach (PtCntUserTaskCondInfo cond in usertask.CondList)
            {
                inter.isFinished = inter.isFinished && cond.C_IsReach == 1;
                inter.taskpreformance = cond.C_DataCurrent;
            }
            if (inter.isFinished)
            {
                inter.taskpreformance = DogsGameDefines.Task_Had_Finish;
            }
            inter.FinishableCash = info.FinishableCash;
            TaskInterInfoList[usertask.TaskID] = inter;

            // Even and odd rows alternate between TaskItemBox1 and TaskItemBox2. The row's button
            // opens OpenOneTaskDetailInfo with the task id as data.
            GameObject item = (GameObject)Instantiate(num % 2 == 0 ? TaskItemBox1 : TaskItemBox2);
            UIListItemContainer container = item.GetComponent<UIListItemContainer>();
            container.Text = inter.taskname;
            UIButton btn = item.GetComponentInChildren<UIButton>();
            btn.scriptWithMethodToInvoke = this;
            btn.methodToInvoke = "OpenOneTaskDetailInfo";
            btn.Data = usertask.TaskID;
            TaskDetailList.AddItem(container);
            num++;
        }
    }
    #endregion

    #region 探险次数
    public void ResetExploreTimeList(PtIntKeyValueList explorednumlist)
    {
        foreach (PtIntKeyValueInfo info in explorednumlist)
        {
            // Keys that have no entry in ExploreTimesList are ignored.
            if (ExploreTimesList.ContainsKey(info.Key))
            {
                ExploreTimesList[info.Key].GetComponent<SpriteText>().Text = info.Value.ToString();
            }
        }
    }
    #endregion

    #region 使用物品
    void UseDogsUpCard(GoodsManager.GoodItem good, string unique)
    {
        // These card helpers only send a request to the server. Several read the selected dog id
        // from newGameMain, so a dog must be selected when they run.
        NetControl.instance.netbase.UseDogUpgradeGoods(GameData.instance.RoleInfo.UserID, newGameMain.instance.selectDogManager.dog_id, good.GoodsID, unique);
    }

    void MyDogFullBloodRandom(GoodsManager.GoodItem good, string unique)
    {
        NetControl.instance.netbase.MyDogFullBloodRandom(newGameMain.instance.selectDogManager.dog_id, good.GoodsID, unique);
    }

    /// <summary>  DogChangeTraits 的确认 </summary>
    void MyDogTraitsRandomComfirm()
    {
        // Uses spcard_id and spcard_unique, stored before the confirm window was opened, instead
        // of parameters.
        NetControl.instance.netbase.MyDogTraitsRandom(newGameMain.instance.selectDogManager.dog_id, spcard_id, spcard_unique);
    }

    void UseDogChangeMotionCard(GoodsManager.GoodItem good, string unique)
    {
        NetControl.instance.netbase.ChangeMyDogMotion(newGameMain.instance.selectDogManager.dog_id, good.GoodsID, unique);
    }

    void UseGlodBagSpeedUpCard()
    {
        NetControl.instance.netbase.AccelerateGoldBag();
    }

    void UseGlodBagProtectCard(GoodsManager.GoodItem good, string unique)
    {
        NetControl.instance.netbase.UseRobProtectCard(good.GoodsID, unique);
    }

    void UseTempDiscountCard(GoodsManager.GoodItem good, string unique)
    {
        NetControl.instance.netbase.UseTempDiscountCard(good.GoodsID, unique);
    }

    /// <summary>  营养品 </summary>
    void UseDogsAntiAbortifacient(GoodsManager.GoodItem good, string unique)
    {
        // Goes through GameData's dog goods path with count 1 and zero for the other values, the
        // same as PlayToy.
        GameData.instance.BagUseDogGoods(GameData.instance.RoleInfo.UserID, newGameMain.instance.selectDogManager.dog_id, good.GoodsID, 1, 0, 0, 0);
    }

    void UseChest(GoodsManager.GoodItem good, string unique)
    {
        UseChestComfirmNote((int)good.GoodsClass, good.GoodsID, unique, good.Describe);
    }

    void AskUseRoleBuffer(GoodsManager.GoodItem good, string unique)
    {
        NetControl.instance.netbase.UseRoleBuffGoods(good.GoodsID, unique);
    }

    void PlayToy(GoodsManager.GoodItem good, string unique)
    {
        // The toy id is stored in GameData before the use request is sent.
        GameData.instance.GameToy_ID = good.GoodsID;
        GameData.instance.BagUseDogGoods(GameData.instance.RoleInfo.UserID, newGameMain.instance.selectDogManager.dog_id, good.GoodsID, 1, 0, 0, 0);
    }

    /// <summary>  AR 图片要用摄像头看: 没有摄像头时提示不能直接使用 </summary>
    void UseARImage()
    {
        ExceptionWindowShow(DogsGameDefines.Cannot_Use_imedially_NOTE, true);
    }

    /// <summary>  服务器确认打开了狗宝箱 (1 得到新狗, 2 没有新狗): 宝箱已用掉, 刷新背包列表 </summary>
    public void ServerCommitUseChest(int type, PtCntUserDogInfo userdog)
    {
        // The bag list is rebuilt only when the daily list is open.
        if (cur_showstate == SHOW_STATE.Daily_State)
        {
            ResetLabelAndCreateItems(cur_showstate);
        }
    }

    /// <summary>  吃喝结束, 回到房间 </summary>
    void DogFoodReturnFunction()
    {
        // Leaves eating mode. It hides the return button and the care bar if there is one, and
        // drops the bar reference.
        StartToDogsFood = false;
        ShowHideChangeStateBtn(false, DogFoodReturnBtn);
        if (usecaregoodbar != null)
        {
            ShowHideChangeStateBtn(false, usecaregoodbar.gameObject);
        }
        usecaregoodbar = null;
        // Drop sending to the server and scene object checks are switched back on, door opening is
        // allowed again and the main windows are shown.
        GetDropManager.instance.PutOnOffSendToServer(true);
        MouseBehaviourManager.instance.PutOnOffSceneObjCheck(true);
        ChangeOpenTheDoorFlag(true);
        ShowHideAllWindow(true);
        ChangeShowState(SHOW_STATE.Empty_State);
    }

    /// <summary>  用了收金卡后刷新收金卡按钮 </summary>
    void ReFreshCollectMoneyCard()
    {
        // The collect card is hidden outside the house and shown inside it.
        HideCollectMoneyCard(!isHouse);
    }

    /// <summary>  练习时买饼干的结果: 买的这种饼干到了, 按包里的数量, 用这种饼干接着练习 (别的物品不管, 接着等) </summary>
    void HandleBuyGoodsResult(bool result, int getGoodID)
    {
        // mBuyCookieButton must be set before this handler is subscribed, since its data holds the
        // cookie id being bought.
        int foodid = (int)mBuyCookieButton.data;
        if (getGoodID != foodid)
        {
            return;
        }
        // Only a successful purchase restocks the count from the bag and turns the button into a
        // feed button.
        if (result)
        {
            mFoodForPracticeNumList[foodid] = GetBagGoodsNum(foodid);
            mBuyCookieButton.methodToInvoke = "ShowFoodForPractice";
            ShowFoodForPractice(mBuyCookieButton);
        }
        // A result for other goods returns early and keeps the handler waiting. The matching
        // result unsubscribes, whether the purchase succeeded or not.
        NetUpdate.buyGoodsResultEvent -= HandleBuyGoodsResult;
    }
    #endregion

    #region 每帧: 门, 商店列表, 收集窗口, 调色板, 拖家具, 练习手势
    /// <summary>  每帧: 双击门换场景, 商店列表翻到底加下一件, 收集兑换完关窗口, 调色板取色, 拖家具;
    /// 然后是练习动作的手势 (CreateGesturePath 的路径): 按下再松开是一笔, 位置是 EZGUI_Camera 的屏幕坐标 </summary>
    void Update()
    {
        // These five checks run every frame. The gesture part below runs only while a gesture path
        // exists.
        OpenTheDoorUpdate();
        ShopListCheckUpdate();
        CheckForCloseUpdate();
        SetColorPaletteUpdate();
        DragFurniUpdate();
        if (mGesturePath == null)
        {
            return;
        }
        // A press starts a stroke. The release that follows ends it, and JudgeGesture gets both
        // positions from GameInput.
        if (GameInput.GetMouseButtonDown(0))
        {
            mIsDrawingGesture = true;
            mGestureDownPosi = GameInput.mousePosition;
        }
        else if (mIsDrawingGesture && GameInput.GetMouseButtonUp(0))
        {
            mIsDrawingGesture = false;
            JudgeGesture(mGestureDownPosi, GameInput.mousePosition);
        }
    }

    /// <summary>  背包里没用的家具按下后 (FurniBtnClick) 拖出界面: 墙纸 地板 地毯直接换上, 别的家具创建后跟着手指移动; 没拖出界面就松开了不放 </summary>
    void DragFurniUpdate()
    {
        if (!DragFurni)
        {
            return;
        }
        // Releasing while still over the UI ends the drag without placing anything.
        if (!GameInput.GetMouseButton(0))
        {
            DragFurni = false;
        }
        else if (!UIManager.instance.DidAnyPointerHitUI())
        {
            // The drag ends before placing, so a piece is placed only once even while the finger
            // stays down.
            DragFurni = false;
            if (isbuild)
            {
                Furni_Build(DragFurniId, DragFurniUnique);
            }
            else
            {
                CreateAndMoveFurni(DragFurniId, DragFurniUnique);
            }
        }
    }

    /// <summary>
    /// 评一笔: 按下离路径起点 (Start), 松开离终点 (End) 都不到路径的长度才算划在路径上, 两个距离之和按 ComputeQuality 评分,
    /// 一个动作取最差的一笔. 还有手势就显示下一个; 都划完了狗做这个动作, 显示评分和练习饼干. 没划在路径上动作失败.
    /// </summary>
    void JudgeGesture(Vector2 down, Vector2 up)
    {
        // Both ends of the path are mapped through EZGUI_Camera so they can be compared with mouse
        // positions. With start (100,100) and end (300,100), length is 200. A press 50 from start
        // and a release 30 from end pass, and ComputeQuality gets 80.
        Vector2 start = EZGUI_Camera.WorldToScreenPoint(mGesturePath.transform.Find("Start").position);
        Vector2 end = EZGUI_Camera.WorldToScreenPoint(mGesturePath.transform.Find("End").position);
        float length = Vector2.Distance(start, end);
        float offstart = Vector2.Distance(down, start);
        float offend = Vector2.Distance(up, end);
        // The path is removed before judging, so Update stops tracking strokes until a new path is
        // created.
        Destroy(mGesturePath);
        mGesturePath = null;
        // A press or release 200 or more away in the example above ends the whole motion as
        // failed. The trail is removed and no more paths follow.
        if (offstart >= length || offend >= length)
        {
            Destroy(GameObject.Find("GestureTrail"));
            MotionFail();
            return;
        }
        byte quality = ComputeQuality(offstart + offend);
        if (quality > MotionQuality)
        {
            MotionQuality = quality;
        }
        // While strokes remain, the next path is created and the trail is kept. The dog only moves
        // after the last stroke.
        if (gestureQueue.Count > 0)
        {
            CreateGesturePath((string)gestureQueue.Dequeue());
            return;
        }
        Destroy(GameObject.Find("GestureTrail"));
        string motion = PtDogMotionInfoConfig.GetInstructionName(mCurrentSkillID);
        // For a right-hand gesture the first character of the motion name is replaced by R, so
        // Xabc becomes Rabc.
        newGameMain.instance.ProcessSelectPet().ChangeTrain(mIsLeftGesture ? motion : "R" + motion.Substring(1));
        StartCoroutine(DisplayMotionQuality());
        ShowFoodForPracticeItems();
    }

    /// <summary>  练习饼干 (5001 训练饼干, 5002 压缩饼干): 照场景里的饼干 (mFoodForPractice 所在的一项) 各做一个, 显示包里的数量;
    /// 有饼干点了拿出来喂 (ShowFoodForPractice), 没有点了提示购买 (ShowCookiIsEmpty) </summary>
    void ShowFoodForPracticeItems()
    {
        foreach (int foodid in new int[] { 5001, 5002 })
        {
            // Each item copies the row holding mFoodForPractice and is placed in the same
            // container as that row, named by cookie id. Earlier items are not removed here.
            GameObject item = (GameObject)Instantiate(mFoodForPractice.transform.parent.gameObject);
            item.name = foodid.ToString();
            item.transform.parent = mFoodForPractice.transform.parent.parent;
            mFoodForPracticeNumList[foodid] = GetBagGoodsNum(foodid);
            item.transform.FindChild("FoodForPracticeNum").GetComponent<SpriteText>().Text = mFoodForPracticeNumList[foodid].ToString();
            UIButton button = item.transform.FindChild("FoodForPracticeBt").GetComponent<UIButton>();
            button.data = foodid;
            button.scriptWithMethodToInvoke = this;
            // A count of 0 routes the button to ShowCookiIsEmpty; HandleBuyGoodsResult later
            // switches it to ShowFoodForPractice after a purchase.
            button.methodToInvoke = mFoodForPracticeNumList[foodid] > 0 ? "ShowFoodForPractice" : "ShowCookiIsEmpty";
            mFoodForPracticeList.Add(item);
        }
    }
    #endregion
}
