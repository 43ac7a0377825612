/*
 * Converts game protocol records (user roles, dogs, guilds, mall goods, rooms, tasks and similar)
 * to and from VirtualWorld streams. Each record class is a plain bag of public fields. The partial
 * METHODS class holds matching static helpers: the _Write helper takes a VirtualWorld.InStream and
 * emits the fields, and the _Read helper takes a VirtualWorld.OutStream, builds a new object and
 * consumes the same fields in the same order. Nothing on the wire marks field boundaries, so both
 * sides must agree on the order exactly. Lists go out as a ushort count followed by their
 * elements, and nested records and lists call each other's helpers recursively.
 */
using System;

namespace protocol {
/***
 *datatype
 *	enum EnumUserRankType
 *	{
 *		EURT_Unknown,
 *		EURT_VisitedNum,
 *		EURT_HouseValue,
 *		EURT_UserLevel,
 *		EURT_PraisedNum,
 *		EURT_PremierWinNum,
 *		EURT_PremierCupNum,
 *		EURT_GuildPremierCupNum,
 *		EURT_Count,
 *	}
 ***/
	public partial class METHODS {
		/// <summary>
		/// Decodes one EnumUserRankType from an int on the stream by comparing it against each
		/// value from 0 to 8 in turn. For example, a stream int of 4 matches the fifth test and
		/// yields EURT_PraisedNum, while 9 or -1 falls past every test and throws.
		/// </summary>
		public static void EnumUserRankType_Read(VirtualWorld.OutStream os, out EnumUserRankType v) {
			// The whole member is read before any test runs, so the stream has moved past it even
			// when the value turns out to be unknown.
			int n = os.ReadInt();
			// Each branch assigns the out parameter and returns at once, which is what lets the
			// method reach the throw only when no case matched.
			if (n == 0) {
				v = EnumUserRankType.EURT_Unknown;
				return;
			}
			if (n == 1) {
				v = EnumUserRankType.EURT_VisitedNum;
				return;
			}
			if (n == 2) {
				v = EnumUserRankType.EURT_HouseValue;
				return;
			}
			if (n == 3) {
				v = EnumUserRankType.EURT_UserLevel;
				return;
			}
			if (n == 4) {
				v = EnumUserRankType.EURT_PraisedNum;
				return;
			}
			if (n == 5) {
				v = EnumUserRankType.EURT_PremierWinNum;
				return;
			}
			if (n == 6) {
				v = EnumUserRankType.EURT_PremierCupNum;
				return;
			}
			if (n == 7) {
				v = EnumUserRankType.EURT_GuildPremierCupNum;
				return;
			}
			// EURT_Count is accepted like any other member, so 8 is a valid wire value for this
			// enum.
			if (n == 8) {
				v = EnumUserRankType.EURT_Count;
				return;
			}
			// The stream has already been advanced by this point. Callers that catch the exception
			// cannot continue reading the same record reliably.
			throw new Exception("unknown enumeration member!");
		}
	}

/***
 *datatype
 *	{
 *		string AdID;
 *		int LeftAdScore;
 *		int TodayAddCash;
 *		string LastGetTime;
 *		
 *		int InitConvertRate;
 *		int ConvertRate;
 *	}
 ***/
	public partial class PtAdScoreInfo {
		/// <summary>
		/// AdID and LastGetTime are strings and the other four fields are ints. PtAdScoreInfo_Write
		/// and PtAdScoreInfo_Read both follow this declaration order, which is also the wire order.
		/// </summary>
		public string AdID;
		public int LeftAdScore;
		public int TodayAddCash;
		public string LastGetTime;
		public int InitConvertRate;
		public int ConvertRate;
	}
	public partial class METHODS {
		/// <summary>
		/// Writes the six fields in declaration order with no length or tag per record. v must not
		/// be null, because the first field access would throw NullReferenceException.
		/// </summary>
		public static void PtAdScoreInfo_Write(VirtualWorld.InStream ins, PtAdScoreInfo v) {
			ins.WriteString(v.AdID);
			ins.WriteInt(v.LeftAdScore);
			ins.WriteInt(v.TodayAddCash);
			ins.WriteString(v.LastGetTime);
			ins.WriteInt(v.InitConvertRate);
			ins.WriteInt(v.ConvertRate);
		}
		/// <summary>
		/// Reads back what PtAdScoreInfo_Write emitted, so the order of the six reads here must
		/// stay identical to the writes above. Reordering one side silently misassigns values or
		/// desynchronises the rest of the stream.
		/// </summary>
		public static void PtAdScoreInfo_Read(VirtualWorld.OutStream os, out PtAdScoreInfo v) {
			// A fresh object is created on every call, and whatever the caller's variable held
			// before is replaced.
			v = new PtAdScoreInfo();
			v.AdID = os.ReadString();
			v.LeftAdScore = os.ReadInt();
			v.TodayAddCash = os.ReadInt();
			v.LastGetTime = os.ReadString();
			v.InitConvertRate = os.ReadInt();
			v.ConvertRate = os.ReadInt();
		}
	}

/***
 *datatype
 *	{
 *		string RoleName;
 *		byte Gender;
 *		string Icon;
 *		string Birthday;
 *		string Blood;
 *		
 *		string RoomName;
 *		short RoomTheme;
 *		short DogItemID;
 *		string DogNickName;
 *		byte DogGender;
 *	}
 ***/
	public partial class PtUserRoleCreateInfo {
		/// <summary>
		/// The role, room and dog values are sent together in one record. RoomTheme and DogItemID
		/// are shorts and the two gender fields are bytes, which sets the wire width used for each
		/// of them.
		/// </summary>
		public string RoleName;
		public byte Gender;
		public string Icon;
		public string Birthday;
		public string Blood;
		public string RoomName;
		public short RoomTheme;
		public short DogItemID;
		public string DogNickName;
		public byte DogGender;
	}
	public partial class METHODS {
		/// <summary>
		/// Emits ten fields. The string, byte and short calls must line up type for type with
		/// PtUserRoleCreateInfo_Read, because a reader expecting a short where a byte was written
		/// shifts every later field.
		/// </summary>
		public static void PtUserRoleCreateInfo_Write(VirtualWorld.InStream ins, PtUserRoleCreateInfo v) {
			ins.WriteString(v.RoleName);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Icon);
			ins.WriteString(v.Birthday);
			ins.WriteString(v.Blood);
			ins.WriteString(v.RoomName);
			// RoomTheme and DogItemID travel as shorts, so values outside -32768 to 32767 cannot
			// be represented in this record even though PtCntDogMallInfo carries a DogItemID as an
			// int.
			ins.WriteShort(v.RoomTheme);
			ins.WriteShort(v.DogItemID);
			ins.WriteString(v.DogNickName);
			ins.WriteByte(v.DogGender);
		}
		/// <summary>
		/// Mirrors PtUserRoleCreateInfo_Write field for field and always returns a newly allocated
		/// object.
		/// </summary>
		public static void PtUserRoleCreateInfo_Read(VirtualWorld.OutStream os, out PtUserRoleCreateInfo v) {
			v = new PtUserRoleCreateInfo();
			v.RoleName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Icon = os.ReadString();
			v.Birthday = os.ReadString();
			v.Blood = os.ReadString();
			v.RoomName = os.ReadString();
			v.RoomTheme = os.ReadShort();
			v.DogItemID = os.ReadShort();
			v.DogNickName = os.ReadString();
			v.DogGender = os.ReadByte();
		}
	}

/***
 *datatype
 *	{
 *		byte Gender;
 *		string Birthday;
 *		string Blood;
 *		string Country;
 *		string City;
 *		string Signature;
 *		
 *		byte HasDogReal;
 *		string HasDogBreedReal;
 *	}
 ***/
	public partial class PtUserRoleModifyInfo {
		/// <summary>
		/// Unlike the create record, this one has no role name, icon or room fields. HasDogReal is
		/// a byte and HasDogBreedReal a string.
		/// </summary>
		public byte Gender;
		public string Birthday;
		public string Blood;
		public string Country;
		public string City;
		public string Signature;
		public byte HasDogReal;
		public string HasDogBreedReal;
	}
	public partial class METHODS {
		/// <summary>
		/// Writes eight fields starting with the Gender byte. Any field added to
		/// PtUserRoleModifyInfo must be inserted at the same position here and in
		/// PtUserRoleModifyInfo_Read.
		/// </summary>
		public static void PtUserRoleModifyInfo_Write(VirtualWorld.InStream ins, PtUserRoleModifyInfo v) {
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Birthday);
			ins.WriteString(v.Blood);
			ins.WriteString(v.Country);
			ins.WriteString(v.City);
			ins.WriteString(v.Signature);
			// HasDogReal goes out as a single raw byte, so any value from 0 to 255 is carried
			// unchanged with no check against a fixed set.
			ins.WriteByte(v.HasDogReal);
			ins.WriteString(v.HasDogBreedReal);
		}
		/// <summary>
		/// Reads the eight fields in the order PtUserRoleModifyInfo_Write produced them, into a new
		/// object.
		/// </summary>
		public static void PtUserRoleModifyInfo_Read(VirtualWorld.OutStream os, out PtUserRoleModifyInfo v) {
			v = new PtUserRoleModifyInfo();
			v.Gender = os.ReadByte();
			v.Birthday = os.ReadString();
			v.Blood = os.ReadString();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Signature = os.ReadString();
			v.HasDogReal = os.ReadByte();
			v.HasDogBreedReal = os.ReadString();
		}
	}

/***
 *datatype
 *	{
 *		string ViewClass;
 *		int GoodsID;
 *		byte NeedMallLevel;
 *		int CurrCashPrice;
 *		int OldCashPrice;
 *		int CurrGoldPrice;
 *		int OldGoldPrice;
 *		int CurrGemPrice;
 *		int OldGemPrice;
 *		byte IsDiscount;
 *		byte IsHotSell;
 *		byte IsNewSell;
 *	}
 ***/
	public partial class PtCntGoodsMallInfo {
		/// <summary>
		/// One mall entry with a current and an old price for each of three price fields.
		/// NeedMallLevel and the three Is flags are bytes and the prices are ints.
		/// </summary>
		public string ViewClass;
		public int GoodsID;
		public byte NeedMallLevel;
		public int CurrCashPrice;
		public int OldCashPrice;
		public int CurrGoldPrice;
		public int OldGoldPrice;
		public int CurrGemPrice;
		public int OldGemPrice;
		public byte IsDiscount;
		public byte IsHotSell;
		public byte IsNewSell;
	}
	public partial class METHODS {
		/// <summary>
		/// The ViewClass string comes first, then GoodsID, then the level byte, then the six prices
		/// in current/old pairs (cash, gold, gem), and finally the three flag bytes.
		/// </summary>
		public static void PtCntGoodsMallInfo_Write(VirtualWorld.InStream ins, PtCntGoodsMallInfo v) {
			ins.WriteString(v.ViewClass);
			ins.WriteInt(v.GoodsID);
			// NeedMallLevel is a byte, so the level value carried here is limited to 0 to 255.
			ins.WriteByte(v.NeedMallLevel);
			ins.WriteInt(v.CurrCashPrice);
			ins.WriteInt(v.OldCashPrice);
			ins.WriteInt(v.CurrGoldPrice);
			ins.WriteInt(v.OldGoldPrice);
			ins.WriteInt(v.CurrGemPrice);
			ins.WriteInt(v.OldGemPrice);
			// The three flag bytes are written as is. The stream does not restrict them to 0 or 1.
			ins.WriteByte(v.IsDiscount);
			ins.WriteByte(v.IsHotSell);
			ins.WriteByte(v.IsNewSell);
		}
		/// <summary>
		/// Consumes exactly what PtCntGoodsMallInfo_Write produced. PtCntGoodsMallList_Read calls
		/// this once per counted entry.
		/// </summary>
		public static void PtCntGoodsMallInfo_Read(VirtualWorld.OutStream os, out PtCntGoodsMallInfo v) {
			v = new PtCntGoodsMallInfo();
			v.ViewClass = os.ReadString();
			v.GoodsID = os.ReadInt();
			v.NeedMallLevel = os.ReadByte();
			v.CurrCashPrice = os.ReadInt();
			v.OldCashPrice = os.ReadInt();
			v.CurrGoldPrice = os.ReadInt();
			v.OldGoldPrice = os.ReadInt();
			v.CurrGemPrice = os.ReadInt();
			v.OldGemPrice = os.ReadInt();
			v.IsDiscount = os.ReadByte();
			v.IsHotSell = os.ReadByte();
			v.IsNewSell = os.ReadByte();
		}
	}

