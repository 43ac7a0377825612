/*
 * Declares a pair of interfaces for a session-based connection layer and, in the protocol
 * namespace, the enums and plain data structs that describe game records. Calls go out through
 * IBriviNexComm (Connect, SendMsg, CloseLink, Update, Destroy), and results come back through the
 * IBriviNexEvent callbacks. An int session id ties together the calls and callbacks for one link,
 * and an object refId ties a Connect call to its outcome. The protocol structs hold data only.
 * Many fields use the enums declared alongside them, and copying a struct copies nested struct
 * fields by value.
 */
using System.Collections;
using System.Net.Sockets;
using BriviNex;

namespace BriviNex
{
    /// <summary>
    /// Connect returns nothing, so within these two interfaces the id of a new link first reaches
    /// the caller through IBriviNexEvent.OnConnect. SendMsg and CloseLink both need that id, so a
    /// caller must keep it from that callback.
    /// </summary>
    public interface IBriviNexComm
    {
        /// <summary>
        /// Get-only, so callers can read this flag but cannot set it; only the implementing class
        /// decides its value.
        /// </summary>
        bool Running { get; }
        /// <summary>
        /// Takes no session id, so it acts on the whole object rather than on one link; CloseLink
        /// is the member that ends a single session.
        /// </summary>
        void Destroy();
        /// <summary>
        /// The list is passed by ref, so the implementation may assign a different ArrayList, or
        /// null, to the caller's variable rather than only adding to it. C# does not allow a
        /// property to be passed by ref, so callers must pass a local or a field. ArrayList is
        /// untyped, so each element needs a cast when read.
        /// </summary>
        void Update(ref ArrayList updateStatList);
        /// <summary>
        /// Sends a raw byte array on the link named by sessionID. The interface does not define
        /// what the int result means, so no value should be read as success or failure without
        /// checking the implementation.
        /// </summary>
        int SendMsg(int sessionID, byte[] data);
        /// <summary>
        /// Returns nothing, so whether the link actually closed is visible only through
        /// IBriviNexEvent, whose OnClose callback carries the session id and a reason string.
        /// </summary>
        void CloseLink(int sessionID);
        /// <summary>
        /// Has no return value. Among these two interfaces, its outcome can only arrive through
        /// OnConnect or OnConnectFail, and both of them carry a refId object.
        /// </summary>
        void Connect(string host, int port, object refId);
    }

    /// <summary>
    /// Callback side of the connection layer. Every callback except OnConnectFail carries the int
    /// session id that IBriviNexComm.SendMsg and CloseLink take, so a handler can key its per-link
    /// state on that id.
    /// </summary>
    public interface IBriviNexEvent
    {
        /// <summary>
        /// The reason is a plain string, not an enum, so nothing in these types fixes its possible
        /// values; code should not branch on its exact text.
        /// </summary>
        void OnClose(int sessionID, string reason);
        /// <summary>
        /// Delivers the payload as a byte array. The interface does not say whether one call holds
        /// one whole message or part of a stream, so any decoder must match the implementation's
        /// framing.
        /// </summary>
        void OnReceive(int sessionID, byte[] data);
        /// <summary>
        /// Supplies the new session id together with refId, the same parameter name Connect takes,
        /// so a handler can map the caller's refId to the id it must later pass to SendMsg and
        /// CloseLink.
        /// </summary>
        void OnConnect(int sessionID, object refId);
        /// <summary>
        /// No session id exists at this point, only refId and a reason string, so refId is the only
        /// value that can tie a failure back to the Connect call that caused it.
        /// </summary>
        void OnConnectFail(object refId, string reason);
    }
}

