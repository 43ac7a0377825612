/*
 * Builds the outgoing byte messages for guild requests: each static method creates a fresh
 * InStream, writes a short command code, then writes its arguments in parameter order and returns
 * the resulting bytes. No state is shared between calls, so the methods can be called in any order
 * and each result stands alone. Strings go through WriteString, ints through WriteInt and
 * single-byte flags through WriteByte, so the byte layout follows the declared parameter types;
 * changing a parameter's type or position changes the bytes produced.
 */
using VirtualWorld;

namespace protocol.GuildProto.ClientCallback
{
	/// <summary>
	/// Holds only static builders; the empty constructor gives instances no behaviour, so callers
	/// use the class name directly.
	/// </summary>
	public class SendCallback
	{
		public SendCallback()
		{
		}
		
		/// <summary>
		/// Layout after the command code: name, flag, purpose and broadcast text, with the three
		/// strings and the one int written in exactly this sequence.
		/// </summary>
		public static byte[] C2RS_CreateGuild(string guildName,int guildFlag,string guildPurpose,string guildBroad)
		{
			InStream os=new InStream();
            os.WriteShort(2845);
            os.WriteString(guildName);
            os.WriteInt(guildFlag);
            os.WriteString(guildPurpose);
            os.WriteString(guildBroad);
			return os.GetByteStream();
		}
		
		/// <summary>
		/// Same field order as C2RS_CreateGuild, but with the guild ID written first, so the body
		/// is that create layout prefixed by one int.
		/// </summary>
		public static byte[] C2RS_ModifyGuildInfo(int guildID,string guildName,int guildFlag,string guildPurpose,string guildBroad)
		{
			InStream os=new InStream();
            os.WriteShort(2853);
            os.WriteInt(guildID);
            os.WriteString(guildName);
            os.WriteInt(guildFlag);
            os.WriteString(guildPurpose);
            os.WriteString(guildBroad);
			return os.GetByteStream();
		}
		
		/// <summary>
		/// Paging pair: pageno is written before numperpage, and both are full ints, so no range is
		/// enforced here and zero or negative values pass through unchanged.
		/// </summary>
		public static byte[] C2RS_GetGuildList(int pageno,int numperpage)
		{
			InStream os=new InStream();
            os.WriteShort(2860);
            os.WriteInt(pageno);
            os.WriteInt(numperpage);
			return os.GetByteStream();
		}
		
		public static byte[] C2RS_ViewGuild(int guildID)
		{
			InStream os=new InStream();
            os.WriteShort(2862);
            os.WriteInt(guildID);
			return os.GetByteStream();
		}
		
		public static byte[] C2RS_SearchGuild(string guildName)
		{
			InStream os=new InStream();
            os.WriteShort(2865);
            os.WriteString(guildName);
			return os.GetByteStream();
		}
		
		public static byte[] C2LS_ApplyJoinGuild(int guildID)
		{
			InStream os=new InStream();
            os.WriteShort(2868);
            os.WriteInt(guildID);
			return os.GetByteStream();
		}
		
		/// <summary>
		/// The guild ID comes before the same pageno and numperpage pair that C2RS_GetGuildList
		/// writes.
		/// </summary>
		public static byte[] C2RS_GetGuildJoinApplyList(int guildID,int pageno,int numperpage)
		{
			InStream os=new InStream();
            os.WriteShort(2875);
            os.WriteInt(guildID);
            os.WriteInt(pageno);
            os.WriteInt(numperpage);
			return os.GetByteStream();
		}
		
		/// <summary>
		/// auditResult is a single byte, so only values 0 to 255 fit; nothing here checks which of
		/// those values are meaningful.
		/// </summary>
		public static byte[] C2RS_AuditGuildJoinApply(int guildID,int applyUserID,byte auditResult)
		{
			InStream os=new InStream();
            os.WriteShort(2877);
            os.WriteInt(guildID);
            os.WriteInt(applyUserID);
            os.WriteByte(auditResult);
			return os.GetByteStream();
		}
		
