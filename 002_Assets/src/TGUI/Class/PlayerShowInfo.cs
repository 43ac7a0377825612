/*
 * Static helpers turn a player's protocol data into display values: buff flags checked against the
 * game clock, experience progress, donation counts, levels and bonuses, gold bag protection time,
 * and counts of dogs on the scene. The PlayerDonationLevel table drives both the next-threshold
 * text and the level, and the level feeds the per-attribute bonus. PlayerLShowInfo wraps one
 * PtCntUserRoleInfo supplied through SetNewData and exposes properties that call these helpers or
 * read GameData.instance. Cash, Gold and PlayerTriedValue return a single space unless the wrapped
 * role's UserID matches the current player's.
 */
using System;
using UnityEngine;
using protocol;

public class PlayerShowInfo
{
    /// <summary>
    /// Cumulative thresholds: entry i is 1+2+...+(i+1), so each level needs one more donation than
    /// the step before it. The table has 24 entries, ending at 300.
    /// </summary>
    private static int[] PlayerDonationLevel = { 1, 3, 6, 10, 15, 21, 28, 36, 45, 55, 66, 78, 91, 105, 120, 136, 153, 171, 190, 210, 231, 253, 276, 300 };
    
    /// <summary>
    /// The last threshold, 300, caps the count shown by GetDestroyDogNumText.
    /// </summary>
    public static int MaxDonationNum
    {
        get
        {
            return PlayerDonationLevel[PlayerDonationLevel.Length - 1];
        }
    }
    
    /// <summary>
    /// Only the first buff of the AutoGetAnimal type counts, and its expiry decides the result;
    /// later buffs of that type are ignored. A null list gives false.
    /// </summary>
    public static bool ISRoleAutoGetAniSign(PtCntUserRoleInfo RoleInfo)
    {
        if(RoleInfo.AddBuffList == null)
        {
            Debuger.Log("RoleListNull");
            return false;
        }

        foreach (PtCntUserAddBuffInfo buff in RoleInfo.AddBuffList)
        {
            if (buff.AddBuffType == (int)EnumAddBuffType.EAddBuffType_AutoGetAnimal)
            {
                return IsInExpireTimeValid(buff.ExpireTime);
            }
        }
        return false;
    }

    /// <summary>
    /// Same first-match rule as ISRoleAutoGetAniSign, applied to the AutoCollect buff type.
    /// </summary>
    public static bool ISRoleAutoCollectSign(PtCntUserRoleInfo RoleInfo)
    {
        foreach (PtCntUserAddBuffInfo buff in RoleInfo.AddBuffList)
        {
            if (buff.AddBuffType == (int)EnumAddBuffType.EAddBuffType_AutoCollect)
            {
                return IsInExpireTimeValid(buff.ExpireTime);
            }
        }
        return false;
    }

    /// <summary>
    /// True while the parsed time is strictly later than DataAnalysis.GetGameTime(). DateTime.Parse
    /// throws FormatException on text it cannot read and ArgumentNullException on null.
    /// </summary>
    public static bool IsInExpireTimeValid(string ExpireTime)
    {
        return DateTime.Parse(ExpireTime) > DataAnalysis.GetGameTime();
    }

#region 

    /// <summary>
    /// Same first-match rule, applied to the AutoTreadStep buff type.
    /// </summary>
    public static bool IsRoleAutoFeed(PtCntUserRoleInfo RoleInfo)
    {
        foreach (PtCntUserAddBuffInfo buff in RoleInfo.AddBuffList)
        {
            if (buff.AddBuffType == (int)EnumAddBuffType.EAddBuffType_AutoTreadStep )
            {
                return IsInExpireTimeValid(buff.ExpireTime);
            }
        }
        return false;
    }

#endregion

    public static string GetPlayerPolaris( string birthday )
    {
        return(DataAnalysis.GetSIGNByDate(birthday));
    }

    public static string GetPlayerTitle( byte C_OnceHasDogBreedsNum )
    {
        return PlayerTitleInfo.GetPlayerTitleInfo(C_OnceHasDogBreedsNum).TitleName;
    }

    public static DateTime GetPlayerBirthday(string birthday)
    {
        DateTime time = DataAnalysis.GetGameTime();
        DateTime.TryParse(birthday, out time);

        return time;
    }

    //get the user gender and the result is the image name
    public static int GetPlayerGender(byte gender)
    {
        // Male maps to 0 and every other byte to 1, so an unknown gender value also gives 1.
        return gender == (byte)CSDotNetExp.Gender.Male ? 0 : 1; 
    }