namespace protocol
{
    /// <summary>
    /// 活动类型
    /// </summary>
    public enum EnumActivityType
    {
        /// <summary>
        /// Zero is the default of any EnumActivityType field, so a newly created PtActivityInfo or
        /// PtCntActivityInfo reports EAT_Unknown until ActivityType is assigned.
        /// </summary>
        EAT_Unknown = 0,
        EAT_GodOfWealth = 1,
        EAT_LevelUp = 2,
        EAT_DayPresent4Charge = 3,
        EAT_GlobalPresent = 4,
        EAT_ChargeGola = 5,
    }
    /// <summary>
    /// 狗祼修炼增益类型枚举
    /// </summary>
    public enum EnumAddBuffType
    {
        /// <summary>
        /// EABT_Unknown is zero, the default for a new variable. PtAddBuffInfo and the user buff
        /// structs store this type as an int AddBuffType, so reading it back as an enum needs a
        /// cast such as (EnumAddBuffType)info.AddBuffType.
        /// </summary>
        EABT_Unknown = 0,
        EABT_AutoFeed = 1,
        EABT_AutoTakeMoney = 2,
        EABT_AutoCaptureSmallAnimal = 3,
        EABT_HideRob = 4,
        /// <summary>
        /// The EAddBuffType_ names are aliases that share the values of EABT_ members, so
        /// EAddBuffType_AutoCollect == EABT_AutoTakeMoney is true because both are 2. Because two
        /// names share one value, Enum.ToString on 2 may print either name, and a switch cannot use
        /// both names as separate case labels.
        /// </summary>
        EAddBuffType_AutoTreadStep = EABT_AutoFeed,
        EAddBuffType_AutoCollect = EABT_AutoTakeMoney,
        EAddBuffType_AutoGetAnimal = EABT_AutoCaptureSmallAnimal,
    }
    /// <summary>
    /// 狗属性枚举定义
    /// </summary>
    public enum EnumDogProp
    {
        /// <summary>
        /// Values are explicit and leave gaps: 3, 4, 6, 7, 9, 10, 17 to 20 and 25 to 30 are
        /// unnamed. A loop over 0 to 34 would therefore visit many numbers with no property;
        /// Enum.GetValues lists only the named ones. The cast (EnumDogProp)3 still compiles and
        /// runs but matches no name.
        /// </summary>
        EDP_Unknown = 0,
        EDP_DogLevel = 1,
        EDP_DogExp = 2,
        EDP_Maturity = 5,
        EDP_DogQuality = 8,
        EDP_Health = 11,
        EDP_Comfort = 12,
        EDP_Bones = 13,
        EDP_FetationHealth = 14,
        EDP_Obedience = 15,
        EDP_RobFatigue = 16,
        EDP_Food = 21,
        EDP_Water = 22,
        EDP_Clean = 23,
        EDP_Intimacy = 24,
        EDP_Speed = 31,
        /// <summary>
        /// EDP_Stamina, EDP_Agile and EDP_Charm use 32, 33 and 34, the same numbers as
        /// Donation_Stamina, Donation_Agile and Donation_Charm in DatonionDogState. An int cast
        /// therefore moves between them: (DatonionDogState)(int)EnumDogProp.EDP_Agile is
        /// Donation_Agile. EDP_Speed (31) has no counterpart there, and renumbering either enum
        /// breaks the match.
        /// </summary>
        EDP_Stamina = 32,
        EDP_Agile = 33,
        EDP_Charm = 34,
    }
    /// <summary>
    /// 拖物品给狗发生交互类型枚举
    /// </summary>
    public enum EnumDropInteractType
    {
        /// <summary>
        /// Stored in PtInteractDropInfo.DropInteractType. The values 1 to 8 are contiguous, so a
        /// value v has a name exactly when 0 &lt;= v &lt;= 8, and 0 is the default for an unset
        /// field.
        /// </summary>
        EDIT_Unknown = 0,
        EDIT_Food = 1,
        EDIT_Water = 2,
        EDIT_Wash = 3,
        EDIT_Caress = 4,
        EDIT_StreetEvent = 5,
        EDIT_TreatIllness = 6,
        EDIT_PremierWin = 7,
        EDIT_StreetFightWin = 8,
    }
    /// <summary>
    /// 狗穿戴装备部位枚举
    /// </summary>
    public enum EnumEquipPart
    {
        /// <summary>
        /// Contiguous values 1 to 6 follow the zero default, so a value v names a body part exactly
        /// when 1 &lt;= v &lt;= 6.
        /// </summary>
        EEP_Unknown = 0,
        EEP_Head = 1,
        EEP_Eye = 2,
        EEP_Neck = 3,
        EEP_Body = 4,
        EEP_Tail = 5,
        EEP_Foot = 6,
    }
    /// <summary>
    /// 家具类型枚举定义
    /// </summary>
    public enum EnumFurnitureType
    {
        EFT_Unknown = 0,
        EFT_Table = 1,
        EFT_Furnish = 2,
        EFT_DogHouse = 3,
        EFT_PotPlant = 4,
    }
    /// <summary>
    /// 游戏日志上下文枚举
    /// </summary>
    public enum EnumGameLogContext
    {
        /// <summary>
        /// Values are grouped by hundreds: 101 to 102, 201 to 217, 301 to 307, 401 to 420, 501, and
        /// 601 to 617 with 609 skipped. Integer division by 100 gives the group, so EGLC_FoodDog
        /// gives 203 / 100 = 2. These codes fill the LogContext field of both game log structs.
        /// </summary>
        EGLC_Unknown = 0,
        EGLC_SendCommentMe = 101,
        EGLC_ReplyMyComment = 102,
        EGLC_TreatIllness = 201,
        EGLC_CaressDog = 202,
        EGLC_FoodDog = 203,
        EGLC_WaterDog = 204,
        EGLC_WashDog = 205,
        EGLC_InteractiveDog = 206,
        EGLC_TakeGold = 207,
        EGLC_WinLbsChallenged = 208,
        EGLC_LoseLbsChallenged = 209,
        EGLC_PraiseHouse = 210,
        EGLC_RoomBonusGoods = 211,
        EGLC_CreateGuild = 212,
        EGLC_JoinGuild = 213,
        EGLC_QuitGuild = 214,
        EGLC_KickoffGuild = 215,
        EGLC_DisbandGuild = 216,
        EGLC_SpointContribute = 217,
        EGLC_MatchRec = 301,
        EGLC_DogLevelUp = 302,
        EGLC_SendMyComment = 303,
        EGLC_ReplyOtComment = 304,
        EGLC_ChangeRemark = 305,
        EGLC_Robed = 306,
        EGLC_TakeSpointAward = 307,
        EGLC_GoodsExpired = 401,
        EGLC_DogEquipExpired = 402,
        EGLC_RoomSetExpired = 403,
        EGLC_BuyGoods = 404,
        EGLC_RepaireGoods = 405,
        EGLC_Recharge = 406,
        EGLC_BuyDog = 407,
        EGLC_BuyPattern = 408,
        EGLC_FreshCowry = 409,
        EGLC_DestroyDog = 410,
        EGLC_InheritDog = 411,
        EGLC_DogQualityMix = 412,
        EGLC_ShiftDog = 413,
        EGLC_BuyBones = 414,
        EGLC_RecoveryGoods = 415,
        EGLC_UnlockGoods = 416,
        EGLC_UnlockDogs = 417,
        EGLC_QzoneBuyGoods = 418,
        EGLC_QuickFoster = 419,
        EGLC_MotionStrength = 420,
        EGLC_FriendApply = 501,
        EGLC_MakeProposal = 601,
        EGLC_PassProposal = 602,
        EGLC_RejectProposal = 603,
        EGLC_BeBreakMarriaged = 604,
        EGLC_BreakMarriage = 605,
        EGLC_Copulation = 606,
        EGLC_BeCopulated = 607,
        EGLC_TakeCared = 608,
        /// <summary>
        /// 609 is skipped between EGLC_TakeCared (608) and this member, so (EnumGameLogContext)609
        /// compiles but has no name.
        /// </summary>
        EGLC_Abortion = 610,
        EGLC_MateAbortion = 611,
        EGLC_BirthChild = 612,
        EGLC_MateBirthChild = 613,
        EGLC_TakeInBabyDog = 614,
        EGLC_ExchangeBabyDog = 615,
        EGLC_TakeInDogSoul = 616,
        EGLC_ExchangeDogSoul = 617,
    }
    /// <summary>
    /// 游戏日志类型枚举
    /// </summary>
    public enum EnumGameLogType
    {
        /// <summary>
        /// EGLT_Null below is an alias of this zero value, so a default LogType equals both names;
        /// a switch cannot list both as separate case labels because they are the same constant.
        /// </summary>
        EGLT_Unknown = 0,
        EGLT_CommentMe = 1,
        EGLT_Event = 2,
        EGLT_SelfRec = 3,
        EGLT_Expense = 4,
        EGLT_FriendApply = 5,
        EGLT_RelationShip = 6,
        /// <summary>
        /// Equals 7, the count of values 0 to 6 declared before it, so it can bound a loop or size
        /// an array indexed by log type. Every value here is explicit, so adding a type means
        /// raising this number by hand.
        /// </summary>
        EGLT_Count = 7,
        EGLT_Null = EGLT_Unknown,
    }
    /// <summary>
    /// 采集物品类型
    /// </summary>
    public enum EnumGatherItemType
    {
        /// <summary>
        /// Used as PtGatherItemInfo.GatherItemType; only one real kind is named, and 0 is the unset
        /// default.
        /// </summary>
        EGIT_Unknown = 0,
        EGIT_SmallAnimal = 1,
    }
    /// <summary>
    /// 商品大类枚举定义
    /// </summary>
    public enum EnumGoodsClass
    {
        /// <summary>
        /// Values are sparse: 1 to 12, 21, 31 to 35, 41, 51, 59, 60, 91, 93, 98 and 99.
        /// PtGoodsInfo.GoodsClass defaults to EGC_Unknown (0). A range test such as 31 &lt;= v
        /// &lt;= 35 picks out the block from EGC_Furniture to EGC_House.
        /// </summary>
        EGC_Unknown = 0,
        EGC_DogRestore = 1,
        EGC_DogUpgrade = 2,
        EGC_DogBuffer = 3,
        EGC_DogCare = 4,
        EGC_DogTraningFood = 5,
        EGC_DogMedic = 6,
        EGC_RoomBonus = 7,
        EGC_RoleUpgrade = 8,
        EGC_RoleBuffer = 9,
        EGC_DogQualityUpgrade = 10,
        EGC_Toy = 11,
        EGC_Vehicle = 12,
        EGC_Apparel = 21,
        EGC_Furniture = 31,
        EGC_Wallpaper = 32,
        EGC_Carpet = 33,
        EGC_Floor = 34,
        EGC_House = 35,
        EGC_Camera = 41,
        EGC_Collect = 51,
        EGC_GatherTool = 59,
        EGC_MemberCard = 60,
        EGC_Chest = 91,
        EGC_DogChest = 93,
        EGC_GoodsSet = 98,
        EGC_Others = 99,
    }
    /// <summary>
    /// 仙会成员职务枚举
    /// </summary>
    public enum EnumGuildPostType
    {
        /// <summary>
        /// Only 0, 1 and 9 are named, so values 2 to 8 cast from an int have no name.
        /// </summary>
        EGPT_Unknown = 0,
        EGPT_Chairman = 1,
        EGPT_OrdMember = 9,
    }
    /// <summary>
    /// 狗健康状况枚举定义
    /// </summary>
    public enum EnumHealthType
    {
        /// <summary>
        /// Numbers rise from 1 to 5 in declaration order, so h &gt;= EHT_Normal tests h &gt;= 3.
        /// EHT_Unknown (0) sorts below every named level, so an unset value fails such a test.
        /// </summary>
        EHT_Unknown = 0,
        EHT_Dying = 1,
        EHT_Bad = 2,
        EHT_Normal = 3,
        EHT_Good = 4,
        EHT_Vigorous = 5,
    }
    /// <summary>
    /// 登出原因枚举定义
    /// </summary>
    public enum EnumLogoutReason
    {
        /// <summary>
        /// Contiguous 0 to 8, so a value v has a name exactly when it lies in that range.
        /// </summary>
        ELR_Unknown = 0,
        ELR_ServerClose = 1,
        ELR_UserSelfLogout = 2,
        ELR_UserDisconnect = 3,
        ELR_DuplicateLogin = 4,
        ELR_AgentNotify = 5,
        ELR_AgentConnectClosed = 6,
        ELR_SessionOutTime = 7,
        ELR_GmOper = 8,
    }
    /// <summary>
    /// 货币类型枚举定义
    /// </summary>
    public enum EnumMoneyType
    {
        /// <summary>
        /// Three currencies take 1 to 3, and zero stays the unset default.
        /// </summary>
        EMT_Unknown = 0,
        EMT_Cash = 1,
        EMT_Gold = 2,
        EMT_Gem = 3,
    }
    /// <summary>
    /// 狗体形枚举定义
    /// </summary>
    public enum EnumPhysiqueType
    {
        /// <summary>
        /// Used by PtDogInfo.Physique. Values rise from 1 to 4 in declaration order, so p &gt;=
        /// EPT_Big tests p &gt;= 3.
        /// </summary>
        EPT_Unknown = 0,
        EPT_Small = 1,
        EPT_Middle = 2,
        EPT_Big = 3,
        EPT_Huge = 4,
    }
    /// <summary>
    /// 角色活动状态枚举
    /// </summary>
    public enum EnumRoleActState
    {
        /// <summary>
        /// Unlike most enums here, zero is a real state (ERAS_InHome), so a default
        /// PtUserOperActInfo.ActState reads as InHome rather than unknown. ERAS_OutDoor jumps to
        /// 99, leaving 4 to 98 unnamed.
        /// </summary>
        ERAS_InHome = 0,
        ERAS_WalkDog = 1,
        ERAS_Visit = 2,
        ERAS_InPark = 3,
        ERAS_OutDoor = 99,
    }
    /// <summary>
    /// 角色属性枚举定义
    /// </summary>
    public enum EnumRoleProp
    {
        /// <summary>
        /// Used by PtRolePropChangeInfo.RoleProp; 3 and 4 are skipped, so (EnumRoleProp)3 has no
        /// name.
        /// </summary>
        ERP_Unknown = 0,
        ERP_RoleLevel = 1,
        ERP_RoleExp = 2,
        ERP_GainFatigue = 5,
    }
    /// <summary>
    /// 服务器类型枚举定义
    /// </summary>
    public enum EnumServerType
    {
        /// <summary>
        /// PtServerInfo.ServerType is a short rather than this enum, so converting needs
        /// (EnumServerType)info.ServerType; the named values 0 to 12 all fit in a short.
        /// </summary>
        EST_Unknown = 0,
        EST_Admin = 1,
        EST_Dbcache = 2,
        EST_Logic = 3,
        EST_Branch = 4,
        EST_Fight = 5,
        EST_Map = 6,
        EST_Rank = 7,
        EST_ProxyAlloc = 8,
        EST_Proxy = 9,
        EST_Upload = 10,
        EST_Gm = 11,
        EST_Ad = 12,
    }
    /// <summary>
    /// 街头遭遇类型枚举
    /// </summary>
    public enum EnumStreetEventType
    {
        /// <summary>
        /// Shared by PtCntStreetEventInfo.EventType and PtStreetEventInfo.EventType, both of which
        /// default to ESET_Unknown.
        /// </summary>
        ESET_Unknown = 0,
        ESET_PickMoney = 1,
    }
    /// <summary>
    /// 任务完成条件枚举定义
    /// </summary>
    public enum EnumTaskCondType
    {
        /// <summary>
        /// Contiguous 1 to 47 and used as PtTaskCondInfo.CondType. Because the values are explicit,
        /// a new condition needs a new number; reusing or shifting one would map existing numbers
        /// to different names.
        /// </summary>
        ETCT_Unknown = 0,
        ETCT_VisitFriend = 1,
        ETCT_PraiseHouse = 2,
        ETCT_PraiseDog = 3,
        ETCT_DogPropReach = 4,
        ETCT_UseGoods = 5,
        ETCT_ToyInteract = 6,
        ETCT_LbsExplore = 7,
        ETCT_FurnitureInteract = 8,
        ETCT_BuyGoods = 9,
        ETCT_ChangeRoleName = 10,
        ETCT_MotionLevel = 11,
        ETCT_MotionMastery = 12,
        ETCT_ModifyRoleInfo = 13,
        ETCT_CallDog = 14,
        ETCT_WalkDog = 15,
        ETCT_WearDog = 16,
        ETCT_RoomSet = 17,
        ETCT_RoleLevel = 18,
        ETCT_DogNum = 19,
        ETCT_DogInteractive = 20,
        ETCT_AskPremier = 21,
        ETCT_PremierWin = 22,
        ETCT_TriggerStreetEvent = 23,
        ETCT_RelationShip = 24,
        ETCT_FurnitureInteractSpeed = 25,
        ETCT_FriendNum = 26,
        ETCT_StealFurnitureDrop = 27,
        ETCT_CaptureSmallAnimalInHome = 28,
        ETCT_CollectSmallAnimalNum = 29,
        ETCT_RoomSetNum = 30,
        ETCT_SpecialStreetEvent = 31,
        ETCT_CollectGoods = 32,
        ETCT_GetGoldFromSelfFurniture = 33,
        ETCT_SharePhoto = 34,
        ETCT_GiveAppScore = 35,
        ETCT_GameScore = 36,
        ETCT_StreetFightWin = 37,
        ETCT_MessageInvite = 38,
        ETCT_UploadRolePhoto = 39,
        ETCT_BindAccount = 40,
        ETCT_DogIll = 41,
        ETCT_Rob = 42,
        ETCT_TaskFinish = 43,
        ETCT_Marray = 44,
        ETCT_MarrayTimes = 45,
        ETCT_Fetation = 46,
        ETCT_FetationTimes = 47,
    }
    /// <summary>
    /// 用户狗更新类型枚举
    /// </summary>
    public enum EnumUserDogUpdType
    {
        /// <summary>
        /// Zero here is EUDUT_All rather than an unknown value, so a variable of this type that was
        /// never assigned means All.
        /// </summary>
        EUDUT_All = 0,
        EUDUT_DogBase = 1,
        EUDUT_StateInfo = 2,
        EUDUT_LevelInfo = 3,
        EUDUT_GlobalProp = 4,
        EUDUT_CareProp = 5,
        EUDUT_GameProp = 6,
        EUDUT_MatchInteraction = 7,
        EUDUT_MarryInfo = 8,
    }
    /// <summary>
    /// 用户物品出入方式枚举定义
    /// </summary>
    public enum EnumUserGoodsInOutMode
    {
        /// <summary>
        /// Values fall into three bands: 1 to 17, 61 to 74, and 101. A range test on the number
        /// separates the bands, and within the middle band 66 and 70 to 72 are unused.
        /// </summary>
        EUGIOM_Unknown = 0,
        EUGIOM_MallBuy = 1,
        EUGIOM_TradeGet = 2,
        EUGIOM_SysPresent = 3,
        EUGIOM_PlayerPresent = 4,
        EUGIOM_TaskGet = 5,
        EUGIOM_DropDown = 6,
        EUGIOM_EquipDown = 7,
        EUGIOM_RoomUnset = 8,
        EUGIOM_ChestOpen = 9,
        EUGIOM_SysBack = 10,
        EUGIOM_ActiveCard = 11,
        EUGIOM_EventGet = 12,
        EUGIOM_ExchangeIn = 13,
        EUGIOM_MailAttachRecv = 14,
        EUGIOM_LuckyDraw = 15,
        EUGIOM_Activity = 16,
        EUGIOM_SignIn = 17,
        EUGIOM_GoodsUse = 61,
        EUGIOM_TradeOut = 62,
        EUGIOM_GoodsBack = 63,
        EUGIOM_PresentPlayer = 64,
        EUGIOM_TaskOut = 65,
        EUGIOM_EquipUp = 67,
        EUGIOM_RoomSet = 68,
        EUGIOM_SysAdjust = 69,
        EUGIOM_ExchangeOut = 73,
        EUGIOM_MailAttachSend = 74,
        EUGIOM_Renew = 101,
    }
    /// <summary>
    /// 用户信息更新类型枚举
    /// </summary>
    public enum EnumUserInfoUpdType
    {
        /// <summary>
        /// As with the dog and role update enums, zero is EUIUT_All, so a default value selects
        /// every part.
        /// </summary>
        EUIUT_All = 0,
        EUIUT_LoginInfo = 1,
        EUIUT_AccountInfo = 2,
        EUIUT_OnlineInfo = 3,
        EUIUT_State = 4,
        EUIUT_GagState = 5,
    }
    /// <summary>
    /// 用户排行榜类型枚举
    /// </summary>
    public enum EnumUserRankType
    {
        /// <summary>
        /// EURT_Count is 8, one more than the last real type EURT_GuildPremierCupNum (7), so it can
        /// bound a loop over 0 to 7 or size an array; it must be raised by hand when a type is
        /// added.
        /// </summary>
        EURT_Unknown = 0,
        EURT_VisitedNum = 1,
        EURT_HouseValue = 2,
        EURT_UserLevel = 3,
        EURT_PraisedNum = 4,
        EURT_PremierWinNum = 5,
        EURT_PremierCupNum = 6,
        EURT_GuildPremierCupNum = 7,
        EURT_Count = 8,
    }
    /// <summary>
    /// 用户角色更新类型枚举
    /// </summary>
    public enum EnumUserRoleUpdType
    {
        /// <summary>
        /// Zero is EURUT_All, and EURUT_AllIns is a separate value, 1, so the two cannot be treated
        /// as the same case.
        /// </summary>
        EURUT_All = 0,
        EURUT_AllIns = 1,
        EURUT_RoleBase = 2,
        EURUT_Money = 3,
        EURUT_LevelInfo = 4,
        EURUT_ActionInfo = 5,
        EURUT_HouseInfo = 6,
        EURUT_UnlockInfo = 7,
        EURUT_GuildInfo = 8,
        EURUT_StaticNum = 9,
        EURUT_ActState = 10,
    }
    /// <summary>
    /// 实名活动卡信息
    /// </summary>
    public struct PtActiveCardInfo
    {
        /// <summary>
        /// All time fields here (AddTime, StartTime, EndTime, LastModTime) are strings, so ordering
        /// or comparing them needs parsing first. UseLimit and State are bytes limited to 0 to 255.
        /// </summary>
        public int ActiveID;
        public string CardName;
        public int CodeCapacity;
        public byte UseLimit;
        public int PresentGoodsID;
        public int PresentNum;
        public string AddTime;
        public string StartTime;
        public string EndTime;
        public byte State;
        public string LastModTime;
    }
    /// <summary>
    /// 活动配置信息
    /// </summary>
    public struct PtActivityInfo
    {
        /// <summary>
        /// Shares many field names with PtCntActivityInfo, but the two are distinct types, so
        /// moving data between them is done field by field. ActivityType defaults to EAT_Unknown.
        /// </summary>
        public EnumActivityType ActivityType;
        public int ActivityID;
        public string ActivityName;
        public string ActivityDescribe;
        public byte DayLimitInGame;
        public string DayLimitBaseTime;
        public string StartTime;
        public string EndTime;
        public byte NeedVip;
        public byte NeedMember;
        public string CondDescribe;
        /// <summary>
        /// Three numbered int condition values sit beside the text CondDescribe; the struct itself
        /// does not tie them to any EnumActivityType, so how they are read is left to the code that
        /// reads them.
        /// </summary>
        public int CondValue1;
        public int CondValue2;
        public int CondValue3;
        public string AwardDescribe;
        public int AwardCash;
        public int AwardGold;
        public string AwardGoods;
    }
    /// <summary>
    /// 广告信息
    /// </summary>
    public struct PtAdInfo
    {
        /// <summary>
        /// Uses lowercase field names, unlike the other structs here; price is a string, while
        /// point and pkg_size are ints.
        /// </summary>
        public string adid;
        public string adname;
        public string ad_copy;
        public string incentive_action;
        public string detail_incentive_action;
        public string logo_url;
        public string app_store_url;
        public string click_url;
        public string price;
        public int point;
        public int pkg_size;
        public PtStringList device_targeting;
        public PtStringList network_targeting;
        public PtStringList matching_requirements;
    }
    /// <summary>
    /// 狗祼修炼增益信息
    /// </summary>
    public struct PtAddBuffInfo
    {
        /// <summary>
        /// An int rather than EnumAddBuffType, so EABT_ values must be cast when assigned and when
        /// read.
        /// </summary>
        public int AddBuffType;
        public string AddBuffName;
        public string DogPropAdd;
        public int SpecialAddVal;
        public string Remark;
    }
    /// <summary>
    /// 元宝变动日志信息
    /// </summary>
    public struct PtCashLogInfo
    {
        /// <summary>
        /// Same field names and types as PtFreshCowryLogInfo, so only the struct type says which
        /// kind of log a record belongs to; values of the two types cannot share one typed
        /// collection.
        /// </summary>
        public long ID;
        public int UserID;
        public string RoleName;
        public byte OperType;
        public int MoneyChanged;
        public int MoneyLeft;
        public string Remark;
        public string LogTime;
    }
    /// <summary>
    /// 已开始的活动信息
    /// </summary>
    public struct PtCntActivityInfo
    {
        /// <summary>
        /// Holds ActiveParam and a byte State where PtActivityInfo has CondValue1 to CondValue3 and
        /// award amounts, so converting from PtActivityInfo drops those fields.
        /// </summary>
        public EnumActivityType ActivityType;
        public int ActivityID;
        public string ActivityName;
        public string ActivityDescribe;
        public string ActivityStartTime;
        public string ActivityEndTime;
        public byte NeedVip;
        public byte NeedMember;
        public string CondDescribe;
        public string AwardDescribe;
        public string ActiveParam;
        public byte State;
    }
    /// <summary>
    /// 缓存的地理位置探险场简要信息
    /// </summary>
    public struct PtCntLbsAddrExploreInfo
    {
        /// <summary>
        /// LordUser is a nested struct held by value. Copying this struct copies the user fields
        /// too, and on a variable they can be assigned in place, as in info.LordUser.Level = 5.
        /// </summary>
        public int LbsAddrID;
        public string C_Continent;
        public string C_Country;
        public string C_City;
        public int ExploredNum;
        public byte C_LbsPosLevel;
        public PtCntLbsPosUserInfo LordUser;
        public string LastTakeIncomeTime;
    }
    /// <summary>
    /// 地理位置探险场用户简要信息
    /// </summary>
    public struct PtCntLbsPosUserInfo
    {
        public int UserID;
        public string RoleName;
        public byte Level;
        public byte Gender;
        public string Icon;
        public int FollowUserDogID;
        public string DogNickName;
        public int DogItemID;
        public byte DogLevel;
        public string OperTime;
    }
    /// <summary>
    /// 待发邮件附赠物品信息
    /// </summary>
    public struct PtCntMailAttachSendInfo
    {
        /// <summary>
        /// Holds the same GoodsID, UniqueID and Num trio used by PtCntUserMailAttachInfo and the
        /// user goods structs, so goods can move between them by copying those three fields.
        /// </summary>
        public int GoodsID;
        public string UniqueID;
        public int Num;
    }
    /// <summary>
    /// 缓存的街头遛狗信息
    /// </summary>
    public struct PtCntStreetDogInfo
    {
        /// <summary>
        /// EquipList and PatternList are list-typed fields; copying this struct copies those fields
        /// as values, so if the list types are classes both copies share the same list.
        /// </summary>
        public int UserID;
        public int HouseNo;
        public string RoleName;
        public byte Gender;
        public string Icon;
        public byte Level;
        public int C_HouseWorth;
        public int UserDogID;
        public int DogItemID;
        public string GetTime;
        public string C_DogNickName;
        public byte C_DogGender;
        public byte C_DogLevel;
        public int C_Color;
        /// <summary>
        /// A byte rather than an enum; reading it as MarriageState needs the cast
        /// (MarriageState)info.MarryState, and any byte above 3 has no MarriageState name.
        /// </summary>
        public byte MarryState;
        public int PraisedTimes;
        public int DogScore;
        public byte MotionCount;
        public int C_DogEquipWorth;
        public PtCntUserDogEquipList EquipList;
        public PtCntUserDogPatternList PatternList;
    }
    /// <summary>
    /// 缓存的街头遭遇事件信息
    /// </summary>
    public struct PtCntStreetEventInfo
    {
        /// <summary>
        /// EventType defaults to ESET_Unknown; ConsumeBones is a short, the same type as
        /// ConsumeBones in PtStreetEventInfo and PtDogRelationShipLevelCfgInfo.
        /// </summary>
        public int HouseNo;
        public int EventID;
        public EnumStreetEventType EventType;
        public short ConsumeBones;
    }
    /// <summary>
    /// 缓存的街区前十注册狗主人信息
    /// </summary>
    public struct PtCntStreetLodgerInfo
    {
        /// <summary>
        /// C_IsOnline is a byte, not a bool, so tests must compare it with a number. DogItemIdSet
        /// is one string rather than a list, and nothing here defines how it is split.
        /// </summary>
        public int UserID;
        public string RoleName;
        public int HouseNo;
        public byte Gender;
        public string Birthday;
        public int C_Age;
        public string Country;
        public string City;
        public string Icon;
        public byte Level;
        public int HouseID;
        public string DogItemIdSet;
        public byte C_IsOnline;
    }
    /// <summary>
    /// 缓存的用户关注列表信息
    /// </summary>
    public struct PtCntUserAttentToInfo
    {
        /// <summary>
        /// Matches PtCntUserFansInfo field for field except for the leading id and the extra
        /// Explain string.
        /// </summary>
        public int AttentToUserID;
        public string AddTime;
        public string Explain;
        public string RoleName;
        public int HouseNo;
        public byte Gender;
        public string Birthday;
        public int C_Age;
        public string Country;
        public string City;
        public string Icon;
        public byte Level;
        public string DogItemIdSet;
        public byte C_IsOnline;
    }
    /// <summary>
    /// 缓存的用户动态信息
    /// </summary>
    public struct PtCntUserBroadCommentInfo
    {
        /// <summary>
        /// BroadID is a long, the same type as BroadID in PtCntUserBroadInfo, so comments can be
        /// grouped under their broadcast by comparing that field.
        /// </summary>
        public long BroadID;
        public int CommentID;
        public int SendUserID;
        public string SendRoleName;
        public byte SendIsVip;
        public string SendMemberExpireTime;
        public byte SendGender;
        public string SendIcon;
        public byte SendLevel;
        public string CommentContext;
        public string SendTime;
        public byte State;
    }
    /// <summary>
    /// 缓存的用户动态信息
    /// </summary>
    public struct PtCntUserBroadInfo
    {
        /// <summary>
        /// Holds an int C_CommentCount where PtUserBroadInfo has a CommentList, so converting
        /// between the two cannot rebuild the list from this struct.
        /// </summary>
        public long BroadID;
        public string LangType;
        public int SendUserID;
        public string SendRoleName;
        public byte SendIsVip;
        public string SendMemberExpireTime;
        public byte SendGender;
        public string SendIcon;
        public byte SendLevel;
        public string BroadContext;
        public string SendTime;
        public byte State;
        public string StateChangeTime;
        public byte SetTop;
        public string SetTopTime;
        public int C_CommentCount;
    }
    /// <summary>
    /// 缓存的用户粉丝信息
    /// </summary>
    public struct PtCntUserFansInfo
    {
        public int FansUserID;
        public string AddTime;
        public string RoleName;
        public int HouseNo;
        public byte Gender;
        public string Birthday;
        public int C_Age;
        public string Country;
        public string City;
        public string Icon;
        public byte Level;
        public string DogItemIdSet;
        public byte C_IsOnline;
    }
    /// <summary>
    /// 缓存的用户好友列表信息
    /// </summary>
    public struct PtCntUserFriendInfo
    {
        /// <summary>
        /// Holds two parallel groups: RelationShip with its C_ level and name, and RelationShipToMe
        /// with its own C_ level and name. Nothing in the struct derives a level or name from its
        /// int, so each field is set on its own.
        /// </summary>
        public int FriendUserID;
        public string AddTime;
        public string AddSource;
        public int RelationShip;
        public byte C_TodayInteractiveAddRelationShipTimes;
        public byte C_RelationShipLevel;
        public string C_RelationShipName;
        public string RoleName;
        public byte IsVip;
        public string MemberExpireTime;
        public int HouseNo;
        public byte Gender;
        public string Birthday;
        public int C_Age;
        public string Country;
        public string City;
        public string Icon;
        public byte Level;
        public string DogItemIdSet;
        public int RelationShipToMe;
        public byte C_RelationShipToMeLevel;
        public string C_RelationShipToMeName;
        public byte C_IsOnline;
    }
    /// <summary>
    /// 缓存的用户游戏日志信息
    /// </summary>
    public struct PtCntUserGameLogInfo
    {
        /// <summary>
        /// LogType and LogContext default to EGLT_Unknown and EGLC_Unknown. CommentID is a short,
        /// so values above 32767 do not fit.
        /// </summary>
        public EnumGameLogType LogType;
        public int RelatedUserID;
        public string RelatedRoleName;
        public byte RelatedGender;
        public string RelatedIcon;
        public byte RelatedLevel;
        public string LogTime;
        public EnumGameLogContext LogContext;
        public string LogParam;
        public short CommentID;
        public string CommentMsg;
        public byte FriendAudited;
    }
    /// <summary>
    /// 缓存的用户自然采集物信息
    /// </summary>
    public struct PtCntUserGatherInfo
    {
        public int GatherItemID;
        public int GatherNum;
        public string LastGatherTime;
        public int HomeTakeNum;
        public string LastHomeTakeTime;
    }
    /// <summary>
    /// 缓存的用户账户信息
    /// </summary>
    public struct PtCntUserInfo
    {
        /// <summary>
        /// Identical field list to PtUserInfo, yet the two are distinct types with no conversion
        /// between them.
        /// </summary>
        public int UserID;
        public string LoginName;
        public string PlatKey;
        public string RegTime;
        public string EMail;
        public string IdentityCard;
        public int Cash;
    }
    /// <summary>
    /// 缓存的用户邮箱附件列表信息
    /// </summary>
    public struct PtCntUserMailAttachInfo
    {
        /// <summary>
        /// AttachID is a byte, so attachment ids range from 0 to 255. IsTaked is a byte flag rather
        /// than a bool.
        /// </summary>
        public byte AttachID;
        public int GoodsID;
        public string UniqueID;
        public int Num;
        public string ExpireTime;
        public byte IsTaked;
    }
    /// <summary>
    /// 缓存的用户邮件信息
    /// </summary>
    public struct PtCntUserMailInfo
    {
        /// <summary>
        /// HasAttach is a byte kept apart from AttachList, and nothing in the struct keeps the flag
        /// and the list in agreement.
        /// </summary>
        public long MailID;
        public int SendUserID;
        public string SendRoleName;
        public byte SendGender;
        public string SendIcon;
        public string Title;
        public string Context;
        public byte HasAttach;
        public string SendTime;
        public byte IsReaded;
        public byte IsHolded;
        public PtCntUserMailAttachList AttachList;
    }
    /// <summary>
    /// 缓存的用户消息信息
    /// </summary>
    public struct PtCntUserMessageInfo
    {
        /// <summary>
        /// Same shape as PtCntUserMailInfo without Title, HasAttach and AttachList.
        /// </summary>
        public long MessageID;
        public int SendUserID;
        public string SendRoleName;
        public byte SendGender;
        public string SendIcon;
        public string Context;
        public string SendTime;
        public byte IsReaded;
        public byte IsHolded;
    }
    /// <summary>
    /// 缓存的用户被访问日志信息
    /// </summary>
    public struct PtCntUserVisitedLogInfo
    {
        public int VisitUserID;
        public string RoleName;
    }
    /// <summary>
    /// 连续登陆奖励表
    /// </summary>
    public struct PtContinuousLoginAwardInfo
    {
        /// <summary>
        /// ContinuousDay is a byte, so day numbers stop at 255. AwardGoodsID is a string, unlike
        /// the int goods ids elsewhere.
        /// </summary>
        public byte ContinuousDay;
        public int AwardCash;
        public int AwardGold;
        public int AwardGem;
        public string AwardGoodsID;
    }
    /// <summary>
    /// 犬种兑换表
    /// </summary>
    public struct PtDogExchangeInfo
    {
        /// <summary>
        /// Four fixed pairs of goods id and count stand in place of a list, so at most four inputs
        /// can be described. The layout matches PtGoodsExchangeInfo apart from TargetDogID.
        /// </summary>
        public int TargetDogID;
        public byte ExchangeWay;
        public byte CanUseCash;
        public int UseGoodsID1;
        public int UseGoodsNum1;
        public int UseGoodsID2;
        public int UseGoodsNum2;
        public int UseGoodsID3;
        public int UseGoodsNum3;
        public int UseGoodsID4;
        public int UseGoodsNum4;
    }
    /// <summary>
    /// 公犬饲养值表
    /// </summary>
    public struct PtDogInfo
    {
        /// <summary>
        /// Has one price per currency (CashPrice, GoldPrice, GemPrice). Physique uses
        /// EnumPhysiqueType and defaults to EPT_Unknown.
        /// </summary>
        public int DogItemID;
        public string DogName;
        public byte Breed;
        public string Icon;
        public byte Quality;
        public EnumPhysiqueType Physique;
        public byte Hair;
        public int DftColor;
        public string AvaTraitsList1;
        public int CashPrice;
        public int GoldPrice;
        public int GemPrice;
        public byte AvailableForCreateRole;
        public byte NeedRoleLevel;
        public int UnlockNeedCash;
        public string Describe;
        public int BornProbability;
        public byte BuyFlag;
        public byte kennel;
        public byte GiveDogSoul;
        public byte InitHealth;
        public short InitMaxBones;
        public byte FoodDuceSpeed;
        public byte WaterDuceSpeed;
        public byte CleanDuceSpeed;
        public byte IntimacyDuceSpeed;
        /// <summary>
        /// Speed, stamina and agile each have a short initial value and a byte per-level increase.
        /// Charm has only InitCharm, so code that handles the four together cannot treat them
        /// alike.
        /// </summary>
        public short InitSpeed;
        public byte LevelUpAddSpeed;
        public short InitStamina;
        public byte LevelUpAddStamina;
        public short InitAgile;
        public byte LevelUpAddAgile;
        public short InitCharm;
        public string InitMotionSet;
        public int MaturityFullAwardRoleExp;
        public int MaturityFullInteractDropID;
        /// <summary>
        /// Both interact drop ids come with a RateBase and Rate pair of ints. PtInteractDropInfo,
        /// PtLbsAddrInfo and PtStreetEventInfo use the same pairing.
        /// </summary>
        public int MaturityFullInteractDropRateBase;
        public int MaturityFullInteractDropRate;
        public int DogInteractDropID;
        public int DogInteractDropRateBase;
        public int DogInteractDropRate;
    }
    /// <summary>
    /// 公犬动作等级学习表
    /// </summary>
    public struct PtDogMotionInfo
    {
        /// <summary>
        /// MotionID and PreMotionID are shorts, matching MotionID in PtDogMotionLevelInfo and the
        /// user motion structs.
        /// </summary>
        public short MotionID;
        public string MotionName;
        public string Describe;
        public byte NeedDogLevel;
        public short PreMotionID;
        public byte PreMotionLevel;
        public int SkillUpLimit;
        public byte TrainNeedBones;
        public byte StrengthLevelLimit;
        public byte AddAttackPreStrengthLevel;
        public byte StrengthNeedDogSoul;
    }
    /// <summary>
    /// 公犬动作等级
    /// </summary>
    public struct PtDogMotionLevelInfo
    {
        public short MotionID;
        public byte Level;
        public int NeedMaturity;
        public int Score;
    }
    /// <summary>
    /// 狗属性变化信息
    /// </summary>
    public struct PtDogPropChangeInfo
    {
        /// <summary>
        /// Pairs one EnumDogProp with a signed int AddedVal, so a negative value can express a
        /// decrease; the default pair is EDP_Unknown with 0.
        /// </summary>
        public EnumDogProp DogProp;
        public int AddedVal;
    }
    /// <summary>
    /// 亲密度等级表
    /// </summary>
    public struct PtDogRelationShipLevelCfgInfo
    {
        /// <summary>
        /// RelationShipFrom and RelationShipTo give two int bounds per level. The struct does not
        /// say whether they are inclusive, so a lookup must follow whatever code fills them.
        /// </summary>
        public byte RelationShipLevel;
        public string RelationShipName;
        public int RelationShipFrom;
        public int RelationShipTo;
        public short ConsumeBones;
        public int AwardMaturity;
        public int AwardRoleExp;
    }
    /// <summary>
    /// 举报日志信息
    /// </summary>
    public struct PtExposeLogInfo
    {
        /// <summary>
        /// DealValue is a byte, while DealUserID and DealAdminUser record who handled the report as
        /// an int and a string respectively.
        /// </summary>
        public long ID;
        public int UserID;
        public string RoleName;
        public string LogTime;
        public byte DealValue;
        public int DealUserID;
        public string DealTime;
        public string DealAdminUser;
        public string Remark;
    }
    /// <summary>
    /// 贝壳变动日志信息
    /// </summary>
    public struct PtFreshCowryLogInfo
    {
        public long ID;
        public int UserID;
        public string RoleName;
        public byte OperType;
        public int MoneyChanged;
        public int MoneyLeft;
        public string Remark;
        public string LogTime;
    }
    /// <summary>
    /// 小游戏排行信息
    /// </summary>
    public struct PtGameRankInfo
    {
        /// <summary>
        /// Same fields as PtStreetFightRankInfo. PtUserRankInfo differs only in naming its position
        /// RankNo and its value RankInt.
        /// </summary>
        public int RankIdx;
        public int UserID;
        public string RoleName;
        public int HouseNo;
        public byte Gender;
        public string Icon;
        public byte Level;
        public int Score;
    }
    /// <summary>
    /// 采集物表
    /// </summary>
    public struct PtGatherItemInfo
    {
        /// <summary>
        /// GatherItemType defaults to EGIT_Unknown. HomeTakeUnitTimes is a byte limited to 255.
        /// </summary>
        public int GatherItemID;
        public string GatherItemName;
        public EnumGatherItemType GatherItemType;
        public int ParkGatherAppearRate;
        public int HomeTakeAwardGold;
        public int HomeTakeAwardGoodsID;
        public int HomeTakeAwardGoodsRate;
        public int HomeTakeAppearRate;
        public byte HomeTakeUnitTimes;
    }
    /// <summary>
    /// PtGmUserAddBuffInfo（PtCntUserAddBuffInfo 的服务器端记录）
    /// </summary>
    public struct PtGmUserAddBuffInfo
    {
        /// <summary>
        /// Matches PtUserAddBuffInfo field for field; AddBuffType again is an int and needs a cast
        /// to EnumAddBuffType.
        /// </summary>
        public int UserID;
        public int AddBuffType;
        public int TargetDogID;
        public string ExpireTime;
    }
    /// <summary>
    /// PtGmUserDogEquipInfo（PtCntUserDogEquipInfo 的服务器端记录）
    /// </summary>
    public struct PtGmUserDogEquipInfo
    {
        public int UserID;
        public int EquipID;
        public string UniqueID;
        public string ExpireTime;
    }
    /// <summary>
    /// PtGmUserDogInfo（PtCntUserDogInfo 的服务器端记录）
    /// </summary>
    public struct PtGmUserDogInfo
    {
        /// <summary>
        /// Same field names and order as PtUserDogInfo, except that its three list fields use the
        /// PtGmUser list types. A conversion therefore copies 43 scalar fields and handles the
        /// lists separately.
        /// </summary>
        public int UserID;
        public int UserDogID;
        public int DogItemID;
        public int Generations;
        public byte NoFullBlood;
        public string GetTime;
        public string NickName;
        public byte Gender;
        public byte Traits1;
        public byte DogQuality;
        public short BornMotion;
        public int Color;
        public byte State;
        public byte Level;
        public int Exp;
        public int Maturity;
        public byte Health;
        public int Illness;
        public string GetIllnessTime;
        /// <summary>
        /// Bones is a short, the same type as InitMaxBones in PtDogInfo, so the two can be compared
        /// without a cast.
        /// </summary>
        public short Bones;
        public string LastBonesCalcTime;
        public byte Obedience;
        public byte RobFatigue;
        public byte Food;
        public byte Water;
        public byte Clean;
        public byte Intimacy;
        public byte FightOrd;
        public int PraisedTimes;
        public int DogScore;
        public int PremierWinNum;
        /// <summary>
        /// A byte, as in PtCntStreetDogInfo; the same cast applies when reading it as
        /// MarriageState.
        /// </summary>
        public byte MarryState;
        public int MateUserID;
        public int MateUserDogID;
        public string LastMarryTime;
        public byte MarryTimes;
        public string LastDivorceTime;
        public string LastCopulationTime;
        public string LastFetationTime;
        public byte FetationTimes;
        public byte FetationHealth;
        public string LastParturitionTime;
        public byte ParturitionTimes;
        public PtGmUserDogEquipList EquipList;
        public PtGmUserDogPatternList PatternList;
        public PtGmUserDogMotionList MotionList;
    }
    /// <summary>
    /// PtGmUserDogMotionInfo（PtCntUserDogMotionInfo 的服务器端记录）
    /// </summary>
    public struct PtGmUserDogMotionInfo
    {
        /// <summary>
        /// Holds no dog id field, only UserID and MotionID, so which dog a motion belongs to must
        /// come from the record that holds it.
        /// </summary>
        public int UserID;
        public short MotionID;
        public byte Level;
        public int SkillExp;
        public string UpgradeTime;
        public byte StrengthLevel;
        public string StrengthTime;
    }
    /// <summary>
    /// PtGmUserDogPatternInfo（PtCntUserDogPatternInfo 的服务器端记录）
    /// </summary>
    public struct PtGmUserDogPatternInfo
    {
        /// <summary>
        /// PatternPos is a string and BornPattern a byte flag; both ExpireTime and DrawTime are
        /// unparsed strings.
        /// </summary>
        public int UserID;
        public int PatternID;
        public string PatternPos;
        public byte BornPattern;
        public string ExpireTime;
        public string DrawTime;
    }
    /// <summary>
    /// PtGmUserGoodsInfo（PtCntUserGoodsInfo 的服务器端记录）
    /// </summary>
    public struct PtGmUserGoodsInfo
    {
        public int UserID;
        public int GoodsID;
        public string UniqueID;
        public int Num;
        public string ExpireTime;
    }
    /// <summary>
    /// PtGmUserRoleInfo（PtCntUserRoleInfo 的服务器端记录）
    /// </summary>
    public struct PtGmUserRoleInfo
    {
        /// <summary>
        /// Holds Gold and GoldBag but no Cash field. Cash sits on PtUserInfo and PtCntUserInfo, so
        /// a view showing all three needs both records.
        /// </summary>
        public int UserID;
        public string RoleName;
        public byte Gender;
        public string Icon;
        public string Birthday;
        public string Country;
        public string City;
        public string Signature;
        public byte Level;
        public int Exp;
        public string MemberExpireTime;
        public int Gold;
        public int GoldBag;
        public byte GoldBagLvl;
        public string TakeGoldBagTime;
        public int PremierCup;
        public int HouseID;
        public int HouseNo;
        public string HouseUniqueID;
        public string HouseExpireTime;
        public int HousePraisedTimes;
        public string ProtectEndTime;
        public int InGuildID;
        public string InGuildName;
        public int GuildScore;
        public string OnceHasDogBreeds;
    }
    /// <summary>
    /// PtGmUserRoomInfo（PtCntUserRoomInfo 的服务器端记录）
    /// </summary>
    public struct PtGmUserRoomInfo
    {
        /// <summary>
        /// RoomID and RoomTheme are shorts; RoomSet is a list-typed field copied by value with the
        /// struct.
        /// </summary>
        public int UserID;
        public short RoomID;
        public string RoomName;
        public short RoomTheme;
        public int BaseComfort;
        public int BaseWorth;
        public PtGmUserRoomSetList RoomSet;
    }
    /// <summary>
    /// PtGmUserRoomSetInfo（PtCntUserRoomSetInfo 的服务器端记录）
    /// </summary>
    public struct PtGmUserRoomSetInfo
    {
        /// <summary>
        /// Position is three ints plus a byte PosForward. PtRoomSetChangeInfo keeps posz as a byte,
        /// so copying PosZ into it needs a cast, and in an unchecked context 300 becomes 44 (300 -
        /// 256).
        /// </summary>
        public int UserID;
        public int FurnitureID;
        public string UniqueID;
        public string ExpireTime;
        public int PosX;
        public int PosY;
        public int PosZ;
        public byte PosForward;
        public string Data1;
    }
    /// <summary>
    /// PtGmUserTaskCondInfo（PtCntUserTaskCondInfo 的服务器端记录）
    /// </summary>
    public struct PtGmUserTaskCondInfo
    {
        public int UserID;
        public byte CondID;
        public string DataWhenCreate;
    }
    /// <summary>
    /// PtGmUserTaskInfo（PtCntUserTaskInfo 的服务器端记录）
    /// </summary>
    public struct PtGmUserTaskInfo
    {
        /// <summary>
        /// State is a byte; CondList holds the condition records for this task.
        /// </summary>
        public int UserID;
        public int TaskID;
        public byte State;
        public PtGmUserTaskCondList CondList;
    }
    /// <summary>
    /// 金币商城
    /// </summary>
    public struct PtGoldMallInfo
    {
        /// <summary>
        /// One row of two ints: an amount of gold and its cash price.
        /// </summary>
        public int GoldNum;
        public int CashPrice;
    }
    /// <summary>
    /// 固定兑换表
    /// </summary>
    public struct PtGoodsExchangeInfo
    {
        public int TargetGoodsID;
        public byte ExchangeWay;
        public byte CanUseCash;
        public int UseGoodsID1;
        public int UseGoodsNum1;
        public int UseGoodsID2;
        public int UseGoodsNum2;
        public int UseGoodsID3;
        public int UseGoodsNum3;
        public int UseGoodsID4;
        public int UseGoodsNum4;
    }
    /// <summary>
    /// PtGoodsInfo
    /// </summary>
    public struct PtGoodsInfo
    {
        /// <summary>
        /// GoodsClass defaults to EGC_Unknown. SortOrder is an int key whose direction the struct
        /// does not fix.
        /// </summary>
        public int GoodsID;
        public string GoodsName;
        public EnumGoodsClass GoodsClass;
        public int SortOrder;
        public string BagClass;
        public string Icon;
        public int CumulateLimit;
        public int CashPrice;
        public int GoldPrice;
        public int GemPrice;
        public byte RepairPriceRate;
        public int SellPrice;
        public string Describe;
        public byte RecOperAct;
        public byte NeedRoleLevel;
        public int UnlockNeedCash;
        public byte UseNeedRoleLevel;
        /// <summary>
        /// Ten string slots named only by number; nothing in the struct says what each holds or
        /// parses them.
        /// </summary>
        public string Data01;
        public string Data02;
        public string Data03;
        public string Data04;
        public string Data05;
        public string Data06;
        public string Data07;
        public string Data08;
        public string Data09;
        public string Data10;
    }
    /// <summary>
    /// 商品表
    /// </summary>
    public struct PtGoodsMallInfo
    {
        /// <summary>
        /// Refers to goods through GoodsID and carries its own Curr prices. IsHotSell and IsNewSell
        /// are byte flags, not bools.
        /// </summary>
        public int MallID;
        public string ViewClass;
        public int GoodsID;
        public byte NeedMallLevel;
        public int CurrCashPrice;
        public int CurrGoldPrice;
        public int CurrGemPrice;
        public byte IsHotSell;
        public byte IsNewSell;
    }
    /// <summary>
    /// 疾病表
    /// </summary>
    public struct PtIllnessInfo
    {
        /// <summary>
        /// GetRate is a plain int; the struct has no base value to divide it by.
        /// </summary>
        public int IllnessID;
        public string IllnessName;
        public int GetRate;
    }
    /// <summary>
    /// PtIntKeyValueInfo
    /// </summary>
    public struct PtIntKeyValueInfo
    {
        /// <summary>
        /// An int key and value pair; PtKeyValueInfo is the string counterpart.
        /// </summary>
        public int Key;
        public int Value;
    }
    /// <summary>
    /// 交互掉落二级物品表
    /// </summary>
    public struct PtInteractDropGoodsInfo
    {
        /// <summary>
        /// Ten numbered string lists plus FixDropGoodsList, and a byte DropGoodsTimes; the struct
        /// does not tie DropGoodsTimes to the ten slots.
        /// </summary>
        public int InteractDropID;
        public string FixDropGoodsList;
        public byte DropGoodsTimes;
        public string DropGoodsList1;
        public string DropGoodsList2;
        public string DropGoodsList3;
        public string DropGoodsList4;
        public string DropGoodsList5;
        public string DropGoodsList6;
        public string DropGoodsList7;
        public string DropGoodsList8;
        public string DropGoodsList9;
        public string DropGoodsList10;
    }
    /// <summary>
    /// 交互掉落一级表
    /// </summary>
    public struct PtInteractDropInfo
    {
        /// <summary>
        /// DropInteractType defaults to EDIT_Unknown. InteractDropID has the same name and type as
        /// the field in PtInteractDropGoodsInfo, PtLbsAddrInfo and PtStreetEventInfo.
        /// </summary>
        public EnumDropInteractType DropInteractType;
        public int InteractDropID;
        public int OccupyRateBase;
        public int OccupyRate;
    }
    /// <summary>
    /// PtKeyValueInfo
    /// </summary>
    public struct PtKeyValueInfo
    {
        public string Key;
        public string Value;
    }
    /// <summary>
    /// 区域表
    /// </summary>
    public struct PtLbsAddrInfo
    {
        /// <summary>
        /// The Continent, Country and City strings here match those in PtCntLbsAddrExploreInfo,
        /// where they carry a C_ prefix.
        /// </summary>
        public int LbsAddrID;
        public string Continent;
        public string Country;
        public string City;
        public int InteractDropID;
        public int OccupyRateBase;
        public int OccupyRate;
    }
    /// <summary>
    /// 基站级别表
    /// </summary>
    public struct PtLbsPosLevelCfgInfo
    {
        /// <summary>
        /// The NPC level, dog id and dog level are strings rather than numbers, so they must be
        /// parsed before any numeric use.
        /// </summary>
        public byte LbsPosLevel;
        public int NeedReachExploreNum;
        public int OccupyIncome;
        public string NpcRoleName;
        public string NpcRoleLevel;
        public string NpcDogItemID;
        public string NpcDogName;
        public string NpcDogLevel;
        public string NpcAppealSet;
        public string NpcMotionSet;
    }
    /// <summary>
    /// 奖池物品表
    /// </summary>
    public struct PtLuckyDrawItemInfo
    {
        /// <summary>
        /// Keyed by GroupID together with ID. PrizeRate and GiveNum are ints.
        /// </summary>
        public int GroupID;
        public int ID;
        public int DrawItemID;
        public int GiveNum;
        public int PrizeRate;
    }
    /// <summary>
    /// 在线用户信息
    /// </summary>
    public struct PtOnlineUserInfo
    {
        public int UserID;
        public string RoleName;
        public byte Gender;
    }
    /// <summary>
    /// 野外地区
    /// </summary>
    public struct PtParkRegionInfo
    {
        /// <summary>
        /// GatherItems and CaptureTools are single strings, not lists, and nothing here defines
        /// their separators.
        /// </summary>
        public int RegionID;
        public string RegionName;
        public string GatherItems;
        public string CaptureTools;
    }
    /// <summary>
    /// 可选图案表
    /// </summary>
    public struct PtPatternInfo
    {
        /// <summary>
        /// OwnSeconds is an int, so it can hold up to 2,147,483,647. AppearInGens is a byte.
        /// </summary>
        public int PatternID;
        public string PatternName;
        public byte PatternType;
        public int CashPrice;
        public int GoldPrice;
        public int OwnSeconds;
        public int UpgradCharm;
        public byte NeedRoleLevel;
        public int UnlockNeedCash;
        public byte AppearInGens;
        public string BornPosSet;
        public int BornAppearRate;
    }
    /// <summary>
    /// 推送通知信息
    /// </summary>
    public struct PtPushNotifyInfo
    {
        /// <summary>
        /// ActType is a byte; NotifyIdList is one string rather than a list.
        /// </summary>
        public byte ActType;
        public string Title;
        public string Text;
        public string Platform;
        public string NotifyIdList;
        public string ExtraInfo;
    }
    /// <summary>
    /// 角色属性变化信息
    /// </summary>
    public struct PtRolePropChangeInfo
    {
        /// <summary>
        /// Same shape as PtDogPropChangeInfo, with an EnumRoleProp defaulting to ERP_Unknown and a
        /// signed AddedVal.
        /// </summary>
        public EnumRoleProp RoleProp;
        public int AddedVal;
    }
    /// <summary>
    /// 房间家具摆放变化信息
    /// </summary>
    public struct PtRoomSetChangeInfo
    {
        /// <summary>
        /// Uses lowercase names, and posz and posforward are bytes, while PosZ is an int in the
        /// room set structs; furnitureuniqueid plays the part of UniqueID there.
        /// </summary>
        public int furnitureid;
        public string furnitureuniqueid;
        public int posx;
        public int posy;
        public byte posz;
        public byte posforward;
    }
    /// <summary>
    /// 搜索到的用户信息
    /// </summary>
    public struct PtSearchedUserInfo
    {
        /// <summary>
        /// C_Age is an int, while Level and Gender are bytes, as in the other user summary structs.
        /// </summary>
        public int UserID;
        public string RoleName;
        public byte Gender;
        public int C_Age;
        public string Icon;
        public byte Level;
    }
    /// <summary>
    /// PtServerInfo
    /// </summary>
    public struct PtServerInfo
    {
        /// <summary>
        /// Carries two endpoints, Address with Port and OutAddress with OutPort. The ports and
        /// ServerType are shorts, which hold -32768 to 32767.
        /// </summary>
        public string ServerName;
        public short ServerType;
        public string Address;
        public short Port;
        public string OutAddress;
        public short OutPort;
        public string LogFile;
        public string LogName;
        public int MaxUserConnect;
        public int SessionID;
        public int Pressure;
        public string Envirment;
    }
    /// <summary>
    /// 街头事件表
    /// </summary>
    public struct PtStreetEventInfo
    {
        /// <summary>
        /// EventType defaults to ESET_Unknown. Award fields and the InteractDrop trio are ints, and
        /// ConsumeBones is a short.
        /// </summary>
        public int EventID;
        public EnumStreetEventType EventType;
        public string EventDesc;
        public int AwardMaturity;
        public int AwardGold;
        public int AwardExp;
        public int AwardGoodsID;
        public int AwardGoodsRate;
        public int InteractDropID;
        public int InteractDropRateBase;
        public int InteractDropRate;
        public int AppearRate;
        public short ConsumeBones;
    }
    /// <summary>
    /// 街头斗狗排行信息
    /// </summary>
    public struct PtStreetFightRankInfo
    {
        public int RankIdx;
        public int UserID;
        public string RoleName;
        public int HouseNo;
        public byte Gender;
        public string Icon;
        public byte Level;
        public int Score;
    }
    /// <summary>
    /// 任务奖励表
    /// </summary>
    public struct PtTaskAwardInfo
    {
        /// <summary>
        /// One award row: TaskID with a single GoodsID and Num, so several awards for one task take
        /// several rows.
        /// </summary>
        public int TaskID;
        public int GoodsID;
        public int Num;
        public string AwardDesc;
    }
    /// <summary>
    /// 任务条件表
    /// </summary>
    public struct PtTaskCondInfo
    {
        /// <summary>
        /// CondID is a byte, as in the user task condition structs. Param1 to Param3 are strings
        /// that nothing here parses.
        /// </summary>
        public int TaskID;
        public byte CondID;
        public EnumTaskCondType CondType;
        public string Param1;
        public string Param2;
        public string Param3;
        public string CondDesc;
    }
    /// <summary>
    /// 任务表
    /// </summary>
    public struct PtTaskInfo
    {
        /// <summary>
        /// PreTaskID is an int and TaskType a byte; StartDate and EndDate are unparsed strings.
        /// </summary>
        public int TaskID;
        public string TaskName;
        public byte TaskType;
        public int PreTaskID;
        public byte NeedRoleLevel;
        public int FinishableCash;
        public string StartDate;
        public string EndDate;
        public string TaskDesc;
    }
    /// <summary>
    /// PtThreeElementInfo
    /// </summary>
    public struct PtThreeElementInfo
    {
        /// <summary>
        /// Three strings with no type or meaning attached beyond their order.
        /// </summary>
        public string Element1;
        public string Element2;
        public string Element3;
    }
    /// <summary>
    /// PtUserAddBuffInfo（PtCntUserAddBuffInfo 的服务器端记录）
    /// </summary>
    public struct PtUserAddBuffInfo
    {
        /// <summary>
        /// Matches PtGmUserAddBuffInfo field for field.
        /// </summary>
        public int UserID;
        public int AddBuffType;
        public int TargetDogID;
        public string ExpireTime;
    }
    /// <summary>
    /// PtUserAttentToInfo
    /// </summary>
    public struct PtUserAttentToInfo
    {
        /// <summary>
        /// Compared with PtCntUserAttentToInfo, it adds a leading UserID and lacks C_Age and
        /// C_IsOnline.
        /// </summary>
        public int UserID;
        public int AttentToUserID;
        public string AddTime;
        public string Explain;
        public string RoleName;
        public int HouseNo;
        public byte Gender;
        public string Birthday;
        public string Country;
        public string City;
        public string Icon;
        public byte Level;
        public string DogItemIdSet;
    }
    /// <summary>
    /// PtUserBabyDogInfo
    /// </summary>
    public struct PtUserBabyDogInfo
    {
        /// <summary>
        /// BabyDogID is a long. Two owner-and-dog pairs appear: the mate's (MateUserID,
        /// MateUserDogID) and the taker's (TakeUserID, TakeUserDogID). State and HoldDays are
        /// bytes.
        /// </summary>
        public long BabyDogID;
        public int UserID;
        public int UserDogID;
        public int MateUserID;
        public string MateRoleName;
        public int MateUserDogID;
        public string MateDogNickName;
        public byte MateDogGender;
        public int DogItemID;
        public int Generations;
        public byte NoFullBlood;
        public byte Traits1;
        public string BirthTime;
        public string NickName;
        public byte Gender;
        public int Color;
        public string ExchangeCode;
        public byte HoldDays;
        public int PatternID;
        public string PatternPos;
        public byte State;
        public string StateChangeTime;
        public int TakeUserID;
        public int TakeUserDogID;
    }
    /// <summary>
    /// PtUserBroadCommentInfo
    /// </summary>
    public struct PtUserBroadCommentInfo
    {
        /// <summary>
        /// Same fields as PtCntUserBroadCommentInfo plus StateChangeTime.
        /// </summary>
        public long BroadID;
        public int CommentID;
        public int SendUserID;
        public string SendRoleName;
        public byte SendIsVip;
        public string SendMemberExpireTime;
        public byte SendGender;
        public string SendIcon;
        public byte SendLevel;
        public string CommentContext;
        public string SendTime;
        public byte State;
        public string StateChangeTime;
    }
    /// <summary>
    /// PtUserBroadInfo
    /// </summary>
    public struct PtUserBroadInfo
    {
        /// <summary>
        /// Has a CommentList where PtCntUserBroadInfo has C_CommentCount; the other fields share
        /// names.
        /// </summary>
        public long BroadID;
        public string LangType;
        public int SendUserID;
        public string SendRoleName;
        public byte SendIsVip;
        public string SendMemberExpireTime;
        public byte SendGender;
        public string SendIcon;
        public byte SendLevel;
        public string BroadContext;
        public string SendTime;
        public byte State;
        public string StateChangeTime;
        public byte SetTop;
        public string SetTopTime;
        public PtUserBroadCommentList CommentList;
    }
    /// <summary>
    /// PtUserDogEquipInfo（PtCntUserDogEquipInfo 的服务器端记录）
    /// </summary>
    public struct PtUserDogEquipInfo
    {
        /// <summary>
        /// Matches PtGmUserDogEquipInfo field for field.
        /// </summary>
        public int UserID;
        public int EquipID;
        public string UniqueID;
        public string ExpireTime;
    }
    /// <summary>
    /// PtUserDogInfo（PtCntUserDogInfo 的服务器端记录）
    /// </summary>
    public struct PtUserDogInfo
    {
        /// <summary>
        /// Same layout as PtGmUserDogInfo, with PtUser list types for EquipList, PatternList and
        /// MotionList.
        /// </summary>
        public int UserID;
        public int UserDogID;
        public int DogItemID;
        public int Generations;
        public byte NoFullBlood;
        public string GetTime;
        public string NickName;
        public byte Gender;
        public byte Traits1;
        public byte DogQuality;
        public short BornMotion;
        public int Color;
        public byte State;
        public byte Level;
        public int Exp;
        public int Maturity;
        public byte Health;
        public int Illness;
        public string GetIllnessTime;
        public short Bones;
        public string LastBonesCalcTime;
        public byte Obedience;
        public byte RobFatigue;
        public byte Food;
        public byte Water;
        public byte Clean;
        public byte Intimacy;
        public byte FightOrd;
        public int PraisedTimes;
        public int DogScore;
        public int PremierWinNum;
        public byte MarryState;
        public int MateUserID;
        public int MateUserDogID;
        public string LastMarryTime;
        public byte MarryTimes;
        public string LastDivorceTime;
        public string LastCopulationTime;
        public string LastFetationTime;
        public byte FetationTimes;
        public byte FetationHealth;
        public string LastParturitionTime;
        public byte ParturitionTimes;
        public PtUserDogEquipList EquipList;
        public PtUserDogPatternList PatternList;
        public PtUserDogMotionList MotionList;
    }
    /// <summary>
    /// PtUserDogMotionInfo（PtCntUserDogMotionInfo 的服务器端记录）
    /// </summary>
    public struct PtUserDogMotionInfo
    {
        /// <summary>
        /// Like PtGmUserDogMotionInfo, it holds no dog id field.
        /// </summary>
        public int UserID;
        public short MotionID;
        public byte Level;
        public int SkillExp;
        public string UpgradeTime;
        public byte StrengthLevel;
        public string StrengthTime;
    }
    /// <summary>
    /// PtUserDogPatternInfo（PtCntUserDogPatternInfo 的服务器端记录）
    /// </summary>
    public struct PtUserDogPatternInfo
    {
        public int UserID;
        public int PatternID;
        public string PatternPos;
        public byte BornPattern;
        public string ExpireTime;
        public string DrawTime;
    }
    /// <summary>
    /// PtUserFansInfo
    /// </summary>
    public struct PtUserFansInfo
    {
        /// <summary>
        /// Compared with PtCntUserFansInfo, it adds UserID and lacks C_Age and C_IsOnline.
        /// </summary>
        public int UserID;
        public int FansUserID;
        public string AddTime;
        public string RoleName;
        public int HouseNo;
        public byte Gender;
        public string Birthday;
        public string Country;
        public string City;
        public string Icon;
        public byte Level;
        public string DogItemIdSet;
    }
    /// <summary>
    /// PtUserFriendInfo
    /// </summary>
    public struct PtUserFriendInfo
    {
        /// <summary>
        /// Stores LastInteractiveAddRelationShipTime and no C_ level or name fields, unlike
        /// PtCntUserFriendInfo.
        /// </summary>
        public int UserID;
        public int FriendUserID;
        public string AddTime;
        public string AddSource;
        public int RelationShip;
        public byte TodayInteractiveAddRelationShipTimes;
        public string LastInteractiveAddRelationShipTime;
        public string RoleName;
        public byte IsVip;
        public string MemberExpireTime;
        public int HouseNo;
        public byte Gender;
        public string Birthday;
        public string Country;
        public string City;
        public string Icon;
        public byte Level;
        public string DogItemIdSet;
        public int RelationShipToMe;
    }
    /// <summary>
    /// PtUserGameLogInfo（PtCntUserGameLogInfo 的服务器端记录）
    /// </summary>
    public struct PtUserGameLogInfo
    {
        /// <summary>
        /// Same fields as PtCntUserGameLogInfo preceded by UserID.
        /// </summary>
        public int UserID;
        public EnumGameLogType LogType;
        public int RelatedUserID;
        public string RelatedRoleName;
        public byte RelatedGender;
        public string RelatedIcon;
        public byte RelatedLevel;
        public string LogTime;
        public EnumGameLogContext LogContext;
        public string LogParam;
        public short CommentID;
        public string CommentMsg;
        public byte FriendAudited;
    }
    /// <summary>
    /// 用户小游戏成绩信息
    /// </summary>
    public struct PtUserGameScoreInfo
    {
        /// <summary>
        /// GameID is a short and GameMode a byte; UpdateTimes is an int.
        /// </summary>
        public int UserID;
        public int UserDogID;
        public short GameID;
        public byte GameMode;
        public int Score;
        public string RecTime;
        public int UpdateTimes;
    }
    /// <summary>
    /// PtUserGatherInfo（PtCntUserGatherInfo 的服务器端记录）
    /// </summary>
    public struct PtUserGatherInfo
    {
        public int UserID;
        public int GatherItemID;
        public int GatherNum;
        public string LastGatherTime;
        public int HomeTakeNum;
        public string LastHomeTakeTime;
    }
    /// <summary>
    /// PtUserGoodsInfo（PtCntUserGoodsInfo 的服务器端记录）
    /// </summary>
    public struct PtUserGoodsInfo
    {
        /// <summary>
        /// Matches PtGmUserGoodsInfo field for field.
        /// </summary>
        public int UserID;
        public int GoodsID;
        public string UniqueID;
        public int Num;
        public string ExpireTime;
    }
    /// <summary>
    /// PtUserInfo（PtCntUserInfo 的服务器端记录）
    /// </summary>
    public struct PtUserInfo
    {
        /// <summary>
        /// Matches PtCntUserInfo field for field.
        /// </summary>
        public int UserID;
        public string LoginName;
        public string PlatKey;
        public string RegTime;
        public string EMail;
        public string IdentityCard;
        public int Cash;
    }
    /// <summary>
    /// PtUserMailInfo
    /// </summary>
    public struct PtUserMailInfo
    {
        /// <summary>
        /// Attach is a single string where PtCntUserMailInfo has AttachList. It adds ReadTime and
        /// HoldTime beside the byte flags.
        /// </summary>
        public long MailID;
        public int UserID;
        public int SendUserID;
        public string SendRoleName;
        public byte SendGender;
        public string SendIcon;
        public string Title;
        public string Context;
        public byte HasAttach;
        public string Attach;
        public string SendTime;
        public byte IsReaded;
        public string ReadTime;
        public byte IsHolded;
        public string HoldTime;
    }
    /// <summary>
    /// PtUserMessageInfo
    /// </summary>
    public struct PtUserMessageInfo
    {
        /// <summary>
        /// Adds UserID, ReadTime and HoldTime to the fields of PtCntUserMessageInfo.
        /// </summary>
        public long MessageID;
        public int UserID;
        public int SendUserID;
        public string SendRoleName;
        public byte SendGender;
        public string SendIcon;
        public string Context;
        public string SendTime;
        public byte IsReaded;
        public string ReadTime;
        public byte IsHolded;
        public string HoldTime;
    }
    /// <summary>
    /// 用户操作行为信息
    /// </summary>
    public struct PtUserOperActInfo
    {
        /// <summary>
        /// ActState defaults to ERAS_InHome (0); ActTime is a string.
        /// </summary>
        public int UserID;
        public EnumRoleActState ActState;
        public string ActTime;
    }
    /// <summary>
    /// 用户排行信息
    /// </summary>
    public struct PtUserRankInfo
    {
        public int RankNo;
        public int UserID;
        public string RoleName;
        public int HouseNo;
        public byte Gender;
        public string Icon;
        public byte Level;
        public int RankInt;
    }
    /// <summary>
    /// PtUserRoomInfo（PtCntUserRoomInfo 的服务器端记录）
    /// </summary>
    public struct PtUserRoomInfo
    {
        /// <summary>
        /// Matches PtGmUserRoomInfo except that RoomSet uses PtUserRoomSetList.
        /// </summary>
        public int UserID;
        public short RoomID;
        public string RoomName;
        public short RoomTheme;
        public int BaseComfort;
        public int BaseWorth;
        public PtUserRoomSetList RoomSet;
    }
    /// <summary>
    /// PtUserRoomSetInfo（PtCntUserRoomSetInfo 的服务器端记录）
    /// </summary>
    public struct PtUserRoomSetInfo
    {
        /// <summary>
        /// Same position layout as PtGmUserRoomSetInfo, so the byte-cast rule for posz applies here
        /// too.
        /// </summary>
        public int UserID;
        public int FurnitureID;
        public string UniqueID;
        public string ExpireTime;
        public int PosX;
        public int PosY;
        public int PosZ;
        public byte PosForward;
        public string Data1;
    }
    /// <summary>
    /// 用户街头斗狗信息
    /// </summary>
    public struct PtUserStreetFightInfo
    {
        /// <summary>
        /// PremierID is a long. PremierResult and FightEvaluate are bytes, and AwardScore is an
        /// int.
        /// </summary>
        public int UserID;
        public long PremierID;
        public int DstUserID;
        public byte PremierResult;
        public byte FightEvaluate;
        public int AwardScore;
        public string FightTime;
    }
    /// <summary>
    /// PtUserSvrInfo
    /// </summary>
    public struct PtUserSvrInfo
    {
        /// <summary>
        /// IsGM is a byte flag; AllocSvrList is a key-value list field.
        /// </summary>
        public int UserID;
        public string LoginName;
        public string MacCode;
        public byte IsGM;
        public string LoginTime;
        public string LoginIP;
        public string Remark;
        public PtKeyValueList AllocSvrList;
    }
    /// <summary>
    /// PtUserTaskCondInfo（PtCntUserTaskCondInfo 的服务器端记录）
    /// </summary>
    public struct PtUserTaskCondInfo
    {
        public int UserID;
        public byte CondID;
        public string DataWhenCreate;
    }
    /// <summary>
    /// PtUserTaskInfo（PtCntUserTaskInfo 的服务器端记录）
    /// </summary>
    public struct PtUserTaskInfo
    {
        /// <summary>
        /// State is a byte; CondList uses PtUserTaskCondList.
        /// </summary>
        public int UserID;
        public int TaskID;
        public byte State;
        public PtUserTaskCondList CondList;
    }
    /// <summary>
    /// PtUserVisitedLogInfo（PtCntUserVisitedLogInfo 的服务器端记录）
    /// </summary>
    public struct PtUserVisitedLogInfo
    {
        public int UserID;
        public int VisitUserID;
        public string RoleName;
    }
    /// <summary>
    /// 访问用户信息
    /// </summary>
    public struct PtVisitUserInfo
    {
        /// <summary>
        /// A five-field user summary; the same fields appear in most of the cached user structs
        /// above.
        /// </summary>
        public int UserID;
        public string RoleName;
        public byte Gender;
        public string Icon;
        public byte Level;
    }
}