/***
 *datatype
 *	{
 *		int DogItemID;
 *		int CurrCashPrice;
 *		int CurrGoldPrice;
 *		int CurrGemPrice;
 *	}
 ***/
	public partial class PtCntDogMallInfo {
		/// <summary>
		/// A shorter price record than PtCntGoodsMallInfo, holding only the current prices. All
		/// four fields are ints.
		/// </summary>
		public int DogItemID;
		public int CurrCashPrice;
		public int CurrGoldPrice;
		public int CurrGemPrice;
	}
	public partial class METHODS {
		/// <summary>
		/// Four ints in declaration order. PtCntDogMallList_Read decodes this layout once per
		/// entry.
		/// </summary>
		public static void PtCntDogMallInfo_Write(VirtualWorld.InStream ins, PtCntDogMallInfo v) {
			ins.WriteInt(v.DogItemID);
			ins.WriteInt(v.CurrCashPrice);
			ins.WriteInt(v.CurrGoldPrice);
			ins.WriteInt(v.CurrGemPrice);
		}
		/// <summary>
		/// Reads the four ints back into a new PtCntDogMallInfo in the same order they were
		/// written.
		/// </summary>
		public static void PtCntDogMallInfo_Read(VirtualWorld.OutStream os, out PtCntDogMallInfo v) {
			v = new PtCntDogMallInfo();
			v.DogItemID = os.ReadInt();
			v.CurrCashPrice = os.ReadInt();
			v.CurrGoldPrice = os.ReadInt();
			v.CurrGemPrice = os.ReadInt();
		}
	}

/***
 *datatype
 *	{
 *		int PatternID;
 *		int CurrCashPrice;
 *		int CurrGoldPrice;
 *	}
 ***/
	public partial class PtCntPatternMallInfo {
		/// <summary>
		/// Three ints. There is no gem price, unlike the goods and dog mall records.
		/// </summary>
		public int PatternID;
		public int CurrCashPrice;
		public int CurrGoldPrice;
	}
	public partial class METHODS {
		/// <summary>
		/// Writes PatternID, then CurrCashPrice, then CurrGoldPrice.
		/// </summary>
		public static void PtCntPatternMallInfo_Write(VirtualWorld.InStream ins, PtCntPatternMallInfo v) {
			ins.WriteInt(v.PatternID);
			ins.WriteInt(v.CurrCashPrice);
			ins.WriteInt(v.CurrGoldPrice);
		}
		/// <summary>
		/// Reads the three ints back in write order. PtCntPatternMallList_Read calls it per
		/// element.
		/// </summary>
		public static void PtCntPatternMallInfo_Read(VirtualWorld.OutStream os, out PtCntPatternMallInfo v) {
			v = new PtCntPatternMallInfo();
			v.PatternID = os.ReadInt();
			v.CurrCashPrice = os.ReadInt();
			v.CurrGoldPrice = os.ReadInt();
		}
	}

/***
 *datatype
 *	{
 *		int GuildID;
 *		
 *		int UserID;
 *		string C_RoleName;
 *		int C_HouseNo;
 *		byte C_Gender;
 *		string C_Birthday;
 *		int C_Age;
 *		string C_Country;
 *		string C_City;
 *		string C_Icon;
 *		byte C_Level;
 *		string C_MemberExpireTime;
 *		byte C_IsVip;
 *		
 *		string JoinTime;
 *		EnumGuildPostType GuildPost;
 *		int Contribution;
 *		string LastSignInTime;
 *		byte SignInMode;
 *		
 *		byte C_IsOnline;
 *		byte C_IsLocked;
 *		string C_LockTime;
 *	}
 ***/
	public partial class PtGuildMemberInfo {
		/// <summary>
		/// Member data is flattened into one record: guild and user IDs, profile values, guild
		/// standing fields and status bytes. GuildPost is the only enum field, and it is encoded by
		/// its own helper rather than as a plain int or byte.
		/// </summary>
		public int GuildID;
		public int UserID;
		public string C_RoleName;
		public int C_HouseNo;
		public byte C_Gender;
		public string C_Birthday;
		public int C_Age;
		public string C_Country;
		public string C_City;
		public string C_Icon;
		public byte C_Level;
		public string C_MemberExpireTime;
		public byte C_IsVip;
		public string JoinTime;
		public EnumGuildPostType GuildPost;
		public int Contribution;
		public string LastSignInTime;
		public byte SignInMode;
		public byte C_IsOnline;
		public byte C_IsLocked;
		public string C_LockTime;
	}
	public partial class METHODS {
		/// <summary>
		/// Writes twenty-one fields in declaration order. The GuildPost position in the middle
		/// means the enum helper's encoding must match between EnumGuildPostType_Write and
		/// EnumGuildPostType_Read, or every field after it is read from the wrong offset.
		/// </summary>
		public static void PtGuildMemberInfo_Write(VirtualWorld.InStream ins, PtGuildMemberInfo v) {
			ins.WriteInt(v.GuildID);
			ins.WriteInt(v.UserID);
			ins.WriteString(v.C_RoleName);
			ins.WriteInt(v.C_HouseNo);
			ins.WriteByte(v.C_Gender);
			ins.WriteString(v.C_Birthday);
			ins.WriteInt(v.C_Age);
			ins.WriteString(v.C_Country);
			ins.WriteString(v.C_City);
			ins.WriteString(v.C_Icon);
			ins.WriteByte(v.C_Level);
			ins.WriteString(v.C_MemberExpireTime);
			ins.WriteByte(v.C_IsVip);
			ins.WriteString(v.JoinTime);
			// The enum is handed to EnumGuildPostType_Write, so its wire form is whatever that
			// helper defines and not a cast done here.
			EnumGuildPostType_Write(ins, v.GuildPost);
			ins.WriteInt(v.Contribution);
			ins.WriteString(v.LastSignInTime);
			ins.WriteByte(v.SignInMode);
			ins.WriteByte(v.C_IsOnline);
			ins.WriteByte(v.C_IsLocked);
			ins.WriteString(v.C_LockTime);
		}
		/// <summary>
		/// Reads the fields in the same order as PtGuildMemberInfo_Write. Any exception from the
		/// enum helper aborts the read part-way, and the partially filled object is not observable
		/// through the out parameter.
		/// </summary>
		public static void PtGuildMemberInfo_Read(VirtualWorld.OutStream os, out PtGuildMemberInfo v) {
			v = new PtGuildMemberInfo();
			v.GuildID = os.ReadInt();
			v.UserID = os.ReadInt();
			v.C_RoleName = os.ReadString();
			v.C_HouseNo = os.ReadInt();
			v.C_Gender = os.ReadByte();
			v.C_Birthday = os.ReadString();
			v.C_Age = os.ReadInt();
			v.C_Country = os.ReadString();
			v.C_City = os.ReadString();
			v.C_Icon = os.ReadString();
			v.C_Level = os.ReadByte();
			v.C_MemberExpireTime = os.ReadString();
			v.C_IsVip = os.ReadByte();
			v.JoinTime = os.ReadString();
			// A field of a class instance can be passed as an out argument, so the enum helper
			// writes straight into v.GuildPost.
			EnumGuildPostType_Read(os, out v.GuildPost);
			v.Contribution = os.ReadInt();
			v.LastSignInTime = os.ReadString();
			v.SignInMode = os.ReadByte();
			v.C_IsOnline = os.ReadByte();
			v.C_IsLocked = os.ReadByte();
			v.C_LockTime = os.ReadString();
		}
	}

/***
 *datatype
 *	{
 *		int GuildID;
 *		
 *		string GuildName;
 *		byte Level;
 *		int Exp;
 *		int C_UpdNeedExp;
 *		int CreateUserID;
 *		string C_CreateRoleName;
 *		string CreateTime;
 *		int C_ChairUserID;
 *		string C_ChairRoleName;
 *		
 *		int GuildFlag;
 *		string GuildPurpose;
 *		string GuildBroad;
 *		int C_MemberCount;
 *		int C_MaxMemberLimit;
 *		byte C_State;
 *	}
 ***/
	public partial class PtGuildInfo {
		/// <summary>
		/// Guild summary record. Level and C_State are bytes, the IDs, experience and counts are
		/// ints, and the names, times and texts are strings.
		/// </summary>
		public int GuildID;
		public string GuildName;
		public byte Level;
		public int Exp;
		public int C_UpdNeedExp;
		public int CreateUserID;
		public string C_CreateRoleName;
		public string CreateTime;
		public int C_ChairUserID;
		public string C_ChairRoleName;
		public int GuildFlag;
		public string GuildPurpose;
		public string GuildBroad;
		public int C_MemberCount;
		public int C_MaxMemberLimit;
		public byte C_State;
	}
	public partial class METHODS {
		/// <summary>
		/// Writes sixteen fields in declaration order. PtGuildList_Read decodes a counted sequence
		/// of this layout.
		/// </summary>
		public static void PtGuildInfo_Write(VirtualWorld.InStream ins, PtGuildInfo v) {
			ins.WriteInt(v.GuildID);
			ins.WriteString(v.GuildName);
			ins.WriteByte(v.Level);
			ins.WriteInt(v.Exp);
			ins.WriteInt(v.C_UpdNeedExp);
			ins.WriteInt(v.CreateUserID);
			ins.WriteString(v.C_CreateRoleName);
			ins.WriteString(v.CreateTime);
			ins.WriteInt(v.C_ChairUserID);
			ins.WriteString(v.C_ChairRoleName);
			ins.WriteInt(v.GuildFlag);
			ins.WriteString(v.GuildPurpose);
			ins.WriteString(v.GuildBroad);
			ins.WriteInt(v.C_MemberCount);
			ins.WriteInt(v.C_MaxMemberLimit);
			ins.WriteByte(v.C_State);
		}
		/// <summary>
		/// Mirrors PtGuildInfo_Write and always yields a new PtGuildInfo.
		/// </summary>
		public static void PtGuildInfo_Read(VirtualWorld.OutStream os, out PtGuildInfo v) {
			v = new PtGuildInfo();
			v.GuildID = os.ReadInt();
			v.GuildName = os.ReadString();
			v.Level = os.ReadByte();
			v.Exp = os.ReadInt();
			v.C_UpdNeedExp = os.ReadInt();
			v.CreateUserID = os.ReadInt();
			v.C_CreateRoleName = os.ReadString();
			v.CreateTime = os.ReadString();
			v.C_ChairUserID = os.ReadInt();
			v.C_ChairRoleName = os.ReadString();
			v.GuildFlag = os.ReadInt();
			v.GuildPurpose = os.ReadString();
			v.GuildBroad = os.ReadString();
			v.C_MemberCount = os.ReadInt();
			v.C_MaxMemberLimit = os.ReadInt();
			v.C_State = os.ReadByte();
		}
	}

