/*
 * Decodes game-log replies. Parse reads a leading short message ID and dispatches to one __parse
 * method. That method reads the message's fields from the same OutStream in wire order and passes
 * them, with the session ID, to a single IReceiveRequest callback.
 */
using VirtualWorld;

namespace protocol.GameLogProto.ClientRequest
{
	public sealed class ReceiveRequest
	{
		public ReceiveRequest ()
		{
		}
		
		#region __parse
		/// <summary>
		/// Fields must be read in the order the server wrote them; reading logs before the two page
		/// bytes would shift every later value.
		/// </summary>
		public static void __parse_BS2C_GetMyGameLogListOK (IReceiveRequest receiver, OutStream os, int sessionID)
		{
			EnumGameLogType logtype;
			METHODS.EnumGameLogType_Read (os, out logtype);
			byte pageno = os.ReadByte ();
			byte total_pageno = os.ReadByte ();
			PtCntUserGameLogList logs;
			METHODS.PtCntUserGameLogList_Read (os, out logs);
			receiver.On_BS2C_GetMyGameLogListOK (logtype, pageno, total_pageno, logs, sessionID);
		}
		/// <summary>
		/// The failure reply puts the reason first, then repeats the log type and page number sent
		/// by C2BS_GetMyGameLogList, so the receiver can match it to its request.
		/// </summary>
		public static void __parse_BS2C_GetMyGameLogListFail (IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtKeyValueInfo reason;
			METHODS.PtKeyValueInfo_Read (os, out reason);
			EnumGameLogType logtype;
			METHODS.EnumGameLogType_Read (os, out logtype);
			byte pageno = os.ReadByte ();
			receiver.On_BS2C_GetMyGameLogListFail (reason, logtype, pageno, sessionID);
		}
		public static void __parse_BS2C_GetMyMakeProposalGameLogOK (IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtCntUserGameLogInfo log;
			METHODS.PtCntUserGameLogInfo_Read (os, out log);
			receiver.On_BS2C_GetMyMakeProposalGameLogOK (log, sessionID);
		}
		public static void __parse_BS2C_GetMyMakeProposalGameLogFail (IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtKeyValueInfo reason;
			METHODS.PtKeyValueInfo_Read (os, out reason);
			receiver.On_BS2C_GetMyMakeProposalGameLogFail (reason, sessionID);
		}
		public static void __parse_BS2C_HasAddOneGameLog (IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtCntUserGameLogInfo log;
			METHODS.PtCntUserGameLogInfo_Read (os, out log);
			receiver.On_BS2C_HasAddOneGameLog (log, sessionID);
		}
		#endregion __parse
		
		/// <summary>
		/// Reply IDs sit just above their requests numerically: 0x694 is 1684 and 0x695 is 1685,
		/// right after the 1683 written by C2BS_GetMyGameLogList.
		/// </summary>
		public static bool Parse (IReceiveRequest receiver, byte [] stream, int sessionID)
		{
			OutStream os = new OutStream (stream);
			short protocol_id = 0;
			protocol_id = os.ReadShort ();
			switch (protocol_id) {
			case 0x694:
				__parse_BS2C_GetMyGameLogListOK (receiver, os, sessionID);
				return true;
			case 0x695:
				__parse_BS2C_GetMyGameLogListFail (receiver, os, sessionID);
				return true;
			case 0xA74:
				__parse_BS2C_GetMyMakeProposalGameLogOK (receiver, os, sessionID);
				return true;
			case 0xA75:
				__parse_BS2C_GetMyMakeProposalGameLogFail (receiver, os, sessionID);
				return true;
			case 0x698:
				__parse_BS2C_HasAddOneGameLog (receiver, os, sessionID);
				return true;
			}
			// An unknown ID returns false without calling the receiver.
			return false;
		}
	}
}
