/*
 * Serializes the game's configuration table rows, plus two enums, for the network protocol, as
 * static members of a partial METHODS class. Each row type has a _Write method that pushes its
 * fields into an InStream. Its _Read method builds a new row from an OutStream by pulling the same
 * fields back in the same order with the same read calls. Enum fields inside a row are handed to
 * the matching Enum..._Write or Enum..._Read helper, and the two list types wrap a row type behind
 * a ushort element count. Nothing marks where one field ends and the next begins, so a Write and
 * its Read must be changed together.
 */
using System;

namespace protocol
{
    public partial class METHODS
    {
        //------------------------------ struct s define -------------------------
        public static void PtGoodsMallInfo_Write(VirtualWorld.InStream ins, PtGoodsMallInfo v)		//商品表
        {
		// Fields go out in declaration order with no tags between them. MallID and GoodsID are
		// ints, ViewClass is a string, the mall level and both flags use WriteByte, and the three
		// prices are ints. Reordering a line or changing its write call here shifts every later
		// field for the reader.
		ins.WriteInt(v.MallID);		//商城表ID
		ins.WriteString(v.ViewClass);		//商品所属界面
		ins.WriteInt(v.GoodsID);		//商品ID
		ins.WriteByte(v.NeedMallLevel);		//需要商城等级
		ins.WriteInt(v.CurrCashPrice);		//现在钻石价格
		ins.WriteInt(v.CurrGoldPrice);		//现在金币价格
		ins.WriteInt(v.CurrGemPrice);		//现在灵石价格
		ins.WriteByte(v.IsHotSell);		//是否热销
		ins.WriteByte(v.IsNewSell);		//是否新品
        }
        /// <summary>
        /// Mirror of PtGoodsMallInfo_Write. It reads the nine fields in the order and with the
        /// calls used there, so the stream ends up just past IsNewSell for whatever the caller
        /// reads next.
        /// </summary>
        public static void PtGoodsMallInfo_Read(VirtualWorld.OutStream os, out PtGoodsMallInfo v)
        {
            // The row is created before any read, so the out parameter is assigned first. Each
            // following assignment consumes the next field from os.
            v = new PtGoodsMallInfo();
		v.MallID = os.ReadInt();		//商城表ID
		v.ViewClass = os.ReadString();		//商品所属界面
		v.GoodsID = os.ReadInt();		//商品ID
		v.NeedMallLevel = os.ReadByte();		//需要商城等级
		v.CurrCashPrice = os.ReadInt();		//现在钻石价格
		v.CurrGoldPrice = os.ReadInt();		//现在金币价格
		v.CurrGemPrice = os.ReadInt();		//现在灵石价格
		v.IsHotSell = os.ReadByte();		//是否热销
		v.IsNewSell = os.ReadByte();		//是否新品
        }
        /// <summary>
        /// The widest row in this file. Ints, strings, bytes and shorts are interleaved, and
        /// Physique is handed to EnumPhysiqueType_Write, so its encoding is whatever that helper
        /// emits. Any field added here needs the same position and matching read call in
        /// PtDogInfo_Read.
        /// </summary>
        public static void PtDogInfo_Write(VirtualWorld.InStream ins, PtDogInfo v)		//公犬饲养值表
        {
		ins.WriteInt(v.DogItemID);		//宠物宝箱物品编号
		ins.WriteString(v.DogName);		//公犬名字
		ins.WriteByte(v.Breed);		//犬类编号
		ins.WriteString(v.Icon);		//物品ICON贴图名
		ins.WriteByte(v.Quality);		//物品品质{EulItemQuality}
		// The enum is written in place between Quality and Hair, so PtDogInfo_Read must call
		// EnumPhysiqueType_Read at the same position.
		EnumPhysiqueType_Write(ins, v.Physique);		//体态类型
		ins.WriteByte(v.Hair);		//毛发类型（0-短毛，1-长毛，2-卷毛）
		ins.WriteInt(v.DftColor);		//默认武装颜色
		ins.WriteString(v.AvaTraitsList1);		//特征类形的默认值
		ins.WriteInt(v.CashPrice);		//钻石价格
		ins.WriteInt(v.GoldPrice);		//金币价格
		ins.WriteInt(v.GemPrice);		//灵石价格
		ins.WriteByte(v.AvailableForCreateRole);		//可否用于创建角色
		ins.WriteByte(v.NeedRoleLevel);		//解锁等级
		ins.WriteInt(v.UnlockNeedCash);		//解锁所需钻石
		ins.WriteString(v.Describe);		//犬种描述
		ins.WriteInt(v.BornProbability);		//可生概率
		ins.WriteByte(v.BuyFlag);		//是否购买NpcInfo.BuyFlag
		ins.WriteByte(v.kennel);		//窝类型'kennel',玫瑰，简约，奢华
		ins.WriteByte(v.GiveDogSoul);		//赠送后获得的犬魂数量
		ins.WriteByte(v.InitHealth);		//初始健康（化）
		// InitMaxBones is the first short in this row. The reader must use ReadShort here and not
		// ReadByte or ReadInt, or every following field is read from the wrong place.
		ins.WriteShort(v.InitMaxBones);		//初始骨头存储最大值
		ins.WriteByte(v.FoodDuceSpeed);		//食物的降低速度（每小时降低值)
		ins.WriteByte(v.WaterDuceSpeed);		//水的降低速度（每小时降低值)
		ins.WriteByte(v.CleanDuceSpeed);		//卫生的降低速度（每小时降低值)
		ins.WriteByte(v.IntimacyDuceSpeed);		//亲密度的降低速度（每小时降低值)
		// Each base stat (speed, stamina, agile) is a short followed by its per-level bonus as a
		// byte. The short/byte alternation must be kept exactly, since the reader uses it to find
		// InitCharm.
		ins.WriteShort(v.InitSpeed);		//初始速度（mpk）
		ins.WriteByte(v.LevelUpAddSpeed);		//等级提升后速度加成（mpk）
		ins.WriteShort(v.InitStamina);		//初始耐力（ig）
		ins.WriteByte(v.LevelUpAddStamina);		//等级提升后体力加成（ig）
		ins.WriteShort(v.InitAgile);		//初始敏捷（ig）
		ins.WriteByte(v.LevelUpAddAgile);		//等级提升后敏捷加成（ig）
		ins.WriteShort(v.InitCharm);		//初始魅力值
		ins.WriteString(v.InitMotionSet);		//初始动作集合
		// The trailing seven ints are one award int, then two drop plans each written as ID, base,
		// rate. A rate and its base are told apart only by position, so swapping two of these
		// lines swaps their meaning without any error.
		ins.WriteInt(v.MaturityFullAwardRoleExp);		//成犬成熟度满时赠送角色经验
		ins.WriteInt(v.MaturityFullInteractDropID);		//成犬成熟度满时掉落方案编号
		ins.WriteInt(v.MaturityFullInteractDropRateBase);		//成犬成熟度满时掉落方案概率值基础值
		ins.WriteInt(v.MaturityFullInteractDropRate);		//成犬成熟度满时掉落方案概率值
		ins.WriteInt(v.DogInteractDropID);		//成犬与机器犬进行交换的时候掉落编号
		ins.WriteInt(v.DogInteractDropRateBase);		//成犬与机器狗交互概率基础数值
		ins.WriteInt(v.DogInteractDropRate);		//成犬与机器狗交互概率
        }
        /// <summary>
        /// Rebuilds a PtDogInfo field by field in the order PtDogInfo_Write emits it, ending after
        /// DogInteractDropRate.
        /// </summary>
        public static void PtDogInfo_Read(VirtualWorld.OutStream os, out PtDogInfo v)
        {
            v = new PtDogInfo();
		v.DogItemID = os.ReadInt();		//宠物宝箱物品编号
		v.DogName = os.ReadString();		//公犬名字
		v.Breed = os.ReadByte();		//犬类编号
		v.Icon = os.ReadString();		//物品ICON贴图名
		v.Quality = os.ReadByte();		//物品品质{EulItemQuality}
		// Physique is passed as an out argument on the new row, so the enum helper fills the field
		// straight from the stream at this position.
		EnumPhysiqueType_Read(os, out v.Physique);		//体态类型
		v.Hair = os.ReadByte();		//毛发类型（0-短毛，1-长毛，2-卷毛）
		v.DftColor = os.ReadInt();		//默认武装颜色
		v.AvaTraitsList1 = os.ReadString();		//特征类形的默认值
		v.CashPrice = os.ReadInt();		//钻石价格
		v.GoldPrice = os.ReadInt();		//金币价格
		v.GemPrice = os.ReadInt();		//灵石价格
		v.AvailableForCreateRole = os.ReadByte();		//可否用于创建角色
		v.NeedRoleLevel = os.ReadByte();		//解锁等级
		v.UnlockNeedCash = os.ReadInt();		//解锁所需钻石
		v.Describe = os.ReadString();		//犬种描述
		v.BornProbability = os.ReadInt();		//可生概率
		v.BuyFlag = os.ReadByte();		//是否购买NpcInfo.BuyFlag
		v.kennel = os.ReadByte();		//窝类型'kennel',玫瑰，简约，奢华
		v.GiveDogSoul = os.ReadByte();		//赠送后获得的犬魂数量
		v.InitHealth = os.ReadByte();		//初始健康（化）
		v.InitMaxBones = os.ReadShort();		//初始骨头存储最大值
		v.FoodDuceSpeed = os.ReadByte();		//食物的降低速度（每小时降低值)
		v.WaterDuceSpeed = os.ReadByte();		//水的降低速度（每小时降低值)
		v.CleanDuceSpeed = os.ReadByte();		//卫生的降低速度（每小时降低值)
		v.IntimacyDuceSpeed = os.ReadByte();		//亲密度的降低速度（每小时降低值)
		// InitSpeed, InitStamina, InitAgile and InitCharm are read as shorts and each level-up
		// bonus as a byte, matching the writer's calls one for one.
		v.InitSpeed = os.ReadShort();		//初始速度（mpk）
		v.LevelUpAddSpeed = os.ReadByte();		//等级提升后速度加成（mpk）
		v.InitStamina = os.ReadShort();		//初始耐力（ig）
		v.LevelUpAddStamina = os.ReadByte();		//等级提升后体力加成（ig）
		v.InitAgile = os.ReadShort();		//初始敏捷（ig）
		v.LevelUpAddAgile = os.ReadByte();		//等级提升后敏捷加成（ig）
		v.InitCharm = os.ReadShort();		//初始魅力值
		v.InitMotionSet = os.ReadString();		//初始动作集合
		v.MaturityFullAwardRoleExp = os.ReadInt();		//成犬成熟度满时赠送角色经验
		v.MaturityFullInteractDropID = os.ReadInt();		//成犬成熟度满时掉落方案编号
		v.MaturityFullInteractDropRateBase = os.ReadInt();		//成犬成熟度满时掉落方案概率值基础值
		v.MaturityFullInteractDropRate = os.ReadInt();		//成犬成熟度满时掉落方案概率值
		v.DogInteractDropID = os.ReadInt();		//成犬与机器犬进行交换的时候掉落编号
		v.DogInteractDropRateBase = os.ReadInt();		//成犬与机器狗交互概率基础数值
		v.DogInteractDropRate = os.ReadInt();		//成犬与机器狗交互概率
        }
        /// <summary>
        /// Twelve fields in fixed order, ints and bytes mixed with the two strings PatternName and
        /// BornPosSet. PtPatternInfo_Read must match it exactly.
        /// </summary>
        public static void PtPatternInfo_Write(VirtualWorld.InStream ins, PtPatternInfo v)		//可选图案表
        {
		ins.WriteInt(v.PatternID);		//图案ID,010203040506
		ins.WriteString(v.PatternName);		//图案名称
		ins.WriteByte(v.PatternType);		//图案大类,0颜色,1特征
		ins.WriteInt(v.CashPrice);		//解锁直接价格货币
		ins.WriteInt(v.GoldPrice);		//解锁直接价格金币
		// The permanence rule in the field note is not applied here. OwnSeconds is passed to
		// WriteInt exactly as given.
		ins.WriteInt(v.OwnSeconds);		//持续有效时间秒,<0表示永久
		ins.WriteInt(v.UpgradCharm);		//升级奥雅魅力
		ins.WriteByte(v.NeedRoleLevel);		//需要角色等级
		ins.WriteInt(v.UnlockNeedCash);		//解锁所需钻石
		ins.WriteByte(v.AppearInGens);		//出现在转种支路中
		ins.WriteString(v.BornPosSet);		//出生时所具有的颜色位置集合
		ins.WriteInt(v.BornAppearRate);		//与其他备选active>0局部变量的概率
        }
        /// <summary>
        /// Reads the pattern row back in writer order. PatternType, NeedRoleLevel and AppearInGens
        /// are the three ReadByte fields.
        /// </summary>
        public static void PtPatternInfo_Read(VirtualWorld.OutStream os, out PtPatternInfo v)
        {
            v = new PtPatternInfo();
		v.PatternID = os.ReadInt();		//图案ID,010203040506
		v.PatternName = os.ReadString();		//图案名称
		v.PatternType = os.ReadByte();		//图案大类,0颜色,1特征
		v.CashPrice = os.ReadInt();		//解锁直接价格货币
		v.GoldPrice = os.ReadInt();		//解锁直接价格金币
		v.OwnSeconds = os.ReadInt();		//持续有效时间秒,<0表示永久
		v.UpgradCharm = os.ReadInt();		//升级奥雅魅力
		v.NeedRoleLevel = os.ReadByte();		//需要角色等级
		v.UnlockNeedCash = os.ReadInt();		//解锁所需钻石
		v.AppearInGens = os.ReadByte();		//出现在转种支路中
		v.BornPosSet = os.ReadString();		//出生时所具有的颜色位置集合
		v.BornAppearRate = os.ReadInt();		//与其他备选active>0局部变量的概率
        }
        /// <summary>
        /// Five fields with no per-field notes. DogPropAdd and Remark are sent as opaque strings,
        /// and nothing inside DogPropAdd is parsed at this layer.
        /// </summary>
        public static void PtAddBuffInfo_Write(VirtualWorld.InStream ins, PtAddBuffInfo v)		//buff增加值
        {
		ins.WriteInt(v.AddBuffType);
		ins.WriteString(v.AddBuffName);
		ins.WriteString(v.DogPropAdd);
		ins.WriteInt(v.SpecialAddVal);
		ins.WriteString(v.Remark);
        }
        /// <summary>
        /// Pairs with PtAddBuffInfo_Write. The int, string, string, int, string sequence must match
        /// call for call.
        /// </summary>
        public static void PtAddBuffInfo_Read(VirtualWorld.OutStream os, out PtAddBuffInfo v)
        {
            v = new PtAddBuffInfo();
		v.AddBuffType = os.ReadInt();
		v.AddBuffName = os.ReadString();
		v.DogPropAdd = os.ReadString();
		v.SpecialAddVal = os.ReadInt();
		v.Remark = os.ReadString();
        }
        /// <summary>
        /// The condition type sits between CondID and the three string parameters and is encoded by
        /// EnumTaskCondType_Write. The parameters are strings, so numeric conditions travel as
        /// text.
        /// </summary>
        public static void PtTaskCondInfo_Write(VirtualWorld.InStream ins, PtTaskCondInfo v)		//任务条件表
        {
		ins.WriteInt(v.TaskID);		//任务ID
		ins.WriteByte(v.CondID);		//条件ID
		EnumTaskCondType_Write(ins, v.CondType);		//条件类型
		ins.WriteString(v.Param1);		//条件参数1
		ins.WriteString(v.Param2);		//条件参数2
		ins.WriteString(v.Param3);		//条件参数3
		ins.WriteString(v.CondDesc);		//提示描述
        }
        /// <summary>
        /// Reads the condition row back. The enum field is decoded by EnumTaskCondType_Read at the
        /// same position the writer used, before the three parameters.
        /// </summary>
        public static void PtTaskCondInfo_Read(VirtualWorld.OutStream os, out PtTaskCondInfo v)
        {
            v = new PtTaskCondInfo();
		v.TaskID = os.ReadInt();		//任务ID
		v.CondID = os.ReadByte();		//条件ID
		EnumTaskCondType_Read(os, out v.CondType);		//条件类型
		v.Param1 = os.ReadString();		//条件参数1
		v.Param2 = os.ReadString();		//条件参数2
		v.Param3 = os.ReadString();		//条件参数3
		v.CondDesc = os.ReadString();		//提示描述
        }
        /// <summary>
        /// Three ints, then a string. Nothing is checked, so a zero or negative Num is written
        /// exactly as given.
        /// </summary>
        public static void PtTaskAwardInfo_Write(VirtualWorld.InStream ins, PtTaskAwardInfo v)		//任务奖励表
        {
		ins.WriteInt(v.TaskID);		//任务ID
		ins.WriteInt(v.GoodsID);		//奖励物品ID
		ins.WriteInt(v.Num);		//物品数量
		ins.WriteString(v.AwardDesc);		//奖励描述
        }
        public static void PtTaskAwardInfo_Read(VirtualWorld.OutStream os, out PtTaskAwardInfo v)
        {
            v = new PtTaskAwardInfo();
		v.TaskID = os.ReadInt();		//任务ID
		v.GoodsID = os.ReadInt();		//奖励物品ID
		v.Num = os.ReadInt();		//物品数量
		v.AwardDesc = os.ReadString();		//奖励描述
        }
        /// <summary>
        /// StartDate and EndDate are sent as strings, not numeric times, so their format is
        /// whatever the row holds and is not checked here. TaskType and NeedRoleLevel are the two
        /// WriteByte fields.
        /// </summary>
        public static void PtTaskInfo_Write(VirtualWorld.InStream ins, PtTaskInfo v)		//任务表
        {
		ins.WriteInt(v.TaskID);		//任务ID
		ins.WriteString(v.TaskName);		//任务名称
		ins.WriteByte(v.TaskType);		//任务类型,0未知，1新手引导类，2主线，3支线
		ins.WriteInt(v.PreTaskID);		//前置任务ID
		ins.WriteByte(v.NeedRoleLevel);		//需要角色等级
		ins.WriteInt(v.FinishableCash);		//可MASK完成的钻石数
		ins.WriteString(v.StartDate);		//开始时间
		ins.WriteString(v.EndDate);		//结束时间
		ins.WriteString(v.TaskDesc);		//任务描述
        }
        /// <summary>
        /// Reads the task row back in writer order. PreTaskID is just an int here, and nothing
        /// checks that the task it names exists.
        /// </summary>
        public static void PtTaskInfo_Read(VirtualWorld.OutStream os, out PtTaskInfo v)
        {
            v = new PtTaskInfo();
		v.TaskID = os.ReadInt();		//任务ID
		v.TaskName = os.ReadString();		//任务名称
		v.TaskType = os.ReadByte();		//任务类型,0未知，1新手引导类，2主线，3支线
		v.PreTaskID = os.ReadInt();		//前置任务ID
		v.NeedRoleLevel = os.ReadByte();		//需要角色等级
		v.FinishableCash = os.ReadInt();		//可MASK完成的钻石数
		v.StartDate = os.ReadString();		//开始时间
		v.EndDate = os.ReadString();		//结束时间
		v.TaskDesc = os.ReadString();		//任务描述
        }
        /// <summary>
        /// MotionID and PreMotionID use WriteShort, SkillUpLimit is an int, and the training and
        /// strengthening counts are bytes. The row mixes short, int and byte writes around its two
        /// strings.
        /// </summary>
        public static void PtDogMotionInfo_Write(VirtualWorld.InStream ins, PtDogMotionInfo v)		//公犬动作等级学习表
        {
		ins.WriteShort(v.MotionID);		//动作项ID
		ins.WriteString(v.MotionName);		//动作项名字
		ins.WriteString(v.Describe);		//描述
		ins.WriteByte(v.NeedDogLevel);		//需要公犬等级
		ins.WriteShort(v.PreMotionID);		//先修动作ID
		ins.WriteByte(v.PreMotionLevel);		//先修动作项的等级要求
		ins.WriteInt(v.SkillUpLimit);		//角色公犬技能点上限
		ins.WriteByte(v.TrainNeedBones);		//训练所需要骨头个数(个）
		ins.WriteByte(v.StrengthLevelLimit);		//强化等级上限
		ins.WriteByte(v.AddAttackPreStrengthLevel);		//每强化一级提升的威力(%）
		ins.WriteByte(v.StrengthNeedDogSoul);		//每强化一级所需要的犬魂数量(个）
        }
        /// <summary>
        /// Reads the motion row, using ReadShort for both motion IDs to match the writer.
        /// </summary>
        public static void PtDogMotionInfo_Read(VirtualWorld.OutStream os, out PtDogMotionInfo v)
        {
            v = new PtDogMotionInfo();
		v.MotionID = os.ReadShort();		//动作项ID
		v.MotionName = os.ReadString();		//动作项名字
		v.Describe = os.ReadString();		//描述
		v.NeedDogLevel = os.ReadByte();		//需要公犬等级
		v.PreMotionID = os.ReadShort();		//先修动作ID
		v.PreMotionLevel = os.ReadByte();		//先修动作项的等级要求
		v.SkillUpLimit = os.ReadInt();		//角色公犬技能点上限
		v.TrainNeedBones = os.ReadByte();		//训练所需要骨头个数(个）
		v.StrengthLevelLimit = os.ReadByte();		//强化等级上限
		v.AddAttackPreStrengthLevel = os.ReadByte();		//每强化一级提升的威力(%）
		v.StrengthNeedDogSoul = os.ReadByte();		//每强化一级所需要的犬魂数量(个）
        }
        /// <summary>
        /// MotionID uses the same short write here as in PtDogMotionInfo, so both rows carry the ID
        /// in the same form.
        /// </summary>
        public static void PtDogMotionLevelInfo_Write(VirtualWorld.InStream ins, PtDogMotionLevelInfo v)		//公犬动作等级
        {
		ins.WriteShort(v.MotionID);		//动作项ID
		ins.WriteByte(v.Level);		//动作项等级
		ins.WriteInt(v.NeedMaturity);		//成材度需求上限
		ins.WriteInt(v.Score);		//得分(分数)
        }
        /// <summary>
        /// Reads the four level fields. Level is the only byte.
        /// </summary>
        public static void PtDogMotionLevelInfo_Read(VirtualWorld.OutStream os, out PtDogMotionLevelInfo v)
        {
            v = new PtDogMotionLevelInfo();
		v.MotionID = os.ReadShort();		//动作项ID
		v.Level = os.ReadByte();		//动作项等级
		v.NeedMaturity = os.ReadInt();		//成材度需求上限
		v.Score = os.ReadInt();		//得分(分数)
        }
        /// <summary>
        /// AwardGoodsID is one string holding the item ID list, so its separator and length are not
        /// seen at this layer. ContinuousDay is the only byte field.
        /// </summary>
        public static void PtContinuousLoginAwardInfo_Write(VirtualWorld.InStream ins, PtContinuousLoginAwardInfo v)		//连续登陆奖励表
        {
		ins.WriteByte(v.ContinuousDay);		//第ContinuousDay日连续登陆
		ins.WriteInt(v.AwardCash);		//奖励钻石
		ins.WriteInt(v.AwardGold);		//奖励金币
		ins.WriteInt(v.AwardGem);		//奖励灵石
		ins.WriteString(v.AwardGoodsID);		//奖励物品ID列表
        }
        /// <summary>
        /// Rebuilds the login award row in writer order: one byte, three ints, one string.
        /// </summary>
        public static void PtContinuousLoginAwardInfo_Read(VirtualWorld.OutStream os, out PtContinuousLoginAwardInfo v)
        {
            v = new PtContinuousLoginAwardInfo();
		v.ContinuousDay = os.ReadByte();		//第ContinuousDay日连续登陆
		v.AwardCash = os.ReadInt();		//奖励钻石
		v.AwardGold = os.ReadInt();		//奖励金币
		v.AwardGem = os.ReadInt();		//奖励灵石
		v.AwardGoodsID = os.ReadString();		//奖励物品ID列表
        }
        /// <summary>
        /// EventType is the second field and goes through EnumStreetEventType_Write. The award and
        /// drop values follow as ints, and ConsumeBones closes the row as a short.
        /// </summary>
        public static void PtStreetEventInfo_Write(VirtualWorld.InStream ins, PtStreetEventInfo v)		//街头事件表
        {
		ins.WriteInt(v.EventID);		//事件ID
		EnumStreetEventType_Write(ins, v.EventType);		//事件类型
		ins.WriteString(v.EventDesc);		//事件描述
		ins.WriteInt(v.AwardMaturity);		//奖励角色公犬成材度
		ins.WriteInt(v.AwardGold);		//奖励金币
		ins.WriteInt(v.AwardExp);		//奖励经验
		ins.WriteInt(v.AwardGoodsID);		//奖励物品ID
		ins.WriteInt(v.AwardGoodsRate);		//奖励物品概率
		ins.WriteInt(v.InteractDropID);		//交互掉落编号
		// The drop fields come as ID, base, rate, the same order used for the drop plans in
		// PtDogInfo and in PtLbsAddrInfo.
		ins.WriteInt(v.InteractDropRateBase);		//交互掉落概率基符
		ins.WriteInt(v.InteractDropRate);		//交互掉落概率
		ins.WriteInt(v.AppearRate);		//出现概率
		ins.WriteShort(v.ConsumeBones);		//消耗骨头
        }
        /// <summary>
        /// Reads the street event row. The enum at position two must be read with its helper before
        /// the remaining fields can be read in place.
        /// </summary>
        public static void PtStreetEventInfo_Read(VirtualWorld.OutStream os, out PtStreetEventInfo v)
        {
            v = new PtStreetEventInfo();
		v.EventID = os.ReadInt();		//事件ID
		EnumStreetEventType_Read(os, out v.EventType);		//事件类型
		v.EventDesc = os.ReadString();		//事件描述
		v.AwardMaturity = os.ReadInt();		//奖励角色公犬成材度
		v.AwardGold = os.ReadInt();		//奖励金币
		v.AwardExp = os.ReadInt();		//奖励经验
		v.AwardGoodsID = os.ReadInt();		//奖励物品ID
		v.AwardGoodsRate = os.ReadInt();		//奖励物品概率
		v.InteractDropID = os.ReadInt();		//交互掉落编号
		v.InteractDropRateBase = os.ReadInt();		//交互掉落概率基符
		v.InteractDropRate = os.ReadInt();		//交互掉落概率
		v.AppearRate = os.ReadInt();		//出现概率
		v.ConsumeBones = os.ReadShort();		//消耗骨头
        }
        /// <summary>
        /// This row begins with an enum, unlike the others, so the first bytes of the record are
        /// whatever EnumDropInteractType_Write produces.
        /// </summary>
        public static void PtInteractDropInfo_Write(VirtualWorld.InStream ins, PtInteractDropInfo v)		//交互掉落一级表
        {
		EnumDropInteractType_Write(ins, v.DropInteractType);		//掉落交互类型
		ins.WriteInt(v.InteractDropID);		//交互掉落编号
		ins.WriteInt(v.OccupyRateBase);		//占用区间概率基符
		ins.WriteInt(v.OccupyRate);		//占用区间概率
        }
        /// <summary>
        /// Reads the enum first, then the three ints, mirroring the writer.
        /// </summary>
        public static void PtInteractDropInfo_Read(VirtualWorld.OutStream os, out PtInteractDropInfo v)
        {
            v = new PtInteractDropInfo();
		EnumDropInteractType_Read(os, out v.DropInteractType);		//掉落交互类型
		v.InteractDropID = os.ReadInt();		//交互掉落编号
		v.OccupyRateBase = os.ReadInt();		//占用区间概率基符
		v.OccupyRate = os.ReadInt();		//占用区间概率
        }
        /// <summary>
        /// FixDropGoodsList and the ten DropGoodsList strings are all written one after another
        /// regardless of DropGoodsTimes. Every record therefore carries eleven strings, whatever
        /// their contents.
        /// </summary>
        public static void PtInteractDropGoodsInfo_Write(VirtualWorld.InStream ins, PtInteractDropGoodsInfo v)		//交互掉落二级物品表
        {
		ins.WriteInt(v.InteractDropID);		//交互掉落编号
		ins.WriteString(v.FixDropGoodsList);		//必定掉落物品列表物品数量
		ins.WriteByte(v.DropGoodsTimes);		//掉落物品次数
		ins.WriteString(v.DropGoodsList1);		//物品1
		ins.WriteString(v.DropGoodsList2);		//物品2
		ins.WriteString(v.DropGoodsList3);		//物品3
		ins.WriteString(v.DropGoodsList4);		//物品4
		ins.WriteString(v.DropGoodsList5);		//物品5
		ins.WriteString(v.DropGoodsList6);		//物品6
		ins.WriteString(v.DropGoodsList7);		//物品7
		ins.WriteString(v.DropGoodsList8);		//物品8
		ins.WriteString(v.DropGoodsList9);		//物品9
		ins.WriteString(v.DropGoodsList10);		//物品10
        }
        /// <summary>
        /// Reads all ten drop lists unconditionally. DropGoodsTimes is only stored and does not
        /// control how many lists are read.
        /// </summary>
        public static void PtInteractDropGoodsInfo_Read(VirtualWorld.OutStream os, out PtInteractDropGoodsInfo v)
        {
            v = new PtInteractDropGoodsInfo();
		v.InteractDropID = os.ReadInt();		//交互掉落编号
		v.FixDropGoodsList = os.ReadString();		//必定掉落物品列表物品数量
		v.DropGoodsTimes = os.ReadByte();		//掉落物品次数
		v.DropGoodsList1 = os.ReadString();		//物品1
		v.DropGoodsList2 = os.ReadString();		//物品2
		v.DropGoodsList3 = os.ReadString();		//物品3
		v.DropGoodsList4 = os.ReadString();		//物品4
		v.DropGoodsList5 = os.ReadString();		//物品5
		v.DropGoodsList6 = os.ReadString();		//物品6
		v.DropGoodsList7 = os.ReadString();		//物品7
		v.DropGoodsList8 = os.ReadString();		//物品8
		v.DropGoodsList9 = os.ReadString();		//物品9
		v.DropGoodsList10 = os.ReadString();		//物品10
        }
        /// <summary>
        /// The four material slots are written as ID-then-count pairs. All four pairs are always
        /// written, so unused slots still occupy the stream.
        /// </summary>
        public static void PtGoodsExchangeInfo_Write(VirtualWorld.InStream ins, PtGoodsExchangeInfo v)		//固定兑换表
        {
		ins.WriteInt(v.TargetGoodsID);		//宠物宝箱物品编号
		ins.WriteByte(v.ExchangeWay);		//兑换方式1-背包，2-钱包
		ins.WriteByte(v.CanUseCash);		//允许用钻石代替
		ins.WriteInt(v.UseGoodsID1);		//素材物品1
		ins.WriteInt(v.UseGoodsNum1);		//物品数量
		ins.WriteInt(v.UseGoodsID2);		//素材物品2
		ins.WriteInt(v.UseGoodsNum2);		//物品数量
		ins.WriteInt(v.UseGoodsID3);		//素材物品3
		ins.WriteInt(v.UseGoodsNum3);		//物品数量
		ins.WriteInt(v.UseGoodsID4);		//素材物品4
		ins.WriteInt(v.UseGoodsNum4);		//物品数量
        }
        /// <summary>
        /// Reads the pairs back in the same ID, count order. Swapping the two reads within a pair
        /// would swap IDs and counts with no error.
        /// </summary>
        public static void PtGoodsExchangeInfo_Read(VirtualWorld.OutStream os, out PtGoodsExchangeInfo v)
        {
            v = new PtGoodsExchangeInfo();
		v.TargetGoodsID = os.ReadInt();		//宠物宝箱物品编号
		v.ExchangeWay = os.ReadByte();		//兑换方式1-背包，2-钱包
		v.CanUseCash = os.ReadByte();		//允许用钻石代替
		v.UseGoodsID1 = os.ReadInt();		//素材物品1
		v.UseGoodsNum1 = os.ReadInt();		//物品数量
		v.UseGoodsID2 = os.ReadInt();		//素材物品2
		v.UseGoodsNum2 = os.ReadInt();		//物品数量
		v.UseGoodsID3 = os.ReadInt();		//素材物品3
		v.UseGoodsNum3 = os.ReadInt();		//物品数量
		v.UseGoodsID4 = os.ReadInt();		//素材物品4
		v.UseGoodsNum4 = os.ReadInt();		//物品数量
        }
        /// <summary>
        /// Same sequence of calls as PtGoodsExchangeInfo_Write, with TargetDogID in place of
        /// TargetGoodsID. The two rows have identical wire layouts but are decoded into different
        /// types.
        /// </summary>
        public static void PtDogExchangeInfo_Write(VirtualWorld.InStream ins, PtDogExchangeInfo v)		//犬种兑换表
        {
		ins.WriteInt(v.TargetDogID);		//宠物宝箱物品编号
		ins.WriteByte(v.ExchangeWay);		//兑换方式1-背包，2-钱包
		ins.WriteByte(v.CanUseCash);		//允许用钻石代替
		ins.WriteInt(v.UseGoodsID1);		//素材物品1
		ins.WriteInt(v.UseGoodsNum1);		//物品数量
		ins.WriteInt(v.UseGoodsID2);		//素材物品2
		ins.WriteInt(v.UseGoodsNum2);		//物品数量
		ins.WriteInt(v.UseGoodsID3);		//素材物品3
		ins.WriteInt(v.UseGoodsNum3);		//物品数量
		ins.WriteInt(v.UseGoodsID4);		//素材物品4
		ins.WriteInt(v.UseGoodsNum4);		//物品数量
        }
        /// <summary>
        /// Mirrors the dog exchange writer field for field.
        /// </summary>
        public static void PtDogExchangeInfo_Read(VirtualWorld.OutStream os, out PtDogExchangeInfo v)
        {
            v = new PtDogExchangeInfo();
		v.TargetDogID = os.ReadInt();		//宠物宝箱物品编号
		v.ExchangeWay = os.ReadByte();		//兑换方式1-背包，2-钱包
		v.CanUseCash = os.ReadByte();		//允许用钻石代替
		v.UseGoodsID1 = os.ReadInt();		//素材物品1
		v.UseGoodsNum1 = os.ReadInt();		//物品数量
		v.UseGoodsID2 = os.ReadInt();		//素材物品2
		v.UseGoodsNum2 = os.ReadInt();		//物品数量
		v.UseGoodsID3 = os.ReadInt();		//素材物品3
		v.UseGoodsNum3 = os.ReadInt();		//物品数量
		v.UseGoodsID4 = os.ReadInt();		//素材物品4
		v.UseGoodsNum4 = os.ReadInt();		//物品数量
        }
        /// <summary>
        /// Each Npc field is one string holding several values split by '/', as the field notes
        /// say. This layer sends each string whole and neither splits nor counts the parts.
        /// </summary>
        public static void PtLbsPosLevelCfgInfo_Write(VirtualWorld.InStream ins, PtLbsPosLevelCfgInfo v)		//基站级别表
        {
		ins.WriteByte(v.LbsPosLevel);		//基站级别
		ins.WriteInt(v.NeedReachExploreNum);		//需要到达探索次数
		ins.WriteInt(v.OccupyIncome);		//自动收益
		ins.WriteString(v.NpcRoleName);		//NPC角色名字'/'分割多个数据
		ins.WriteString(v.NpcRoleLevel);		//NPC角色等级'/'分割多个数据
		ins.WriteString(v.NpcDogItemID);		//NPC宠物标志ID'/'分割多个数据
		ins.WriteString(v.NpcDogName);		//NPC宠物昵称'/'分割多个数据
		ins.WriteString(v.NpcDogLevel);		//NPC宠物级别'/'分割多个数据
		ins.WriteString(v.NpcAppealSet);		//NPC宠物魅力形象'/'分割多个数据,如:100901002020300040005/20312020200140033003500360037/200434044404740504506/200202202202302402502602702
		ins.WriteString(v.NpcMotionSet);		//NPC宠物默认行为动作集合'/'分割多个数据
        }
        /// <summary>
        /// Reads the base station level row. The slash-separated strings are returned unsplit.
        /// </summary>
        public static void PtLbsPosLevelCfgInfo_Read(VirtualWorld.OutStream os, out PtLbsPosLevelCfgInfo v)
        {
            v = new PtLbsPosLevelCfgInfo();
		v.LbsPosLevel = os.ReadByte();		//基站级别
		v.NeedReachExploreNum = os.ReadInt();		//需要到达探索次数
		v.OccupyIncome = os.ReadInt();		//自动收益
		v.NpcRoleName = os.ReadString();		//NPC角色名字'/'分割多个数据
		v.NpcRoleLevel = os.ReadString();		//NPC角色等级'/'分割多个数据
		v.NpcDogItemID = os.ReadString();		//NPC宠物标志ID'/'分割多个数据
		v.NpcDogName = os.ReadString();		//NPC宠物昵称'/'分割多个数据
		v.NpcDogLevel = os.ReadString();		//NPC宠物级别'/'分割多个数据
		v.NpcAppealSet = os.ReadString();		//NPC宠物魅力形象'/'分割多个数据,如:100901002020300040005/20312020200140033003500360037/200434044404740504506/200202202202302402502602702
		v.NpcMotionSet = os.ReadString();		//NPC宠物默认行为动作集合'/'分割多个数据
        }
        /// <summary>
        /// Continent, Country and City are three separate strings. The drop ID, base and rate ints
        /// follow in the same order used by PtInteractDropInfo.
        /// </summary>
        public static void PtLbsAddrInfo_Write(VirtualWorld.InStream ins, PtLbsAddrInfo v)		//区域表
        {
		ins.WriteInt(v.LbsAddrID);		//区域编号
		ins.WriteString(v.Continent);		//地点
		ins.WriteString(v.Country);		//国家
		ins.WriteString(v.City);		//城市
		ins.WriteInt(v.InteractDropID);		//掉落交互编号
		ins.WriteInt(v.OccupyRateBase);		//占用区间概率基符
		ins.WriteInt(v.OccupyRate);		//占用区间概率
        }
        /// <summary>
        /// Mirrors the area writer: one int, three strings, three ints.
        /// </summary>
        public static void PtLbsAddrInfo_Read(VirtualWorld.OutStream os, out PtLbsAddrInfo v)
        {
            v = new PtLbsAddrInfo();
		v.LbsAddrID = os.ReadInt();		//区域编号
		v.Continent = os.ReadString();		//地点
		v.Country = os.ReadString();		//国家
		v.City = os.ReadString();		//城市
		v.InteractDropID = os.ReadInt();		//掉落交互编号
		v.OccupyRateBase = os.ReadInt();		//占用区间概率基符
		v.OccupyRate = os.ReadInt();		//占用区间概率
        }
        /// <summary>
        /// RelationShipFrom and RelationShipTo are written as given. Nothing here checks that the
        /// lower bound is below the upper bound.
        /// </summary>
        public static void PtDogRelationShipLevelCfgInfo_Write(VirtualWorld.InStream ins, PtDogRelationShipLevelCfgInfo v)		//亲密度等级表
        {
		ins.WriteByte(v.RelationShipLevel);		//亲密度级别
		ins.WriteString(v.RelationShipName);		//名称
		ins.WriteInt(v.RelationShipFrom);		//亲密度下限
		ins.WriteInt(v.RelationShipTo);		//亲密度上限
		ins.WriteShort(v.ConsumeBones);		//消耗骨头
		ins.WriteInt(v.AwardMaturity);		//奖励角色公犬成材度
		ins.WriteInt(v.AwardRoleExp);		//奖励角色经验
        }
        /// <summary>
        /// Reads the relationship level row. ConsumeBones uses ReadShort, as in PtStreetEventInfo.
        /// </summary>
        public static void PtDogRelationShipLevelCfgInfo_Read(VirtualWorld.OutStream os, out PtDogRelationShipLevelCfgInfo v)
        {
            v = new PtDogRelationShipLevelCfgInfo();
		v.RelationShipLevel = os.ReadByte();		//亲密度级别
		v.RelationShipName = os.ReadString();		//名称
		v.RelationShipFrom = os.ReadInt();		//亲密度下限
		v.RelationShipTo = os.ReadInt();		//亲密度上限
		v.ConsumeBones = os.ReadShort();		//消耗骨头
		v.AwardMaturity = os.ReadInt();		//奖励角色公犬成材度
		v.AwardRoleExp = os.ReadInt();		//奖励角色经验
        }
        /// <summary>
        /// GatherItemType goes through EnumGatherItemType_Write as the third field.
        /// HomeTakeUnitTimes is the only byte and closes the row.
        /// </summary>
        public static void PtGatherItemInfo_Write(VirtualWorld.InStream ins, PtGatherItemInfo v)		//采集物表
        {
		ins.WriteInt(v.GatherItemID);		//采集物编号
		ins.WriteString(v.GatherItemName);		//名称
		EnumGatherItemType_Write(ins, v.GatherItemType);		//采集物类型1动物，2植物，3鱼类
		ins.WriteInt(v.ParkGatherAppearRate);		//野外采集物出现概率
		ins.WriteInt(v.HomeTakeAwardGold);		//家游戏捡物品奖励金币
		ins.WriteInt(v.HomeTakeAwardGoodsID);		//家游戏捡物品奖励物品ID
		ins.WriteInt(v.HomeTakeAwardGoodsRate);		//家游戏捡物品奖励物品概率
		ins.WriteInt(v.HomeTakeAppearRate);		//家游戏捡出现概率
		ins.WriteByte(v.HomeTakeUnitTimes);		//家游戏捡出现的次数
        }
        /// <summary>
        /// Reads the gather row in writer order, decoding the enum right after the name.
        /// </summary>
        public static void PtGatherItemInfo_Read(VirtualWorld.OutStream os, out PtGatherItemInfo v)
        {
            v = new PtGatherItemInfo();
		v.GatherItemID = os.ReadInt();		//采集物编号
		v.GatherItemName = os.ReadString();		//名称
		EnumGatherItemType_Read(os, out v.GatherItemType);		//采集物类型1动物，2植物，3鱼类
		v.ParkGatherAppearRate = os.ReadInt();		//野外采集物出现概率
		v.HomeTakeAwardGold = os.ReadInt();		//家游戏捡物品奖励金币
		v.HomeTakeAwardGoodsID = os.ReadInt();		//家游戏捡物品奖励物品ID
		v.HomeTakeAwardGoodsRate = os.ReadInt();		//家游戏捡物品奖励物品概率
		v.HomeTakeAppearRate = os.ReadInt();		//家游戏捡出现概率
		v.HomeTakeUnitTimes = os.ReadByte();		//家游戏捡出现的次数
        }
        /// <summary>
        /// GatherItems and CaptureTools are group strings kept whole.
        /// </summary>
        public static void PtParkRegionInfo_Write(VirtualWorld.InStream ins, PtParkRegionInfo v)		//野外地区
        {
		ins.WriteInt(v.RegionID);		//区域ID
		ins.WriteString(v.RegionName);		//区域名称
		ins.WriteString(v.GatherItems);		//野外采集物品组
		ins.WriteString(v.CaptureTools);		//地图捕捉工具
        }
        public static void PtParkRegionInfo_Read(VirtualWorld.OutStream os, out PtParkRegionInfo v)
        {
            v = new PtParkRegionInfo();
		v.RegionID = os.ReadInt();		//区域ID
		v.RegionName = os.ReadString();		//区域名称
		v.GatherItems = os.ReadString();		//野外采集物品组
		v.CaptureTools = os.ReadString();		//地图捕捉工具
        }
        /// <summary>
        /// Only three fields: the int code, the name and the rate, which is an int percentage.
        /// </summary>
        public static void PtIllnessInfo_Write(VirtualWorld.InStream ins, PtIllnessInfo v)		//疾病表
        {
		ins.WriteInt(v.IllnessID);		//ICD-10 编码
		ins.WriteString(v.IllnessName);		//疾病中文名
		ins.WriteInt(v.GetRate);		//患病概率 (%)
        }
        public static void PtIllnessInfo_Read(VirtualWorld.OutStream os, out PtIllnessInfo v)
        {
            v = new PtIllnessInfo();
		v.IllnessID = os.ReadInt();		//ICD-10 编码
		v.IllnessName = os.ReadString();		//疾病中文名
		v.GetRate = os.ReadInt();		//患病概率 (%)
        }
        /// <summary>
        /// Five ints and no strings. This is the element type serialized by
        /// PtLuckyDrawItemList_Write.
        /// </summary>
        public static void PtLuckyDrawItemInfo_Write(VirtualWorld.InStream ins, PtLuckyDrawItemInfo v)		//奖池物品表
        {
		ins.WriteInt(v.GroupID);		//抽奖组合ID
		ins.WriteInt(v.ID);		//项ID
		ins.WriteInt(v.DrawItemID);		//物品ID,钱2100,金币2110,灵石3999;ItemID
		ins.WriteInt(v.GiveNum);		//赠送数量
		ins.WriteInt(v.PrizeRate);		//中奖的概率
        }
        public static void PtLuckyDrawItemInfo_Read(VirtualWorld.OutStream os, out PtLuckyDrawItemInfo v)
        {
            v = new PtLuckyDrawItemInfo();
		v.GroupID = os.ReadInt();		//抽奖组合ID
		v.ID = os.ReadInt();		//项ID
		v.DrawItemID = os.ReadInt();		//物品ID,钱2100,金币2110,灵石3999;ItemID
		v.GiveNum = os.ReadInt();		//赠送数量
		v.PrizeRate = os.ReadInt();		//中奖的概率
        }
        public static void PtGoldMallInfo_Write(VirtualWorld.InStream ins, PtGoldMallInfo v)		//金币商城
        {
		ins.WriteInt(v.GoldNum);		//金币数量
		ins.WriteInt(v.CashPrice);		//需要的钻石数
        }
        public static void PtGoldMallInfo_Read(VirtualWorld.OutStream os, out PtGoldMallInfo v)
        {
            v = new PtGoldMallInfo();
		v.GoldNum = os.ReadInt();		//金币数量
		v.CashPrice = os.ReadInt();		//需要的钻石数
        }
        /// <summary>
        /// The row opens with the activity type enum. Condition values and award amounts are ints,
        /// while all times are strings. NeedVip is passed through unchanged, including 0.
        /// </summary>
        public static void PtActivityInfo_Write(VirtualWorld.InStream ins, PtActivityInfo v)		//活动
        {
		EnumActivityType_Write(ins, v.ActivityType);		//活动类别 ：EnumActivityType.EAT****
		ins.WriteInt(v.ActivityID);		//ID
		ins.WriteString(v.ActivityName);		//名称
		ins.WriteString(v.ActivityDescribe);		//活动描述
		ins.WriteByte(v.DayLimitInGame);		//一天内周期
		ins.WriteString(v.DayLimitBaseTime);		//一天内周期起始时间(从00:00开始计时间)
		ins.WriteString(v.StartTime);		//活动开始时间
		ins.WriteString(v.EndTime);		//活动结束时间
		ins.WriteByte(v.NeedVip);		//1:Vip1,2:Vip2,3:Vip3,。。。0表示不需要Vip
		ins.WriteByte(v.NeedMember);		//会员等级
		ins.WriteString(v.CondDescribe);		//条件(活动触发)描述
		ins.WriteInt(v.CondValue1);		//条件值1
		ins.WriteInt(v.CondValue2);		//条件值2
		ins.WriteInt(v.CondValue3);		//条件值3
		ins.WriteString(v.AwardDescribe);		//奖励描述
		ins.WriteInt(v.AwardCash);		//奖励钻石
		ins.WriteInt(v.AwardGold);		//奖励金币
		ins.WriteString(v.AwardGoods);		//奖励物品
        }
        /// <summary>
        /// Reads the activity row. The enum must be decoded first because it leads the record.
        /// </summary>
        public static void PtActivityInfo_Read(VirtualWorld.OutStream os, out PtActivityInfo v)
        {
            v = new PtActivityInfo();
		EnumActivityType_Read(os, out v.ActivityType);		//活动类别 ：EnumActivityType.EAT****
		v.ActivityID = os.ReadInt();		//ID
		v.ActivityName = os.ReadString();		//名称
		v.ActivityDescribe = os.ReadString();		//活动描述
		v.DayLimitInGame = os.ReadByte();		//一天内周期
		v.DayLimitBaseTime = os.ReadString();		//一天内周期起始时间(从00:00开始计时间)
		v.StartTime = os.ReadString();		//活动开始时间
		v.EndTime = os.ReadString();		//活动结束时间
		v.NeedVip = os.ReadByte();		//1:Vip1,2:Vip2,3:Vip3,。。。0表示不需要Vip
		v.NeedMember = os.ReadByte();		//会员等级
		v.CondDescribe = os.ReadString();		//条件(活动触发)描述
		v.CondValue1 = os.ReadInt();		//条件值1
		v.CondValue2 = os.ReadInt();		//条件值2
		v.CondValue3 = os.ReadInt();		//条件值3
		v.AwardDescribe = os.ReadString();		//奖励描述
		v.AwardCash = os.ReadInt();		//奖励钻石
		v.AwardGold = os.ReadInt();		//奖励金币
		v.AwardGoods = os.ReadString();		//奖励物品
        }
        /// <summary>
        /// A list goes out as a ushort count followed by each element through
        /// PtLuckyDrawItemInfo_Write, with no separators. A list of 3 items writes the count 3 and
        /// then three item records back to back; an empty list writes only the count 0.
        /// </summary>
        public static void PtLuckyDrawItemList_Write(VirtualWorld.InStream ins, PtLuckyDrawItemList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtLuckyDrawItemInfo a in v)
            {
                PtLuckyDrawItemInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// The count read first drives a countdown loop. With 0 the body never runs and an empty
        /// list is returned. With 3 it runs for i = 3, 2, 1 and appends the items in stream order.
        /// </summary>
        public static void PtLuckyDrawItemList_Read(VirtualWorld.OutStream os, out PtLuckyDrawItemList v)
        {
            v = new PtLuckyDrawItemList();
            for (ushort i = os.ReadUShort(); 0 < i; --i)
            {
                PtLuckyDrawItemInfo a;
                PtLuckyDrawItemInfo_Read(os, out a);
                v.Add(a);
            }
        }
        /// <summary>
        /// Same count-then-elements layout as the lucky draw list, calling PtActivityInfo_Write for
        /// each element.
        /// </summary>
        public static void PtActivityList_Write(VirtualWorld.InStream ins, PtActivityList v)
        {
            ins.WriteUShort((ushort)v.Count);
            foreach (PtActivityInfo a in v)
            {
                PtActivityInfo_Write(ins, a);
            }
        }
        /// <summary>
        /// Reads the ushort count, then that many activity rows in order. Each element's enum is
        /// decoded inside PtActivityInfo_Read.
        /// </summary>
        public static void PtActivityList_Read(VirtualWorld.OutStream os, out PtActivityList v)
        {
            v = new PtActivityList();
            for (ushort i = os.ReadUShort(); 0 < i; --i)
            {
                PtActivityInfo a;
                PtActivityInfo_Read(os, out a);
                v.Add(a);
            }
        }
        //---------------------------- struct s end -------------------------------

        //------------------------------ enum s define ---------------------------
        public static void EnumGuildPostType_Write(VirtualWorld.InStream ins, EnumGuildPostType v)
        {
            // Each member maps to an explicit int code, so the numbers on the wire are the ones
            // listed here, whatever the enum's own declared values are.
            switch(v)
            {
                case EnumGuildPostType.EGPT_Unknown:
                ins.WriteInt(0);
                break;

                case EnumGuildPostType.EGPT_Chairman:
                ins.WriteInt(1);
                break;

                // OrdMember is sent as 9, not 2. The codes are not contiguous, and the reader
                // expects exactly 9.
                case EnumGuildPostType.EGPT_OrdMember:
                ins.WriteInt(9);
                break;

            }
        }
        public static void EnumGuildPostType_Read(VirtualWorld.OutStream os, out EnumGuildPostType v)
        {
            // The int is read first and matched against the same codes the writer uses.
            int val = os.ReadInt();
            switch (val)
            {
                case 0:
                v = EnumGuildPostType.EGPT_Unknown;
             break;

                case 1:
                v = EnumGuildPostType.EGPT_Chairman;
             break;

                case 9:
                v = EnumGuildPostType.EGPT_OrdMember;
             break;

                // Any code other than 0, 1 or 9 throws instead of returning. The method therefore
                // either assigns v or throws.
                default:
                 throw new Exception("unknown enumeration member!");
            }
        }
        /// <summary>
        /// Writes the rank type as ints 0 through 8 in member order, with EURT_Count included as 8.
        /// </summary>
        public static void EnumUserRankType_Write(VirtualWorld.InStream ins, EnumUserRankType v)
        {
            switch(v)
            {
                case EnumUserRankType.EURT_Unknown:
                ins.WriteInt(0);
                break;

                case EnumUserRankType.EURT_VisitedNum:
                ins.WriteInt(1);
                break;

                case EnumUserRankType.EURT_HouseValue:
                ins.WriteInt(2);
                break;

                case EnumUserRankType.EURT_UserLevel:
                ins.WriteInt(3);
                break;

                case EnumUserRankType.EURT_PraisedNum:
                ins.WriteInt(4);
                break;

                case EnumUserRankType.EURT_PremierWinNum:
                ins.WriteInt(5);
                break;

                case EnumUserRankType.EURT_PremierCupNum:
                ins.WriteInt(6);
                break;

                case EnumUserRankType.EURT_GuildPremierCupNum:
                ins.WriteInt(7);
                break;

                // EURT_Count has its own code, 8, so it is sent like any other member.
                case EnumUserRankType.EURT_Count:
                ins.WriteInt(8);
                break;

            }
        }
        //---------------------------- enum s end -------------------------------

    }//end of class METHODS 
}//end of namespace protocol
