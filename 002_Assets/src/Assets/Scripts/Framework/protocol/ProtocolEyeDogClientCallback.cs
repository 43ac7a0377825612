/*
 * Encodes the version lookup request as code 2548 followed by the client type and version strings,
 * in that order.
 */
using VirtualWorld;
namespace protocol.EyeDogProto.ClientCallback
{
    public class SendCallback
    {
		/// <summary>
		/// C2549_S2C_LookServerForVersionOK
		/// </summary>
		public static byte[] C2S_LookServerForVersion(string cnttype,
			string cntversion)
		{
			InStream _is = new InStream();
			_is.WriteShort(2548);
			_is.WriteString(cnttype);
			_is.WriteString(cntversion);
			return _is.GetByteStream();
		}
    }
}
