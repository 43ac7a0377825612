/*
 * Declares the callbacks that guild code implements to receive the server's guild replies and
 * pushed notices. They cover creating and editing guilds, listing and searching, join applications
 * and their audit, and members leaving or being kicked. They also cover chairman handover,
 * disbanding, sign-in and levelling, the region contest with its contributions and award draws,
 * and guild broadcast mail. Most requests are answered by a Fail/OK pair: each Fail starts with a
 * PtKeyValueInfo error and repeats the request's key values, so the handler can tell which request
 * failed. Methods named Notify take no error argument and carry the changed state, and every
 * method takes sessionID as its last parameter.
 */
using System;

namespace protocol.GuildProto.ClientRequest
{
    /// <summary>
    /// The name IReceiveRequest is declared again in the other protocol namespaces of this program,
    /// so a class implementing more than one of them must qualify each by its namespace.
    /// </summary>
    public interface IReceiveRequest
    {
        /// <summary>
        /// Identifies the failed request by the requested name, as there is no guild id to repeat.
        /// </summary>
        void On_RS2C_CreateGuildFail(
            PtKeyValueInfo errinfo, //错误信息
            string guildName, //待创建的公会名称
            int sessionID);
        /// <summary>
        /// Delivers the whole new guild record together with the gold the creation cost.
        /// </summary>
        void On_RS2C_CreateGuildOK(
            PtGuildInfo guild, //新创建的公会信息
            int consumedGold, //消耗的金币
            int sessionID);
        void On_RS2C_ModifyGuildInfoFail(
            PtKeyValueInfo errinfo, //错误信息
            int guildID, //公会ID
            int sessionID);
        /// <summary>
        /// A handler that updates balances has to test consumedCash: zero means the edit was paid
        /// in gold, and no gold amount is passed here.
        /// </summary>
        void On_RS2C_ModifyGuildInfoOK(
            PtGuildInfo guild, //新修改的公会信息
            int consumedCash, //消耗的钻石(为0表示使用金币修改成功)
            int sessionID);
        /// <summary>
        /// Listing has no Fail variant; every outcome arrives here with the requested page, the
        /// page size and the page count alongside the list.
        /// </summary>
        void On_RS2C_GetGuildListResult(
            int pageno, //期望获取的页码
            int numperpage, //每页数量
            int pagetotal, //总页数
            PtGuildList guildlist, //公会列表
            int sessionID);
        void On_RS2C_ViewGuildFail(
            PtKeyValueInfo errinfo, //错误信息
            int guildID, //公会标识,不能为0
            int sessionID);
        void On_RS2C_ViewGuildOK(
            PtGuildInfo guild, //公会信息
            int sessionID);
        void On_RS2C_SearchGuildFail(
            PtKeyValueInfo errinfo, //错误信息
            string guildName, //公会名称,根据玩家输入名称进行模糊匹配
            int sessionID);
        /// <summary>
        /// Repeats the search text with the matching guilds, so a result can be matched to the
        /// query that produced it.
        /// </summary>
        void On_RS2C_SearchGuildOK(
            string guildName, //公会名称
            PtGuildList guildlist, //公会列表
            int sessionID);
        /// <summary>
        /// Joining is answered with the LS2C prefix rather than the RS2C prefix of the other guild
        /// replies, and the OK carries only the guild id, not member data.
        /// </summary>
        void On_LS2C_ApplyJoinGuildFail(
            PtKeyValueInfo errinfo, //错误信息
            int guildID, //公会标识,不为0时,请求加入特定公会
            int sessionID);
        void On_LS2C_ApplyJoinGuildOK(
            int guildID, //公会标识,不为0时,请求加入特定公会
            int sessionID);
        /// <summary>
        /// Delivers one new application; the full paged list comes through
        /// GetGuildJoinApplyListResult.
        /// </summary>
        void On_RS2C_NotifyHasOneApplyJoinGuild(
            PtGuildJoinApplyInfo joinapply, //新的入会申请
            int sessionID);
        void On_RS2C_GetGuildJoinApplyListResult(
            int guildID, //公会标识
            int pageno, //期望获取的页码
            int numperpage, //单页数量
            int pagetotal, //总页数
            PtGuildJoinApplyList joinapplylist, //申请列表
            int sessionID);
        /// <summary>
        /// The Fail repeats the guild, the applicant and the auditResult byte of the request, and
        /// the OK repeats the same three values.
        /// </summary>
        void On_RS2C_AuditGuildJoinApplyFail(
            PtKeyValueInfo errinfo, //错误信息
            int guildID, //公会标识
            int applyUserID, //申请人标识
            byte auditResult, //审核结果
            int sessionID);
        void On_RS2C_AuditGuildJoinApplyOK(
            int guildID, //公会标识
            int applyUserID, //申请人标识
            byte auditResult, //审核结果
            int sessionID);
        /// <summary>
        /// This notice and NotifyHasOneJoinGuild take the same arguments (member, guild name and
        /// guildFlag), while a rejection carries only the guild id.
        /// </summary>
        void On_RS2C_NotifyGuildJoinApplyPassed(
            PtGuildMemberInfo guildmember, //新加入的会员信息
            string guildName, //已加入的公会名称
            int guildFlag,
            int sessionID);
        void On_RS2C_NotifyGuildJoinApplyRejected(
            int guildID, //已拒绝入会申请的公会标识
            int sessionID);
        void On_RS2C_NotifyHasOneJoinGuild(
            PtGuildMemberInfo guildmember, //新加入的公会会员信息
            string guildName, //已加入的公会名称
            int guildFlag,
            int sessionID);
        void On_RS2C_ViewGuildMemberFail(
            PtKeyValueInfo errinfo, //错误信息
            int guildID, //公会标识
            int viewedUserID, //被查看的玩家会员标识
            int sessionID);
        void On_RS2C_ViewGuildMemberOK(
            PtGuildMemberInfo guildmember, //会员信息
            int sessionID);
        /// <summary>
        /// Each page of members comes with a contribution list in the same call.
        /// </summary>
        void On_RS2C_GetGuildMemberListResult(
            int guildID, //公会标识
            int pageno, //期望获取的页码
            int numperpage, //单页数量
            int pagetotal, //总页数
            PtGuildMemberList memberlist, //会员列表
            PtSpointContributeList contributelist, //贡献列表
            int sessionID);
        void On_RS2C_QuitGuildFail(
            PtKeyValueInfo errinfo, //错误信息
            int guildID, //退出的公会标识
            int sessionID);
        void On_RS2C_QuitGuildOK(
            int guildID, //退出的公会标识
            int sessionID);
        /// <summary>
        /// Quit and kick notices both carry the role name of the member who left, next to the user
        /// id.
        /// </summary>
        void On_RS2C_NotifyHasOneQuitGuild(
            int guildID, //退出的公会标识
            int userID, //会员标识
            string roleName, //玩家角色名称
            int sessionID);
        void On_RS2C_KickOffGuildFail(
            PtKeyValueInfo errinfo, //错误信息
            int guildID, //公会标识
            int kickedUserID, //被踢出的会员标识
            int sessionID);
        void On_RS2C_KickOffGuildOK(
            int guildID, //公会标识
            int kickedUserID, //被踢出的会员标识
            int sessionID);
        void On_RS2C_NotifyHasOneKickedOffGuild(
            int guildID, //公会标识
            int kickedUserID, //被踢出的会员标识
            string roleName, //玩家角色名称
            int sessionID);
        void On_RS2C_ChangeGuildChairmanFail(
            PtKeyValueInfo errinfo, //错误信息
            int guildID, //公会标识
            int newChairmanUserID, //新会长会员标识
            int sessionID);
        /// <summary>
        /// On success the new chairman's full member record is returned, while the Fail only
        /// repeats the requested user id; the notice adds the previous chairman's id.
        /// </summary>
        void On_RS2C_ChangeGuildChairmanOK(
            int guildID, //公会标识
            PtGuildMemberInfo newChairman, //新会长信息
            int sessionID);
        void On_RS2C_NotifyGuildChairmanChanged(
            int oldChairmanUserID, //原会长会员标识
            PtGuildMemberInfo newChairman, //新会长信息
            int sessionID);
        void On_RS2C_DisbandGuildFail(
            PtKeyValueInfo errinfo, //错误信息
            int guildID, //解散的公会标识
            int sessionID);
        void On_RS2C_DisbandGuildOK(
            int guildID, //解散的公会标识
            int sessionID);
        /// <summary>
        /// The disband notice names both the guild and the chairman who disbanded it, by id and by
        /// role name.
        /// </summary>
        void On_RS2C_NotifyGuildDisbanded(
            int guildID, //解散的公会标识
            string guildName, //解散的公会名称
            int userid, //解散公会的会长标识
            string roleName, //解散公会的会长角色名称
            int sessionID);
        void On_RS2C_GuildSignInFail(
            PtKeyValueInfo errinfo, //错误信息
            int guildID, //公会标识
            byte signInMode, //签到类型(1.常规签到;2.金币签到)
            int sessionID);
        /// <summary>
        /// Returns the guild's level and exp after the sign-in, together with needGold and addExp.
        /// </summary>
        void On_RS2C_GuildSignInOK(
            int guildID, //公会标识
            byte signInMode, //签到类型(1.常规签到;2.金币签到)
            string signInTime, //签到时间
            int needGold,
            int addExp,
            byte level, //公会等级
            int exp, //公会经验
            int sessionID);
        /// <summary>
        /// Carries the new level and exp together with the exp needed for the next level and the
        /// member limit.
        /// </summary>
        void On_RS2C_NotifyGuildLevelUp(
            int guildID, //公会标识
            byte level, //公会等级
            int exp, //公会经验
            int c_UpdNeedExp, //升至下一级需要的经验
            int c_MaxMemberLimit, //最大会员上限
            int sessionID);