/***
 *datatype
 *	{
 *		int GuildID;
 *		
 *		int UserID;
 *		string C_RoleName;
 *		int C_HouseNo;
 *		byte C_Gender;
 *		string C_Birthday;
 *		int C_Age;
 *		string C_Country;
 *		string C_City;
 *		string C_Icon;
 *		byte C_Level;
 *		string C_MemberExpireTime;
 *		byte C_IsVip;
 *		
 *		
 *		string ApplyTime;
 *	}
 ***/
	public partial class PtGuildJoinApplyInfo {
		/// <summary>
		/// Shares its first thirteen fields, in the same order and types, with PtGuildMemberInfo,
		/// then ends with ApplyTime instead of the guild post and sign-in fields.
		/// </summary>
		public int GuildID;
		public int UserID;
		public string C_RoleName;
		public int C_HouseNo;
		public byte C_Gender;
		public string C_Birthday;
		public int C_Age;
		public string C_Country;
		public string C_City;
		public string C_Icon;
		public byte C_Level;
		public string C_MemberExpireTime;
		public byte C_IsVip;
		public string ApplyTime;
	}
	public partial class METHODS {
		/// <summary>
		/// Because the leading layout matches PtGuildMemberInfo, the two records differ on the wire
		/// only after C_IsVip. A reader must still use the correct helper, since the tails differ
		/// in length and type.
		/// </summary>
		public static void PtGuildJoinApplyInfo_Write(VirtualWorld.InStream ins, PtGuildJoinApplyInfo v) {
			ins.WriteInt(v.GuildID);
			ins.WriteInt(v.UserID);
			ins.WriteString(v.C_RoleName);
			ins.WriteInt(v.C_HouseNo);
			ins.WriteByte(v.C_Gender);
			ins.WriteString(v.C_Birthday);
			ins.WriteInt(v.C_Age);
			ins.WriteString(v.C_Country);
			ins.WriteString(v.C_City);
			ins.WriteString(v.C_Icon);
			ins.WriteByte(v.C_Level);
			ins.WriteString(v.C_MemberExpireTime);
			ins.WriteByte(v.C_IsVip);
			ins.WriteString(v.ApplyTime);
		}
		/// <summary>
		/// Reads the fourteen fields in write order into a new object. PtGuildJoinApplyList_Read
		/// calls this per counted entry.
		/// </summary>
		public static void PtGuildJoinApplyInfo_Read(VirtualWorld.OutStream os, out PtGuildJoinApplyInfo v) {
			v = new PtGuildJoinApplyInfo();
			v.GuildID = os.ReadInt();
			v.UserID = os.ReadInt();
			v.C_RoleName = os.ReadString();
			v.C_HouseNo = os.ReadInt();
			v.C_Gender = os.ReadByte();
			v.C_Birthday = os.ReadString();
			v.C_Age = os.ReadInt();
			v.C_Country = os.ReadString();
			v.C_City = os.ReadString();
			v.C_Icon = os.ReadString();
			v.C_Level = os.ReadByte();
			v.C_MemberExpireTime = os.ReadString();
			v.C_IsVip = os.ReadByte();
			v.ApplyTime = os.ReadString();
		}
	}

/***
 *datatype
 *	{
 *		int GuildID;
 *		int RankOrd;
 *		
 *		int UserID;
 *		string RoleName;
 *		byte C_Gender;
 *		string C_Icon;
 *		byte C_Level;
 *		int Contribution;
 *	}
 ***/
	public partial class PtSpointOccupyGuildMemberInfo {
		/// <summary>
		/// One member row nested inside a PtSpointOccupyGuildInfo. RankOrd comes second, after
		/// GuildID, and is carried as a plain int.
		/// </summary>
		public int GuildID;
		public int RankOrd;
		public int UserID;
		public string RoleName;
		public byte C_Gender;
		public string C_Icon;
		public byte C_Level;
		public int Contribution;
	}
	public partial class METHODS {
		/// <summary>
		/// Eight fields in declaration order, written once per element by
		/// PtSpointOccupyGuildMemberList_Write.
		/// </summary>
		public static void PtSpointOccupyGuildMemberInfo_Write(VirtualWorld.InStream ins, PtSpointOccupyGuildMemberInfo v) {
			ins.WriteInt(v.GuildID);
			ins.WriteInt(v.RankOrd);
			ins.WriteInt(v.UserID);
			ins.WriteString(v.RoleName);
			ins.WriteByte(v.C_Gender);
			ins.WriteString(v.C_Icon);
			ins.WriteByte(v.C_Level);
			ins.WriteInt(v.Contribution);
		}
		/// <summary>
		/// Reads the eight fields back in the same order. PtSpointOccupyGuildMemberList_Read drives
		/// it once per counted element.
		/// </summary>
		public static void PtSpointOccupyGuildMemberInfo_Read(VirtualWorld.OutStream os, out PtSpointOccupyGuildMemberInfo v) {
			v = new PtSpointOccupyGuildMemberInfo();
			v.GuildID = os.ReadInt();
			v.RankOrd = os.ReadInt();
			v.UserID = os.ReadInt();
			v.RoleName = os.ReadString();
			v.C_Gender = os.ReadByte();
			v.C_Icon = os.ReadString();
			v.C_Level = os.ReadByte();
			v.Contribution = os.ReadInt();
		}
	}

/***
 *datatype
 *	{
 *		int RankOrd;
 *		int GuildID;
 *		
 *		string GuildName;
 *		byte C_GuildLevel;
 *		int Contribution;
 *		PtSpointOccupyGuildMemberList MemberList;
 *	}
 ***/
	public partial class PtSpointOccupyGuildInfo {
		/// <summary>
		/// Holds the guild's own values followed by its member list. The nested list makes this
		/// record variable in length on the wire.
		/// </summary>
		public int RankOrd;
		public int GuildID;
		public string GuildName;
		public byte C_GuildLevel;
		public int Contribution;
		/// <summary>
		/// The initializer gives a freshly built object an empty list, so writing a new
		/// PtSpointOccupyGuildInfo with no members produces a count of 0 rather than dereferencing
		/// null.
		/// </summary>
		public PtSpointOccupyGuildMemberList MemberList = new PtSpointOccupyGuildMemberList();
	}
	public partial class METHODS {
		/// <summary>
		/// Writes the five scalar fields and then delegates the member list. The list must be
		/// written last because PtSpointOccupyGuildInfo_Read expects it after Contribution.
		/// </summary>
		public static void PtSpointOccupyGuildInfo_Write(VirtualWorld.InStream ins, PtSpointOccupyGuildInfo v) {
			ins.WriteInt(v.RankOrd);
			ins.WriteInt(v.GuildID);
			ins.WriteString(v.GuildName);
			ins.WriteByte(v.C_GuildLevel);
			ins.WriteInt(v.Contribution);
			// Emits a ushort count followed by that many member records. For example, two members
			// become a count of 2 and then two eight-field member records.
			PtSpointOccupyGuildMemberList_Write(ins, v.MemberList);
		}
		/// <summary>
		/// Reads the scalars and then the nested member list. The list read replaces the empty list
		/// that the constructor created.
		/// </summary>
		public static void PtSpointOccupyGuildInfo_Read(VirtualWorld.OutStream os, out PtSpointOccupyGuildInfo v) {
			v = new PtSpointOccupyGuildInfo();
			v.RankOrd = os.ReadInt();
			v.GuildID = os.ReadInt();
			v.GuildName = os.ReadString();
			v.C_GuildLevel = os.ReadByte();
			v.Contribution = os.ReadInt();
			// The out argument overwrites v.MemberList with the list built by
			// PtSpointOccupyGuildMemberList_Read, so the initializer's empty list is discarded.
			PtSpointOccupyGuildMemberList_Read(os, out v.MemberList);
		}
	}

/***
 *datatype
 *	{
 *		string OccupyPeriod;
 *		string OccupyTime;
 *		PtSpointOccupyGuildList GuildList;
 *	}
 ***/
	public partial class PtSpointOccupyInfo {
		/// <summary>
		/// Top of a three-level structure: this record holds a guild list, and each guild holds a
		/// member list.
		/// </summary>
		public string OccupyPeriod;
		public string OccupyTime;
		/// <summary>
		/// Starts as an empty list so a new, unfilled object can still be written with a zero
		/// count.
		/// </summary>
		public PtSpointOccupyGuildList GuildList = new PtSpointOccupyGuildList();
	}
	public partial class METHODS {
		/// <summary>
		/// Two strings and then the guild list. Writing recurses through
		/// PtSpointOccupyGuildList_Write into each guild's member list.
		/// </summary>
		public static void PtSpointOccupyInfo_Write(VirtualWorld.InStream ins, PtSpointOccupyInfo v) {
			ins.WriteString(v.OccupyPeriod);
			ins.WriteString(v.OccupyTime);
			// Everything nested, including every guild's members, is emitted by this one call, so
			// its output length depends on the whole tree.
			PtSpointOccupyGuildList_Write(ins, v.GuildList);
		}
		/// <summary>
		/// Reads the two strings and then recursively rebuilds the guild list and each guild's
		/// member list.
		/// </summary>
		public static void PtSpointOccupyInfo_Read(VirtualWorld.OutStream os, out PtSpointOccupyInfo v) {
			v = new PtSpointOccupyInfo();
			v.OccupyPeriod = os.ReadString();
			v.OccupyTime = os.ReadString();
			// The out argument replaces the initializer's list with the newly read one.
			PtSpointOccupyGuildList_Read(os, out v.GuildList);
		}
	}

/***
 *datatype
 *	{
 *		string ViePeriod;
 *		int GuildID;
 *		string C_GuildName;
 *		byte C_GuildLevel;
 *		string JoinTime;
 *		int Contribution;
 *		string LastContributeTime;
 *	}
 ***/
	public partial class PtSpointVieInfo {
		/// <summary>
		/// Guild entry with a period, name, level, contribution and times. C_GuildLevel is a byte
		/// and the remaining non-string fields are ints.
		/// </summary>
		public string ViePeriod;
		public int GuildID;
		public string C_GuildName;
		public byte C_GuildLevel;
		public string JoinTime;
		public int Contribution;
		public string LastContributeTime;
	}
	public partial class METHODS {
		/// <summary>
		/// Seven fields, written in declaration order.
		/// </summary>
		public static void PtSpointVieInfo_Write(VirtualWorld.InStream ins, PtSpointVieInfo v) {
			ins.WriteString(v.ViePeriod);
			ins.WriteInt(v.GuildID);
			ins.WriteString(v.C_GuildName);
			ins.WriteByte(v.C_GuildLevel);
			ins.WriteString(v.JoinTime);
			ins.WriteInt(v.Contribution);
			ins.WriteString(v.LastContributeTime);
		}
		/// <summary>
		/// Reads the seven fields back into a new object. PtSpointVieList_Read calls it once per
		/// counted entry.
		/// </summary>
		public static void PtSpointVieInfo_Read(VirtualWorld.OutStream os, out PtSpointVieInfo v) {
			v = new PtSpointVieInfo();
			v.ViePeriod = os.ReadString();
			v.GuildID = os.ReadInt();
			v.C_GuildName = os.ReadString();
			v.C_GuildLevel = os.ReadByte();
			v.JoinTime = os.ReadString();
			v.Contribution = os.ReadInt();
			v.LastContributeTime = os.ReadString();
		}
	}

/***
 *datatype
 *	{
 *		string ViePeriod;
 *		int GuildID;
 *		int UserID;
 *		string C_RoleName;
 *		byte C_RoleLevel;
 *		byte C_Gender;
 *		string C_Icon;
 *		int Contribution;
 *		string LastContributeTime;
 *		int TodayContributeTimes;
 *	}
 ***/
	public partial class PtSpointContributeInfo {
		/// <summary>
		/// Per-user contribution entry. C_RoleLevel and C_Gender are consecutive bytes, and
		/// TodayContributeTimes comes last as an int.
		/// </summary>
		public string ViePeriod;
		public int GuildID;
		public int UserID;
		public string C_RoleName;
		public byte C_RoleLevel;
		public byte C_Gender;
		public string C_Icon;
		public int Contribution;
		public string LastContributeTime;
		public int TodayContributeTimes;
	}
	public partial class METHODS {
		/// <summary>
		/// Ten fields in declaration order. The two adjacent byte writes must keep their order,
		/// because both are bytes and a swap would go undetected by the reader.
		/// </summary>
		public static void PtSpointContributeInfo_Write(VirtualWorld.InStream ins, PtSpointContributeInfo v) {
			ins.WriteString(v.ViePeriod);
			ins.WriteInt(v.GuildID);
			ins.WriteInt(v.UserID);
			ins.WriteString(v.C_RoleName);
			ins.WriteByte(v.C_RoleLevel);
			ins.WriteByte(v.C_Gender);
			ins.WriteString(v.C_Icon);
			ins.WriteInt(v.Contribution);
			ins.WriteString(v.LastContributeTime);
			ins.WriteInt(v.TodayContributeTimes);
		}
		/// <summary>
		/// Reads the ten fields in write order. PtSpointContributeList_Read calls it per element.
		/// </summary>
		public static void PtSpointContributeInfo_Read(VirtualWorld.OutStream os, out PtSpointContributeInfo v) {
			v = new PtSpointContributeInfo();
			v.ViePeriod = os.ReadString();
			v.GuildID = os.ReadInt();
			v.UserID = os.ReadInt();
			v.C_RoleName = os.ReadString();
			v.C_RoleLevel = os.ReadByte();
			v.C_Gender = os.ReadByte();
			v.C_Icon = os.ReadString();
			v.Contribution = os.ReadInt();
			v.LastContributeTime = os.ReadString();
			v.TodayContributeTimes = os.ReadInt();
		}
	}