    public static bool IsVIPs( byte sign )
    {
        // Any nonzero flag byte counts as VIP.
        return sign != 0;
    }

    public static bool IsMember( string time )
    {
        return IsInExpireTimeValid(time);
    }

#region update

    public static float GetPlayerHeartPercent( int player_heart, int player_heartlevel )
    {
        // heartlevel is used directly as an index into LevelNeedExp, so it must be in range. For
        // example, 150 of 600 gives 0.25.
        return((float)player_heart / (float)RoleLevelNeedExpConfig.LevelNeedExp[player_heartlevel]);
    }

    public static string GetPlayerHeartState(int player_heart, int player_heartlevel)
    {
        // With the same values this gives "XP 150/600".
        return("XP " + player_heart + "/" + RoleLevelNeedExpConfig.LevelNeedExp[player_heartlevel]);
    }

    public static string GetPlayerHeartProcess( int player_heart, int player_heartlevel )
    {
        // The cast truncates toward zero: a ratio of 0.257 becomes 25 and the text "25%".
        return (int)(GetPlayerHeartPercent(player_heart, player_heartlevel) * 100) + "%";
    }

#endregion


#region dona

    public static string GetDonationText( DatonionDogState dona_state )
    {
        // Each of the three attributes maps to its show text; any other state gives an empty
        // string.
        switch ((DatonionDogState)dona_state)
        {
            case DatonionDogState.Donation_Agile:
                return DogsGameDefines.AgileAtriShowText;
            case DatonionDogState.Donation_Charm:
                return DogsGameDefines.CharmAtriShowText;
            case DatonionDogState.Donation_Stamina:
                return DogsGameDefines.StaminaAtriShowText;
            default:
                break;
        }
        return string.Empty;
    }

    public static string GetDestroyDogNumText( PtCntUserSelfInfo info, DatonionDogState dona_state )
    {
        // Builds "count/next threshold" with the count clamped to 300. For example, 4 gives "4/6",
        // and 320 gives "300/Max" because the threshold lookup uses the unclamped count.
        switch ((DatonionDogState)dona_state)
        {
            case DatonionDogState.Donation_Agile:
                int Agilenum = info.C_DestroyDogNum4Agile;
                //if the destory num add the max value, we will reset
                if (Agilenum > MaxDonationNum) Agilenum = MaxDonationNum;
                return Agilenum + "/" + GetCurDestroyLevelNumText(info, dona_state);
            case DatonionDogState.Donation_Charm:
                int Charmnum = info.C_DestroyDogNum4Charm;
                if (Charmnum > MaxDonationNum) Charmnum = MaxDonationNum;
                return Charmnum + "/" + GetCurDestroyLevelNumText(info, dona_state);
            case DatonionDogState.Donation_Stamina:
                int Staminanum = info.C_DestroyDogNum4Stamina;
                if (Staminanum > MaxDonationNum) Staminanum = MaxDonationNum;
                return Staminanum + "/" + GetCurDestroyLevelNumText(info, dona_state);
            default:
                break;
        }
        return string.Empty;
    }

    public static int GetDestroyForCurBuffNum( PtCntUserSelfInfo info, DatonionDogState dona_state )
    {
        // Returns the raw count for the attribute, without clamping; other states give 0.
        switch ((DatonionDogState)dona_state)
        {
            case DatonionDogState.Donation_Agile:
                return info.C_DestroyDogNum4Agile;
            case DatonionDogState.Donation_Charm:
                return info.C_DestroyDogNum4Charm;
            case DatonionDogState.Donation_Stamina:
                return info.C_DestroyDogNum4Stamina;
            default:
                break;
        }
        return 0;
    }


    public static string GetCurDestroyLevelNumText( PtCntUserSelfInfo info, DatonionDogState dona_state )
    {
        int timenums = GetDestroyForCurBuffNum(info, dona_state);

        // Returns the first threshold strictly above the count, so reaching a threshold exactly
        // moves on to the next one: 6 gives "10", 299 gives "300", and 300 or more gives "Max".
        for(int i = 0; i < PlayerDonationLevel.Length; i++)
        {
            if( timenums < PlayerDonationLevel[i])
            {
                return PlayerDonationLevel[i].ToString();
            }
        }
        return "Max";
    }

