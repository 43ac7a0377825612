/*
 * A lazily created singleton that holds the player's clan data (MyGuildInfo, MyMemberInfo,
 * ClanApply) along with helpers for clan status, fixed costs and display strings. The clan UI
 * panels read MyGuildInfo and replace it when server replies arrive. ResetDate swaps in a fresh
 * instance, which drops everything stored.
 */
using UnityEngine;
using protocol;

public class ClanShowInfo
{
    private static ClanShowInfo sInstance;

    public static ClanShowInfo instance
    {
        get
        {
            if (sInstance==null)
            {
                sInstance = new ClanShowInfo();
            }
            return sInstance;
        }
    }

    private ClanShowInfo()
    { 
    
    }

    public bool IJoinClan
    {
        get
        {
            // A positive InGuildID means the player is in a clan; 0 or below means not.
            return GameData.instance.RoleInfo.InGuildID>0;
        }
    }

    public bool IClanLeader
    {
        get
        {
            // IJoinClan is tested first, so MyGuildInfo is not read when the player has no clan.
            return IJoinClan && MyGuildInfo.C_ChairUserID == GameData.instance.RoleInfo.UserID;
        }
    }
    public string MyGuildLeaderName
    {
        get
        {
            if (IClanLeader)
            {
                return GameData.instance.RoleInfo.RoleName;
            }
            else
            {
                return MyGuildInfo.C_ChairRoleName;
            }
        }
    }

    public PtGuildInfo MyGuildInfo;

    public PtGuildMemberInfo MyMemberInfo;

    public ClanApplyData ClanApply = new ClanApplyData();

    public int GetCreatClanNeedCost()
    {
        return 100000;
    }

    public int GetPayClanSignCost()
    {
        return 100000;
    }

    public int GetChangeInfoCost()
    {
        return 10;
    }

    /// <summary>
    /// The cost grows linearly, e.g. 3 feeds cost 30000.
    /// </summary>
    public int GetFeedCost(int feedtime)
    {
        return 10000 * feedtime;
    }

    public bool CanGetAward(string lastawardtime)
    {
        // The award is available only when the last award time is strictly earlier than the date
        // GetMondayDate returns for the current game time.
        if (DataAnalysis.ConvertDateTime(lastawardtime)<DataAnalysis.GetMondayDate(DataAnalysis.GetGameTime()).Date)
        {
            return true;
        }
        return false;
    }

    public string GetClanXPText(int exp,int needexp)
    {
        // A needexp of 0 is shown as the top level, e.g. "1200/Max"; otherwise the result looks
        // like "1200/5000".
        if (needexp == 0)
        {
            return exp+@"/Max";
        }
        return exp + @"/" + needexp;
    }

    public string GetClanSignInfo(string lastsign, string jointiime, byte signmood)
    {
        // The sign text is returned only when both date checks come out false. A signmood other
        // than 0 or 1 also falls through to NotSign.
        if (!DataAnalysis.IsDateArrive(lastsign) && !DataAnalysis.IsDataEqual(jointiime))
        {
            if (signmood == 0)
            {
                return DogsGameDefines.NormalSign;
            }
            if (signmood == 1)
            {
                return DogsGameDefines.GoldenSign;
            }
        }
        return DogsGameDefines.NotSign;
    }

    public string GetClanPopulationText(int popu,int limited)
    {
        return popu+"/"+limited;
    }

    public string GetClanLevelText(int lev)
    {
        return "Lv." + lev;
    }

    public void ChangeChairman(PtGuildMemberInfo newChairman)
    {
        // Updates only the cached guild info, without sending any request.
        MyGuildInfo.C_ChairUserID = newChairman.UserID;
        MyGuildInfo.C_ChairRoleName = newChairman.C_RoleName;
    }

    public void ResetDate()
    {
        // Replaces the static instance. Anything still holding the old instance keeps its old
        // data.
        sInstance = new ClanShowInfo();
    }
}