/***
 *datatype
 *	{
 *		int EquipID;
 *		string UniqueID;
 *		string ExpireTime;
 *		
 *		string C_EquipName;
 *		EnumEquipPart C_EquipPart;
 *	}
 ***/
	public partial class PtCntUserDogEquipInfo {
		/// <summary>
		/// One equipment entry on a dog. C_EquipPart is an enum encoded through its own helper, and
		/// it is the final field on the wire.
		/// </summary>
		public int EquipID;
		public string UniqueID;
		public string ExpireTime;
		public string C_EquipName;
		public EnumEquipPart C_EquipPart;
	}
	public partial class METHODS {
		/// <summary>
		/// Writes the ID, the two strings and the name, and then hands the part enum to
		/// EnumEquipPart_Write.
		/// </summary>
		public static void PtCntUserDogEquipInfo_Write(VirtualWorld.InStream ins, PtCntUserDogEquipInfo v) {
			ins.WriteInt(v.EquipID);
			ins.WriteString(v.UniqueID);
			ins.WriteString(v.ExpireTime);
			ins.WriteString(v.C_EquipName);
			// The enum's wire form is defined by EnumEquipPart_Write. The reader must use
			// EnumEquipPart_Read to stay aligned.
			EnumEquipPart_Write(ins, v.C_EquipPart);
		}
		/// <summary>
		/// Mirrors PtCntUserDogEquipInfo_Write. The equip list inside PtCntUserDogInfo is read
		/// through this helper element by element.
		/// </summary>
		public static void PtCntUserDogEquipInfo_Read(VirtualWorld.OutStream os, out PtCntUserDogEquipInfo v) {
			v = new PtCntUserDogEquipInfo();
			v.EquipID = os.ReadInt();
			v.UniqueID = os.ReadString();
			v.ExpireTime = os.ReadString();
			v.C_EquipName = os.ReadString();
			// Writes the decoded part directly into the new object's field through the out
			// argument.
			EnumEquipPart_Read(os, out v.C_EquipPart);
		}
	}

/***
 *datatype
 *	{
 *		int PatternID;
 *		
 *		string C_PatternName;
 *		byte C_PatternType;
 *		string PatternPos;
 *		byte BornPattern;
 *		string ExpireTime;
 *		string DrawTime;
 *	}
 ***/
	public partial class PtCntUserDogPatternInfo {
		/// <summary>
		/// One pattern on a dog. C_PatternType and BornPattern are bytes, PatternPos is a string,
		/// and the two times are strings.
		/// </summary>
		public int PatternID;
		public string C_PatternName;
		public byte C_PatternType;
		public string PatternPos;
		public byte BornPattern;
		public string ExpireTime;
		public string DrawTime;
	}
	public partial class METHODS {
		/// <summary>
		/// Seven fields in declaration order. PtCntUserDogPatternList_Write calls this once per
		/// element.
		/// </summary>
		public static void PtCntUserDogPatternInfo_Write(VirtualWorld.InStream ins, PtCntUserDogPatternInfo v) {
			ins.WriteInt(v.PatternID);
			ins.WriteString(v.C_PatternName);
			ins.WriteByte(v.C_PatternType);
			ins.WriteString(v.PatternPos);
			ins.WriteByte(v.BornPattern);
			ins.WriteString(v.ExpireTime);
			ins.WriteString(v.DrawTime);
		}
		/// <summary>
		/// Reads the seven fields back in the same order into a new object.
		/// </summary>
		public static void PtCntUserDogPatternInfo_Read(VirtualWorld.OutStream os, out PtCntUserDogPatternInfo v) {
			v = new PtCntUserDogPatternInfo();
			v.PatternID = os.ReadInt();
			v.C_PatternName = os.ReadString();
			v.C_PatternType = os.ReadByte();
			v.PatternPos = os.ReadString();
			v.BornPattern = os.ReadByte();
			v.ExpireTime = os.ReadString();
			v.DrawTime = os.ReadString();
		}
	}

/***
 *datatype
 *	{
 *		short MotionID;
 *		
 *		string C_MotionName;
 *		byte Level;
 *		int SkillExp;
 *		int C_SkillExpLimit;
 *		string UpgradeTime;
 *		
 *		byte StrengthLevel;
 *		string StrengthTime;
 *	}
 ***/
	public partial class PtCntUserDogMotionInfo {
		/// <summary>
		/// One motion entry. MotionID is a short, unlike most IDs in these records, so it is
		/// written with WriteShort and read with ReadShort.
		/// </summary>
		public short MotionID;
		public string C_MotionName;
		public byte Level;
		public int SkillExp;
		public int C_SkillExpLimit;
		public string UpgradeTime;
		public byte StrengthLevel;
		public string StrengthTime;
	}
	public partial class METHODS {
		/// <summary>
		/// The first write is a short, so a reader that expects an int here would consume the
		/// following string's bytes as part of the ID.
		/// </summary>
		public static void PtCntUserDogMotionInfo_Write(VirtualWorld.InStream ins, PtCntUserDogMotionInfo v) {
			ins.WriteShort(v.MotionID);
			ins.WriteString(v.C_MotionName);
			ins.WriteByte(v.Level);
			ins.WriteInt(v.SkillExp);
			ins.WriteInt(v.C_SkillExpLimit);
			ins.WriteString(v.UpgradeTime);
			ins.WriteByte(v.StrengthLevel);
			ins.WriteString(v.StrengthTime);
		}
		/// <summary>
		/// Reads the eight fields in write order. PtCntUserDogMotionList_Read calls it per counted
		/// element.
		/// </summary>
		public static void PtCntUserDogMotionInfo_Read(VirtualWorld.OutStream os, out PtCntUserDogMotionInfo v) {
			v = new PtCntUserDogMotionInfo();
			v.MotionID = os.ReadShort();
			v.C_MotionName = os.ReadString();
			v.Level = os.ReadByte();
			v.SkillExp = os.ReadInt();
			v.C_SkillExpLimit = os.ReadInt();
			v.UpgradeTime = os.ReadString();
			v.StrengthLevel = os.ReadByte();
			v.StrengthTime = os.ReadString();
		}
	}

