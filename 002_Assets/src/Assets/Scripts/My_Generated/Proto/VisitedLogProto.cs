/*
 * Decodes incoming visited-log messages. Parse wraps the bytes in an OutStream and reads a leading
 * short that selects one of three parsers. Each parser reads its fields in a fixed order and
 * passes them, with the session ID, to the matching IReceiveRequest callback. The parsers continue
 * from wherever Parse left the stream, so they must only be called after the code has been read.
 */
using System;
using VirtualWorld;

namespace protocol{
	namespace VisitedLogProto{
		namespace ClientRequest{
			public sealed class ReceiveRequest{
				public static void __parse_BS2C_GetMyVisitedLogListOK(IReceiveRequest receiver,OutStream os, int sessionID)
				{
					// Page number and total pages are each one byte, so both lie in 0–255.
					byte pageno_BS2C_GetMyVisitedLogListOK = os.ReadByte();
					byte totalpages_BS2C_GetMyVisitedLogListOK = os.ReadByte();
					PtCntUserVisitedLogList list = default(PtCntUserVisitedLogList);
					// The list follows the two bytes; changing the read order would misalign every
					// later field.
					METHODS.PtCntUserVisitedLogList_Read(os, out list);
					receiver.On_BS2C_GetMyVisitedLogListOK(pageno_BS2C_GetMyVisitedLogListOK,totalpages_BS2C_GetMyVisitedLogListOK,list, sessionID);
				}
				public static void __parse_BS2C_GetMyVisitedLogListFail(IReceiveRequest receiver,OutStream os, int sessionID)
				{
					PtKeyValueInfo errinfo = default(PtKeyValueInfo);
					METHODS.PtKeyValueInfo_Read(os, out errinfo);
					// Here the error info comes before the page byte, which is the reverse of the
					// OK message's layout.
					byte pageno_BS2C_GetMyVisitedLogListFail = os.ReadByte();
					receiver.On_BS2C_GetMyVisitedLogListFail(errinfo,pageno_BS2C_GetMyVisitedLogListFail, sessionID);
				}
				public static void __parse_BS2C_HasAddOneVisitedLog(IReceiveRequest receiver,OutStream os, int sessionID)
				{
					PtCntUserVisitedLogInfo logInfo = default(PtCntUserVisitedLogInfo);
					METHODS.PtCntUserVisitedLogInfo_Read(os, out logInfo);
					int limit_BS2C_HasAddOneVisitedLog = os.ReadInt();
					receiver.On_BS2C_HasAddOneVisitedLog(logInfo,limit_BS2C_HasAddOneVisitedLog, sessionID);
				}
				public ReceiveRequest(){}
				public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
				{
					OutStream os = new OutStream(stream);
					Int16 protocol = 0;
					// Reading the two-byte code here positions the stream at each parser's first
					// field.
					protocol = os.ReadShort();
					switch (protocol) 
					{
						case 1674:
							__parse_BS2C_GetMyVisitedLogListOK(receiver,os, sessionID);
							return true;
						case 1675:
							__parse_BS2C_GetMyVisitedLogListFail(receiver,os, sessionID);
							return true;
						case 1678:
							__parse_BS2C_HasAddOneVisitedLog(receiver,os, sessionID);
							return true;
					}
					// Unknown codes return false without calling the receiver.
					return false;
				}
			};
		};
    };
}; 
