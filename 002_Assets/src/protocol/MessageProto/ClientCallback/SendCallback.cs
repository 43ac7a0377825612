using VirtualWorld;
using protocol;

namespace protocol.MessageProto.ClientCallback {
    /// <summary>
	/// Class SendCallback.
	/// </summary>
	public class SendCallback{
		#region CLIENT->SERVER CALLBACK
        /// <summary>
		/// Cs the 2 bs_ get my message list.
		/// </summary>
		/// <param name="pageno">The pageno.</param>
		public static byte[] C2BS_GetMyMessageList(byte pageno) {
			InStream _is = new InStream();
			_is.WriteShort(1516);
			_is.WriteByte(pageno);

			return _is.GetByteStream();
		}

		/// <summary>
		/// Cs the 2 bs_ send message.
		/// </summary>
		/// <param name="targetuserid">The targetuserid.</param>
		/// <param name="context">The context.</param>
		public static byte[] C2BS_SendMessage(int targetuserid, string context) {
			InStream _is = new InStream();
			_is.WriteShort(1519);
			_is.WriteInt(targetuserid);
			_is.WriteString(context);

			return _is.GetByteStream();
		}

		/// <summary>
		/// Cs the 2 bs_ del message.
		/// </summary>
		/// <param name="messageid">The messageid.</param>
		public static byte[] C2BS_DelMessage(long messageid) {
			InStream _is = new InStream();
			_is.WriteShort(1527);
			_is.WriteLong(messageid);

			return _is.GetByteStream();
		}

        /// <summary>
		/// Cs the 2 bs_ read message.
		/// </summary>
		/// <param name="messageid">The messageid.</param>
		public static byte[] C2BS_ReadMessage(long messageid)
        {
			InStream _is = new InStream();
			_is.WriteShort(1531);
			_is.WriteLong(messageid);

			return _is.GetByteStream();
		}
		#endregion
	}	// class
}	// namespace