/***
 *datatype
 *	{
 *		int UserDogID;
 *		int DogItemID;
 *		string C_DogName;
 *		byte C_Breed;
 *		string C_Icon;
 *		int Generations;
 *		byte NoFullBlood;
 *		string GetTime;
 *		
 *		string NickName;
 *		byte Gender;
 *		byte Traits1;
 *		byte DogQuality;
 *		
 *		short BornMotion;
 *		int Color;
 *		byte State;
 *		byte Level;
 *		int Exp;
 *		int C_UpgradeExp;
 *		int Maturity;
 *		int C_MaxMaturity;
 *		byte C_Luck;
 *		byte Health;
 *		EnumHealthType C_HealthType;
 *		
 *		byte C_RateForIllness;
 *		int Illness;
 *		string GetIllnessTime;
 *		int C_Comfort;
 *		short C_MaxBones;
 *		short Bones;
 *		string LastBonesCalcTime;
 *		byte Obedience;
 *		byte RobFatigue;
 *		byte Food;
 *		byte C_FoodDuceSpeed;
 *		byte Water;
 *		byte C_WaterDuceSpeed;
 *		byte Clean;
 *		byte C_CleanDuceSpeed;
 *		byte Intimacy;
 *		byte C_IntimacyDuceSpeed;
 *		
 *		short C_Speed;
 *		short C_BaseStamina;
 *		short C_Stamina;
 *		short C_BaseAgile;
 *		short C_Agile;
 *		int C_BaseCharm;
 *		int C_Charm;
 *		
 *		byte FightOrd;
 *		int PraisedTimes;
 *		int DogScore;
 *		int PremierWinNum;
 *		
 *		byte MarryState;
 *		int MateUserID;
 *		int MateUserDogID;
 *		string LastMarryTime;
 *		byte MarryTimes;
 *		string LastDivorceTime;
 *		
 *		string LastCopulationTime;
 *		byte C_TodayLeftCopulationNum;
 *		string LastFetationTime;
 *		byte FetationTimes;
 *		byte FetationHealth;
 *		
 *		string LastParturitionTime;
 *		byte ParturitionTimes;
 *		
 *		PtCntUserDogEquipList EquipList;
 *		PtCntUserDogPatternList PatternList;
 *		PtCntUserDogMotionList MotionList;
 *	}
 ***/
	public partial class PtCntUserDogInfo {
		/// <summary>
		/// The largest record here: identity, appearance, growth, health, stats, ranking, marriage
		/// and breeding fields, followed by three nested lists. Byte, short and int widths are
		/// mixed, so each field's type sets its exact wire width.
		/// </summary>
		public int UserDogID;
		public int DogItemID;
		public string C_DogName;
		public byte C_Breed;
		public string C_Icon;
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
		public int C_UpgradeExp;
		public int Maturity;
		public int C_MaxMaturity;
		public byte C_Luck;
		public byte Health;
		public EnumHealthType C_HealthType;
		public byte C_RateForIllness;
		public int Illness;
		public string GetIllnessTime;
		public int C_Comfort;
		public short C_MaxBones;
		public short Bones;
		public string LastBonesCalcTime;
		public byte Obedience;
		public byte RobFatigue;
		public byte Food;
		public byte C_FoodDuceSpeed;
		public byte Water;
		public byte C_WaterDuceSpeed;
		public byte Clean;
		public byte C_CleanDuceSpeed;
		public byte Intimacy;
		public byte C_IntimacyDuceSpeed;
		public short C_Speed;
		public short C_BaseStamina;
		public short C_Stamina;
		public short C_BaseAgile;
		public short C_Agile;
		public int C_BaseCharm;
		public int C_Charm;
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
		public byte C_TodayLeftCopulationNum;
		public string LastFetationTime;
		public byte FetationTimes;
		public byte FetationHealth;
		public string LastParturitionTime;
		public byte ParturitionTimes;
		/// <summary>
		/// The three lists start empty so a new dog can be written with three zero counts before
		/// anything is added.
		/// </summary>
		public PtCntUserDogEquipList EquipList = new PtCntUserDogEquipList();
		public PtCntUserDogPatternList PatternList = new PtCntUserDogPatternList();
		public PtCntUserDogMotionList MotionList = new PtCntUserDogMotionList();
	}
	public partial class METHODS {
		/// <summary>
		/// Writes sixty-three scalar fields (one through EnumHealthType_Write) and then the equip,
		/// pattern and motion lists, in that order. Each list emits its own ushort count followed
		/// by its elements.
		/// </summary>
		public static void PtCntUserDogInfo_Write(VirtualWorld.InStream ins, PtCntUserDogInfo v) {
			ins.WriteInt(v.UserDogID);
			ins.WriteInt(v.DogItemID);
			ins.WriteString(v.C_DogName);
			ins.WriteByte(v.C_Breed);
			ins.WriteString(v.C_Icon);
			ins.WriteInt(v.Generations);
			ins.WriteByte(v.NoFullBlood);
			ins.WriteString(v.GetTime);
			ins.WriteString(v.NickName);
			ins.WriteByte(v.Gender);
			ins.WriteByte(v.Traits1);
			ins.WriteByte(v.DogQuality);
			ins.WriteShort(v.BornMotion);
			ins.WriteInt(v.Color);
			ins.WriteByte(v.State);
			ins.WriteByte(v.Level);
			ins.WriteInt(v.Exp);
			ins.WriteInt(v.C_UpgradeExp);
			ins.WriteInt(v.Maturity);
			ins.WriteInt(v.C_MaxMaturity);
			ins.WriteByte(v.C_Luck);
			ins.WriteByte(v.Health);
			// The health-type enum sits in the middle of the scalars. A mismatch between its write
			// and read helpers would misalign all later fields, including the three lists.
			EnumHealthType_Write(ins, v.C_HealthType);
			ins.WriteByte(v.C_RateForIllness);
			ins.WriteInt(v.Illness);
			ins.WriteString(v.GetIllnessTime);
			ins.WriteInt(v.C_Comfort);
			ins.WriteShort(v.C_MaxBones);
			ins.WriteShort(v.Bones);
			ins.WriteString(v.LastBonesCalcTime);
			ins.WriteByte(v.Obedience);
			ins.WriteByte(v.RobFatigue);
			ins.WriteByte(v.Food);
			ins.WriteByte(v.C_FoodDuceSpeed);
			ins.WriteByte(v.Water);
			ins.WriteByte(v.C_WaterDuceSpeed);
			ins.WriteByte(v.Clean);
			ins.WriteByte(v.C_CleanDuceSpeed);
			ins.WriteByte(v.Intimacy);
			ins.WriteByte(v.C_IntimacyDuceSpeed);
			ins.WriteShort(v.C_Speed);
			ins.WriteShort(v.C_BaseStamina);
			ins.WriteShort(v.C_Stamina);
			ins.WriteShort(v.C_BaseAgile);
			ins.WriteShort(v.C_Agile);
			ins.WriteInt(v.C_BaseCharm);
			ins.WriteInt(v.C_Charm);
			ins.WriteByte(v.FightOrd);
			ins.WriteInt(v.PraisedTimes);
			ins.WriteInt(v.DogScore);
			ins.WriteInt(v.PremierWinNum);
			ins.WriteByte(v.MarryState);
			ins.WriteInt(v.MateUserID);
			ins.WriteInt(v.MateUserDogID);
			ins.WriteString(v.LastMarryTime);
			ins.WriteByte(v.MarryTimes);
			ins.WriteString(v.LastDivorceTime);
			ins.WriteString(v.LastCopulationTime);
			ins.WriteByte(v.C_TodayLeftCopulationNum);
			ins.WriteString(v.LastFetationTime);
			ins.WriteByte(v.FetationTimes);
			ins.WriteByte(v.FetationHealth);
			ins.WriteString(v.LastParturitionTime);
			ins.WriteByte(v.ParturitionTimes);
			// The lists follow the last scalar in the fixed order equip, pattern, motion.
			// PtCntUserDogInfo_Read reads them in that same order.
			PtCntUserDogEquipList_Write(ins, v.EquipList);
			PtCntUserDogPatternList_Write(ins, v.PatternList);
			PtCntUserDogMotionList_Write(ins, v.MotionList);
		}
		/// <summary>
		/// Mirrors PtCntUserDogInfo_Write. PtCntUserDogList_Read calls it once per dog, so one
		/// malformed dog record throws off every dog read after it in the same list.
		/// </summary>
		public static void PtCntUserDogInfo_Read(VirtualWorld.OutStream os, out PtCntUserDogInfo v) {
			// The three lists created by the initializers are replaced further down by the lists
			// read from the stream.
			v = new PtCntUserDogInfo();
			v.UserDogID = os.ReadInt();
			v.DogItemID = os.ReadInt();
			v.C_DogName = os.ReadString();
			v.C_Breed = os.ReadByte();
			v.C_Icon = os.ReadString();
			v.Generations = os.ReadInt();
			v.NoFullBlood = os.ReadByte();
			v.GetTime = os.ReadString();
			v.NickName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Traits1 = os.ReadByte();
			v.DogQuality = os.ReadByte();
			v.BornMotion = os.ReadShort();
			v.Color = os.ReadInt();
			v.State = os.ReadByte();
			v.Level = os.ReadByte();
			v.Exp = os.ReadInt();
			v.C_UpgradeExp = os.ReadInt();
			v.Maturity = os.ReadInt();
			v.C_MaxMaturity = os.ReadInt();
			v.C_Luck = os.ReadByte();
			v.Health = os.ReadByte();
			// Decoded through the enum's own read helper. If that helper rejects the value, the
			// read stops here with nothing returned.
			EnumHealthType_Read(os, out v.C_HealthType);
			v.C_RateForIllness = os.ReadByte();
			v.Illness = os.ReadInt();
			v.GetIllnessTime = os.ReadString();
			v.C_Comfort = os.ReadInt();
			v.C_MaxBones = os.ReadShort();
			v.Bones = os.ReadShort();
			v.LastBonesCalcTime = os.ReadString();
			v.Obedience = os.ReadByte();
			v.RobFatigue = os.ReadByte();
			v.Food = os.ReadByte();
			v.C_FoodDuceSpeed = os.ReadByte();
			v.Water = os.ReadByte();
			v.C_WaterDuceSpeed = os.ReadByte();
			v.Clean = os.ReadByte();
			v.C_CleanDuceSpeed = os.ReadByte();
			v.Intimacy = os.ReadByte();
			v.C_IntimacyDuceSpeed = os.ReadByte();
			v.C_Speed = os.ReadShort();
			v.C_BaseStamina = os.ReadShort();
			v.C_Stamina = os.ReadShort();
			v.C_BaseAgile = os.ReadShort();
			v.C_Agile = os.ReadShort();
			v.C_BaseCharm = os.ReadInt();
			v.C_Charm = os.ReadInt();
			v.FightOrd = os.ReadByte();
			v.PraisedTimes = os.ReadInt();
			v.DogScore = os.ReadInt();
			v.PremierWinNum = os.ReadInt();
			v.MarryState = os.ReadByte();
			v.MateUserID = os.ReadInt();
			v.MateUserDogID = os.ReadInt();
			v.LastMarryTime = os.ReadString();
			v.MarryTimes = os.ReadByte();
			v.LastDivorceTime = os.ReadString();
			v.LastCopulationTime = os.ReadString();
			v.C_TodayLeftCopulationNum = os.ReadByte();
			v.LastFetationTime = os.ReadString();
			v.FetationTimes = os.ReadByte();
			v.FetationHealth = os.ReadByte();
			v.LastParturitionTime = os.ReadString();
			v.ParturitionTimes = os.ReadByte();
			// Each call reads a ushort count and then that many entries. For example, counts of 1,
			// 0 and 2 produce one equip entry, an empty pattern list and two motion entries.
			PtCntUserDogEquipList_Read(os, out v.EquipList);
			PtCntUserDogPatternList_Read(os, out v.PatternList);
			PtCntUserDogMotionList_Read(os, out v.MotionList);
		}
	}

/***
 *datatype
 *	{
 *		int GoodsID;
 *		string UniqueID;
 *		int Num;
 *		string ExpireTime;
 *		string C_GoodsName;
 *		EnumGoodsClass C_GoodsClass;
 *		
 *		int C_SortOrder;
 *		byte C_HasExpired;
 *	}
 ***/
	public partial class PtCntUserGoodsInfo {
		/// <summary>
		/// A bag item record. Num is an int count of the item, and C_GoodsClass is an enum with its
		/// own helper.
		/// </summary>
		public int GoodsID;
		public string UniqueID;
		public int Num;
		public string ExpireTime;
		public string C_GoodsName;
		public EnumGoodsClass C_GoodsClass;
		public int C_SortOrder;
		public byte C_HasExpired;
	}
	public partial class METHODS {
		/// <summary>
		/// Writes the fields in declaration order, with the goods class going through
		/// EnumGoodsClass_Write between the name string and C_SortOrder.
		/// </summary>
		public static void PtCntUserGoodsInfo_Write(VirtualWorld.InStream ins, PtCntUserGoodsInfo v) {
			ins.WriteInt(v.GoodsID);
			ins.WriteString(v.UniqueID);
			ins.WriteInt(v.Num);
			ins.WriteString(v.ExpireTime);
			ins.WriteString(v.C_GoodsName);
			// The enum's encoding belongs to EnumGoodsClass_Write. PtCntUserRoomSetInfo uses the
			// same helper for its own goods class.
			EnumGoodsClass_Write(ins, v.C_GoodsClass);
			ins.WriteInt(v.C_SortOrder);
			ins.WriteByte(v.C_HasExpired);
		}
		/// <summary>
		/// Mirrors PtCntUserGoodsInfo_Write. PtCntUserGoodsList_Read calls it per counted entry.
		/// </summary>
		public static void PtCntUserGoodsInfo_Read(VirtualWorld.OutStream os, out PtCntUserGoodsInfo v) {
			v = new PtCntUserGoodsInfo();
			v.GoodsID = os.ReadInt();
			v.UniqueID = os.ReadString();
			v.Num = os.ReadInt();
			v.ExpireTime = os.ReadString();
			v.C_GoodsName = os.ReadString();
			EnumGoodsClass_Read(os, out v.C_GoodsClass);
			v.C_SortOrder = os.ReadInt();
			v.C_HasExpired = os.ReadByte();
		}
	}

/***
 *datatype
 *	{
 *		int FurnitureID;
 *		string C_FurnitureName;
 *		EnumGoodsClass C_GoodsClass;
 *		EnumFurnitureType C_FurnitureType;
 *		string UniqueID;
 *		string ExpireTime;
 *		
 *		int PosX;
 *		int PosY;
 *		int PosZ;
 *		byte PosForward;
 *		string Data1;
 *		string C_NextFurnitureDropTime;
 *		byte C_HasBeenStolen;
 *	}
 ***/
	public partial class PtCntUserRoomSetInfo {
		/// <summary>
		/// One furniture placement in a room. It carries two enum fields, an int position triple
		/// and a PosForward byte.
		/// </summary>
		public int FurnitureID;
		public string C_FurnitureName;
		public EnumGoodsClass C_GoodsClass;
		public EnumFurnitureType C_FurnitureType;
		public string UniqueID;
		public string ExpireTime;
		public int PosX;
		public int PosY;
		public int PosZ;
		public byte PosForward;
		public string Data1;
		public string C_NextFurnitureDropTime;
		public byte C_HasBeenStolen;
	}
	public partial class METHODS {
		/// <summary>
		/// Writes the fields in declaration order. The two enum helpers run back to back, right
		/// after the name string and before UniqueID.
		/// </summary>
		public static void PtCntUserRoomSetInfo_Write(VirtualWorld.InStream ins, PtCntUserRoomSetInfo v) {
			ins.WriteInt(v.FurnitureID);
			ins.WriteString(v.C_FurnitureName);
			// The goods class is written before the furniture type, and PtCntUserRoomSetInfo_Read
			// must decode them in the same order.
			EnumGoodsClass_Write(ins, v.C_GoodsClass);
			EnumFurnitureType_Write(ins, v.C_FurnitureType);
			ins.WriteString(v.UniqueID);
			ins.WriteString(v.ExpireTime);
			ins.WriteInt(v.PosX);
			ins.WriteInt(v.PosY);
			ins.WriteInt(v.PosZ);
			ins.WriteByte(v.PosForward);
			ins.WriteString(v.Data1);
			ins.WriteString(v.C_NextFurnitureDropTime);
			ins.WriteByte(v.C_HasBeenStolen);
		}
		/// <summary>
		/// Mirrors PtCntUserRoomSetInfo_Write and returns a new object. PtCntUserRoomSetList_Read
		/// uses it for each element.
		/// </summary>
		public static void PtCntUserRoomSetInfo_Read(VirtualWorld.OutStream os, out PtCntUserRoomSetInfo v) {
			v = new PtCntUserRoomSetInfo();
			v.FurnitureID = os.ReadInt();
			v.C_FurnitureName = os.ReadString();
			// The two enum reads go straight into the new object's fields through out arguments.
			EnumGoodsClass_Read(os, out v.C_GoodsClass);
			EnumFurnitureType_Read(os, out v.C_FurnitureType);
			v.UniqueID = os.ReadString();
			v.ExpireTime = os.ReadString();
			v.PosX = os.ReadInt();
			v.PosY = os.ReadInt();
			v.PosZ = os.ReadInt();
			v.PosForward = os.ReadByte();
			v.Data1 = os.ReadString();
			v.C_NextFurnitureDropTime = os.ReadString();
			v.C_HasBeenStolen = os.ReadByte();
		}
	}