    public static string GetDestroyDogAtriPlus( PtCntUserSelfInfo info, DatonionDogState dona_state )
    {
        // Prefixes "+" to the attribute bonus. Unknown states give a single space, unlike
        // GetDonationText, which returns an empty string.
        switch ((DatonionDogState)dona_state)
        {
            case DatonionDogState.Donation_Agile:
                return "+" + GetDogsAddAtriPlus(info.C_DestroyDogNum4Agile, dona_state);
            case DatonionDogState.Donation_Charm:
                return "+" + GetDogsAddAtriPlus(info.C_DestroyDogNum4Charm, dona_state);
            case DatonionDogState.Donation_Stamina:
                return "+" + GetDogsAddAtriPlus(info.C_DestroyDogNum4Stamina, dona_state);
            default:
                break;
        }
        return " ";
    }



    public static string GetDestroyDogAtriLev( PtCntUserSelfInfo info, DatonionDogState dona_state )
    {
         // Formats the level as "Lv.n"; for example, 10 donations gives "Lv.4".
         switch ((DatonionDogState)dona_state)
         {
             case DatonionDogState.Donation_Agile:
                 return "Lv." + GetDestroyDogsAddAtriLev(info.C_DestroyDogNum4Agile);
             case DatonionDogState.Donation_Charm:
                 return "Lv." + GetDestroyDogsAddAtriLev(info.C_DestroyDogNum4Charm);
             case DatonionDogState.Donation_Stamina:
                 return "Lv." + GetDestroyDogsAddAtriLev(info.C_DestroyDogNum4Stamina);
             default:
                 break;
         }
        return " ";
    }

    /// <summary>
    /// The level is the index of the first threshold greater than the count, which equals how many
    /// thresholds have been reached. So 0 gives 0 and 5 gives 2, while 300 or more gives 24 because
    /// level starts at the table length.
    /// </summary>
    public static int GetDestroyDogsAddAtriLev( int dogsnum )
    {
        int level = PlayerDonationLevel.Length;
        for( int i = 0;i < PlayerDonationLevel.Length; i++ )
        {
            if(PlayerDonationLevel[i] > dogsnum)
            {
                level = i;
                break;
            }
        }

        return level;
    }

    //one level one cor
    public static int GetDogsAddAtriPlus(int dogsnum, DatonionDogState dona_state)
    {
        // The bonus is the level times 2 for Agile and Stamina and times 5 for Charm; for example,
        // 10 charm donations reach level 4 and give 20.
        switch ((DatonionDogState)dona_state)
        {
            case DatonionDogState.Donation_Agile:
                return GetDestroyDogsAddAtriLev(dogsnum) * 2;
            case DatonionDogState.Donation_Charm:
                return GetDestroyDogsAddAtriLev(dogsnum) * 5;
            case DatonionDogState.Donation_Stamina:
                return GetDestroyDogsAddAtriLev(dogsnum) * 2;
            default:
                break;
        }
        return 0;
    }


    public static int GetOneAtriDogsDonationNum(PtCntUserSelfInfo info, DatonionDogState dona_state)
    {
        // Returns the same raw count as GetDestroyForCurBuffNum.
        switch ((DatonionDogState)dona_state)
        {
            case DatonionDogState.Donation_Agile:
                return info.C_DestroyDogNum4Agile;
            case DatonionDogState.Donation_Charm:
                return info.C_DestroyDogNum4Charm;
            case DatonionDogState.Donation_Stamina:
                return info.C_DestroyDogNum4Stamina;
            default:
                break;
        }
        return 0;
    }
    #endregion


    public static string GetTitleAddText( int titleid )
    {
        // Looks up the title by id and prefixes its AddValue with "+".
        return "+" + PlayerTitleInfo.GetPlayerTitleInfo(titleid).AddValue;
    }

    public static string GetTitleBufferIcon(int titleid)
    {
        // The title's AddType is cast to DatonionDogState to pick the attribute icon path.
        return GetDogContestAttriIcon((DatonionDogState)PlayerTitleInfo.GetPlayerTitleInfo(titleid).AddType);
    }

    public static string GetDogContestAttriIcon(DatonionDogState dona_state, bool islarge = false)
    {
        //do like :Donation_Charm
        string str = "New Prefab/propertydogsinfo/";
        // Appends the attribute name and, for the large variant, "L", giving for example "New
        // Prefab/propertydogsinfo/CharmL". An unknown state leaves only the folder path, still
        // followed by "L" when large.
        switch (dona_state)
        {
            case DatonionDogState.Donation_Agile:
                str += "Agile";
                break;
            case DatonionDogState.Donation_Charm:
                str += "Charm";
                break;
            case DatonionDogState.Donation_Stamina:
                str += "Stamina";
                break;
        }
        if (islarge)
        {
            str += "L";
        }
        return str;
    }