		public static byte[] C2RS_ViewGuildMember(int guildID,int viewedUserID)
		{
			InStream os=new InStream();
            os.WriteShort(2915);
            os.WriteInt(guildID);
            os.WriteInt(viewedUserID);
			return os.GetByteStream();
		}
		
		public static byte[] C2RS_GetGuildMemberList(int guildID,int pageno,int numperpage)
		{
			InStream os=new InStream();
            os.WriteShort(2886);
            os.WriteInt(guildID);
            os.WriteInt(pageno);
            os.WriteInt(numperpage);
			return os.GetByteStream();
		}
		
		public static byte[] C2RS_QuitGuild(int guildID)
		{
			InStream os=new InStream();
            os.WriteShort(2888);
            os.WriteInt(guildID);
			return os.GetByteStream();
		}
		
		public static byte[] C2RS_KickOffGuild(int guildID,int kickedUserID)
		{
			InStream os=new InStream();
            os.WriteShort(2892);
            os.WriteInt(guildID);
            os.WriteInt(kickedUserID);
			return os.GetByteStream();
		}
		
		public static byte[] C2RS_ChangeGuildChairman(int guildID,int newChairmanUserID)
		{
			InStream os=new InStream();
            os.WriteShort(2896);
            os.WriteInt(guildID);
            os.WriteInt(newChairmanUserID);
			return os.GetByteStream();
		}
		
		public static byte[] C2RS_DisbandGuild(int guildID)
		{
			InStream os=new InStream();
            os.WriteShort(2900);
            os.WriteInt(guildID);
			return os.GetByteStream();
		}
		
		public static byte[] C2RS_GuildSignIn(int guildID,byte signInMode)
		{
			InStream os=new InStream();
            os.WriteShort(2904);
            os.WriteInt(guildID);
            os.WriteByte(signInMode);
			return os.GetByteStream();
		}
		
		/// <summary>
		/// Carries no body: the returned bytes are the command code alone.
		/// </summary>
		public static byte[] C2RS_GetSpointOccupyInfo()
		{
			InStream os=new InStream();
            os.WriteShort(2987);
			return os.GetByteStream();
		}
		
		public static byte[] C2RS_GetSpointVieList(int guildID)
		{
			InStream os=new InStream();
            os.WriteShort(2990);
            os.WriteInt(guildID);
			return os.GetByteStream();
		}
		
		public static byte[] C2RS_GetGuildSpointVie(int guildID)
		{
			InStream os=new InStream();
            os.WriteShort(2992);
            os.WriteInt(guildID);
			return os.GetByteStream();
		}
		
		public static byte[] C2RS_GetSpointContributeList(int guildID)
		{
			InStream os=new InStream();
            os.WriteShort(2995);
            os.WriteInt(guildID);
			return os.GetByteStream();
		}
		
		public static byte[] C2RS_GetMySpointContribute(int guildID)
		{
			InStream os=new InStream();
            os.WriteShort(2997);
            os.WriteInt(guildID);
			return os.GetByteStream();
		}
		
		/// <summary>
		/// contributeNum is written as given; no sign or bound check happens before it goes into
		/// the stream.
		/// </summary>
		public static byte[] C2RS_GuildSpointContribute(int guildID,int contributeNum)
		{
			InStream os=new InStream();
            os.WriteShort(3002);
            os.WriteInt(guildID);
            os.WriteInt(contributeNum);
			return os.GetByteStream();
		}
		
		public static byte[] C2RS_TakeSpointAward(int guildID)
		{
			InStream os=new InStream();
            os.WriteShort(3009);
            os.WriteInt(guildID);
			return os.GetByteStream();
		}
		
		public static byte[] C2RS_QuyTakeSpointAward(int guildID)
		{
			InStream os=new InStream();
            os.WriteShort(3015);
            os.WriteInt(guildID);
			return os.GetByteStream();
		}
		
		/// <summary>
		/// After the int guild ID, title is written before context, both as strings.
		/// </summary>
		public static byte[] C2RS_GuildBroadMail(int guildid,string title,string context)
		{
			InStream os=new InStream();
            os.WriteShort(3062);
            os.WriteInt(guildid);
            os.WriteString(title);
            os.WriteString(context);
			return os.GetByteStream();
		}
		
		
		
	}
}
