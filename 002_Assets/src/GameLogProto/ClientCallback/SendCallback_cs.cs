/*
 * Builds outgoing game-log request packets: each method writes a short message ID into a new
 * InStream, then its arguments in order, and returns the bytes for sending.
 */
using VirtualWorld;

namespace protocol.GameLogProto.ClientCallback
{
	public class SendCallback
	{
		public SendCallback ()
		{
		}
		
		//"玩家获取人所有游戏记录",在"游戏日志"有相关说明
		public static byte[] C2BS_GetMyGameLogList (EnumGameLogType logtype, byte pageno)
		{
			InStream __os__ = new InStream ();
			__os__.WriteShort (1683);
			METHODS.EnumGameLogType_Write (__os__, logtype);
			__os__.WriteByte (pageno);
			return __os__.GetByteStream ();
		}
		
		//"玩家获取自己参与的提案"
		public static byte[] C2BS_GetMyMakeProposalGameLog ()
		{
			InStream __os__ = new InStream ();
			__os__.WriteShort (2675);
			return __os__.GetByteStream ();
		}
	}
}
