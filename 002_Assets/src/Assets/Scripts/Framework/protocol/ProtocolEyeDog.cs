/*
 * Decodes the server's reply to the version lookup. Parse reads a short code, dispatches 2549 and
 * 2550 to their parsers, and returns false for anything else. The OK parser reads three strings
 * and a short and passes them to On_S2C_LookServerForVersionOK. The fail parser reads a
 * PtKeyValueInfo reason, then the type and version strings the client sent.
 */
using VirtualWorld;
namespace protocol.EyeDogProto.ClientRequest
{
    public sealed class ReceiveRequest
    {
        public ReceiveRequest()
        {
        }
		/// <summary>
		/// C2549_S2C_LookServerForVersionOK
		/// </summary>
		public static void __parse_S2C_LookServerForVersionOK(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			string servertime = os.ReadString();
			string servercurrentIPAndPort = os.ReadString();
			string isForceUpdate = os.ReadString();
			// The timeout is a short read after the three strings; isForceUpdate arrives as a
			// string rather than a flag, so the receiver gets text, not a bool.
			short connectTimeOutSec = os.ReadShort();
			receiver.On_S2C_LookServerForVersionOK(servertime,
									servercurrentIPAndPort,
									isForceUpdate,
								  connectTimeOutSec,
                               sessionID);
		}
		/// <summary>
		/// C2550_S2C_LookServerForVersionFail
		/// </summary>
		public static void __parse_S2C_LookServerForVersionFail(IReceiveRequest receiver, OutStream os, int sessionID)
		{   
			PtKeyValueInfo reasoncontent;METHODS.PtKeyValueInfo_Read(os, out reasoncontent);
			string cnttype = os.ReadString();
			string cntversion = os.ReadString();
			receiver.On_S2C_LookServerForVersionFail(reasoncontent,
                                 cnttype,
                                cntversion,
                               sessionID);
		}
		#region METHODS

		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
        {
            OutStream _os = new OutStream(stream);
            short _type = 0;
            _type = _os.ReadShort();
            switch (_type) {      
				case 2549:
					__parse_S2C_LookServerForVersionOK(receiver, _os, sessionID);
					return true;
		       	case 2550:
					__parse_S2C_LookServerForVersionFail(receiver, _os, sessionID);
					return true;

                default:
                    return false;
            }
        }
		#endregion    
    }
}