        /// <summary>
        /// This is the only Fail in this interface that carries no guild id or other request value
        /// after errinfo.
        /// </summary>
        void On_RS2C_GetSpointOccupyInfoFail(
            PtKeyValueInfo errinfo, //错误信息 有世界BOSS表示世界BOSS正在刷新,需要等待刷新过后再查看,没有表示本期刷新活动全服还没有被玩家获取,可以直接开始新的战场创建计划
            int sessionID);
        void On_RS2C_GetSpointOccupyInfoOK(
            PtSpointOccupyInfo spointOccupy, //当前地区的争夺限制信息
            int sessionID);
        /// <summary>
        /// Returns the whole contest list together with this guild's own entry in one call.
        /// </summary>
        void On_RS2C_GetSpointVieListResult(
            int guildID, //公会标识
            PtSpointVieList spointVieList, //地区光景列表
            PtSpointVieInfo mySpointVie, //自己公会当前的地区光景信息(如未宣战过则地区标识为0,双方公会标识为0)
            int sessionID);
        void On_RS2C_GetGuildSpointVieFail(
            PtKeyValueInfo errinfo, //错误信息
            int guildID, //公会标识
            int sessionID);
        void On_RS2C_GetGuildSpointVieOK(
            int guildID, //公会标识
            PtSpointVieInfo spointVie, //地区光景信息
            int sessionID);