    /// <summary>
    /// Every non-male value is treated as one group, so two different non-male codes still count as
    /// the same.
    /// </summary>
    public static bool CheckIsGenderSame(int gender_a, int gender_b)
    {
        if (gender_a == (byte)CSDotNetExp.Gender.Male && gender_b == (byte)CSDotNetExp.Gender.Male)
            return true;

        if (gender_a != (byte)CSDotNetExp.Gender.Male && gender_b != (byte)CSDotNetExp.Gender.Male)
            return true;

        return false;
    }

    public static int GetPlayerRoomValue(PtCntUserRoomList RoomList)
    {
        // Sums C_Comfort over all rooms; an empty list gives 0.
        int value = 0;

        foreach (PtCntUserRoomInfo roomInfo in RoomList)
        {
            value += roomInfo.C_Comfort;
        }
        return value;
    }

    public static float GetGoldBagProtectPercent(string ProtectEndTime)
    {

        // Remaining protection as a fraction of a fixed seven-day span: 3.5 days left gives 0.5.
        // Expired time gives 0, and more than seven days left gives a value above 1.
        TimeSpan AllNeedStamp = TimeSpan.FromDays(7);
        TimeSpan DownNum = DataAnalysis.ConvertDateTime(ProtectEndTime) - DataAnalysis.GetGameTime();
        if (DownNum.TotalSeconds > 0)
        {
            return (float)(DownNum.TotalSeconds / AllNeedStamp.TotalSeconds);
        }
        return 0;
    }

    public static int GetGoldBagState(string ProtectEndTime)
    {
        // Uses the same remaining-time test as GetGoldBagProtectPercent and returns the integer
        // value of the WallectProtectState member.
        if ( (DataAnalysis.ConvertDateTime(ProtectEndTime) - DataAnalysis.GetGameTime()).TotalSeconds > 0)
        {
            return (int)WallectProtectState.inProtect;
        }
        return (int)WallectProtectState.outProtect;
    }


    public static int GetWallectProtectLeftHour(string ProtectEndTime)
    {
        // Parses with DateTime.Parse rather than DataAnalysis.ConvertDateTime and casts the hour
        // value from GetDeltaTime to int.
        return (int)DataAnalysis.GetDeltaTime(DateTime.Parse(ProtectEndTime), EnumTimeSpanType.Hour);
    }

    public static int GetMemberLeftDay(string ExpireTime)
    {
        // Same as GetWallectProtectLeftHour, measured in days.
        return (int)DataAnalysis.GetDeltaTime(DateTime.Parse(ExpireTime), EnumTimeSpanType.Day);
    }

    public static int GetAutoToolHour(PtCntUserAddBuffList AddBuffList, EnumAddBuffType buffertype)
    {
        // Reports hours only for the first buff of the requested type; a list with none gives 0.
        foreach (PtCntUserAddBuffInfo info in AddBuffList)
        {
            if (info.AddBuffType == (int)buffertype)
            {
                return (int)DataAnalysis.GetDeltaTime(DateTime.Parse(info.ExpireTime), EnumTimeSpanType.Hour);
            }
        }
        return 0;
    }

    public static int GetPlayerSceneDogNum(PtCntUserDogList doglist)
    {
        int dognum = 0;
        // Counts only dogs whose State is FightOnScene.
        foreach (PtCntUserDogInfo info in doglist)
        {
            if (info.State == (int)DogState.FightOnScene)
            {
                dognum++;
            }
        }
        return dognum;
    }

    //this function just prepare for the zoo set scene
    public static PtCntUserDogList GetPlayerSceneDogList(PtCntUserDogList doglist)
    {
        // A new list receives the FightOnScene dogs in their original order; the input list is
        // left as is.
        PtCntUserDogList userDogList = new PtCntUserDogList();
        foreach (PtCntUserDogInfo info in doglist)
        {
            if (info.State == (int)DogState.FightOnScene)
            {
                userDogList.Add(info);
            }
        }
        return userDogList;
    }

}

