/*
 * Decodes guild and holy-site messages arriving as byte arrays and hands each one's fields to an
 * IReceiveRequest callback. Parse wraps the array in an OutStream, reads a short message code and
 * switches on it to one static __parse_ method. That method reads the message body field by field
 * from the same stream and calls the matching On_ method on the receiver, adding the unchanged
 * sessionID as the last argument. The class keeps no fields, so no state is shared between calls.
 * An unknown code makes Parse return false without calling the receiver.
 */
using System;
using VirtualWorld;

namespace protocol.GuildProto.ClientRequest
{
    /// <summary>
    /// 公会协议解析器
    /// </summary>
    public sealed class ReceiveRequest
    {
		/// <summary>
		/// 解析协议2846RS2C_创建公会失败
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_CreateGuildFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// Every handler whose name ends in Fail starts by reading a PtKeyValueInfo through
			// METHODS before anything else; here a string follows it, so the body is a key-value
			// block then one string.
			PtKeyValueInfo rt1;
			METHODS.PtKeyValueInfo_Read(os, out rt1);
			System.String rt2 = os.ReadString();
			receiver.On_RS2C_CreateGuildFail(rt1, rt2, sessionID);
		}

		/// <summary>
		/// 解析协议2847RS2C_创建公会成功
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_CreateGuildOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is a PtGuildInfo block followed by one Int32. The struct reader must
			// consume exactly its own bytes, or the Int32 after it is read from the wrong place.
			PtGuildInfo rt1;
			METHODS.PtGuildInfo_Read(os, out rt1);
			System.Int32 rt2 = os.ReadInt();
			receiver.On_RS2C_CreateGuildOK(rt1, rt2, sessionID);
		}

		/// <summary>
		/// 解析协议2854RS2C_修改公会信息失败
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_ModifyGuildInfoFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// Same shape as the other Int32-trailed Fail messages: a key-value block, then one
			// Int32 handed on as the second callback argument.
			PtKeyValueInfo rt1;
			METHODS.PtKeyValueInfo_Read(os, out rt1);
			System.Int32 rt2 = os.ReadInt();
			receiver.On_RS2C_ModifyGuildInfoFail(rt1, rt2, sessionID);
		}

		/// <summary>
		/// 解析协议2855RS2C_修改公会信息成功
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_ModifyGuildInfoOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The layout matches the create-success message, a PtGuildInfo then an Int32, but it
			// reaches a different callback because the message code differs.
			PtGuildInfo rt1;
			METHODS.PtGuildInfo_Read(os, out rt1);
			System.Int32 rt2 = os.ReadInt();
			receiver.On_RS2C_ModifyGuildInfoOK(rt1, rt2, sessionID);
		}

		/// <summary>
		/// 解析协议2861RS2C_获取公会列表结果
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_GetGuildListResult(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// Three Int32 values come before the guild list and must be read first. Reordering
			// them would hand the callback swapped values without any error.
			System.Int32 rt1 = os.ReadInt();
			System.Int32 rt2 = os.ReadInt();
			System.Int32 rt3 = os.ReadInt();
			PtGuildList rt4;
			METHODS.PtGuildList_Read(os, out rt4);
			receiver.On_RS2C_GetGuildListResult(rt1, rt2, rt3, rt4, sessionID);
		}

		/// <summary>
		/// 解析协议2863RS2C_查看公会失败
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_ViewGuildFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is a key-value block, then one Int32.
			PtKeyValueInfo rt1;
			METHODS.PtKeyValueInfo_Read(os, out rt1);
			System.Int32 rt2 = os.ReadInt();
			receiver.On_RS2C_ViewGuildFail(rt1, rt2, sessionID);
		}

		/// <summary>
		/// 解析协议2864RS2C_查看公会成功
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_ViewGuildOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// Unlike the create and modify success messages, this body holds only a PtGuildInfo
			// with no trailing Int32, so the callback gets just the struct and the session.
			PtGuildInfo rt1;
			METHODS.PtGuildInfo_Read(os, out rt1);
			receiver.On_RS2C_ViewGuildOK(rt1, sessionID);
		}

		/// <summary>
		/// 解析协议2866RS2C_搜索公会失败
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_SearchGuildFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// Same layout as the create failure: a key-value block, then a string read after it.
			PtKeyValueInfo rt1;
			METHODS.PtKeyValueInfo_Read(os, out rt1);
			System.String rt2 = os.ReadString();
			receiver.On_RS2C_SearchGuildFail(rt1, rt2, sessionID);
		}

		/// <summary>
		/// 解析协议2867RS2C_搜索公会成功
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_SearchGuildOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// Here the string comes before the guild list, the reverse of the failure message
			// above, where the string follows the key-value block.
			System.String rt1 = os.ReadString();
			PtGuildList rt2;
			METHODS.PtGuildList_Read(os, out rt2);
			receiver.On_RS2C_SearchGuildOK(rt1, rt2, sessionID);
		}

		/// <summary>
		/// 解析协议2869LS2C_申请加入公会失败
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_LS2C_ApplyJoinGuildFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// Despite the LS2C prefix, this message is read the same way as the RS2C failures: a
			// key-value block, then one Int32.
			PtKeyValueInfo rt1;
			METHODS.PtKeyValueInfo_Read(os, out rt1);
			System.Int32 rt2 = os.ReadInt();
			receiver.On_LS2C_ApplyJoinGuildFail(rt1, rt2, sessionID);
		}

		/// <summary>
		/// 解析协议2870LS2C_申请加入公会成功
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_LS2C_ApplyJoinGuildOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is a single Int32, forwarded with the session id.
			System.Int32 rt1 = os.ReadInt();
			receiver.On_LS2C_ApplyJoinGuildOK(rt1, sessionID);
		}

		/// <summary>
		/// 解析协议2874RS2C_通知公会管理层有一条新的入会申请
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_NotifyHasOneApplyJoinGuild(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The whole body is one PtGuildJoinApplyInfo, read by its METHODS reader and passed on
			// as is.
			PtGuildJoinApplyInfo rt1;
			METHODS.PtGuildJoinApplyInfo_Read(os, out rt1);
			receiver.On_RS2C_NotifyHasOneApplyJoinGuild(rt1, sessionID);
		}

		/// <summary>
		/// 解析协议2876RS2C_获取公会入会申请列表结果
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_GetGuildJoinApplyListResult(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// Four Int32 values precede the apply list, one more than the guild-list result has.
			// For example, the fourth int read here becomes rt4, the fourth callback argument, and
			// the list becomes rt5.
			System.Int32 rt1 = os.ReadInt();
			System.Int32 rt2 = os.ReadInt();
			System.Int32 rt3 = os.ReadInt();
			System.Int32 rt4 = os.ReadInt();
			PtGuildJoinApplyList rt5;
			METHODS.PtGuildJoinApplyList_Read(os, out rt5);
			receiver.On_RS2C_GetGuildJoinApplyListResult(rt1, rt2, rt3, rt4, rt5, sessionID);
		}

		/// <summary>
		/// 解析协议2878RS2C_审核公会入会申请失败
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_AuditGuildJoinApplyFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// After the key-value block come two Int32 values and then one Byte. The Byte is read
			// with ReadByte, so it arrives as a value from 0 to 255 rather than as a wider
			// integer.
			PtKeyValueInfo rt1;
			METHODS.PtKeyValueInfo_Read(os, out rt1);
			System.Int32 rt2 = os.ReadInt();
			System.Int32 rt3 = os.ReadInt();
			System.Byte rt4 = os.ReadByte();
			receiver.On_RS2C_AuditGuildJoinApplyFail(rt1, rt2, rt3, rt4, sessionID);
		}

		/// <summary>
		/// 解析协议2879RS2C_审核公会入会申请成功
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_AuditGuildJoinApplyOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The success form drops the key-value block but keeps the two Int32 values and the
			// trailing Byte in the same order as the failure form.
			System.Int32 rt1 = os.ReadInt();
			System.Int32 rt2 = os.ReadInt();
			System.Byte rt3 = os.ReadByte();
			receiver.On_RS2C_AuditGuildJoinApplyOK(rt1, rt2, rt3, sessionID);
		}

		/// <summary>
		/// 解析协议2883RS2C_通知公会入会申请被通过
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_NotifyGuildJoinApplyPassed(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is a member record, then a string, then an Int32. The string sits between
			// the struct and the int, so both reads depend on the member reader stopping at its
			// own end.
			PtGuildMemberInfo rt1;
			METHODS.PtGuildMemberInfo_Read(os, out rt1);
			System.String rt2 = os.ReadString();
			System.Int32 rt3 = os.ReadInt();
			receiver.On_RS2C_NotifyGuildJoinApplyPassed(rt1, rt2, rt3, sessionID);
		}

		/// <summary>
		/// 解析协议2884RS2C_通知公会入会申请被拒
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_NotifyGuildJoinApplyRejected(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is a single Int32, passed straight to the rejection callback.
			System.Int32 rt1 = os.ReadInt();
			receiver.On_RS2C_NotifyGuildJoinApplyRejected(rt1, sessionID);
		}

		/// <summary>
		/// 解析协议2885RS2C_通知公会管理层有一条新公会成员
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_NotifyHasOneJoinGuild(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// Identical field layout to the apply-passed notice (member record, string, Int32);
			// only the callback differs.
			PtGuildMemberInfo rt1;
			METHODS.PtGuildMemberInfo_Read(os, out rt1);
			System.String rt2 = os.ReadString();
			System.Int32 rt3 = os.ReadInt();
			receiver.On_RS2C_NotifyHasOneJoinGuild(rt1, rt2, rt3, sessionID);
		}

		/// <summary>
		/// 解析协议2916RS2C_查看工会成员失败
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_ViewGuildMemberFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// This failure carries two Int32 values after the key-value block, not one.
			PtKeyValueInfo rt1;
			METHODS.PtKeyValueInfo_Read(os, out rt1);
			System.Int32 rt2 = os.ReadInt();
			System.Int32 rt3 = os.ReadInt();
			receiver.On_RS2C_ViewGuildMemberFail(rt1, rt2, rt3, sessionID);
		}

		/// <summary>
		/// 解析协议2917RS2C_查看工会成员成功
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_ViewGuildMemberOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is one PtGuildMemberInfo and nothing else.
			PtGuildMemberInfo rt1;
			METHODS.PtGuildMemberInfo_Read(os, out rt1);
			receiver.On_RS2C_ViewGuildMemberOK(rt1, sessionID);
		}

		/// <summary>
		/// 解析协议2887RS2C_获取公会成员列表结果
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_GetGuildMemberListResult(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// Four Int32 values, then a member list, then a holy-site contribute list. The two
			// lists are read back to back, so the second one starts wherever the first reader
			// stopped.
			System.Int32 rt1 = os.ReadInt();
			System.Int32 rt2 = os.ReadInt();
			System.Int32 rt3 = os.ReadInt();
			System.Int32 rt4 = os.ReadInt();
			PtGuildMemberList rt5;
			METHODS.PtGuildMemberList_Read(os, out rt5);
			PtSpointContributeList rt6;
			METHODS.PtSpointContributeList_Read(os, out rt6);
			receiver.On_RS2C_GetGuildMemberListResult(rt1, rt2, rt3, rt4, rt5, rt6, sessionID);
		}

		/// <summary>
		/// 解析协议2889RS2C_退出公会失败
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_QuitGuildFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is a key-value block, then one Int32.
			PtKeyValueInfo rt1;
			METHODS.PtKeyValueInfo_Read(os, out rt1);
			System.Int32 rt2 = os.ReadInt();
			receiver.On_RS2C_QuitGuildFail(rt1, rt2, sessionID);
		}

		/// <summary>
		/// 解析协议2890RS2C_退出公会成功
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_QuitGuildOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is one Int32.
			System.Int32 rt1 = os.ReadInt();
			receiver.On_RS2C_QuitGuildOK(rt1, sessionID);
		}

		/// <summary>
		/// 解析协议2891RS2C_通知公会管理层有一名成员退出公会
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_NotifyHasOneQuitGuild(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is two Int32 values, then a string. The kicked-member notice further down
			// uses the same layout.
			System.Int32 rt1 = os.ReadInt();
			System.Int32 rt2 = os.ReadInt();
			System.String rt3 = os.ReadString();
			receiver.On_RS2C_NotifyHasOneQuitGuild(rt1, rt2, rt3, sessionID);
		}

		/// <summary>
		/// 解析协议2893RS2C_踢除公会成员失败
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_KickOffGuildFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is a key-value block, then two Int32 values, in the order they reach the
			// callback.
			PtKeyValueInfo rt1;
			METHODS.PtKeyValueInfo_Read(os, out rt1);
			System.Int32 rt2 = os.ReadInt();
			System.Int32 rt3 = os.ReadInt();
			receiver.On_RS2C_KickOffGuildFail(rt1, rt2, rt3, sessionID);
		}

		/// <summary>
		/// 解析协议2894RS2C_踢除公会成员成功
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_KickOffGuildOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is two Int32 values, read in order and passed as the first and second
			// callback arguments.
			System.Int32 rt1 = os.ReadInt();
			System.Int32 rt2 = os.ReadInt();
			receiver.On_RS2C_KickOffGuildOK(rt1, rt2, sessionID);
		}

		/// <summary>
		/// 解析协议2895RS2C_通知公会管理层有一名成员被踢
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_NotifyHasOneKickedOffGuild(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The field order matches the quit notice: two Int32 values, then a string.
			System.Int32 rt1 = os.ReadInt();
			System.Int32 rt2 = os.ReadInt();
			System.String rt3 = os.ReadString();
			receiver.On_RS2C_NotifyHasOneKickedOffGuild(rt1, rt2, rt3, sessionID);
		}

		/// <summary>
		/// 解析协议2897RS2C_变更公会会长失败
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_ChangeGuildChairmanFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is a key-value block, then two Int32 values.
			PtKeyValueInfo rt1;
			METHODS.PtKeyValueInfo_Read(os, out rt1);
			System.Int32 rt2 = os.ReadInt();
			System.Int32 rt3 = os.ReadInt();
			receiver.On_RS2C_ChangeGuildChairmanFail(rt1, rt2, rt3, sessionID);
		}

		/// <summary>
		/// 解析协议2898RS2C_变更公会会长成功
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_ChangeGuildChairmanOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// An Int32 comes first and the member record follows, the reverse of the apply-passed
			// notice, where the record leads.
			System.Int32 rt1 = os.ReadInt();
			PtGuildMemberInfo rt2;
			METHODS.PtGuildMemberInfo_Read(os, out rt2);
			receiver.On_RS2C_ChangeGuildChairmanOK(rt1, rt2, sessionID);
		}

		/// <summary>
		/// 解析协议2899RS2C_通知公会成员会长变动
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_NotifyGuildChairmanChanged(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The layout is the same as the chairman-change success (Int32, then member record),
			// delivered to the notification callback instead.
			System.Int32 rt1 = os.ReadInt();
			PtGuildMemberInfo rt2;
			METHODS.PtGuildMemberInfo_Read(os, out rt2);
			receiver.On_RS2C_NotifyGuildChairmanChanged(rt1, rt2, sessionID);
		}

		/// <summary>
		/// 解析协议2901RS2C_解散公会失败
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_DisbandGuildFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is a key-value block, then one Int32.
			PtKeyValueInfo rt1;
			METHODS.PtKeyValueInfo_Read(os, out rt1);
			System.Int32 rt2 = os.ReadInt();
			receiver.On_RS2C_DisbandGuildFail(rt1, rt2, sessionID);
		}

		/// <summary>
		/// 解析协议2902RS2C_解散公会成功
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_DisbandGuildOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is one Int32.
			System.Int32 rt1 = os.ReadInt();
			receiver.On_RS2C_DisbandGuildOK(rt1, sessionID);
		}

		/// <summary>
		/// 解析协议2903RS2C_通知公会已被解散
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_NotifyGuildDisbanded(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// Ints and strings alternate (Int32, string, Int32, string), so each read has to match
			// its slot exactly. Reading two ints in a row here would misplace every later field.
			System.Int32 rt1 = os.ReadInt();
			System.String rt2 = os.ReadString();
			System.Int32 rt3 = os.ReadInt();
			System.String rt4 = os.ReadString();
			receiver.On_RS2C_NotifyGuildDisbanded(rt1, rt2, rt3, rt4, sessionID);
		}

		/// <summary>
		/// 解析协议2905RS2C_公会签到失败
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_GuildSignInFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// After the key-value block come one Int32 and one Byte.
			PtKeyValueInfo rt1;
			METHODS.PtKeyValueInfo_Read(os, out rt1);
			System.Int32 rt2 = os.ReadInt();
			System.Byte rt3 = os.ReadByte();
			receiver.On_RS2C_GuildSignInFail(rt1, rt2, rt3, sessionID);
		}

		/// <summary>
		/// 解析协议2906RS2C_公会签到成功
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_GuildSignInOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// This is the longest flat body here: seven fields of three kinds in a fixed order
			// (Int32, Byte, string, Int32, Int32, Byte, Int32). The two Byte reads at the second
			// and sixth places must stay ReadByte, or every later field shifts.
			System.Int32 rt1 = os.ReadInt();
			System.Byte rt2 = os.ReadByte();
			System.String rt3 = os.ReadString();
			System.Int32 rt4 = os.ReadInt();
			System.Int32 rt5 = os.ReadInt();
			System.Byte rt6 = os.ReadByte();
			System.Int32 rt7 = os.ReadInt();
			receiver.On_RS2C_GuildSignInOK(rt1, rt2, rt3, rt4, rt5, rt6, rt7, sessionID);
		}

		/// <summary>
		/// 解析协议2910RS2C_通知骑士团升级
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_NotifyGuildLevelUp(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is an Int32, a Byte, then three Int32 values. Only the second field is a
			// single byte.
			System.Int32 rt1 = os.ReadInt();
			System.Byte rt2 = os.ReadByte();
			System.Int32 rt3 = os.ReadInt();
			System.Int32 rt4 = os.ReadInt();
			System.Int32 rt5 = os.ReadInt();
			receiver.On_RS2C_NotifyGuildLevelUp(rt1, rt2, rt3, rt4, rt5, sessionID);
		}

		/// <summary>
		/// 解析协议2988RS2C_获取圣地占领信息失败
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_GetSpointOccupyInfoFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// This is the only Fail message in this class with nothing after the key-value block,
			// so the callback receives just that block and the session.
			PtKeyValueInfo rt1;
			METHODS.PtKeyValueInfo_Read(os, out rt1);
			receiver.On_RS2C_GetSpointOccupyInfoFail(rt1, sessionID);
		}

		/// <summary>
		/// 解析协议2989RS2C_获取圣地占领信息成功
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_GetSpointOccupyInfoOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is one PtSpointOccupyInfo, read by its METHODS reader.
			PtSpointOccupyInfo rt1;
			METHODS.PtSpointOccupyInfo_Read(os, out rt1);
			receiver.On_RS2C_GetSpointOccupyInfoOK(rt1, sessionID);
		}

		/// <summary>
		/// 解析协议2991RS2C_获取圣地特性列表结果
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_GetSpointVieListResult(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// An Int32, then a vie list, then a single PtSpointVieInfo. The list and the single
			// record are read with separate readers in that order.
			System.Int32 rt1 = os.ReadInt();
			PtSpointVieList rt2;
			METHODS.PtSpointVieList_Read(os, out rt2);
			PtSpointVieInfo rt3;
			METHODS.PtSpointVieInfo_Read(os, out rt3);
			receiver.On_RS2C_GetSpointVieListResult(rt1, rt2, rt3, sessionID);
		}

		/// <summary>
		/// 解析协议2993RS2C_提取公会占领圣地加成失败
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_GetGuildSpointVieFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is a key-value block, then one Int32.
			PtKeyValueInfo rt1;
			METHODS.PtKeyValueInfo_Read(os, out rt1);
			System.Int32 rt2 = os.ReadInt();
			receiver.On_RS2C_GetGuildSpointVieFail(rt1, rt2, sessionID);
		}

		/// <summary>
		/// 解析协议2994RS2C_提取公会占领圣地加成成功
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_GetGuildSpointVieOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is an Int32, then one PtSpointVieInfo record.
			System.Int32 rt1 = os.ReadInt();
			PtSpointVieInfo rt2;
			METHODS.PtSpointVieInfo_Read(os, out rt2);
			receiver.On_RS2C_GetGuildSpointVieOK(rt1, rt2, sessionID);
		}

		/// <summary>
		/// 解析协议2996RS2C_获取圣地贡献列表结果
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_GetSpointContributeListResult(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// This follows the same pattern as the vie-list result: a leading Int32, a contribute
			// list, then one contribute record.
			System.Int32 rt1 = os.ReadInt();
			PtSpointContributeList rt2;
			METHODS.PtSpointContributeList_Read(os, out rt2);
			PtSpointContributeInfo rt3;
			METHODS.PtSpointContributeInfo_Read(os, out rt3);
			receiver.On_RS2C_GetSpointContributeListResult(rt1, rt2, rt3, sessionID);
		}

		/// <summary>
		/// 解析协议2998RS2C_获取个人圣地贡献失败
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_GetMySpointContributeFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is a key-value block, then one Int32.
			PtKeyValueInfo rt1;
			METHODS.PtKeyValueInfo_Read(os, out rt1);
			System.Int32 rt2 = os.ReadInt();
			receiver.On_RS2C_GetMySpointContributeFail(rt1, rt2, sessionID);
		}

		/// <summary>
		/// 解析协议2999RS2C_获取个人圣地贡献成功
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_GetMySpointContributeOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is an Int32, then one PtSpointContributeInfo.
			System.Int32 rt1 = os.ReadInt();
			PtSpointContributeInfo rt2;
			METHODS.PtSpointContributeInfo_Read(os, out rt2);
			receiver.On_RS2C_GetMySpointContributeOK(rt1, rt2, sessionID);
		}

		/// <summary>
		/// 解析协议3003RS2C_公会占领圣地贡献失败
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_GuildSpointContributeFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is a key-value block, then two Int32 values.
			PtKeyValueInfo rt1;
			METHODS.PtKeyValueInfo_Read(os, out rt1);
			System.Int32 rt2 = os.ReadInt();
			System.Int32 rt3 = os.ReadInt();
			receiver.On_RS2C_GuildSpointContributeFail(rt1, rt2, rt3, sessionID);
		}

		/// <summary>
		/// 解析协议3004RS2C_公会占领圣地贡献成功
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_GuildSpointContributeOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// Four Int32 values are read first, then a contribute record, then a vie record. The
			// callback gets them as rt1 to rt6 in exactly that order.
			System.Int32 rt1 = os.ReadInt();
			System.Int32 rt2 = os.ReadInt();
			System.Int32 rt3 = os.ReadInt();
			System.Int32 rt4 = os.ReadInt();
			PtSpointContributeInfo rt5;
			METHODS.PtSpointContributeInfo_Read(os, out rt5);
			PtSpointVieInfo rt6;
			METHODS.PtSpointVieInfo_Read(os, out rt6);
			receiver.On_RS2C_GuildSpointContributeOK(rt1, rt2, rt3, rt4, rt5, rt6, sessionID);
		}

		/// <summary>
		/// 解析协议3010RS2C_领取圣地奖励失败
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_TakeSpointAwardFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is a key-value block, then one Int32.
			PtKeyValueInfo rt1;
			METHODS.PtKeyValueInfo_Read(os, out rt1);
			System.Int32 rt2 = os.ReadInt();
			receiver.On_RS2C_TakeSpointAwardFail(rt1, rt2, sessionID);
		}

		/// <summary>
		/// 解析协议3011RS2C_领取圣地奖励成功
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_TakeSpointAwardOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is three Int32 values, read and passed in order.
			System.Int32 rt1 = os.ReadInt();
			System.Int32 rt2 = os.ReadInt();
			System.Int32 rt3 = os.ReadInt();
			receiver.On_RS2C_TakeSpointAwardOK(rt1, rt2, rt3, sessionID);
		}

		/// <summary>
		/// 解析协议3016RS2C_发奖圣地奖励失败
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_QuyTakeSpointAwardFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The failure layout matches the other single-Int32 failures: a key-value block, then
			// one Int32.
			PtKeyValueInfo rt1;
			METHODS.PtKeyValueInfo_Read(os, out rt1);
			System.Int32 rt2 = os.ReadInt();
			receiver.On_RS2C_QuyTakeSpointAwardFail(rt1, rt2, sessionID);
		}

		/// <summary>
		/// 解析协议3017RS2C_发奖圣地奖励成功
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_QuyTakeSpointAwardOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is two Int32 values, then a string.
			System.Int32 rt1 = os.ReadInt();
			System.Int32 rt2 = os.ReadInt();
			System.String rt3 = os.ReadString();
			receiver.On_RS2C_QuyTakeSpointAwardOK(rt1, rt2, rt3, sessionID);
		}

		/// <summary>
		/// 解析协议3063RS2C_骑士团全团邮件失败
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_GuildBroadMailFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The Int32 comes before the string here, while the success message below reads an
			// Int32, then a string, then another Int32.
			PtKeyValueInfo rt1;
			METHODS.PtKeyValueInfo_Read(os, out rt1);
			System.Int32 rt2 = os.ReadInt();
			System.String rt3 = os.ReadString();
			receiver.On_RS2C_GuildBroadMailFail(rt1, rt2, rt3, sessionID);
		}

		/// <summary>
		/// 解析协议3064RS2C_骑士团全团邮件成功
		/// </summary>
		/// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
		/// <param name="os">消息字节数组<see cref="OutStream"/></param>
		public static void __parse_RS2C_GuildBroadMailOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The body is an Int32, a string, then an Int32, with no key-value block.
			System.Int32 rt1 = os.ReadInt();
			System.String rt2 = os.ReadString();
			System.Int32 rt3 = os.ReadInt();
			receiver.On_RS2C_GuildBroadMailOK(rt1, rt2, rt3, sessionID);
		}

        /// <summary>
        /// 解析协议字节数组
        /// </summary>
        /// <param name="receiver">协议接收对象<see cref="IReceiveRequest"/></param>
        /// <param name="stream">消息字节数组<see cref="OutStream"/></param>
        /// <returns>解析：true	不解析:false</returns>
        public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
        {
            // A new OutStream is built over the caller's array on every call, so reading always
            // starts from that array's beginning and nothing carries over between messages.
            OutStream os = new OutStream(stream);
            short code = 0;
            // The leading short is the message code. Every code in the switch lies between 2846
            // and 3064, well inside the short range. The parse helpers go on reading from the
            // position after it.
            code = os.ReadShort();
            
            // Each case calls its helper synchronously, so the receiver callback has already run
            // when true is returned. There is no try/catch, so any exception from a read or from
            // the callback leaves Parse without a return value. For example, a message starting
            // with code 2884 followed by an Int32 reaches the rejection notice, which reads the
            // int, calls On_RS2C_NotifyGuildJoinApplyRejected with it and the session id, and
            // Parse returns true.
            switch (code)
            {
                // Every case has the same two steps, calling one helper and returning true. A new
                // message needs both a helper and a case here, or its code falls through to false.
                case 2846: // 解析协议RS2C_创建公会失败
                    __parse_RS2C_CreateGuildFail(receiver, os, sessionID);
                    return true;
                    
                case 2847: // 解析协议RS2C_创建公会成功
                    __parse_RS2C_CreateGuildOK(receiver, os, sessionID);
                    return true;
                    
                case 2854: // 解析协议RS2C_修改公会信息失败
                    __parse_RS2C_ModifyGuildInfoFail(receiver, os, sessionID);
                    return true;
                    
                case 2855: // 解析协议RS2C_修改公会信息成功
                    __parse_RS2C_ModifyGuildInfoOK(receiver, os, sessionID);
                    return true;
                    
                case 2861: // 解析协议RS2C_获取公会列表结果
                    __parse_RS2C_GetGuildListResult(receiver, os, sessionID);
                    return true;
                    
                case 2863: // 解析协议RS2C_查看公会失败
                    __parse_RS2C_ViewGuildFail(receiver, os, sessionID);
                    return true;
                    
                case 2864: // 解析协议RS2C_查看公会成功
                    __parse_RS2C_ViewGuildOK(receiver, os, sessionID);
                    return true;
                    
                case 2866: // 解析协议RS2C_搜索公会失败
                    __parse_RS2C_SearchGuildFail(receiver, os, sessionID);
                    return true;
                    
                case 2867: // 解析协议RS2C_搜索公会成功
                    __parse_RS2C_SearchGuildOK(receiver, os, sessionID);
                    return true;
                    
                case 2869: // 解析协议LS2C_申请加入公会失败
                    __parse_LS2C_ApplyJoinGuildFail(receiver, os, sessionID);
                    return true;
                    
                case 2870: // 解析协议LS2C_申请加入公会成功
                    __parse_LS2C_ApplyJoinGuildOK(receiver, os, sessionID);
                    return true;
                    
                case 2874: // 解析协议RS2C_通知公会管理层有一条新的入会申请
                    __parse_RS2C_NotifyHasOneApplyJoinGuild(receiver, os, sessionID);
                    return true;
                    
                case 2876: // 解析协议RS2C_获取公会入会申请列表结果
                    __parse_RS2C_GetGuildJoinApplyListResult(receiver, os, sessionID);
                    return true;
                    
                case 2878: // 解析协议RS2C_审核公会入会申请失败
                    __parse_RS2C_AuditGuildJoinApplyFail(receiver, os, sessionID);
                    return true;
                    
                case 2879: // 解析协议RS2C_审核公会入会申请成功
                    __parse_RS2C_AuditGuildJoinApplyOK(receiver, os, sessionID);
                    return true;
                    
                case 2883: // 解析协议RS2C_通知公会入会申请被通过
                    __parse_RS2C_NotifyGuildJoinApplyPassed(receiver, os, sessionID);
                    return true;
                    
                case 2884: // 解析协议RS2C_通知公会入会申请被拒
                    __parse_RS2C_NotifyGuildJoinApplyRejected(receiver, os, sessionID);
                    return true;
                    
                case 2885: // 解析协议RS2C_通知公会管理层有一条新公会成员
                    __parse_RS2C_NotifyHasOneJoinGuild(receiver, os, sessionID);
                    return true;
                    
                case 2916: // 解析协议RS2C_查看工会成员失败
                    __parse_RS2C_ViewGuildMemberFail(receiver, os, sessionID);
                    return true;
                    
                case 2917: // 解析协议RS2C_查看工会成员成功
                    __parse_RS2C_ViewGuildMemberOK(receiver, os, sessionID);
                    return true;
                    
                // Cases 2916 and 2917 are listed ahead of 2887. A switch matches by value, so the
                // listing order has no effect on which helper runs.
                case 2887: // 解析协议RS2C_获取公会成员列表结果
                    __parse_RS2C_GetGuildMemberListResult(receiver, os, sessionID);
                    return true;
                    
                case 2889: // 解析协议RS2C_退出公会失败
                    __parse_RS2C_QuitGuildFail(receiver, os, sessionID);
                    return true;
                    
                case 2890: // 解析协议RS2C_退出公会成功
                    __parse_RS2C_QuitGuildOK(receiver, os, sessionID);
                    return true;
                    
                case 2891: // 解析协议RS2C_通知公会管理层有一名成员退出公会
                    __parse_RS2C_NotifyHasOneQuitGuild(receiver, os, sessionID);
                    return true;
                    
                case 2893: // 解析协议RS2C_踢除公会成员失败
                    __parse_RS2C_KickOffGuildFail(receiver, os, sessionID);
                    return true;
                    
                case 2894: // 解析协议RS2C_踢除公会成员成功
                    __parse_RS2C_KickOffGuildOK(receiver, os, sessionID);
                    return true;
                    
                case 2895: // 解析协议RS2C_通知公会管理层有一名成员被踢
                    __parse_RS2C_NotifyHasOneKickedOffGuild(receiver, os, sessionID);
                    return true;
                    
                case 2897: // 解析协议RS2C_变更公会会长失败
                    __parse_RS2C_ChangeGuildChairmanFail(receiver, os, sessionID);
                    return true;
                    
                case 2898: // 解析协议RS2C_变更公会会长成功
                    __parse_RS2C_ChangeGuildChairmanOK(receiver, os, sessionID);
                    return true;
                    
                case 2899: // 解析协议RS2C_通知公会成员会长变动
                    __parse_RS2C_NotifyGuildChairmanChanged(receiver, os, sessionID);
                    return true;
                    
                case 2901: // 解析协议RS2C_解散公会失败
                    __parse_RS2C_DisbandGuildFail(receiver, os, sessionID);
                    return true;
                    
                case 2902: // 解析协议RS2C_解散公会成功
                    __parse_RS2C_DisbandGuildOK(receiver, os, sessionID);
                    return true;
                    
                case 2903: // 解析协议RS2C_通知公会已被解散
                    __parse_RS2C_NotifyGuildDisbanded(receiver, os, sessionID);
                    return true;
                    
                case 2905: // 解析协议RS2C_公会签到失败
                    __parse_RS2C_GuildSignInFail(receiver, os, sessionID);
                    return true;
                    
                case 2906: // 解析协议RS2C_公会签到成功
                    __parse_RS2C_GuildSignInOK(receiver, os, sessionID);
                    return true;
                    
                case 2910: // 解析协议RS2C_通知骑士团升级
                    __parse_RS2C_NotifyGuildLevelUp(receiver, os, sessionID);
                    return true;
                    
                case 2988: // 解析协议RS2C_获取圣地占领信息失败
                    __parse_RS2C_GetSpointOccupyInfoFail(receiver, os, sessionID);
                    return true;
                    
                case 2989: // 解析协议RS2C_获取圣地占领信息成功
                    __parse_RS2C_GetSpointOccupyInfoOK(receiver, os, sessionID);
                    return true;
                    
                case 2991: // 解析协议RS2C_获取圣地特性列表结果
                    __parse_RS2C_GetSpointVieListResult(receiver, os, sessionID);
                    return true;
                    
                case 2993: // 解析协议RS2C_提取公会占领圣地加成失败
                    __parse_RS2C_GetGuildSpointVieFail(receiver, os, sessionID);
                    return true;
                    
                case 2994: // 解析协议RS2C_提取公会占领圣地加成成功
                    __parse_RS2C_GetGuildSpointVieOK(receiver, os, sessionID);
                    return true;
                    
                case 2996: // 解析协议RS2C_获取圣地贡献列表结果
                    __parse_RS2C_GetSpointContributeListResult(receiver, os, sessionID);
                    return true;
                    
                case 2998: // 解析协议RS2C_获取个人圣地贡献失败
                    __parse_RS2C_GetMySpointContributeFail(receiver, os, sessionID);
                    return true;
                    
                case 2999: // 解析协议RS2C_获取个人圣地贡献成功
                    __parse_RS2C_GetMySpointContributeOK(receiver, os, sessionID);
                    return true;
                    
                case 3003: // 解析协议RS2C_公会占领圣地贡献失败
                    __parse_RS2C_GuildSpointContributeFail(receiver, os, sessionID);
                    return true;
                    
                case 3004: // 解析协议RS2C_公会占领圣地贡献成功
                    __parse_RS2C_GuildSpointContributeOK(receiver, os, sessionID);
                    return true;
                    
                case 3010: // 解析协议RS2C_领取圣地奖励失败
                    __parse_RS2C_TakeSpointAwardFail(receiver, os, sessionID);
                    return true;
                    
                case 3011: // 解析协议RS2C_领取圣地奖励成功
                    __parse_RS2C_TakeSpointAwardOK(receiver, os, sessionID);
                    return true;
                    
                case 3016: // 解析协议RS2C_发奖圣地奖励失败
                    __parse_RS2C_QuyTakeSpointAwardFail(receiver, os, sessionID);
                    return true;
                    
                case 3017: // 解析协议RS2C_发奖圣地奖励成功
                    __parse_RS2C_QuyTakeSpointAwardOK(receiver, os, sessionID);
                    return true;
                    
                case 3063: // 解析协议RS2C_骑士团全团邮件失败
                    __parse_RS2C_GuildBroadMailFail(receiver, os, sessionID);
                    return true;
                    
                case 3064: // 解析协议RS2C_骑士团全团邮件成功
                    __parse_RS2C_GuildBroadMailOK(receiver, os, sessionID);
                    return true;
                    
                // A code with no case leaves the receiver uncalled. The two code bytes have
                // already been read from the stream, but the stream is local and is dropped when
                // Parse returns.
                default:
                    return false;
            }
        }
    }
}
