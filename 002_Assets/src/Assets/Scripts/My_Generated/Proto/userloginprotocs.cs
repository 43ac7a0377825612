/*
 * Builds outgoing login and account request packets. Each static method writes a two-byte message
 * code into a new InStream, then writes its arguments in parameter order, and returns the
 * resulting bytes. No state is kept between calls, so every call builds a separate packet for the
 * caller to send. Methods without parameters produce a packet that holds only the code.
 */
using VirtualWorld;

namespace protocol{
	namespace UserLoginProto{
		namespace ClientCallback{
			public class SendCallback
			{
				public static byte[] C2AS_UserRegAccount (string loginName, string password, string email, byte devicetype)
				{
					InStream instream = new InStream();
					// The leading code tells the receiver how to read the rest, so the fields that
					// follow must keep this exact order.
					instream.WriteShort(1172);
					instream.WriteString(loginName);
					instream.WriteString(password);
					instream.WriteString(email);
					instream.WriteByte(devicetype);
					return 	instream.GetByteStream();
				}
				public static byte[] C2AS_UserChangePass (string oldpassword, string newpassword)
				{
					InStream instream = new InStream();
					instream.WriteShort(2583);
					instream.WriteString(oldpassword);
					instream.WriteString(newpassword);
					return 	instream.GetByteStream();
				}
				public static byte[] C2AS_UserLogin (string loginName, string password, string currMacCode, string platKey, byte loginMode, byte devicetype)
				{
					InStream instream = new InStream();
					instream.WriteShort(1107);
					instream.WriteString(loginName);
					instream.WriteString(password);
					instream.WriteString(currMacCode);
					instream.WriteString(platKey);
					// The two bytes come after all four strings, so each must be a value from 0 to
					// 255.
					instream.WriteByte(loginMode);
					instream.WriteByte(devicetype);
					return 	instream.GetByteStream();
				}
				public static byte[] C2AS_UserLoginWithMacCode (string macCode, byte devicetype)
				{
					InStream instream = new InStream();
					instream.WriteShort(2669);
					instream.WriteString(macCode);
					instream.WriteByte(devicetype);
					return 	instream.GetByteStream();
				}
				public static byte[] C2AS_UserLogout ()
				{
					InStream instream = new InStream();
					instream.WriteShort(1127);
					return 	instream.GetByteStream();
				}
				public static byte[] C2LS_UserCreateRole (PtUserRoleCreateInfo rolecreate)
				{
					InStream instream = new InStream();
					instream.WriteShort(1156);
					// The struct's layout in the packet is whatever the shared METHODS writer
					// produces, and the reader on the other side must match it.
					METHODS.PtUserRoleCreateInfo_Write(instream, rolecreate);
					return 	instream.GetByteStream();
				}
				public static byte[] C2LS_Reload4ReconnUseXcode ()
				{
					InStream instream = new InStream();
					instream.WriteShort(2092);
					return 	instream.GetByteStream();
				}
			};
		};
    };
}; 
