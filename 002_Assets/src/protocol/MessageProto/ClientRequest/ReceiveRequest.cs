using VirtualWorld;
using protocol;

namespace protocol.MessageProto.ClientRequest{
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
		#region BS2C RECEPTION

        /// <summary>
        /// Parse_s the BS2 c_ has unread message.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_BS2C_HasUnreadMessage(IReceiveRequest receiver, OutStream os, int sessionID)
        {
			receiver.On_BS2C_HasUnreadMessage(sessionID);
        }

        /// <summary>
        /// Parse_s the BS2 c_ get my message list ok.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_BS2C_GetMyMessageListOK(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            byte pageno_ = os.ReadByte();
            byte maxpageno_ = os.ReadByte();
            PtCntUserMessageList userMessageList_;
            METHODS.PtCntUserMessageList_Read(os, out userMessageList_);
			receiver.On_BS2C_GetMyMessageListOK(pageno_, maxpageno_, userMessageList_, sessionID);
        }

        /// <summary>
        /// Parse_s the BS2 c_ get my message list fail.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_BS2C_GetMyMessageListFail(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtKeyValueInfo failInfo_;
            METHODS.PtKeyValueInfo_Read(os, out failInfo_);
            byte pageno_ = os.ReadByte();
			receiver.On_BS2C_GetMyMessageListFail(failInfo_, pageno_, sessionID);
        }

        /// <summary>
        /// Parse_s the BS2 c_ send message fail.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_BS2C_SendMessageFail(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtKeyValueInfo failInfo_;
            METHODS.PtKeyValueInfo_Read(os, out failInfo_);
            int fromuserid_ = os.ReadInt();
            string context_ = os.ReadString();
			receiver.On_BS2C_SendMessageFail(failInfo_, fromuserid_, context_, sessionID);
        }

        /// <summary>
        /// Parse_s the BS2 c_ send message ok.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_BS2C_SendMessageOK(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            int touserid_ = os.ReadInt();
			receiver.On_BS2C_SendMessageOK(touserid_, sessionID);
        }

        /// <summary>
        /// Parse_s the BS2 c_ has receive one message.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_BS2C_HasReceiveOneMessage(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            long messageid_ = os.ReadLong();
            string context_ = os.ReadString();
			receiver.On_BS2C_HasReceiveOneMessage(messageid_, context_, sessionID);
        }

        /// <summary>
        /// Parse_s the BS2 c_ del message fail.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_BS2C_DelMessageFail(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtKeyValueInfo failInfo_;
            METHODS.PtKeyValueInfo_Read(os, out failInfo_);
            long messageid_ = os.ReadLong();
			receiver.On_BS2C_DelMessageFail(failInfo_, messageid_, sessionID);
        }

        /// <summary>
        /// Parse_s the BS2 c_ del message ok.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_BS2C_DelMessageOK(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            long messageid_ = os.ReadLong();
			receiver.On_BS2C_DelMessageOK(messageid_, sessionID);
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
				case 1515 :
					__parse_BS2C_HasUnreadMessage ( receiver, os, sessionID );
					return true;
				case 1517 :
					__parse_BS2C_GetMyMessageListOK ( receiver, os, sessionID );
					return true;
				case 1518 :
					__parse_BS2C_GetMyMessageListFail ( receiver, os, sessionID );
					return true;
				case 1520 :
					__parse_BS2C_SendMessageFail ( receiver, os, sessionID );
					return true;
				case 1524 :
					__parse_BS2C_SendMessageOK ( receiver, os, sessionID );
					return true;
				case 1525 :
					__parse_BS2C_HasReceiveOneMessage ( receiver, os, sessionID );
					return true;
				case 1528 :
					__parse_BS2C_DelMessageFail ( receiver, os, sessionID );
					return true;
				case 1530 :
					__parse_BS2C_DelMessageOK ( receiver, os, sessionID );
					return true;
			}
			return false;
		}
		#endregion 
	}	// class
}	// namespace
