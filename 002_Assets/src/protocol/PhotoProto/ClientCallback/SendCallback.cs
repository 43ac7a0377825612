using VirtualWorld;
using protocol;

namespace protocol.PhotoProto.ClientCallback {
    /// <summary>
	/// Class SendCallback.
	/// </summary>
	public class SendCallback{
		#region CLIENT->SERVER CALLBACK
        /// <summary>
		/// Cs the 2 l s_ apply upload photo.
		/// </summary>
		/// <param name="phototype">The phototype.</param>
		/// <param name="userdogid">The userdogid.</param>
		/// <param name="photosize">The photosize.</param>
		public static byte[] C2LS_ApplyUploadPhoto(byte phototype, int userdogid, int photosize) {
			InStream _is = new InStream();
			_is.WriteShort(1031);
			_is.WriteByte(phototype);
			_is.WriteInt(userdogid);
			_is.WriteInt(photosize);

			return _is.GetByteStream();
		}

		/// <summary>
		/// Cs the 2 us_ upload photo.
		/// </summary>
		/// <param name="verficode">The verficode.</param>
		/// <param name="orderid">The orderid.</param>
		/// <param name="isuploadover">The isuploadover.</param>
		/// <param name="photodata">The photodata.</param>
		public static byte[] C2US_UploadPhoto(string verficode, byte orderid, byte isuploadover, PtByteList photodata) {
			InStream _is = new InStream();
			_is.WriteShort(1037);
			_is.WriteString(verficode);
			_is.WriteByte(orderid);
			_is.WriteByte(isuploadover);
			METHODS.PtByteList_Write(_is, photodata);

			return _is.GetByteStream();
		}

		/// <summary>
		/// Cs the 2 us_ download photo.
		/// </summary>
		/// <param name="targetuserid">The targetuserid.</param>
		/// <param name="phototype">The phototype.</param>
		/// <param name="targetuserdogid">The targetuserdogid.</param>
		/// <param name="photourl">The photourl.</param>
		public static byte[] C2US_DownloadPhoto(int targetuserid, byte phototype, int targetuserdogid, string photourl) {
			InStream _is = new InStream();
			_is.WriteShort(1350);
			_is.WriteInt(targetuserid);
			_is.WriteByte(phototype);
			_is.WriteInt(targetuserdogid);
			_is.WriteString(photourl);

			return _is.GetByteStream();
		}

		/// <summary>
		/// Cs the 2 us_ gen web upload photo verify code.
		/// </summary>
		public static byte[] C2US_GenWebUploadPhotoVerifyCode() {
			InStream _is = new InStream();
			_is.WriteShort(2514);

			return _is.GetByteStream();
		}

		/// <summary>
		/// Cs the 2 l s_ web upload photo.
		/// </summary>
		/// <param name="phototype">The phototype.</param>
		/// <param name="userdogid">The userdogid.</param>
		/// <param name="photofile">The photofile.</param>
		public static byte[] C2LS_WebUploadPhoto(byte phototype, int userdogid, string photofile) {
			InStream _is = new InStream();
			_is.WriteShort(2529);
			_is.WriteByte(phototype);
			_is.WriteInt(userdogid);
			_is.WriteString(photofile);

			return _is.GetByteStream();
		}
		#endregion
	}	// class
}	// namespace