/***
 *datatype
 *	{
 *		short RoomID;
 *		string RoomName;
 *		short RoomTheme;
 *		int BaseComfort;
 *		int C_Comfort;
 *		int BaseWorth;
 *		int C_RoomWorth;
 *		PtCntUserRoomSetList RoomSet;
 *	}
 ***/
	public partial class PtCntUserRoomInfo {
		/// <summary>
		/// A room with its name, theme, comfort and worth values, and the list of placed items.
		/// RoomID and RoomTheme are shorts.
		/// </summary>
		public short RoomID;
		public string RoomName;
		public short RoomTheme;
		public int BaseComfort;
		public int C_Comfort;
		public int BaseWorth;
		public int C_RoomWorth;
		/// <summary>
		/// Starts empty so an unfilled room writes a zero count for its items.
		/// </summary>
		public PtCntUserRoomSetList RoomSet = new PtCntUserRoomSetList();
	}
	public partial class METHODS {
		/// <summary>
		/// Writes seven scalars and then the room set list. The list must come last to match
		/// PtCntUserRoomInfo_Read.
		/// </summary>
		public static void PtCntUserRoomInfo_Write(VirtualWorld.InStream ins, PtCntUserRoomInfo v) {
			ins.WriteShort(v.RoomID);
			ins.WriteString(v.RoomName);
			ins.WriteShort(v.RoomTheme);
			ins.WriteInt(v.BaseComfort);
			ins.WriteInt(v.C_Comfort);
			ins.WriteInt(v.BaseWorth);
			ins.WriteInt(v.C_RoomWorth);
			// Emits a ushort count and then one PtCntUserRoomSetInfo per item, each including its
			// two enum values.
			PtCntUserRoomSetList_Write(ins, v.RoomSet);
		}
		/// <summary>
		/// Reads the scalars in write order and then rebuilds the room set list, which replaces the
		/// initializer's empty list.
		/// </summary>
		public static void PtCntUserRoomInfo_Read(VirtualWorld.OutStream os, out PtCntUserRoomInfo v) {
			v = new PtCntUserRoomInfo();
			v.RoomID = os.ReadShort();
			v.RoomName = os.ReadString();
			v.RoomTheme = os.ReadShort();
			v.BaseComfort = os.ReadInt();
			v.C_Comfort = os.ReadInt();
			v.BaseWorth = os.ReadInt();
			v.C_RoomWorth = os.ReadInt();
			// Reading one PtCntUserRoomInfo therefore consumes a variable amount of stream data,
			// set by the count that precedes the room's items.
			PtCntUserRoomSetList_Read(os, out v.RoomSet);
		}
	}

/***
 *datatype
 *	{
 *		int AddBuffType;
 *		int TargetDogID;
 *		string ExpireTime;
 *	}
 ***/
	public partial class PtCntUserAddBuffInfo {
		/// <summary>
		/// Three fields: two ints followed by an expiry string.
		/// </summary>
		public int AddBuffType;
		public int TargetDogID;
		public string ExpireTime;
	}
	public partial class METHODS {
		/// <summary>
		/// Writes AddBuffType, TargetDogID and ExpireTime in that order.
		/// </summary>
		public static void PtCntUserAddBuffInfo_Write(VirtualWorld.InStream ins, PtCntUserAddBuffInfo v) {
			ins.WriteInt(v.AddBuffType);
			ins.WriteInt(v.TargetDogID);
			ins.WriteString(v.ExpireTime);
		}
		/// <summary>
		/// Reads the three fields back. PtCntUserAddBuffList_Read calls it per counted entry.
		/// </summary>
		public static void PtCntUserAddBuffInfo_Read(VirtualWorld.OutStream os, out PtCntUserAddBuffInfo v) {
			v = new PtCntUserAddBuffInfo();
			v.AddBuffType = os.ReadInt();
			v.TargetDogID = os.ReadInt();
			v.ExpireTime = os.ReadString();
		}
	}

/***
 *datatype
 *	{
 *		byte CondID;
 *		string DataWhenCreate;
 *		string C_DataCurrent;
 *		byte C_IsReach;
 *	}
 ***/
	public partial class PtCntUserTaskCondInfo {
		/// <summary>
		/// A single task condition. CondID and C_IsReach are bytes and the two data fields are
		/// strings.
		/// </summary>
		public byte CondID;
		public string DataWhenCreate;
		public string C_DataCurrent;
		public byte C_IsReach;
	}
	public partial class METHODS {
		/// <summary>
		/// Four fields in declaration order, written once per element by
		/// PtCntUserTaskCondList_Write.
		/// </summary>
		public static void PtCntUserTaskCondInfo_Write(VirtualWorld.InStream ins, PtCntUserTaskCondInfo v) {
			ins.WriteByte(v.CondID);
			ins.WriteString(v.DataWhenCreate);
			ins.WriteString(v.C_DataCurrent);
			ins.WriteByte(v.C_IsReach);
		}
		/// <summary>
		/// Reads the four fields back into a new object in write order.
		/// </summary>
		public static void PtCntUserTaskCondInfo_Read(VirtualWorld.OutStream os, out PtCntUserTaskCondInfo v) {
			v = new PtCntUserTaskCondInfo();
			v.CondID = os.ReadByte();
			v.DataWhenCreate = os.ReadString();
			v.C_DataCurrent = os.ReadString();
			v.C_IsReach = os.ReadByte();
		}
	}

/***
 *datatype
 *	{
 *		int TaskID;
 *		byte State;
 *		
 *		PtCntUserTaskCondList CondList;
 *	}
 ***/
	public partial class PtCntUserTaskInfo {
		/// <summary>
		/// A task with its ID, a State byte and a nested condition list. Its read helper,
		/// PtCntUserTaskInfo_Read, is declared further down among the list helpers, and it reads in
		/// the same order.
		/// </summary>
		public int TaskID;
		public byte State;
		/// <summary>
		/// Starts empty so a task with no conditions writes a count of 0.
		/// </summary>
		public PtCntUserTaskCondList CondList = new PtCntUserTaskCondList();
	}
	public partial class METHODS {
		/// <summary>
		/// Writes TaskID and State and then the condition list. PtCntUserTaskInfo_Read expects
		/// exactly this order.
		/// </summary>
		public static void PtCntUserTaskInfo_Write(VirtualWorld.InStream ins, PtCntUserTaskInfo v) {
			ins.WriteInt(v.TaskID);
			ins.WriteByte(v.State);
			// Emits a ushort count followed by that many four-field condition records.
			PtCntUserTaskCondList_Write(ins, v.CondList);
		}
	}

/***
 *datatype
 *	{
 *		int UserID;
 *		string RoleName;
 *		byte Gender;
 *		string Icon;
 *		string Birthday;
 *		int C_Age;
 *		string Country;
 *		string City;
 *		string Signature;
 *		byte Level;
 *		int Exp;
 *		byte C_IsVip;
 *		string MemberExpireTime;
 *		int Gold;
 *		int GoldBag;
 *		byte GoldBagLvl;
 *		int C_GoldBagMax;
 *		int C_GoldBagUpdNeed;
 *		string TakeGoldBagTime;
 *		int PremierCup;
 *		int HouseID;
 *		int HouseNo;
 *		string HouseUniqueID;
 *		string HouseExpireTime;
 *		int HousePraisedTimes;
 *		string C_LastHousePraisedByMeTime;
 *		string ProtectEndTime;
 *		int InGuildID;
 *		string InGuildName;
 *		int GuildScore;
 *		string OnceHasDogBreeds;
 *		byte C_HasDogTitle;
 *		string C_MyInviteCode;
 *		int C_InviteUserID;
 *		byte C_DeviceType;
 *		int C_OwnDogsLimit;
 *	}
 *	(client side, not in the stream: DogList, GoodsBag, RoomList, AddBuffList, GatherList; the server sends them in messages of their own)
 ***/
	public partial class PtCntUserRoleInfo {
		/// <summary>
		/// Main role record. The five list fields at the end are not part of this record's stream
		/// layout; only the thirty-six scalar fields above them are written and read by the two
		/// helpers.
		/// </summary>
		public int UserID;
		public string RoleName;
		public byte Gender;
		public string Icon;
		public string Birthday;
		public int C_Age;
		public string Country;
		public string City;
		public string Signature;
		public byte Level;
		public int Exp;
		public byte C_IsVip;
		public string MemberExpireTime;
		public int Gold;
		public int GoldBag;
		public byte GoldBagLvl;
		public int C_GoldBagMax;
		public int C_GoldBagUpdNeed;
		public string TakeGoldBagTime;
		public int PremierCup;
		public int HouseID;
		public int HouseNo;
		public string HouseUniqueID;
		public string HouseExpireTime;
		public int HousePraisedTimes;
		public string C_LastHousePraisedByMeTime;
		public string ProtectEndTime;
		public int InGuildID;
		public string InGuildName;
		public int GuildScore;
		public string OnceHasDogBreeds;
		public byte C_HasDogTitle;
		public string C_MyInviteCode;
		public int C_InviteUserID;
		public byte C_DeviceType;
		public int C_OwnDogsLimit;
		/// <summary>
		/// Each list is created empty here. PtCntUserRoleInfo_Read does not touch them, so a
		/// freshly read role always starts with all five lists empty, and they must be filled
		/// separately.
		/// </summary>
		public PtCntUserDogList DogList = new PtCntUserDogList();
		public PtCntUserGoodsList GoodsBag = new PtCntUserGoodsList();
		public PtCntUserRoomList RoomList = new PtCntUserRoomList();
		public PtCntUserAddBuffList AddBuffList = new PtCntUserAddBuffList();
		public PtCntUserGatherList GatherList = new PtCntUserGatherList();
	}
	public partial class METHODS {
		/// <summary>
		/// Writes the thirty-six scalar fields in declaration order. None of the five lists is
		/// emitted.
		/// </summary>
		public static void PtCntUserRoleInfo_Write(VirtualWorld.InStream ins, PtCntUserRoleInfo v) {
			ins.WriteInt(v.UserID);
			ins.WriteString(v.RoleName);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Icon);
			ins.WriteString(v.Birthday);
			ins.WriteInt(v.C_Age);
			ins.WriteString(v.Country);
			ins.WriteString(v.City);
			ins.WriteString(v.Signature);
			ins.WriteByte(v.Level);
			ins.WriteInt(v.Exp);
			ins.WriteByte(v.C_IsVip);
			ins.WriteString(v.MemberExpireTime);
			ins.WriteInt(v.Gold);
			ins.WriteInt(v.GoldBag);
			ins.WriteByte(v.GoldBagLvl);
			ins.WriteInt(v.C_GoldBagMax);
			ins.WriteInt(v.C_GoldBagUpdNeed);
			ins.WriteString(v.TakeGoldBagTime);
			ins.WriteInt(v.PremierCup);
			ins.WriteInt(v.HouseID);
			ins.WriteInt(v.HouseNo);
			ins.WriteString(v.HouseUniqueID);
			ins.WriteString(v.HouseExpireTime);
			ins.WriteInt(v.HousePraisedTimes);
			ins.WriteString(v.C_LastHousePraisedByMeTime);
			ins.WriteString(v.ProtectEndTime);
			ins.WriteInt(v.InGuildID);
			ins.WriteString(v.InGuildName);
			ins.WriteInt(v.GuildScore);
			ins.WriteString(v.OnceHasDogBreeds);
			ins.WriteByte(v.C_HasDogTitle);
			ins.WriteString(v.C_MyInviteCode);
			ins.WriteInt(v.C_InviteUserID);
			ins.WriteByte(v.C_DeviceType);
			// The record ends with C_OwnDogsLimit. Anything the peer sends after this belongs to
			// the next item in the stream, not to this role.
			ins.WriteInt(v.C_OwnDogsLimit);
		}
		/// <summary>
		/// Reads the same thirty-six fields that PtCntUserRoleInfo_Write emits, in the same order.
		/// </summary>
		public static void PtCntUserRoleInfo_Read(VirtualWorld.OutStream os, out PtCntUserRoleInfo v) {
			// The constructor's field initializers give DogList, GoodsBag, RoomList, AddBuffList
			// and GatherList fresh empty lists, and nothing in this method replaces them.
			v = new PtCntUserRoleInfo();
			v.UserID = os.ReadInt();
			v.RoleName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Icon = os.ReadString();
			v.Birthday = os.ReadString();
			v.C_Age = os.ReadInt();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Signature = os.ReadString();
			v.Level = os.ReadByte();
			v.Exp = os.ReadInt();
			v.C_IsVip = os.ReadByte();
			v.MemberExpireTime = os.ReadString();
			v.Gold = os.ReadInt();
			v.GoldBag = os.ReadInt();
			v.GoldBagLvl = os.ReadByte();
			v.C_GoldBagMax = os.ReadInt();
			v.C_GoldBagUpdNeed = os.ReadInt();
			v.TakeGoldBagTime = os.ReadString();
			v.PremierCup = os.ReadInt();
			v.HouseID = os.ReadInt();
			v.HouseNo = os.ReadInt();
			v.HouseUniqueID = os.ReadString();
			v.HouseExpireTime = os.ReadString();
			v.HousePraisedTimes = os.ReadInt();
			v.C_LastHousePraisedByMeTime = os.ReadString();
			v.ProtectEndTime = os.ReadString();
			v.InGuildID = os.ReadInt();
			v.InGuildName = os.ReadString();
			v.GuildScore = os.ReadInt();
			v.OnceHasDogBreeds = os.ReadString();
			v.C_HasDogTitle = os.ReadByte();
			v.C_MyInviteCode = os.ReadString();
			v.C_InviteUserID = os.ReadInt();
			v.C_DeviceType = os.ReadByte();
			v.C_OwnDogsLimit = os.ReadInt();
		}
	}