        /// <summary>
        /// The contribution list and the player's own entry arrive together, as with the contest
        /// list.
        /// </summary>
        void On_RS2C_GetSpointContributeListResult(
            int guildID, //公会标识
            PtSpointContributeList spointContributeList, //地区贡献列表
            PtSpointContributeInfo mySpointContribute, //自己玩家当前的地区贡献信息(未尝试贡献则贡献标识为0,公会标识为0)
            int sessionID);
        void On_RS2C_GetMySpointContributeFail(
            PtKeyValueInfo errinfo, //错误信息
            int guildID, //公会标识
            int sessionID);
        void On_RS2C_GetMySpointContributeOK(
            int guildID, //公会标识
            PtSpointContributeInfo spointContribute, //地区贡献信息
            int sessionID);
        void On_RS2C_GuildSpointContributeFail(
            PtKeyValueInfo errinfo, //错误信息
            int guildID, //贡献的公会标识
            int contributeNum, //贡献的数量
            int sessionID);
        /// <summary>
        /// A successful contribution returns both the updated contribution entry and the updated
        /// contest entry, plus addCharm and awardGuildScore.
        /// </summary>
        void On_RS2C_GuildSpointContributeOK(
            int guildID, //贡献的公会标识
            int contributeNum, //贡献的数量
            int addCharm, //贡献奉献金
            int awardGuildScore, //获取公会积分
            PtSpointContributeInfo spointContribute, //贡献后的自己公会在当前地区信息
            PtSpointVieInfo spointVie, //贡献后的光景信息
            int sessionID);
        void On_RS2C_TakeSpointAwardFail(
            PtKeyValueInfo errinfo, //错误信息
            int guildID, //公会标识
            int sessionID);
        void On_RS2C_TakeSpointAwardOK(
            int guildID, //公会标识
            int awardGoodsID, //获得的物品标识 若大于0则表示本次成功获得了1个物品,若等于0则表示本次没有抽到物品
            int awardNum, //本次获得的物品数量
            int sessionID);
        void On_RS2C_QuyTakeSpointAwardFail(
            PtKeyValueInfo errinfo, //错误信息
            int guildID, //公会标识
            int sessionID);
        /// <summary>
        /// Reports only the last draw, by item id and by a time string.
        /// </summary>
        void On_RS2C_QuyTakeSpointAwardOK(
            int guildID, //公会标识
            int awardGoodsID, //最近一次获得的物品标识 若等于0则表示该公会从未领取过
            string lastTakeTime, //最近一次领取物品的时间
            int sessionID);
        void On_RS2C_GuildBroadMailFail(
            PtKeyValueInfo errinfo, //错误信息
            int guildid,
            String title,
            int sessionID);
        /// <summary>
        /// recvNum is returned with the guild id and title; the Fail repeats the id and the title.
        /// </summary>
        void On_RS2C_GuildBroadMailOK(
            int guildid,
            string title,
            int recvNum,
            int sessionID);
    }//interface IReceiveRequest
}//namespace protocol.GuildProto.ClientRequest
