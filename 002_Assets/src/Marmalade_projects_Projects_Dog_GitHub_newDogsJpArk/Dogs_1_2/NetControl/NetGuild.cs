/*
 * Receives guild-protocol replies and pushes them into the client's clan state and screens.
 * Replies to the client's own requests settle the pending request through
 * MyRequestChecker.OnAnswer. A success carries the guild, list, member or other data, and a
 * failure carries the server error code from errinfo.Value. Paged results first store the total
 * page count in MyRequestChecker.CurRChecker.Num_1. Server notifications update GameData,
 * ClanShowInfo or whichever clan panel is open, and show DogsGameDefines texts through
 * MyExceptionManager.
 */
using System.Collections.Generic;
using protocol;
using protocol.GuildProto;
using UnityEngine;

public class NetGuild : protocol.GuildProto.ClientRequest.IReceiveRequest
{
    public NetGuild() { }

    /// <summary>
    /// Shared handler, created on the first read of instance and reused afterwards.
    /// </summary>
    private static NetGuild sInstance = null;
    public static NetGuild instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetGuild();
            }
            return sInstance;
        }
    }

    /// <summary>
    /// 玩家创建军械库失败
    /// </summary>
    public void On_RS2C_CreateGuildFail(PtKeyValueInfo errinfo, string guildName, int sessionID)
    {
        Debuger.Log(" On_RS2C_CreateGuildFail ");
        // Failure replies hand the raw error code string, not parsed text, to the waiting request.
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }
    
    /// <summary>
    /// 玩家创建军械库成功，需要返回军械库的信息
    /// </summary>
    public void On_RS2C_CreateGuildOK(PtGuildInfo guild, int consumedGold, int sessionID)
    {
        Debuger.Log(" On_RS2C_CreateGuildOK ");
        // The role's clan info is updated before the answer, so GameData already holds the new
        // guild when the request is settled.
        GameData.instance.UpdateRoleClanInfo(guild, false);       
        MyRequestChecker.OnAnswer(true, guild);
    }

    /// <summary>
    /// 修改自己所属军械库的固定信息（军旗序号）失败
    /// </summary>
    public void On_RS2C_ModifyGuildInfoFail(PtKeyValueInfo errinfo, int guildID, int sessionID)
    {
        Debuger.Log(" On_RS2C_ModifyGuildInfoFail ");
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    /// <summary>
    /// 修改自己所属军械库的固定信息（军旗序号）成功
    /// </summary>
    public void On_RS2C_ModifyGuildInfoOK(PtGuildInfo guild, int consumedCash, int sessionID)
    {
        Debuger.Log(" On_RS2C_ModifyGuildInfoOK ");
        // Same order as creation: the changed guild is cached first, then returned as the answer.
        GameData.instance.UpdateRoleClanInfo(guild, false);
        MyRequestChecker.OnAnswer(true, guild);
    }

    /// <summary>
    /// 取军械库列表返回
    /// </summary>
    public void On_RS2C_GetGuildListResult(int pageno, int numperpage, int pagetotal, PtGuildList guildlist, int sessionID)
    {
        Debuger.Log(" On_RS2C_GetGuildListResult " + guildlist.Count + " total_page " + pagetotal);
        if (MyRequestChecker.CurRChecker != null)
        {
            // The page total is stored before OnAnswer so it is already in place when the list is
            // delivered. Without a pending checker, only the answer call is made.
            MyRequestChecker.CurRChecker.Num_1 = pagetotal;
        }
        MyRequestChecker.OnAnswer(true, guildlist);
    }

    /// <summary>
    /// 查看军械库信息失败
    /// </summary>
    public void On_RS2C_ViewGuildFail(PtKeyValueInfo errinfo, int guildID, int sessionID)
    {
        Debuger.Log(" On_RS2C_ViewGuildFail ");
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    /// <summary>
    /// 查看军械库信息成功
    /// </summary>
    public void On_RS2C_ViewGuildOK(PtGuildInfo guild, int sessionID)
    {
        Debuger.Log(" On_RS2C_ViewGuildOK ");
        MyRequestChecker.OnAnswer(true, guild);
    }

    /// <summary>
    /// 搜索军械库返回列表失败
    /// </summary>
    public void On_RS2C_SearchGuildFail(PtKeyValueInfo errinfo, string guildName, int sessionID)
    {
        Debuger.Log(" On_RS2C_SearchGuildFail ");
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    /// <summary>
    /// 搜索军械库返回列表成功
    /// </summary>
    public void On_RS2C_SearchGuildOK(string guildName, PtGuildList guildlist, int sessionID)
    {
        Debuger.Log(" On_RS2C_SearchGuildOK " + guildlist.Count);
        MyRequestChecker.OnAnswer(true, guildlist);
    }

    /// <summary>
    /// 申请军械库失败
    /// </summary>
    public void On_LS2C_ApplyJoinGuildFail(PtKeyValueInfo errinfo, int guildID, int sessionID)
    {
        Debuger.Log(" On_LS2C_ApplyJoinGuildFail ");
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    /// <summary>
    /// 申请军械库成功
    /// </summary>
    public void On_LS2C_ApplyJoinGuildOK(int guildID, int sessionID)
    {
        Debuger.Log(" On_LS2C_ApplyJoinGuildOK ");
        // Applying returns no data, so the answer payload is null.
        MyRequestChecker.OnAnswer(true, null);
    }

    /// <summary>
    /// 新事件：有别人申请加入我的军械库
    /// </summary>
    public void On_RS2C_NotifyHasOneApplyJoinGuild(PtGuildJoinApplyInfo joinapply, int sessionID)
    {
        Debuger.Log(" On_RS2C_NotifyHasOneApplyJoinGuild ");

        // Only one target gets the new apply, checked in order: the open manager panel, else the
        // open detail panel, else a new-arrival flag in ClanShowInfo.
        if (UIClanManager.instance != null && UIClanManager.instance.IsON)
        {
            UIClanManager.instance.HasNewClanApply(joinapply);
        }
        else if (UIClanDetail.instance != null && UIClanDetail.instance.IsON)
        {
            UIClanDetail.instance.HasNewClanApply(joinapply);
        }
        else
        {
            ClanShowInfo.instance.ClanApply.HasNewArrival = true;
        }
    }

    /// <summary>
    /// 得到军械库申请者列表成功
    /// </summary>
    public void On_RS2C_GetGuildJoinApplyListResult(int guildID, int pageno, int numperpage, int pagetotal, PtGuildJoinApplyList joinapplylist, int sessionID)
    {
        Debuger.Log(" On_RS2C_GetGuildJoinApplyListResult " + joinapplylist.Count);
        // As with the guild list, the total page count is stored before the applicants are
        // delivered.
        MyRequestChecker.CurRChecker.Num_1 = pagetotal;
        MyRequestChecker.OnAnswer(true, joinapplylist);
    }

    /// <summary>
    /// 审核某个玩家申请加入自己的军械库之后，发生了逻辑错误，失败了
    /// </summary>
    public void On_RS2C_AuditGuildJoinApplyFail(PtKeyValueInfo errinfo, int guildID, int applyUserID, byte auditResult, int sessionID)
    {
        Debuger.Log(" On_RS2C_AuditGuildJoinApplyFail " + errinfo.Value);

        // This one error code is answered as a success with no payload, and its server text is
        // shown. Every other code gives a failure answer.
        if (errinfo.Value == "10651")
        {
            MyRequestChecker.OnAnswer(true, null);
            MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
        }
        else
        {
            MyRequestChecker.OnAnswer(false, errinfo.Value);
        }
    }
    
    /// <summary>
    /// 审核某个玩家申请加入自己的军械库之后，成功，注意不管自己是否发起人都只发此包
    /// </summary>
    public void On_RS2C_AuditGuildJoinApplyOK(int guildID, int applyUserID, byte auditResult, int sessionID)
    {
        Debuger.Log(" On_RS2C_AuditGuildJoinApplyOK ");
        MyRequestChecker.OnAnswer(true, null);
        // The success message is shown after the request is settled.
        MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ClanApplySucess);
    }

    /// <summary>
    /// 玩家申请加入某军械库被通过，如果是自己申请被通过，则会给出军械库相关信息以直接跳入军械库
    /// </summary>
    public void On_RS2C_NotifyGuildJoinApplyPassed(PtGuildMemberInfo guildmember, string guildName, int guildFlag, int sessionID)
    {
        Debuger.Log(" On_RS2C_NotifyGuildJoinApplyPassed ");

        if (MyExceptionManager.instance != null)
        {
            // XX in the template is replaced by the new member's role name.
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ClanJoinNote.Replace("XX", guildmember.C_RoleName));
        }

        // The clan is cached only when the applicant is the local user. The cached PtGuildInfo has
        // just its name, id and flag set; its other fields stay at their defaults.
        if (guildmember.UserID == GameData.instance.RoleInfo.UserID)
        {
            PtGuildInfo guild = new PtGuildInfo();
            guild.GuildName = guildName;
            guild.GuildID = guildmember.GuildID;
            guild.GuildFlag = guildFlag;
            GameData.instance.UpdateRoleClanInfo(guild, false);
        }
    }

    /// <summary>
    /// 玩家申请加入某军械库被拒绝
    /// </summary>
    public void On_RS2C_NotifyGuildJoinApplyRejected(int guildID, int sessionID)
    {
        Debuger.Log(" On_RS2C_NotifyGuildJoinApplyRejected ");
    }
    
    /// <summary>
    /// 新事件：有新玩家加入宝钻军械库
    /// </summary>
    public void On_RS2C_NotifyHasOneJoinGuild(PtGuildMemberInfo guildmember, string guildName, int guildFlag, int sessionID)
    {
        Debuger.Log(" On_RS2C_NotifyHasOneJoinGuild ");
        
        if (UIClanMember.instance != null && UIClanMember.instance.IsON)
        {
            // The new member is only passed on while the member panel is open; otherwise nothing
            // beyond the log happens.
            UIClanMember.instance.HasNewClanMember(guildmember);
        }
    }

    /// <summary>
    /// 取得军械库成员的资料 失败
    /// </summary>
    public void On_RS2C_ViewGuildMemberFail(PtKeyValueInfo errinfo, int guildID, int viewedUserID, int sessionID)
    {
        Debuger.Log(" On_RS2C_ViewGuildMemberFail  guildID:  " + guildID + " viewedUserID: " + viewedUserID);
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    /// <summary>
    /// 取得军械库成员的资料 
    /// </summary>
    public void On_RS2C_ViewGuildMemberOK(PtGuildMemberInfo guildmember, int sessionID)
    {
        Debuger.Log(" On_RS2C_ViewGuildMemberOK ");
        MyRequestChecker.OnAnswer(true, guildmember);
    }

    /// <summary>
    /// 退出军械库，失败
    /// </summary>
    public void On_RS2C_QuitGuildFail(PtKeyValueInfo errinfo, int guildID, int sessionID)
    {
        Debuger.Log(" On_RS2C_QuitGuildFail ");
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    /// <summary>
    /// 退出军械库，成功
    /// </summary>
    public void On_RS2C_QuitGuildOK(int guildID, int sessionID)
    {
        Debuger.Log(" On_RS2C_QuitGuildOK ");
        // Clan info is cleared before the answer, so the cached guild is already gone once the
        // quit is settled.
        GameData.instance.ClearClanInfo();
        MyRequestChecker.OnAnswer(true, null);
    }

    /// <summary>
    /// 新事件：有某个人退出了军械库
    /// </summary>
    public void On_RS2C_NotifyHasOneQuitGuild(int guildID, int userID, string roleName, int sessionID)
    {
        Debuger.Log(" On_RS2C_NotifyHasOneQuitGuild ");
        if (MyExceptionManager.instance != null)
        {
            // XX is replaced by the leaving member's role name.
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ClanQuitOffNote.Replace("XX", roleName));
        }
    }

    // 客户端收到踢出军械库的回包

    /// <summary>
    /// 踢出军械库，失败
    /// </summary>
    public void On_RS2C_KickOffGuildFail(PtKeyValueInfo errinfo, int guildID, int kickedUserID, int sessionID)
    {
        Debuger.Log(" On_RS2C_KickOffGuildFail ");
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    /// <summary>
    /// 踢出军械库，成功
    /// </summary>
    public void On_RS2C_KickOffGuildOK(int guildID, int kickedUserID, int sessionID)
    {
        Debuger.Log(" On_RS2C_KickOffGuildOK ");
        MyRequestChecker.OnAnswer(true, null);
    }

    /// <summary>
    /// 新事件：有某个人被踢出军械库
    /// </summary>
    public void On_RS2C_NotifyHasOneKickedOffGuild(int guildID, int kickedUserID, string roleName, int sessionID)
    {
        Debuger.Log(" On_RS2C_NotifyHasOneKickedOffGuild ");
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ClanKickOffNote.Replace("XX", roleName));
        }

        // The message is shown for any kicked member. The clan state is cleared, and the clan UI
        // told, only when the kicked user is the local one.
        if (GameData.instance.RoleInfo.UserID == kickedUserID)
        {
            GameData.instance.ClearClanInfo();

            if (UIClan.instance != null)
            {
                // ClanQuitPassivity runs only if the clan UI exists, after the cached clan has
                // been cleared.
                UIClan.instance.ClanQuitPassivity();
            }
        }
    }

    /// <summary>
    /// 转让团长，失败
    /// </summary>
    public void On_RS2C_ChangeGuildChairmanFail(PtKeyValueInfo errinfo, int guildID, int newChairmanUserID, int sessionID)
    {
        Debuger.Log(" On_RS2C_ChangeGuildChairmanFail ");
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    /// <summary>
    /// 转让团长，成功
    /// </summary>
    public void On_RS2C_ChangeGuildChairmanOK(int guildID, PtGuildMemberInfo newChairman, int sessionID)
    {
        Debuger.Log(" On_RS2C_ChangeGuildChairmanOK ");
        // The message and ClanShowInfo update match the chairman-change notice below; the request
        // is answered last.
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ChangeClanLeaderSucess.Replace("XX", newChairman.C_RoleName));
        }

        if (ClanShowInfo.instance != null)
        {
            ClanShowInfo.instance.ChangeChairman(newChairman);
        }
        MyRequestChecker.OnAnswer(true, null);
    }

    /// <summary>
    /// 新事件：团长已经变更
    /// </summary>
    public void On_RS2C_NotifyGuildChairmanChanged(int oldChairmanUserID, PtGuildMemberInfo newChairman, int sessionID)
    {
        Debuger.Log(" On_RS2C_NotifyGuildChairmanChanged ");

        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ChangeClanLeaderSucess.Replace("XX", newChairman.C_RoleName));
        }
        
        if (ClanShowInfo.instance != null)
        {
            ClanShowInfo.instance.ChangeChairman(newChairman);
        }

        // At most one panel refreshes: the open member panel first, else the open detail panel.
        if (UIClanMember.instance != null && UIClanMember.instance.IsON)
        {
            UIClanMember.instance.HasClanLeaderChange();
        }
        else if (UIClanDetail.instance != null && UIClanDetail.instance.IsON)
        {
            UIClanDetail.instance.UpdataClanInfoShow();
        }
    }

    /// <summary>
    /// 公告军械库解散，失败
    /// </summary>
    public void On_RS2C_DisbandGuildFail(PtKeyValueInfo errinfo, int guildID, int sessionID)
    {
        Debuger.Log(" On_RS2C_DisbandGuildFail ");
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    /// <summary>
    /// 公告军械库解散，成功
    /// </summary>
    public void On_RS2C_DisbandGuildOK(int guildID, int sessionID)
    {
        Debuger.Log(" On_RS2C_DisbandGuildOK ");
        // Clan info is cleared before the answer, in the same order as quitting.
        GameData.instance.ClearClanInfo();
        MyRequestChecker.OnAnswer(true, null);
    }

    /// <summary>
    /// 新事件：某军械库已解散
    /// </summary>
    public void On_RS2C_NotifyGuildDisbanded(int guildID, string guildName, int userid, string roleName, int sessionID)
    {
        Debuger.Log(" On_RS2C_NotifyGuildDisbanded ");
        // This notice only shows a message; it does not clear the cached clan info.
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.DisbandClanSucess);
        }
    }

    /// <summary>
    /// 军械库内签到，失败
    /// </summary>
    /// <param name="signInMode">签到模式 成员签到、团长签到</param>
    public void On_RS2C_GuildSignInFail(PtKeyValueInfo errinfo, int guildID, byte signInMode, int sessionID)
    {
        Debuger.Log(" On_RS2C_GuildSignInFail ");
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    /// <summary>
    /// 军械库内签到，成功
    /// </summary>
    /// <param name="signInMode">签到模式 成员签到、军长签到</param>
    /// <param name="signInTime">签到事件,前后端时间无法统一，故全用前端时间</param>
    public void On_RS2C_GuildSignInOK(int guildID, byte signInMode, string signInTime, int needGold, int addExp, byte level, int exp, int sessionID)
    {
        Debuger.Log(" On_RS2C_GuildSignInOK ");
        // The answer carries the sign-in time string. The level and exp from the server then
        // replace the values in ClanShowInfo.MyGuildInfo.
        MyRequestChecker.OnAnswer(true, signInTime);
        if (ClanShowInfo.instance != null)
        {
            ClanShowInfo.instance.MyGuildInfo.Level = level;
            ClanShowInfo.instance.MyGuildInfo.Exp = exp;
        }
    }

    /// <summary>
    /// 新事件：军械库升级
    /// </summary>
    public void On_RS2C_NotifyGuildLevelUp(int guildID, byte level, int exp, int c_UpdNeedExp, int c_MaxMemberLimit, int sessionID)
    {
        Debuger.Log(" On_RS2C_NotifyGuildLevelUp ");

        // Only a message is shown; the new level, exp, needed exp and member limit are not stored
        // here.
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ClanLevelUpNote);
        }
    }

    /// <summary>
    /// 取得玩家所属征服点的争夺信息失败
    /// </summary>
    public void On_RS2C_GetSpointOccupyInfoFail(PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("On_RS2C_GetSpointOccupyInfoFail" + errinfo.Value);
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    /// <summary>
    /// 取得玩家所属征服点的争夺信息
    /// </summary>
    public void On_RS2C_GetSpointOccupyInfoOK(PtSpointOccupyInfo spointOccupy, int sessionID)
    {
        Debuger.Log("On_RS2C_GetSpointOccupyInfoOK");
        MyRequestChecker.OnAnswer(true, spointOccupy);
    }
    
    /// <summary>
    /// 得到盟会征服点争夺排行榜
    /// </summary>
    public void On_RS2C_GetSpointVieListResult(int guildID, PtSpointVieList spointVieList, PtSpointVieInfo mySpointVie, int sessionID)
    {
        Debuger.Log("On_RS2C_GetSpointVieListResult");
        // Only the ranking list is answered; mySpointVie is not passed on.
        MyRequestChecker.OnAnswer(true, spointVieList);
    }

    /// <summary>
    /// 获得自己军械库的征服点争夺信息失败
    /// </summary>
    public void On_RS2C_GetGuildSpointVieFail(PtKeyValueInfo errinfo, int guildID, int sessionID)
    {
        Debuger.Log("On_RS2C_GetGuildSpointVieFail");
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    /// <summary>
    /// 获得自己军械库的征服点争夺信息成功
    /// </summary>
    public void On_RS2C_GetGuildSpointVieOK(int guildID, PtSpointVieInfo spointVie, int sessionID)
    {
        Debuger.Log("On_RS2C_GetGuildSpointVieOK");
        MyRequestChecker.OnAnswer(true, spointVie);
    }

    /// <summary>
    /// 得到军械库各个玩家的征服点建设贡献信息
    /// </summary>
    public void On_RS2C_GetSpointContributeListResult(int guildID, PtSpointContributeList spointContributeList, PtSpointContributeInfo mySpointContribute, int sessionID)
    {
        Debuger.Log("On_RS2C_GetSpointContributeListResult" + spointContributeList.Count);
        // The answer is the list alone, and mySpointContribute is left unused.
        MyRequestChecker.OnAnswer(true, spointContributeList);
    }

    /// <summary>
    /// 获得自己的征服点建设贡献信息失败
    /// </summary>
    public void On_RS2C_GetMySpointContributeFail(PtKeyValueInfo errinfo, int guildID, int sessionID)
    {
        Debuger.Log("On_RS2C_GetMySpointContributeFail");
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    /// <summary>
    /// 获得自己的征服点建设贡献信息成功
    /// </summary>
    public void On_RS2C_GetMySpointContributeOK(int guildID, PtSpointContributeInfo spointContribute, int sessionID)
    {
        Debuger.Log("On_RS2C_GetMySpointContributeOK");
        MyRequestChecker.OnAnswer(true, spointContribute);
    }

    /// <summary>
    /// 军械库投入建设占领，失败
    /// </summary>
    public void On_RS2C_GuildSpointContributeFail(PtKeyValueInfo errinfo, int guildID, int contributeNum, int sessionID)
    {
        Debuger.Log("On_RS2C_GuildSpointContributeFail" + errinfo.Value);
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    /// <summary>
    /// 军械库投入建设占领，成功
    /// </summary>
    public void On_RS2C_GuildSpointContributeOK(int guildID, int contributeNum, int addContribution, int awardGuildScore, PtSpointContributeInfo spointContribute, PtSpointVieInfo spointVie, int sessionID)
    {
        Debuger.Log("On_RS2C_GuildSpointContributeOK" + spointContribute.TodayContributeTimes);
        if (MyRequestChecker.CurRChecker != null)
        {
            // The guild's total contribution from spointVie goes into Num_1, and the player's own
            // contribution info becomes the answer. Both happen only while a checker is pending.
            MyRequestChecker.CurRChecker.Num_1 = spointVie.Contribution;
            MyRequestChecker.OnAnswer(true, spointContribute); 
        }

        if (MyExceptionManager.instance != null)
        {
            // XX takes addContribution and YY takes awardGuildScore; values of 20 and 5 put 20
            // where XX was and 5 where YY was.
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.FeedSucess.Replace("XX", addContribution.ToString()).Replace("YY", awardGuildScore.ToString()));
        }
    }

    /// <summary>
    /// 领取征服点成功奖励，失败
    /// </summary>
    public void On_RS2C_TakeSpointAwardFail(PtKeyValueInfo errinfo, int guildID, int sessionID)
    {
        Debuger.Log("On_RS2C_TakeSpointAwardFail");
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    /// <summary>
    /// 领取征服点成功奖励，成功
    /// </summary>
    public void On_RS2C_TakeSpointAwardOK(int guildID, int awardGoodsID, int awardNum, int sessionID)
    {
        Debuger.Log("On_RS2C_TakeSpointAwardOK");
        MyRequestChecker.OnAnswer(true, null);
        if (MyExceptionManager.instance != null)
        {
            // The award note uses the goods id and count from the reply, after the request is
            // settled.
            MyExceptionManager.instance.ShowAwardNote(awardGoodsID, awardNum);
        }
    }
    
    /// <summary>
    /// 领取最近某天的征服点成功奖励，失败
    /// </summary>
    public void On_RS2C_QuyTakeSpointAwardFail(PtKeyValueInfo errinfo, int guildID, int sessionID)
    {
        Debuger.Log("On_RS2C_QuyTakeSpointAwardFail" + ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
        // The parsed error text only goes to the debug log, and the failure is answered with no
        // payload.
        MyRequestChecker.OnAnswer(false, null);
    }

    /// <summary>
    /// 领取最近某天的征服点成功奖励，成功
    /// </summary>
    public void On_RS2C_QuyTakeSpointAwardOK(int guildID, int awardGoodsID, string lastTakeTime, int sessionID)
    {
        Debuger.Log("On_RS2C_QuyTakeSpointAwardOK");
        // The answer is the last take time string sent by the server.
        MyRequestChecker.OnAnswer(true, lastTakeTime);
    }

    /// <summary>
    /// 发送军械库信件，失败
    /// </summary>
    public void On_RS2C_GuildBroadMailFail(PtKeyValueInfo errinfo, int guildid, string title, int sessionID)
    {
        Debuger.Log("On_RS2C_GuildBroadMailFail");
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    /// <summary>
    /// 发送军械库信件，成功
    /// </summary>
    public void On_RS2C_GuildBroadMailOK(int guildid, string title, int recvNum, int sessionID)
    {
        Debuger.Log("On_RS2C_GuildBroadMailOK");
        MyRequestChecker.OnAnswer(true, null);
    }

    /// <summary>
    /// 获得军械库的成员列表（分页）
    /// </summary>
    public void On_RS2C_GetGuildMemberListResult(int guildID, int pageno, int numperpage, int pagetotal, PtGuildMemberList memberlist, PtSpointContributeList contributelist, int sessionID)
    {
        Debuger.Log("On_RS2C_GetGuildMemberListResult");
        
        List<GuildMemberData> _memberDatas = new List<GuildMemberData>();
        // Each member is paired with the first contribution entry that has the same UserID, or
        // else with a new empty PtSpointContributeInfo. For example, members 1 and 2 with a
        // contribution list holding only user 2 give member 1 an empty entry and member 2 its own.
        // The merged list keeps memberlist order.
        for (int i = 0, imax = memberlist.Count; i < imax; i++)
        {
            bool _hasContri = false;
            PtGuildMemberInfo memberInfo = (PtGuildMemberInfo)memberlist[i];
            foreach (PtSpointContributeInfo contriInfo in contributelist)
            {
                if (memberInfo.UserID == contriInfo.UserID)
                {
                    _memberDatas.Add(new GuildMemberData(memberInfo, contriInfo));
                    _hasContri = true;
                    break;
                }
            }

            if (!_hasContri)
            {
                _memberDatas.Add(new GuildMemberData(memberInfo, new PtSpointContributeInfo()));
            }
        }

        // The merged list is the answer, and the page total is set just before it.
        if (MyRequestChecker.CurRChecker != null)
        {
            MyRequestChecker.CurRChecker.Num_1 = pagetotal;
            MyRequestChecker.OnAnswer(true, _memberDatas);  
        }

        // UIHouse is given the unmerged memberlist and the page total, so it gets no contribution
        // data from this call.
        if (UIHouse.instance != null)
        {
            UIHouse.instance.CreatClanMemberList(memberlist, pagetotal);
        }
    }
}