/***
 *datatype
 *	{
 *		int UserID;
 *		short GainFatigue;
 *		short C_GainMobilityLimit;
 *		byte OpenedDogShowNum;
 *		int C_DestroyDogNum4Stamina;
 *		int C_DestroyDogNum4Agile;
 *		int C_DestroyDogNum4Charm;
 *		string HasFreshCowryTimeSet;
 *		string UnlockGoods;
 *		string UnlockDogs;
 *		int C_FriendLimit;
 *		byte C_TempDiscountAvailableNum;
 *		PtAdScoreList C_AdScoreList;
 *	}
 ***/
	public partial class PtCntUserSelfInfo {
		/// <summary>
		/// Per-user values, mostly counters and limits, plus a nested ad score list. GainFatigue
		/// and C_GainMobilityLimit are shorts and the two limit counts are ints.
		/// </summary>
		public int UserID;
		public short GainFatigue;
		public short C_GainMobilityLimit;
		public byte OpenedDogShowNum;
		public int C_DestroyDogNum4Stamina;
		public int C_DestroyDogNum4Agile;
		public int C_DestroyDogNum4Charm;
		public string HasFreshCowryTimeSet;
		public string UnlockGoods;
		public string UnlockDogs;
		public int C_FriendLimit;
		public byte C_TempDiscountAvailableNum;
		/// <summary>
		/// Starts empty so an unfilled object writes a zero count for its ad scores.
		/// </summary>
		public PtAdScoreList C_AdScoreList = new PtAdScoreList();
	}
	public partial class METHODS {
		/// <summary>
		/// Writes the twelve scalar fields and then the ad score list, which must stay last to
		/// match PtCntUserSelfInfo_Read.
		/// </summary>
		public static void PtCntUserSelfInfo_Write(VirtualWorld.InStream ins, PtCntUserSelfInfo v) {
			ins.WriteInt(v.UserID);
			ins.WriteShort(v.GainFatigue);
			ins.WriteShort(v.C_GainMobilityLimit);
			ins.WriteByte(v.OpenedDogShowNum);
			ins.WriteInt(v.C_DestroyDogNum4Stamina);
			ins.WriteInt(v.C_DestroyDogNum4Agile);
			ins.WriteInt(v.C_DestroyDogNum4Charm);
			ins.WriteString(v.HasFreshCowryTimeSet);
			ins.WriteString(v.UnlockGoods);
			ins.WriteString(v.UnlockDogs);
			ins.WriteInt(v.C_FriendLimit);
			ins.WriteByte(v.C_TempDiscountAvailableNum);
			// Emits a ushort count and then one six-field PtAdScoreInfo per entry.
			PtAdScoreList_Write(ins, v.C_AdScoreList);
		}
		/// <summary>
		/// Reads the scalars in write order and then rebuilds the ad score list. The list read
		/// replaces the empty list that the initializer created.
		/// </summary>
		public static void PtCntUserSelfInfo_Read(VirtualWorld.OutStream os, out PtCntUserSelfInfo v) {
			v = new PtCntUserSelfInfo();
			v.UserID = os.ReadInt();
			v.GainFatigue = os.ReadShort();
			v.C_GainMobilityLimit = os.ReadShort();
			v.OpenedDogShowNum = os.ReadByte();
			v.C_DestroyDogNum4Stamina = os.ReadInt();
			v.C_DestroyDogNum4Agile = os.ReadInt();
			v.C_DestroyDogNum4Charm = os.ReadInt();
			v.HasFreshCowryTimeSet = os.ReadString();
			v.UnlockGoods = os.ReadString();
			v.UnlockDogs = os.ReadString();
			v.C_FriendLimit = os.ReadInt();
			v.C_TempDiscountAvailableNum = os.ReadByte();
			// For example, a count of 2 on the stream leaves C_AdScoreList holding two
			// PtAdScoreInfo objects, read one after the other.
			PtAdScoreList_Read(os, out v.C_AdScoreList);
		}
	}

/***
 *datatype
 *	{
 *		int InviteNum;
 *		int Value;
 *		int GoodsID;
 *		int GoodsNum;
 *	}
 ***/
	public partial class PtInviteValueInfo {
		/// <summary>
		/// One row in an invite reward table: a count threshold, a value, and a goods ID and
		/// amount. All four fields are ints.
		/// </summary>
		public int InviteNum;
		public int Value;
		public int GoodsID;
		public int GoodsNum;
	}
	public partial class METHODS {
		/// <summary>
		/// Four ints in declaration order.
		/// </summary>
		public static void PtInviteValueInfo_Write(VirtualWorld.InStream ins, PtInviteValueInfo v) {
			ins.WriteInt(v.InviteNum);
			ins.WriteInt(v.Value);
			ins.WriteInt(v.GoodsID);
			ins.WriteInt(v.GoodsNum);
		}
		/// <summary>
		/// Reads the four ints back in write order into a new object.
		/// </summary>
		public static void PtInviteValueInfo_Read(VirtualWorld.OutStream os, out PtInviteValueInfo v) {
			v = new PtInviteValueInfo();
			v.InviteNum = os.ReadInt();
			v.Value = os.ReadInt();
			v.GoodsID = os.ReadInt();
			v.GoodsNum = os.ReadInt();
		}
	}