//a class to transfer the info to the content
public class PlayerLShowInfo : MiddleTransData<PtCntUserRoleInfo>
{
    /// <summary>
    /// This constructor does not call SetNewData, and every property reads info, so data must be
    /// supplied before the properties are used.
    /// </summary>
    public PlayerLShowInfo() { }

    public PlayerLShowInfo( PtCntUserRoleInfo t)
	{
		SetNewData(t);
	}

    public string PlayerName
	{
		get
		{
			return info.RoleName.CheckSpechars();
		}
	}

    public string PlayerSign
    {
        get
        {
            return info.Signature.CheckSpechars();
        }
    }

    public string PlayerTitle
    {
        get
        {
            return PlayerShowInfo.GetPlayerTitle(info.C_HasDogTitle);
        }
    }


    public bool IsSelf
    {
        get
        {
            // Compares the wrapped role with the current player's UserID in GameData.instance.
            return info.UserID == GameData.instance.RoleInfo.UserID;
        }
    }

    public bool IsVIPs
    {
        get
        {
            return PlayerShowInfo.IsVIPs(info.C_IsVip);
        }
    }

    public bool IsMember
    {
        get
        {
            return PlayerShowInfo.IsMember(info.MemberExpireTime);
        }
    }

    public bool IS_Self_CanAddSceneDog
    {
        get
        {
            // Compares the wrapped role's FightOnScene count with the current player's
            // OpenedDogShowNum. It reads the wrapped role's DogList but the current player's
            // limit.
            return PlayerShowInfo.GetPlayerSceneDogNum(info.DogList) < GameData.instance.RoleSelfInfo.OpenedDogShowNum;
        }
    }

    public int PlayerGender
    {
        get
        {
			return PlayerShowInfo.GetPlayerGender(info.Gender);
        }
    }

    public int PlayerPhoneSystem
    {
        get
        {
            // The Android device type maps to Android; any other value, including unknown ones,
            // maps to IOS.
            return info.C_DeviceType == (byte)CSDotNetExp.MobileSystem.Andriod ? (int)CSDotNetExp.MobileSystem.Andriod : (int)CSDotNetExp.MobileSystem.IOS;
        }
    }

    public float HeartPercent
    {
        get
        {
            return PlayerShowInfo.GetPlayerHeartPercent(info.Exp, info.Level);
        }
    }

    public string HeartState
    {
        get
        {
            return PlayerShowInfo.GetPlayerHeartState(info.Exp, info.Level);
        }
    }

    public bool IsRoleAutoFeed
    {
        get
        {
            return PlayerShowInfo.IsRoleAutoFeed(info);
        }
    }

    public bool ISRoleAutoCollectSign
    {
        get
        {
            return PlayerShowInfo.ISRoleAutoCollectSign(info);
        }
    }

    public bool ISRoleAutoGetAniSign
    {
        get
        {
            return PlayerShowInfo.ISRoleAutoGetAniSign(info);
        }
    }

    public DateTime PlayerBirthday
    {
        get
        {
            // Uses DataAnalysis.ConvertDateTime, not PlayerShowInfo.GetPlayerBirthday.
            return DataAnalysis.ConvertDateTime(info.Birthday);
        }
    }

    public string PlayerPolaris
    {
        get
        {
            return PlayerShowInfo.GetPlayerPolaris(info.Birthday);
        }
    }

    public string PlayerTriedValue
    {
        get
        {
            // Only for the current player: shows GainFatigue over C_GainMobilityLimit from
            // RoleSelfInfo. Other players get a single space.
            if (info.UserID == GameData.instance.RoleInfo.UserID)
            {
                return GameData.instance.RoleSelfInfo.GainFatigue + "/" + GameData.instance.RoleSelfInfo.C_GainMobilityLimit;
            }
            return " ";
        }
    }

    //house value
    public string PlayerHouseSoftness
    {
        get
        {
            return PlayerShowInfo.GetPlayerRoomValue(info.RoomList).ToString();
        }
    }

    public string Cash
    {
        get
        {
            // Cash comes from the account data in GameData, not from the wrapped role; other
            // players get a single space.
            if (info.UserID != GameData.instance.RoleInfo.UserID)
            {
                return " ";
            }
            return GameData.instance.AccountInfo.Cash.ToString();
        }
    }

    public string Gold
    {
        get
        {
            // Unlike Cash, Gold is read from the wrapped role, but it is still shown only for the
            // current player.
            if (info.UserID != GameData.instance.RoleInfo.UserID)
            {
                return " ";
            }
            return info.Gold.ToString();
        }
    }
}
