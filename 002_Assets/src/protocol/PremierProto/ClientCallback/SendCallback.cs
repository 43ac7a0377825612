using VirtualWorld;
using protocol;

namespace protocol.PremierProto.ClientCallback {
    /// <summary>
	/// Class SendCallback.
	/// </summary>
	public class SendCallback{
		#region CLIENT->SERVER CALLBACK
        /// <summary>
		/// Cs the 2 l s_ ask premier.
		/// </summary>
		/// <param name="dstUserID">The dst user I.</param>
		public static byte[] C2LS_AskPremier(int dstUserID) {
			InStream _is = new InStream();
			_is.WriteShort(2002);
			_is.WriteInt(dstUserID);

			return _is.GetByteStream();
		}

		/// <summary>
		/// Cs the 2 fs_ premier over.
		/// </summary>
		/// <param name="premierID">The premier ID.</param>
		/// <param name="premierResult">The premier result.</param>
		/// <param name="fightEvaluate">The fight evaluate.</param>
		public static byte[] C2FS_PremierOver(long premierID, byte premierResult, byte fightEvaluate) {
			InStream _is = new InStream();
			_is.WriteShort(2263);
			_is.WriteLong(premierID);
			_is.WriteByte(premierResult);
			_is.WriteByte(fightEvaluate);

			return _is.GetByteStream();
		}

		/// <summary>
		/// Cs the 2 l s_ ask rob.
		/// </summary>
		/// <param name="dstUserID">The dst user I.</param>
		public static byte[] C2LS_AskRob(int dstUserID) {
			InStream _is = new InStream();
			_is.WriteShort(2718);
			_is.WriteInt(dstUserID);

			return _is.GetByteStream();
		}
		#endregion
	}	// class
}	// namespace