/***
 *datatype
 *	{
 *		int ContinuousLoginNum;
 *		int Value;
 *		int GoodsID;
 *		int GoodsNum;
 *	}
 ***/
	public partial class PtLoginValueInfo {
		/// <summary>
		/// The same shape as PtInviteValueInfo, with ContinuousLoginNum in place of InviteNum. Both
		/// records write four ints in the same positions.
		/// </summary>
		public int ContinuousLoginNum;
		public int Value;
		public int GoodsID;
		public int GoodsNum;
	}
	public partial class METHODS {
		/// <summary>
		/// Four ints in declaration order, the same layout as PtInviteValueInfo_Write.
		/// </summary>
		public static void PtLoginValueInfo_Write(VirtualWorld.InStream ins, PtLoginValueInfo v) {
			ins.WriteInt(v.ContinuousLoginNum);
			ins.WriteInt(v.Value);
			ins.WriteInt(v.GoodsID);
			ins.WriteInt(v.GoodsNum);
		}
		/// <summary>
		/// Reads the four ints in write order into a new object.
		/// </summary>
		public static void PtLoginValueInfo_Read(VirtualWorld.OutStream os, out PtLoginValueInfo v) {
			v = new PtLoginValueInfo();
			v.ContinuousLoginNum = os.ReadInt();
			v.Value = os.ReadInt();
			v.GoodsID = os.ReadInt();
			v.GoodsNum = os.ReadInt();
		}
	}

	public partial class METHODS {
		/// <summary>
		/// Every list reader below follows this pattern: read a ushort count, create a new list,
		/// then call the element reader that many times and append each result in stream order.
		/// </summary>
		public static void PtAdScoreList_Read(VirtualWorld.OutStream os, out PtAdScoreList v) {
			// The count is a 16-bit unsigned value, so one list read this way holds at most 65535
			// entries. A count of 0 skips the loop and returns an empty list.
			ushort iCount = os.ReadUShort();
			// The list is created after the count has been read, so a failure while reading the
			// count throws before any list is allocated.
			v = new PtAdScoreList();
			// The loop index is also a ushort and stops at iCount. For example, a count of 3 runs
			// i = 0, 1 and 2 and makes three element reads.
			for (ushort i = 0; i < iCount; i++)
			{
				PtAdScoreInfo v1;
				PtAdScoreInfo_Read(os, out v1);
				// Elements are appended in the order they arrive, so list position matches stream
				// position.
				v.Add(v1);
			}
		}
		/// <summary>
		/// Counterpart of PtAdScoreList_Read: writes the count and then each element in enumeration
		/// order. v must not be null, because v.Count is read first.
		/// </summary>
		public static void PtAdScoreList_Write(VirtualWorld.InStream ins, PtAdScoreList v) {
			// The count goes out before any element, which is how PtAdScoreList_Read knows how
			// many six-field records to consume.
			ins.WriteUShort((ushort)(v.Count));
			// Elements are written in the list's enumeration order, which is also the order the
			// reader rebuilds.
			foreach (PtAdScoreInfo v1 in v)
			{
				PtAdScoreInfo_Write(ins, v1);
			}
		}
		/// <summary>
		/// Counted read of PtCntDogMallInfo entries, using the same count-then-elements layout as
		/// PtAdScoreList_Read.
		/// </summary>
		public static void PtCntDogMallList_Read(VirtualWorld.OutStream os, out PtCntDogMallList v) {
			ushort iCount = os.ReadUShort();
			v = new PtCntDogMallList();
			for (ushort i = 0; i < iCount; i++)
			{
				PtCntDogMallInfo v1;
				PtCntDogMallInfo_Read(os, out v1);
				v.Add(v1);
			}
		}
		/// <summary>
		/// Counted read of PtCntGoodsMallInfo entries. Each element is read with
		/// PtCntGoodsMallInfo_Read.
		/// </summary>
		public static void PtCntGoodsMallList_Read(VirtualWorld.OutStream os, out PtCntGoodsMallList v) {
			ushort iCount = os.ReadUShort();
			v = new PtCntGoodsMallList();
			for (ushort i = 0; i < iCount; i++)
			{
				PtCntGoodsMallInfo v1;
				PtCntGoodsMallInfo_Read(os, out v1);
				v.Add(v1);
			}
		}
		/// <summary>
		/// Counted read of PtCntPatternMallInfo entries, each three ints long.
		/// </summary>
		public static void PtCntPatternMallList_Read(VirtualWorld.OutStream os, out PtCntPatternMallList v) {
			ushort iCount = os.ReadUShort();
			v = new PtCntPatternMallList();
			for (ushort i = 0; i < iCount; i++)
			{
				PtCntPatternMallInfo v1;
				PtCntPatternMallInfo_Read(os, out v1);
				v.Add(v1);
			}
		}
		/// <summary>
		/// Counted read of PtCntUserAddBuffInfo entries, each holding two ints and an expiry
		/// string.
		/// </summary>
		public static void PtCntUserAddBuffList_Read(VirtualWorld.OutStream os, out PtCntUserAddBuffList v) {
			ushort iCount = os.ReadUShort();
			v = new PtCntUserAddBuffList();
			for (ushort i = 0; i < iCount; i++)
			{
				PtCntUserAddBuffInfo v1;
				PtCntUserAddBuffInfo_Read(os, out v1);
				v.Add(v1);
			}
		}
		/// <summary>
		/// Reads the equip list nested inside each dog record. PtCntUserDogInfo_Read calls it first
		/// of the three dog lists.
		/// </summary>
		public static void PtCntUserDogEquipList_Read(VirtualWorld.OutStream os, out PtCntUserDogEquipList v) {
			ushort iCount = os.ReadUShort();
			v = new PtCntUserDogEquipList();
			for (ushort i = 0; i < iCount; i++)
			{
				PtCntUserDogEquipInfo v1;
				PtCntUserDogEquipInfo_Read(os, out v1);
				v.Add(v1);
			}
		}
		/// <summary>
		/// Writes the equip list for PtCntUserDogInfo_Write: a ushort count and then each equip
		/// record with its part enum.
		/// </summary>
		public static void PtCntUserDogEquipList_Write(VirtualWorld.InStream ins, PtCntUserDogEquipList v) {
			ins.WriteUShort((ushort)(v.Count));
			foreach (PtCntUserDogEquipInfo v1 in v)
			{
				PtCntUserDogEquipInfo_Write(ins, v1);
			}
		}
		/// <summary>
		/// Reads a counted list of full dog records. Each element pulls in its own three nested
		/// lists, so the total amount read can be much larger than the count suggests.
		/// </summary>
		public static void PtCntUserDogList_Read(VirtualWorld.OutStream os, out PtCntUserDogList v) {
			ushort iCount = os.ReadUShort();
			v = new PtCntUserDogList();
			for (ushort i = 0; i < iCount; i++)
			{
				PtCntUserDogInfo v1;
				// A single dog read covers all of its scalars and all three of its nested lists
				// before the next dog begins.
				PtCntUserDogInfo_Read(os, out v1);
				v.Add(v1);
			}
		}
		/// <summary>
		/// Reads the motion list, the last of the three lists inside each dog record.
		/// </summary>
		public static void PtCntUserDogMotionList_Read(VirtualWorld.OutStream os, out PtCntUserDogMotionList v) {
			ushort iCount = os.ReadUShort();
			v = new PtCntUserDogMotionList();
			for (ushort i = 0; i < iCount; i++)
			{
				PtCntUserDogMotionInfo v1;
				PtCntUserDogMotionInfo_Read(os, out v1);
				v.Add(v1);
			}
		}
		/// <summary>
		/// Writes the motion list for PtCntUserDogInfo_Write, as a count followed by each motion
		/// record.
		/// </summary>
		public static void PtCntUserDogMotionList_Write(VirtualWorld.InStream ins, PtCntUserDogMotionList v) {
			ins.WriteUShort((ushort)(v.Count));
			foreach (PtCntUserDogMotionInfo v1 in v)
			{
				PtCntUserDogMotionInfo_Write(ins, v1);
			}
		}
		/// <summary>
		/// Reads the pattern list nested in each dog record, between the equip list and the motion
		/// list.
		/// </summary>
		public static void PtCntUserDogPatternList_Read(VirtualWorld.OutStream os, out PtCntUserDogPatternList v) {
			ushort iCount = os.ReadUShort();
			v = new PtCntUserDogPatternList();
			for (ushort i = 0; i < iCount; i++)
			{
				PtCntUserDogPatternInfo v1;
				PtCntUserDogPatternInfo_Read(os, out v1);
				v.Add(v1);
			}
		}
		/// <summary>
		/// Writes the pattern list as a ushort count followed by each seven-field pattern record.
		/// </summary>
		public static void PtCntUserDogPatternList_Write(VirtualWorld.InStream ins, PtCntUserDogPatternList v) {
			ins.WriteUShort((ushort)(v.Count));
			foreach (PtCntUserDogPatternInfo v1 in v)
			{
				PtCntUserDogPatternInfo_Write(ins, v1);
			}
		}
		/// <summary>
		/// Counted read of bag items. Each element includes a goods class decoded through its enum
		/// helper.
		/// </summary>
		public static void PtCntUserGoodsList_Read(VirtualWorld.OutStream os, out PtCntUserGoodsList v) {
			ushort iCount = os.ReadUShort();
			v = new PtCntUserGoodsList();
			for (ushort i = 0; i < iCount; i++)
			{
				PtCntUserGoodsInfo v1;
				PtCntUserGoodsInfo_Read(os, out v1);
				v.Add(v1);
			}
		}
		/// <summary>
		/// Reads the items nested in a room record. PtCntUserRoomInfo_Read calls it after the
		/// room's scalar fields.
		/// </summary>
		public static void PtCntUserRoomSetList_Read(VirtualWorld.OutStream os, out PtCntUserRoomSetList v) {
			ushort iCount = os.ReadUShort();
			v = new PtCntUserRoomSetList();
			for (ushort i = 0; i < iCount; i++)
			{
				PtCntUserRoomSetInfo v1;
				PtCntUserRoomSetInfo_Read(os, out v1);
				v.Add(v1);
			}
		}
		/// <summary>
		/// Writes a room's items for PtCntUserRoomInfo_Write, as a count followed by each placement
		/// record.
		/// </summary>
		public static void PtCntUserRoomSetList_Write(VirtualWorld.InStream ins, PtCntUserRoomSetList v) {
			ins.WriteUShort((ushort)(v.Count));
			foreach (PtCntUserRoomSetInfo v1 in v)
			{
				PtCntUserRoomSetInfo_Write(ins, v1);
			}
		}
		/// <summary>
		/// Reads the conditions nested inside one task. PtCntUserTaskInfo_Read calls it after
		/// TaskID and State.
		/// </summary>
		public static void PtCntUserTaskCondList_Read(VirtualWorld.OutStream os, out PtCntUserTaskCondList v) {
			ushort iCount = os.ReadUShort();
			v = new PtCntUserTaskCondList();
			for (ushort i = 0; i < iCount; i++)
			{
				PtCntUserTaskCondInfo v1;
				PtCntUserTaskCondInfo_Read(os, out v1);
				v.Add(v1);
			}
		}
		/// <summary>
		/// Writes a task's conditions as a ushort count followed by each four-field condition.
		/// </summary>
		public static void PtCntUserTaskCondList_Write(VirtualWorld.InStream ins, PtCntUserTaskCondList v) {
			ins.WriteUShort((ushort)(v.Count));
			foreach (PtCntUserTaskCondInfo v1 in v)
			{
				PtCntUserTaskCondInfo_Write(ins, v1);
			}
		}
		/// <summary>
		/// Decodes what PtCntUserTaskInfo_Write emits: TaskID, State, and then the counted
		/// condition list.
		/// </summary>
		public static void PtCntUserTaskInfo_Read(VirtualWorld.OutStream os, out PtCntUserTaskInfo v) {
			v = new PtCntUserTaskInfo();
			v.TaskID = os.ReadInt();
			v.State = os.ReadByte();
			// The out argument replaces the empty CondList created by the initializer with the
			// list just read.
			PtCntUserTaskCondList_Read(os, out v.CondList);
		}
		/// <summary>
		/// Counted read of tasks. Each element carries its own nested condition list, so elements
		/// vary in length.
		/// </summary>
		public static void PtCntUserTaskList_Read(VirtualWorld.OutStream os, out PtCntUserTaskList v) {
			ushort iCount = os.ReadUShort();
			v = new PtCntUserTaskList();
			for (ushort i = 0; i < iCount; i++)
			{
				PtCntUserTaskInfo v1;
				PtCntUserTaskInfo_Read(os, out v1);
				v.Add(v1);
			}
		}
		/// <summary>
		/// Counted read of join applications, each decoded with PtGuildJoinApplyInfo_Read.
		/// </summary>
		public static void PtGuildJoinApplyList_Read(VirtualWorld.OutStream os, out PtGuildJoinApplyList v) {
			ushort iCount = os.ReadUShort();
			v = new PtGuildJoinApplyList();
			for (ushort i = 0; i < iCount; i++)
			{
				PtGuildJoinApplyInfo v1;
				PtGuildJoinApplyInfo_Read(os, out v1);
				v.Add(v1);
			}
		}
		/// <summary>
		/// Counted read of guild summaries, each decoded with PtGuildInfo_Read.
		/// </summary>
		public static void PtGuildList_Read(VirtualWorld.OutStream os, out PtGuildList v) {
			ushort iCount = os.ReadUShort();
			v = new PtGuildList();
			for (ushort i = 0; i < iCount; i++)
			{
				PtGuildInfo v1;
				PtGuildInfo_Read(os, out v1);
				v.Add(v1);
			}
		}
		/// <summary>
		/// Counted read of guild members. Each element decodes a GuildPost enum through its own
		/// helper.
		/// </summary>
		public static void PtGuildMemberList_Read(VirtualWorld.OutStream os, out PtGuildMemberList v) {
			ushort iCount = os.ReadUShort();
			v = new PtGuildMemberList();
			for (ushort i = 0; i < iCount; i++)
			{
				PtGuildMemberInfo v1;
				PtGuildMemberInfo_Read(os, out v1);
				v.Add(v1);
			}
		}
		/// <summary>
		/// Counted read of contribution entries, each decoded with PtSpointContributeInfo_Read.
		/// </summary>
		public static void PtSpointContributeList_Read(VirtualWorld.OutStream os, out PtSpointContributeList v) {
			ushort iCount = os.ReadUShort();
			v = new PtSpointContributeList();
			for (ushort i = 0; i < iCount; i++)
			{
				PtSpointContributeInfo v1;
				PtSpointContributeInfo_Read(os, out v1);
				v.Add(v1);
			}
		}
		/// <summary>
		/// Reads the guild list inside PtSpointOccupyInfo. Each guild then reads its own member
		/// list, giving two nested levels of counts.
		/// </summary>
		public static void PtSpointOccupyGuildList_Read(VirtualWorld.OutStream os, out PtSpointOccupyGuildList v) {
			ushort iCount = os.ReadUShort();
			v = new PtSpointOccupyGuildList();
			for (ushort i = 0; i < iCount; i++)
			{
				PtSpointOccupyGuildInfo v1;
				PtSpointOccupyGuildInfo_Read(os, out v1);
				v.Add(v1);
			}
		}
		/// <summary>
		/// Writes the guild list for PtSpointOccupyInfo_Write. Each guild's write also emits its
		/// member list, so counts appear at two levels in the output.
		/// </summary>
		public static void PtSpointOccupyGuildList_Write(VirtualWorld.InStream ins, PtSpointOccupyGuildList v) {
			ins.WriteUShort((ushort)(v.Count));
			foreach (PtSpointOccupyGuildInfo v1 in v)
			{
				PtSpointOccupyGuildInfo_Write(ins, v1);
			}
		}
		/// <summary>
		/// Reads the members nested inside one occupying guild, using the same count-then-elements
		/// layout as the other list readers.
		/// </summary>
		public static void PtSpointOccupyGuildMemberList_Read(VirtualWorld.OutStream os, out PtSpointOccupyGuildMemberList v) {
			ushort iCount = os.ReadUShort();
			v = new PtSpointOccupyGuildMemberList();
			for (ushort i = 0; i < iCount; i++)
			{
				PtSpointOccupyGuildMemberInfo v1;
				PtSpointOccupyGuildMemberInfo_Read(os, out v1);
				v.Add(v1);
			}
		}
		/// <summary>
		/// Writes one guild's members for PtSpointOccupyGuildInfo_Write, as a count followed by
		/// each eight-field member record.
		/// </summary>
		public static void PtSpointOccupyGuildMemberList_Write(VirtualWorld.InStream ins, PtSpointOccupyGuildMemberList v) {
			ins.WriteUShort((ushort)(v.Count));
			foreach (PtSpointOccupyGuildMemberInfo v1 in v)
			{
				PtSpointOccupyGuildMemberInfo_Write(ins, v1);
			}
		}
		/// <summary>
		/// Counted read of PtSpointVieInfo entries, each seven fields long.
		/// </summary>
		public static void PtSpointVieList_Read(VirtualWorld.OutStream os, out PtSpointVieList v) {
			ushort iCount = os.ReadUShort();
			v = new PtSpointVieList();
			for (ushort i = 0; i < iCount; i++)
			{
				PtSpointVieInfo v1;
				PtSpointVieInfo_Read(os, out v1);
				v.Add(v1);
			}
		}
	}


}
