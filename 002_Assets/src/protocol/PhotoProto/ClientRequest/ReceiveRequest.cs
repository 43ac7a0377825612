using VirtualWorld;
using protocol;

namespace protocol.PhotoProto.ClientRequest{
    /// <summary>
	/// Class ReceiveRequest.
	/// </summary>
	public sealed class ReceiveRequest{
        /// <summary>
        /// Constructor.
        /// </summary>
        public ReceiveRequest()
        {
        }
		#region LS2C RECEPTION

        /// <summary>
        /// Parse_s the L s2 c_ apply upload photo fail.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_LS2C_ApplyUploadPhotoFail(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtKeyValueInfo failInfo_;
            METHODS.PtKeyValueInfo_Read(os, out failInfo_);
            byte phototype_ = os.ReadByte();
            int userid_ = os.ReadInt();
            int userdogid_ = os.ReadInt();
			receiver.On_LS2C_ApplyUploadPhotoFail(failInfo_, phototype_, userid_, userdogid_, sessionID);
        }

        /// <summary>
        /// Parse_s the L s2 c_ apply upload photo ok.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_LS2C_ApplyUploadPhotoOK(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            byte phototype_ = os.ReadByte();
            int userid_ = os.ReadInt();
            int userdogid_ = os.ReadInt();
            string photofile_ = os.ReadString();
			receiver.On_LS2C_ApplyUploadPhotoOK(phototype_, userid_, userdogid_, photofile_, sessionID);
        }

        /// <summary>
        /// Parse_s the US2 c_ upload photo ok.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_US2C_UploadPhotoOK(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            byte phototype_ = os.ReadByte();
            int photoid_ = os.ReadInt();
            string photourl_ = os.ReadString();
			receiver.On_US2C_UploadPhotoOK(phototype_, photoid_, photourl_, sessionID);
        }

        /// <summary>
        /// Parse_s the US2 c_ upload photo fail.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_US2C_UploadPhotoFail(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtKeyValueInfo sendInfo_;
            METHODS.PtKeyValueInfo_Read(os, out sendInfo_);
            string photofile_ = os.ReadString();
			receiver.On_US2C_UploadPhotoFail(sendInfo_, photofile_, sessionID);
        }

        /// <summary>
        /// Parse_s the US2 c_ download photo fail.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_US2C_DownloadPhotoFail(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtKeyValueInfo sendInfo_;
            METHODS.PtKeyValueInfo_Read(os, out sendInfo_);
            int targetuserid_ = os.ReadInt();
            byte phototype_ = os.ReadByte();
            int targetuserdogid_ = os.ReadInt();
            string photourl_ = os.ReadString();
			receiver.On_US2C_DownloadPhotoFail(sendInfo_, targetuserid_, phototype_, targetuserdogid_, photourl_, sessionID);
        }

        /// <summary>
        /// Parse_s the US2 c_ download photo ok.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_US2C_DownloadPhotoOK(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            int targetuserid_ = os.ReadInt();
            byte phototype_ = os.ReadByte();
            int targetuserdogid_ = os.ReadInt();
            string photourl_ = os.ReadString();
            byte orderid_ = os.ReadByte();
            byte isdownloadover_ = os.ReadByte();
            PtByteList photodata_;
            METHODS.PtByteList_Read(os, out photodata_);
			receiver.On_US2C_DownloadPhotoOK(targetuserid_, phototype_, targetuserdogid_, photourl_, orderid_, isdownloadover_, photodata_, sessionID);
        }

        /// <summary>
        /// Parse_s the US2 c_ gen web upload photo verify code result.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_US2C_GenWebUploadPhotoVerifyCodeResult(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            string uploaddatafullpath_ = os.ReadString();
			receiver.On_US2C_GenWebUploadPhotoVerifyCodeResult(uploaddatafullpath_, sessionID);
        }

        /// <summary>
        /// Parse_s the L s2 c_ web upload photo fail.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_LS2C_WebUploadPhotoFail(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtKeyValueInfo failInfo_;
            METHODS.PtKeyValueInfo_Read(os, out failInfo_);
            byte phototype_ = os.ReadByte();
            int userdogid_ = os.ReadInt();
            string photofile_ = os.ReadString();
			receiver.On_LS2C_WebUploadPhotoFail(failInfo_, phototype_, userdogid_, photofile_, sessionID);
        }

        /// <summary>
        /// Parse_s the L s2 c_ web upload photo ok.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_LS2C_WebUploadPhotoOK(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            byte phototype_ = os.ReadByte();
            int userdogid_ = os.ReadInt();
            string photofile_ = os.ReadString();
			receiver.On_LS2C_WebUploadPhotoOK(phototype_, userdogid_, photofile_, sessionID);
        }

		/// <summary>
		/// Parse th ereceived byte array to the real business logic .
		/// </summary>
		/// <param name="receiver">IReceiveRequest.</param>
		/// <param name="stream">Received buffer.</param>
		/// <returns>True: parse success.</returns>
		public static bool Parse ( IReceiveRequest receiver, byte [] stream, int sessionID ){
			OutStream os = new OutStream ( stream );				
			short operId = 0;
			operId = os.ReadShort ();
			switch( operId ){
				case 1032 :
					__parse_LS2C_ApplyUploadPhotoFail ( receiver, os, sessionID );
					return true;
				case 1036 :
					__parse_LS2C_ApplyUploadPhotoOK ( receiver, os, sessionID );
					return true;
				case 1038 :
					__parse_US2C_UploadPhotoOK ( receiver, os, sessionID );
					return true;
				case 1039 :
					__parse_US2C_UploadPhotoFail ( receiver, os, sessionID );
					return true;
				case 1352 :
					__parse_US2C_DownloadPhotoFail ( receiver, os, sessionID );
					return true;
				case 1351 :
					__parse_US2C_DownloadPhotoOK ( receiver, os, sessionID );
					return true;
				case 2515 :
					__parse_US2C_GenWebUploadPhotoVerifyCodeResult ( receiver, os, sessionID );
					return true;
				case 2530 :
					__parse_LS2C_WebUploadPhotoFail ( receiver, os, sessionID );
					return true;
				case 2531 :
					__parse_LS2C_WebUploadPhotoOK ( receiver, os, sessionID );
					return true;
			}
			return false;
		}
		#endregion 
	}	// class
}	// namespace
