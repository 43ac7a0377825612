/*
 * Lives across scene loads as the static instance and holds the player's account memory, settings
 * and game state. Awake adds three UI sound sources to its own object and reads the remembered
 * logins from PlayerPrefs. Every setting or account setter writes to PlayerPrefs and saves at
 * once. Network handlers call the Set, Update and Notify methods, which replace or merge protocol
 * records. Dog and goods records are found by linear search, edited as a local copy and written
 * back to the same slot, which keeps the change whether the record is a struct or a class.
 */
using protocol;
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// 游戏数据：登录帐号的本地记忆(PlayerPrefs)、角色/小狗/道具/邮件/好友/街道/任务数据，网络消息处理时写入
/// </summary>
public partial class GameData : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake, so the last GameData to wake is the one every caller sees.
	/// </summary>
	public static GameData instance;

	#region 帐号记忆(PlayerPrefs)
	/// <summary>
	/// Keyed by account name. On disk it is AccounNum plus one AccounName and AccounPw key per
	/// slot, numbered from 0.
	/// </summary>
	public Dictionary<string, CtAccounINFO> AccounDict = new Dictionary<string, CtAccounINFO>();
	/// <summary>
	/// Empty means no remembered login, which IsGuestAccount reports as a guest.
	/// </summary>
	public string LastSucuessAccount = string.Empty;
	public string LastSucessPw = string.Empty;
	/// <summary>
	/// Filled by IsContainSetCurAccout only when a match is found; otherwise the earlier values
	/// stay.
	/// </summary>
	public string CurCount = string.Empty;
	public string CurPW = string.Empty;
	/// <summary>
	/// Kept in step with TieAccount by SetBindAcc: true exactly when the bound account is
	/// non-empty.
	/// </summary>
	public bool HasTieAccount = false;
	private string TieAccount = string.Empty;

	public string m_Account = string.Empty;
	public string m_Password = string.Empty;
	public string m_Maccode = string.Empty;
	public string m_PlatKey = string.Empty;
	public bool isguest_login = false;
	public bool isLogin = false;
	#endregion

	#region 角色数据
	public PtCntUserInfo AccountInfo = new PtCntUserInfo();
	public PtCntUserRoleInfo RoleInfo = new PtCntUserRoleInfo();
	public PtCntUserSelfInfo RoleSelfInfo = new PtCntUserSelfInfo();
	public PtCntUserRoleInfo VisitUserRoleInfo = new PtCntUserRoleInfo();
	public VISIT_BEHAVIOUR Visit_Behaviour = VISIT_BEHAVIOUR.Friend_House;
	public int UserEncryptKey = 0;
	public bool choosedog = false;
	public bool HasBuyNewDog = false;
	public bool NeverExChangeGoldFlag = true;
	public int PlayerPhotoApplyID = -1;
	public int PlayerApplyPhoto = -1;
	public WWW set_image;
	public PtIntKeyValueList LBSAddrExploreList = new PtIntKeyValueList();
	public Dictionary<string, int> Notification = new Dictionary<string, int>();
	#endregion

	#region 商店
	public Dictionary<int, PtCntGoodsMallInfo> MallInfoList = new Dictionary<int, PtCntGoodsMallInfo>();
	public Dictionary<int, PtCntDogMallInfo> DogMallList = new Dictionary<int, PtCntDogMallInfo>();
	public Dictionary<int, PtCntPatternMallInfo> PatternMallList = new Dictionary<int, PtCntPatternMallInfo>();
	public int UseShampooID = 0;
	#endregion

	#region 好友、邮件、聊天
	public Dictionary<int, PtCntUserFriendInfo> FriendList = new Dictionary<int, PtCntUserFriendInfo>();
	public int FriendList_Index = 0;
	public int HasOffLineFriendApply = 0;
	public Dictionary<long, PtCntUserMailInfo> Mail_list = new Dictionary<long, PtCntUserMailInfo>();
	/// <summary>
	/// 0 means no mail seen yet; MailListReceiveMailData then takes the first mail ID as both
	/// bounds.
	/// </summary>
	public long Newest_Mail_ID = 0;
	public long Olderest_Mail_ID = 0;
	public int NewMailCout = 0;
	public bool HasUnReadMail = false;
	public bool HasUnReadChat = false;
	#endregion

	#region 街道、比赛、小游戏
	public Dictionary<int, PtCntStreetLodgerInfo> StreetPlayer = new Dictionary<int, PtCntStreetLodgerInfo>();
	public Dictionary<int, PtCntStreetEventInfo> StreetEvent = new Dictionary<int, PtCntStreetEventInfo>();
	/// <summary>
	/// Lowest and highest house numbers loaded into StreetPlayer; both are 0 after ResetStreetData.
	/// </summary>
	public int street_start = 0;
	public int street_end = 0;
	public int event_start = 0;
	public int event_end = 0;
	public int StreetStartHouseNO = 0;
	public bool StreetFristFlag = false;
	public CTBattleInfo ContestBattleInfo;
	public int DogContestType = 0;
	public bool winPremier = false;
	public int Game_ID = -1;
	public int GameToy_ID = 0;
	public int Game_TopScore = 0;
	public int TurnplateGroupID = 0;
	public string TheRandomAwardID = string.Empty;
	#endregion

	#region 小狗、任务、每日奖励
	/// <summary>
	/// Holds at most one entry per dog, as CheckForDogDrop skips dogs already listed.
	/// </summary>
	public List<DogDropInfo> DogDropList = new List<DogDropInfo>();
	public PtUserBabyDogList BabyDogList = new PtUserBabyDogList();
	public PtUserBabyDogInfo BabyDogInfo = new PtUserBabyDogInfo();
	public PtCntUserTaskList PlayerTaskList;
	public int PlayerTaskNum = 0;
	public List<int> FinishTaskList = new List<int>();
	public int continuedays = 0;
	public int dailyrewardid = 0;
	public int dailyrewardnum = 0;
	public bool IsClothInVisable = false;
	#endregion

	#region 音效
	public AudioSource Open_Door;
	public AudioSource PutOn_Cloth;
	public AudioSource PutOff_Cloth;
	#endregion

	void Awake()
	{
		instance = this;
		// Keeps the data and the sound sources through scene loads. The sources sit on this
		// object, so the Issound setter reaches them.
		DontDestroyOnLoad(gameObject);
		Open_Door = NewSound("01_Sound/Scene/UI/open_door");
		PutOn_Cloth = NewSound("01_Sound/Scene/UI/puton_cloth");
		PutOff_Cloth = NewSound("01_Sound/Scene/UI/putoff_cloth");
		LoadAccountInfo();
	}

	private AudioSource NewSound(string clip)
	{
		AudioSource source = gameObject.AddComponent<AudioSource>();
		// If the resource path is not found, the clip is left null and the source plays nothing.
		source.clip = Resources.Load(clip, typeof(AudioClip)) as AudioClip;
		source.playOnAwake = false;
		return source;
	}

	#region 帐号记忆
	//最后一次登录成功的玩家ID(游戏开始界面显示)
	public int LastSucessID
	{
		// Returns 0 when no successful login was ever stored.
		get { return PlayerPrefs.GetInt("LastSucessID", 0); }
		set { PlayerPrefs.SetInt("LastSucessID", value); PlayerPrefs.Save(); }
	}

	//没有记住的帐号时为游客(机器码)登录
	public bool IsGuestAccount
	{
		get { return string.IsNullOrEmpty(LastSucuessAccount); }
	}

	private void LoadAccountInfo()
	{
		LastSucuessAccount = PlayerPrefs.GetString("LastSucuessAccount", string.Empty);
		LastSucessPw = PlayerPrefs.GetString("LastSucessPw", string.Empty);
		AccounDict.Clear();
		int num = PlayerPrefs.GetInt("AccounNum", 0);
		for (int i = 0; i < num; i++)
		{
			CtAccounINFO info = new CtAccounINFO();
			info.Account = PlayerPrefs.GetString("AccounName" + i, string.Empty);
			info.PassWord = PlayerPrefs.GetString("AccounPw" + i, string.Empty);
			info.MainKey = info.Account;
			// Slots with an empty name are skipped, and repeated names collapse into one entry,
			// the later slot winning.
			if (info.Account != string.Empty)
			{
				AccounDict[info.MainKey] = info;
			}
		}
	}

	private void SaveAccounDict()
	{
		// Rewrites the slots from 0 in dictionary order, then deletes the leftover slots. For
		// example, with 3 stored and 2 remaining, slots 0 and 1 are rewritten, slot 2 is deleted
		// and AccounNum becomes 2.
		int old_num = PlayerPrefs.GetInt("AccounNum", 0);
		int i = 0;
		foreach (CtAccounINFO info in AccounDict.Values)
		{
			PlayerPrefs.SetString("AccounName" + i, info.Account);
			PlayerPrefs.SetString("AccounPw" + i, info.PassWord);
			i++;
		}
		for (int j = i; j < old_num; j++)
		{
			PlayerPrefs.DeleteKey("AccounName" + j);
			PlayerPrefs.DeleteKey("AccounPw" + j);
		}
		PlayerPrefs.SetInt("AccounNum", i);
		PlayerPrefs.Save();
	}

	public void SetLastSucessAccount(string account, string password)
	{
		LastSucuessAccount = account;
		LastSucessPw = password;
		// Persisted at once, so the next Awake's LoadAccountInfo restores it.
		PlayerPrefs.SetString("LastSucuessAccount", account);
		PlayerPrefs.SetString("LastSucessPw", password);
		PlayerPrefs.Save();
	}

	public void ClearLaseAccounInfo()
	{
		// Empty values make IsGuestAccount true from now on.
		SetLastSucessAccount(string.Empty, string.Empty);
	}

	public void CreatAcountInfo(string account, string password)
	{
		CtAccounINFO info = new CtAccounINFO();
		info.Account = account;
		info.PassWord = password;
		info.MainKey = account;
		// The indexer replaces an entry with the same account name, so saving again updates the
		// password instead of adding a slot.
		AccounDict[info.MainKey] = info;
		SaveAccounDict();
	}

	public void DeleteOneConuntInfo(string mainkey)
	{
		// Removing a missing key does nothing, but the list is still saved again.
		AccounDict.Remove(mainkey);
		SaveAccounDict();
	}

	public void IsContainSetCurAccout(string account)
	{
		foreach (CtAccounINFO info in AccounDict.Values)
		{
			if (info.Account == account)
			{
				CurCount = info.Account;
				CurPW = info.PassWord;
				return;
			}
		}
	}

	//登录名即绑定的帐号
	public void SetBindAcc(string account)
	{
		TieAccount = account;
		HasTieAccount = !string.IsNullOrEmpty(account);
	}

	public string ViewTieAccount()
	{
		return TieAccount;
	}
	#endregion

	#region 设置
	public bool Issound
	{
		// A setting that was never stored reads as 1, meaning on.
		get { return PlayerPrefs.GetInt("Issound", 1) == 1; }
		set
		{
			PlayerPrefs.SetInt("Issound", value ? 1 : 0);
			PlayerPrefs.Save();
			// Mutes or unmutes every AudioSource on this GameObject, the three from Awake
			// included.
			foreach (AudioSource source in GetComponents<AudioSource>())
			{
				source.mute = !value;
			}
		}
	}

	public bool Ismusic
	{
		get { return PlayerPrefs.GetInt("Ismusic", 1) == 1; }
		set
		{
			PlayerPrefs.SetInt("Ismusic", value ? 1 : 0);
			PlayerPrefs.Save();
			// GameObject.Find finds only active objects; if none is named MusicTitle, only the
			// stored preference changes.
			GameObject music = GameObject.Find("MusicTitle");
			if (music != null && music.GetComponent<AudioSource>() != null)
			{
				music.GetComponent<AudioSource>().mute = !value;
			}
		}
	}

	public bool Istwitter
	{
		get { return PlayerPrefs.GetInt("Istwitter", 1) == 1; }
		set { PlayerPrefs.SetInt("Istwitter", value ? 1 : 0); PlayerPrefs.Save(); }
	}

	public bool IsKakaoIcon
	{
		get { return PlayerPrefs.GetInt("IsKakaoIcon", 1) == 1; }
		set { PlayerPrefs.SetInt("IsKakaoIcon", value ? 1 : 0); PlayerPrefs.Save(); }
	}

	//家长监护设置
	public bool IsPGTalkSet
	{
		get { return PlayerPrefs.GetInt("IsPGTalkSet", 1) == 1; }
		set { PlayerPrefs.SetInt("IsPGTalkSet", value ? 1 : 0); PlayerPrefs.Save(); }
	}

	public bool IsPGMailBox
	{
		get { return PlayerPrefs.GetInt("IsPGMailBox", 1) == 1; }
		set { PlayerPrefs.SetInt("IsPGMailBox", value ? 1 : 0); PlayerPrefs.Save(); }
	}

	public bool IsPGMoneySet
	{
		// Unlike the other switches, this one defaults to 0, meaning off.
		get { return PlayerPrefs.GetInt("IsPGMoneySet", 0) == 1; }
		set { PlayerPrefs.SetInt("IsPGMoneySet", value ? 1 : 0); PlayerPrefs.Save(); }
	}
	#endregion

	#region 进入游戏
	public void SetUserRoleList(PtCntUserRoleInfo userrole)
	{
		RoleInfo = userrole;
		isLogin = true;
	}

	public void SetUserSelfInfo(PtCntUserSelfInfo userself)
	{
		RoleSelfInfo = userself;
	}

	public void SetUserGoodsBag(PtCntUserGoodsList goodsbag)
	{
		// Appends to the current RoleInfo's bag. These list setters must therefore run after
		// SetUserRoleList, or their entries land in an object that is about to be replaced.
		RoleInfo.GoodsBag.AddRange(goodsbag);
	}

	public void SetUserDogList(PtCntUserDogList doglist)
	{
		RoleInfo.DogList.AddRange(doglist);
	}

	public void SerUserGatherList(PtCntUserGatherList gatherlist)
	{
		RoleInfo.GatherList.AddRange(gatherlist);
	}

	//修改角色信息：小狗、道具等列表不在修改内容中，保留原有的
	public void ModifyRoleInfo(PtCntUserRoleInfo userrole)
	{
		// The incoming info does not carry these lists, so the current ones are moved onto it
		// before it replaces RoleInfo.
		userrole.DogList = RoleInfo.DogList;
		userrole.GoodsBag = RoleInfo.GoodsBag;
		userrole.GatherList = RoleInfo.GatherList;
		userrole.RoomList = RoleInfo.RoomList;
		userrole.AddBuffList = RoleInfo.AddBuffList;
		RoleInfo = userrole;
	}

	public bool CheckUserMember()
	{
		return PlayerShowInfo.IsMember(RoleInfo.MemberExpireTime);
	}

	public void UpdateUnLockDogs(string unlockDogs)
	{
		RoleSelfInfo.UnlockDogs = unlockDogs;
	}

	public void UpdataUnLockGoods(string unlockGoods)
	{
		RoleSelfInfo.UnlockGoods = unlockGoods;
	}

	public void UpdateRoleClanInfo(PtGuildInfo guild, bool isClear)
	{
		if (isClear)
		{
			// With isClear set, guild is not read and may be null.
			ClearClanInfo();
			return;
		}
		RoleInfo.InGuildID = guild.GuildID;
		RoleInfo.InGuildName = guild.GuildName;
	}

	public void ClearClanInfo()
	{
		RoleInfo.InGuildID = 0;
		RoleInfo.InGuildName = string.Empty;
		// GuildScore is reset only here; joining a guild through UpdateRoleClanInfo does not touch
		// it.
		RoleInfo.GuildScore = 0;
	}

	public void SetContinousLoginAwardDays(int days, int awardgoodsid, int awardnum)
	{
		continuedays = days;
		dailyrewardid = awardgoodsid;
		dailyrewardnum = awardnum;
		//第五天的奖励由服务器随机选出
		TheRandomAwardID = awardgoodsid.ToString();
	}
	#endregion

	#region 商店
	public void SetMallInfoList(PtCntGoodsMallList mallgoodslist)
	{
		foreach (PtCntGoodsMallInfo info in mallgoodslist)
		{
			// Entries are added or overwritten by GoodsID, but the dictionary is not cleared
			// first, so IDs missing from this list keep their old data.
			MallInfoList[info.GoodsID] = info;
		}
	}

	public void SetDogMallList(PtCntDogMallList malldoglist)
	{
		foreach (PtCntDogMallInfo info in malldoglist)
		{
			DogMallList[info.DogItemID] = info;
		}
	}

	public void SetPatternMallList(PtCntPatternMallList mallpatternlist)
	{
		foreach (PtCntPatternMallInfo info in mallpatternlist)
		{
			PatternMallList[info.PatternID] = info;
		}
	}
	#endregion

	#region 小狗
	/// <summary>
	/// Returns the first match by UserDogID, or -1 if none.
	/// </summary>
	private int FindDogIndex(PtCntUserDogList doglist, int userdogid)
	{
		for (int i = 0; i < doglist.Count; i++)
		{
			if (((PtCntUserDogInfo)doglist[i]).UserDogID == userdogid)
			{
				return i;
			}
		}
		return -1;
	}

	//先找自己的小狗，再找被访问玩家的小狗
	public PtCntUserDogInfo GetCntDogInfoByDogID(int userdogid)
	{
		// The own list is searched first, so an ID present in both lists returns the player's own
		// dog.
		int index = FindDogIndex(RoleInfo.DogList, userdogid);
		if (index >= 0)
		{
			return (PtCntUserDogInfo)RoleInfo.DogList[index];
		}
		index = FindDogIndex(VisitUserRoleInfo.DogList, userdogid);
		if (index >= 0)
		{
			return (PtCntUserDogInfo)VisitUserRoleInfo.DogList[index];
		}
		// default(PtCntUserDogInfo) is returned when the ID is in neither list, so callers must
		// check the result before using it.
		return default(PtCntUserDogInfo);
	}

	public void GetCntDogInfoByDogID(int userdogid, out PtCntUserDogInfo doginfo)
	{
		doginfo = GetCntDogInfoByDogID(userdogid);
	}

	public PtCntUserDogInfo ViewSelectDogInfo()
	{
		return GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
	}

	public void UpdataDogsInfo(PtCntUserDogInfo doginfo)
	{
		// Replaces the record in place; a dog found in neither list is not added.
		int index = FindDogIndex(RoleInfo.DogList, doginfo.UserDogID);
		if (index >= 0)
		{
			RoleInfo.DogList[index] = doginfo;
			return;
		}
		index = FindDogIndex(VisitUserRoleInfo.DogList, doginfo.UserDogID);
		if (index >= 0)
		{
			VisitUserRoleInfo.DogList[index] = doginfo;
		}
	}

	public void UseDogGoodsSuccess(PtCntUserDogInfo doginfo)
	{
		UpdataDogsInfo(doginfo);
	}

	public void DeleteDog(int userdogid)
	{
		// Only the player's own dogs can be deleted; an unknown ID does nothing.
		int index = FindDogIndex(RoleInfo.DogList, userdogid);
		if (index >= 0)
		{
			RoleInfo.DogList.RemoveAt(index);
		}
	}

	public void UpdateDogName(int userdogid, string newdogname)
	{
		int index = FindDogIndex(RoleInfo.DogList, userdogid);
		if (index >= 0)
		{
			// The record is read out, changed and stored back at the same index.
			PtCntUserDogInfo dog = (PtCntUserDogInfo)RoleInfo.DogList[index];
			dog.NickName = newdogname;
			RoleInfo.DogList[index] = dog;
		}
	}

	public void UpdateDogGender(int userdogid, byte newgender)
	{
		int index = FindDogIndex(RoleInfo.DogList, userdogid);
		if (index >= 0)
		{
			PtCntUserDogInfo dog = (PtCntUserDogInfo)RoleInfo.DogList[index];
			dog.Gender = newgender;
			RoleInfo.DogList[index] = dog;
		}
	}

	//Key：小狗ID，Value：出战顺序
	public void UpdateDogFightOrder(PtIntKeyValueList fightordlist)
	{
		foreach (PtIntKeyValueInfo item in fightordlist)
		{
			int index = FindDogIndex(RoleInfo.DogList, item.Key);
			if (index >= 0)
			{
				PtCntUserDogInfo dog = (PtCntUserDogInfo)RoleInfo.DogList[index];
				// The value is cut to a byte; in C#'s default unchecked context an order of 300
				// would become 44.
				dog.FightOrd = (byte)item.Value;
				RoleInfo.DogList[index] = dog;
			}
		}
	}

	//捐献小狗后：记录捐献数，所有小狗增加对应属性
	public void UpdateDogsDonationAdd(DatonionDogState forwhat, byte addPropVal, int destroyDogNum4DogProp)
	{
		switch (forwhat)
		{
			case DatonionDogState.Donation_Agile:
				RoleSelfInfo.C_DestroyDogNum4Agile = destroyDogNum4DogProp;
				break;
			case DatonionDogState.Donation_Charm:
				RoleSelfInfo.C_DestroyDogNum4Charm = destroyDogNum4DogProp;
				break;
			case DatonionDogState.Donation_Stamina:
				RoleSelfInfo.C_DestroyDogNum4Stamina = destroyDogNum4DogProp;
				break;
			// Any other donation type returns before the count or any dog is changed.
			default:
				return;
		}
		// Adds the bonus to every dog the player owns, not to the visited player's dogs.
		for (int i = 0; i < RoleInfo.DogList.Count; i++)
		{
			PtCntUserDogInfo dog = (PtCntUserDogInfo)RoleInfo.DogList[i];
			if (forwhat == DatonionDogState.Donation_Agile)
			{
				dog.C_Agile += addPropVal;
			}
			else if (forwhat == DatonionDogState.Donation_Charm)
			{
				dog.C_Charm += addPropVal;
			}
			else
			{
				dog.C_Stamina += addPropVal;
			}
			RoleInfo.DogList[i] = dog;
		}
	}

	public void AddOrRemovePartternInfo(int userdogid, int patternid, string patternpos, bool isadd)
	{
		int index = FindDogIndex(RoleInfo.DogList, userdogid);
		if (index < 0)
		{
			return;
		}
		PtCntUserDogInfo dog = (PtCntUserDogInfo)RoleInfo.DogList[index];
		if (isadd)
		{
			PtCntUserDogPatternInfo pattern = new PtCntUserDogPatternInfo();
			pattern.PatternID = patternid;
			pattern.PatternPos = patternpos;
			// If no config exists for the pattern, C_PatternName keeps its default value.
			var config = PtPatternInfoConfig.GetPatternInfoByID(patternid);
			if (config != null)
			{
				pattern.C_PatternName = config.PatternName;
			}
			dog.PatternList.Add(pattern);
		}
		else
		{
			// Removes only the first pattern with this ID.
			for (int i = 0; i < dog.PatternList.Count; i++)
			{
				if (((PtCntUserDogPatternInfo)dog.PatternList[i]).PatternID == patternid)
				{
					dog.PatternList.RemoveAt(i);
					break;
				}
			}
		}
		RoleInfo.DogList[index] = dog;
	}

	//满状态的小狗开始掉落金币
	public void CheckForDogDrop(PtCntUserDogInfo doginfo)
	{
		// A dog that is not in full state gets no drop entry.
		if (!DogsShowInfo.GetIsFullState(doginfo.Intimacy, doginfo.Food, doginfo.Clean, doginfo.Water))
		{
			return;
		}
		// A dog already listed keeps its first starttime.
		foreach (DogDropInfo drop in DogDropList)
		{
			if (drop.dogid == doginfo.UserDogID)
			{
				return;
			}
		}
		DogDropInfo info = new DogDropInfo();
		info.dogid = doginfo.UserDogID;
		// Seconds since the app started, unaffected by Time.timeScale or pauses.
		info.starttime = Time.realtimeSinceStartup;
		DogDropList.Add(info);
	}

	public void GetVisitUserDogsList(PtCntUserDogList doglist)
	{
		VisitUserRoleInfo.DogList = doglist;
	}
	#endregion

	#region 道具
	private int FindGoodsIndex(int goodsid)
	{
		for (int i = 0; i < RoleInfo.GoodsBag.Count; i++)
		{
			if (((PtCntUserGoodsInfo)RoleInfo.GoodsBag[i]).GoodsID == goodsid)
			{
				return i;
			}
		}
		return -1;
	}

	//使用一个道具后背包中的数量减一，用完移除
	public void ConsumeUserGoodsNum(int goodsid)
	{
		int index = FindGoodsIndex(goodsid);
		if (index < 0)
		{
			return;
		}
		PtCntUserGoodsInfo goods = (PtCntUserGoodsInfo)RoleInfo.GoodsBag[index];
		// For example, Num 1 becomes 0 and the entry is removed, while Num 3 becomes 2 and is
		// written back.
		goods.Num--;
		if (goods.Num <= 0)
		{
			RoleInfo.GoodsBag.RemoveAt(index);
		}
		else
		{
			RoleInfo.GoodsBag[index] = goods;
		}
	}

	public List<PtCntUserGoodsInfo> ViewBagGoodsByTypes(string itemtype)
	{
		List<PtCntUserGoodsInfo> list = new List<PtCntUserGoodsInfo>();
		foreach (PtCntUserGoodsInfo goods in RoleInfo.GoodsBag)
		{
			GoodsManager.GoodItem item;
			// Bag goods with no GoodsManager entry are left out.
			if (GoodsManager.instance.Good_GetDictInfo(goods.GoodsID, out item) && item.ItemType == itemtype)
			{
				list.Add(goods);
			}
		}
		return list;
	}

	public void UseGoodsForShampoo(int goodsid)
	{
		UseShampooID = goodsid;
	}

	//对小狗使用背包中的道具，按道具类型发送对应的请求
	public void BagUseDogGoods(int targetuserid, int targetuserdogid, int goodsid, int acttimelen, int addedmaturity, int addedgold, int addedexp)
	{
		int index = FindGoodsIndex(goodsid);
		if (index < 0)
		{
			Debuger.LogWarning("BagUseDogGoods: no goods " + goodsid + " in bag");
			return;
		}
		// Uses the UniqueID of the first bag entry with this goodsid.
		string uniqueid = ((PtCntUserGoodsInfo)RoleInfo.GoodsBag[index]).UniqueID;
		GoodsManager.GoodItem item;
		// Goods unknown to GoodsManager, or of any class not listed below, go out as a care
		// request.
		EnumGoodsClass goodsclass = EnumGoodsClass.EGC_DogCare;
		if (GoodsManager.instance.Good_GetDictInfo(goodsid, out item))
		{
			goodsclass = item.GoodsClass;
		}
		NetBase netbase = NetControl.instance.netbase;
		switch (goodsclass)
		{
			case EnumGoodsClass.EGC_DogRestore:
				netbase.UseDogRestoreGoods(targetuserid, targetuserdogid, goodsid, uniqueid, acttimelen, addedmaturity, addedgold, addedexp);
				break;
			case EnumGoodsClass.EGC_DogUpgrade:
				netbase.UseDogUpgradeGoods(targetuserid, targetuserdogid, goodsid, uniqueid);
				break;
			case EnumGoodsClass.EGC_DogMedic:
				netbase.TreatDogIllness(targetuserid, targetuserdogid, goodsid, uniqueid);
				break;
			case EnumGoodsClass.EGC_DogBuffer:
				// The buff request is the only one sent without a target user ID.
				netbase.UseDogBuffGoods(targetuserdogid, goodsid, uniqueid);
				break;
			default:
				netbase.UseDogCareGoods(targetuserid, targetuserdogid, goodsid, uniqueid, acttimelen, addedmaturity, addedgold, addedexp);
				break;
		}
	}
	#endregion

	#region 好友、邮件
	public void NotifyAddFriend(PtCntUserFriendInfo friendinfo)
	{
		FriendList[friendinfo.FriendUserID] = friendinfo;
	}

	public void NotifyDelFriend(int frienduserid)
	{
		FriendList.Remove(frienduserid);
	}

	public void MailListReceiveMailData(byte pageno, byte totalpage, PtCntUserMailList maillist)
	{
		// Counts only the IDs in this batch that were not already stored; the count restarts with
		// every call.
		NewMailCout = 0;
		foreach (PtCntUserMailInfo mail in maillist)
		{
			if (!Mail_list.ContainsKey(mail.MailID))
			{
				NewMailCout++;
			}
			Mail_list[mail.MailID] = mail;
			// For example, starting empty and receiving mails 5 and 9 gives a newest ID of 9 and
			// an oldest ID of 5.
			if (Newest_Mail_ID == 0 || mail.MailID > Newest_Mail_ID)
			{
				Newest_Mail_ID = mail.MailID;
			}
			if (Olderest_Mail_ID == 0 || mail.MailID < Olderest_Mail_ID)
			{
				Olderest_Mail_ID = mail.MailID;
			}
		}
	}

	public void MailListReadUpdate(long mailid)
	{
		// An unknown mail ID is ignored.
		if (Mail_list.ContainsKey(mailid))
		{
			PtCntUserMailInfo mail = Mail_list[mailid];
			mail.IsReaded = 1;
			Mail_list[mailid] = mail;
		}
	}

	public void MailListDelMail(long mailid)
	{
		Mail_list.Remove(mailid);
	}
	#endregion

	#region 街道
	public void ResetStreetData()
	{
		StreetPlayer.Clear();
		StreetEvent.Clear();
		street_start = street_end = 0;
		event_start = event_end = 0;
	}

	//runway 0：重新获取，1：向后获取，2：向前获取
	public void GetStreetLodgerListOK(int startHouseNo, byte runway, PtCntStreetLodgerList streetLodgerList)
	{
		// Runway 0 drops the old lodgers and anchors the range at startHouseNo. Other runways only
		// widen it: 10 to 14 loaded, then 15 to 19, gives a range of 10 to 19.
		if (runway == 0)
		{
			StreetPlayer.Clear();
			street_start = street_end = startHouseNo;
		}
		foreach (PtCntStreetLodgerInfo lodger in streetLodgerList)
		{
			StreetPlayer[lodger.HouseNo] = lodger;
			street_start = Math.Min(street_start, lodger.HouseNo);
			street_end = Math.Max(street_end, lodger.HouseNo);
		}
	}

	public void RefreshStreetEvent(int startHouseNo, int endHouseNo, PtCntStreetEventList streeteventlist)
	{
		// Both bounds at 0 means no range yet, so a stored range of exactly 0 to 0 is replaced
		// rather than widened.
		if (event_start == 0 && event_end == 0)
		{
			event_start = startHouseNo;
			event_end = endHouseNo;
		}
		else
		{
			event_start = Math.Min(event_start, startHouseNo);
			event_end = Math.Max(event_end, endHouseNo);
		}
		foreach (PtCntStreetEventInfo info in streeteventlist)
		{
			StreetEvent[info.HouseNo] = info;
		}
	}
	#endregion

	#region 任务
	public void ChangeTaskNum(PtCntUserTaskList tasklist)
	{
		// Stores only the count; the list itself is kept by ReSetPlayerTaskList.
		PlayerTaskNum = tasklist.Count;
	}

	public void ReSetPlayerTaskList(PtCntUserTaskList tasklist)
	{
		PlayerTaskList = tasklist;
	}

	//读条期间完成的任务，回到场景后再通知
	public void CheckFinishTask()
	{
		// Notifies only the first finished task and leaves FinishTaskList unchanged.
		if (FinishTaskList.Count > 0 && UIHouse.instance != null)
		{
			UIHouse.instance.HasOneTaskFinish(FinishTaskList[0]);
		}
	}
	#endregion

	#region 育婴室
	public PtUserBabyDogInfo GetNextBaby()
	{
		// Moves to the next baby and wraps around. With 3 babies, current index 2 gives index 0,
		// and a current baby not in the list gives (-1 + 1) % 3 = 0.
		int index = -1;
		for (int i = 0; i < BabyDogList.Count; i++)
		{
			if (((PtUserBabyDogInfo)BabyDogList[i]).BabyDogID == BabyDogInfo.BabyDogID)
			{
				index = i;
				break;
			}
		}
		if (BabyDogList.Count == 0)
		{
			// An empty list sets the -1 ID, the same no-baby value that ReSetWhenQuitNursert uses.
			BabyDogInfo.BabyDogID = -1;
		}
		else
		{
			BabyDogInfo = (PtUserBabyDogInfo)BabyDogList[(index + 1) % BabyDogList.Count];
		}
		return BabyDogInfo;
	}

	public void ReSetWhenQuitNursert()
	{
		BabyDogList = new PtUserBabyDogList();
		BabyDogInfo = new PtUserBabyDogInfo();
		BabyDogInfo.BabyDogID = -1;
	}
	#endregion
}
