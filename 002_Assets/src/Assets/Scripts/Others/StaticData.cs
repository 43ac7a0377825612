public struct AdsInfo
{
    public string AdsType;
    public string AdsSize;
}

/// <summary>
/// 广告类型列表
/// Admob 0
/// Tapjoy 1
/// YouMi 2
/// </summary>
public enum AdsMode
{
    AdsAdmob,
    AdsTapjoy,
    AdsYouMi
}

/// <summary>
/// 广告回馈码
/// 收到广告 0
/// 显示广告 1
/// 广告被关闭 2
/// 积分发放成功 3
/// 积分发放失败 4
/// 网络异常 5
/// 未知错误 6
/// </summary>
public enum AdsResultCode
{
    kAdsReceived,
    kAdsShown,
    kAdsDismissed,
    kPointsSpendSucceed,
    kPointsSpendFailed,
    kNetworkError,
    kUnknownError
}

/// <summary>
/// 广告显示类型
/// 
/// 正式版请使用 BANNER_ADS  或  INTERSTITIAL_ADS, 
/// 类型必须和广告的3位ID一致
/// </summary>
public enum AdsViewType
{
    BANNER_ADS = 1,
    INTERSTITIAL_ADS = 3
}

/// <summary>
/// 游戏行为接口
/// </summary>
public interface BehaviourInterface
{
    void LoadXML(System.Xml.XmlElement element);
    void Start(UnityEngine.GameObject owner);
    bool Update(UnityEngine.GameObject owner);
    void LateUpdate(UnityEngine.GameObject owner);
    void End(UnityEngine.GameObject owner);
    void SetVales(InstructionData data);
    void SetPathInfo(bool flag);
    void SetStartInfo(bool flag);
    void SendMessage(StateMessageData data);
    BehaviourInterface Create(UnityEngine.GameObject owner);
}

/// <summary>
/// 打狗的状态
/// </summary>
public enum CallDogState
{
    UnStart = 0,    //没有打
    Start,          //开始打
}

/// <summary>
/// 请求检查委托
/// </summary>
public delegate System.Collections.Generic.IEnumerable<bool> CheckDelegate(MyRequestChecker data);

/// <summary>
/// 遛狗时间类型代替bool类型的时间
/// </summary>
public enum EnumTimeSpanType
{
    Min,
    Hour,
    Day,
}

/// <summary>
/// 货币符号
/// </summary>
public enum EnumMoneySign
{
    Chines = 0,      //中文版本 人民币
    English,     //英文版本 美刀
}

/// <summary>
/// 获取狗项圈按钮状态
/// </summary>
public enum DatonionDogState
{
    Empty_State = 0,
    Donation_Charm = 34,        //魅力
    Donation_Agile = 33,        //敏捷         
    Donation_Stamina = 32,      //耐力
}

/// <summary>
/// 家具状态
/// </summary>
public enum FURNI_STATE
{
    UnStart = 0,    //没开始
    Start,          //打开商店
    Furni_Moving,   //移动家具
    Furni_Rotate,   //翻转家具
}

/// <summary>
/// 家具移动状态
/// </summary>
public enum FURNI_MOVE_STATE
{
    Grid_Move = 0,  //格子移动状态
    Free_Move,      //自由移动
};

/// <summary>
/// Boy这个状态用状态机
/// </summary>
public enum _STATEMACHINE_STATE
{
    STATE_STAND = 0,    //站立
    STATE_MOVE,         //移动
    STATE_SIT03,        //坐下
    STATE_LIEDOWN02,    //趴下
    STATE_PLAYDEAD,     //装死
};

/// <summary>
/// 移动状态
/// </summary>
public enum MOVE_STATE
{
    STATE_INT = 0,      //初始
    STATE_TURN,         //转向
    STATE_STARTMove,    //开始移动
    STATE_MOVE,         //移动
    STATE_STREETMOVE,   //街上移动
    STATE_STREETMOVETOEND,  //到终点
    STATE_STREETTOEND,      //街道到终点
    STATE_TOENDMOVE,        //终点移动
    STATE_ENDMOVE,          //最后移动
    STATE_TURN_SIXTY,       //转向60
    STATE_TURN_THIRTY,      //转向30
    STATE_TURN_DOUBLE,      //转向180
    STATE_TURN_WALK,        //停止正常移动
    STATE_TURN_RUN,         //奔跑
    STATE_TURN_BACK,       //转向输入消失
    STATE_TURN_PRO,       //转向逼近目标
    STATE_RUN,        //转向到跑步
}

/// <summary>
/// 跳的状态
/// </summary>
public enum STATE_JUMP
{
    STATE_ADJUST = 0,   //找好位置
    STATE_UP,           //向上
    STATE_DOWN,         //向下
    STATE_TURN,         //转向
    STATE_IDLE,          //开始Idle
}

/// <summary>
/// 只在管理器里面提到
/// 游戏状态：飞行棋中使用到
/// </summary>
public enum GAME_STATE
{
    Normal_State = 0,      //正常        
    Practice_State,     //战斗           
    Camera_State,       //相机摄影
}

