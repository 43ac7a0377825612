/*
 * Serializes a request for one visited-log page into a byte message.
 */
using VirtualWorld;

namespace protocol{
	namespace VisitedLogProto{
		namespace ClientCallback{
			public class SendCallback
			{
				public static byte[] C2BS_GetMyVisitedLogList (byte pageno)
				{
					InStream instream = new InStream();
					// The message id is written before the page number byte.
					instream.WriteShort(1673);
					instream.WriteByte(pageno);
					return 	instream.GetByteStream();
				}
			};
		};
    };
}; 