/// <summary>视角状态</summary>
public enum FURNI_VIEW : int
{
    Over_Reset = 0, //重置摄像机，为了通用其他两个状态
    View_One,      //有UI状态，有东西摆放
    View_Two,      //无UI状态，有东西摆放
    View_Three,    //无UI状态，无东西摆放 禁止移动摄像机
    View_Four,     //无UI状态，无东西摆放 可以移动摄像机
}

/// <summary>
/// 家具交互行为参数
/// </summary>
public struct FURNI_INTERACT_INSTRUCT_INFO
{
    public byte interact_id;
    public byte usepowervalue;
}

/// <summary>
/// 交互状态
/// </summary>
public enum FURNI_INTERACT_STATE
{
    UnStart = 0,    //没开始
    Start,          //开始交互
    PutOn = Start,      //打开交互
    PutOff = UnStart,   //关闭交互
}

/// <summary>
/// Debug输出类型
/// </summary>
[System.Flags]
internal enum EnumTriggerType
{
    TestClear = 1,      //测试教程
    kTing_Explosin = 2,
}

public enum MarriageState
{
    Single = 0,         //单身狗
    Married = 1,        //马拉革
    Pregnant = 2,       //孕妇
    GiveBirth = 3,      //刚生
}

/// <summary>
/// 网络连接状态
/// </summary>
public enum NetState
{
    DisConnect = 0,     //断开
    Connect = 1,        //连接
}

/// <summary>
/// 道具类型
/// </summary>
public enum SpecialTool
{
    Trumpet = 99001,            //公告
    Apple = 7001,               //苹果
    SkillUpCard = 99010,        //技能卡
    DogNameCard = 99012,        //改变狗的名字的卡片
    DogGenderCard = 99013,      //改变狗的性别卡片
    PlayerNameCard = 99014,     //改变主人名字的卡片
    GoldBagSpeedUpCard = 99016, //金币加速卡
    PeaceCard = 99015,          //保平安的卡
    LongPeaceCard = 99017,      //长时间保平安
    OpHouseShowNumCard = 99002, //开放满额更改访客数量
    DisCountCard = 99011,       //买东西折扣
    ChangeMotionCard = 99018,   //家具提示更改
    PlayerVipBag = 91011,       //Vip卡
    PlayerCrownBag = 91012,     //皇冠卡
    AbortionCard = 99020,       //流产卡
    PedigreeChange = 99021,     //血缘变更卡
    CharacterChange = 99022,    //性格变更卡
    DogsExchangeChange = 99002, //狗交换卡暨突破血统上限卡
    DogsAntiAbortifacient = 2001,   //饱受男人摧残的她需要你的安抚
}

/// <summary>
/// 访问状态
/// </summary>
public enum VISIT_BEHAVIOUR
{
    Friend_House = 0,   //朋友的房间
    Friend_BackYard,    //朋友的后院
    NotFriend_House,    //别人的房间
    NotFriend_BackYard, //别人的后院
    nothing = Friend_House,             //通常状态
    Visit_Friend = Friend_House,        //拜访朋友的房间
    Visit_Guest = NotFriend_House,      //拜访别人的房间
    Guest_Backyard = NotFriend_BackYard,//拜访别人的后院
    VB_VIEW_FRIEND = Friend_House,      //查看朋友
    VB_VIEW_PLAYER = NotFriend_House,   //查看别人
}

/* 空选项 在游戏中的购买面板 */
public delegate void BoolControlDelegate(bool ishow);

/// <summary>
/// 根据数据获取显示的列表项
/// </summary>
public delegate UIListItemContainer GetObjShowItem(object data);

public interface IClientNetDataManager
{
    long RequestMood { get; set; }
    int Cur_Read_Page { get; set; }
    int Total_Page { get; set; }
    byte One_Show_Page_Count { get; }
    byte Max_Surface_Item_Count { get; }

    int CurSessionId { get; set; }
    //一页显示的数据 

    int Surface_Point_Item { get; }

    void SortData(System.Collections.ArrayList List, int session_id, bool isdataend);
    void GetDataOk(int session_id);
    void CannotGetData(int exception_value);
    void ContinueGetData(int page_no);
    void ClearDataInfo();
}

public interface IBaseShowHide
{
    void Hide(object mood);
    void Show(object mood);
    void Clear();
}

public interface IDataContent
{
    void OnRefresh();
}

public interface IListDateItem<T> : IDataContent, IShowUI<T>, IDataContent<T>
{
    string UpdataKey { get; }
}

public interface IShowUI<T>
{
    void ShowInfo(T t);
    void Clear();
}

public interface IDataContent<T> : IDataContent
{
    void SetRefresh(T t);
}

/// <summary>
/// 创建左边的下拉菜单
/// 为了让怪物的创建和狗创建统一，写此接口
/// </summary>
public interface ICreatSlectlist
{
    void CrealSelectBarList(UnityEngine.Object selectattachsendmover, UIScrollList Detail_SlectList);
}

public interface IDataBackUp<T>
{
    void BackOnce();
    void RevertToLast();
    T BackUpData();
    void RevertToBack(T t);
}
