using VirtualWorld;
using protocol;

namespace protocol.PremierProto.ClientRequest{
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
        /// Parse_s the L s2 c_ ask premier fail.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_LS2C_AskPremierFail(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtKeyValueInfo failInfo_;
            METHODS.PtKeyValueInfo_Read(os, out failInfo_);
            int dstuserid_ = os.ReadInt();
			receiver.On_LS2C_AskPremierFail(failInfo_, dstuserid_, sessionID);
        }

        /// <summary>
        /// Parse_s the L s2 c_ ask premier ok.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_LS2C_AskPremierOK(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtIntList remainVcIDList_;
            METHODS.PtIntList_Read(os, out remainVcIDList_);
            PtCntUserRoleInfo dstRoleInfo_;
            METHODS.PtCntUserRoleInfo_Read(os, out dstRoleInfo_);
            PtCntUserDogList userDogList_;
            METHODS.PtCntUserDogList_Read(os, out userDogList_);
            long gameid_ = os.ReadLong();
			receiver.On_LS2C_AskPremierOK(remainVcIDList_, dstRoleInfo_, userDogList_, gameid_, sessionID);
        }

        /// <summary>
        /// Parse_s the FS 2 c_ premier over fail.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_FS2C_PremierOverFail(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtKeyValueInfo failInfo_;
            METHODS.PtKeyValueInfo_Read(os, out failInfo_);
            long premierid_ = os.ReadLong();
            byte result_ = os.ReadByte();
            byte fightEval_ = os.ReadByte();
			receiver.On_FS2C_PremierOverFail(failInfo_, premierid_, result_, fightEval_, sessionID);
        }

        /// <summary>
        /// Parse_s the L s2 c_ premier over ok.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_LS2C_PremierOverOK(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            long premierid_ = os.ReadLong();
            byte result_ = os.ReadByte();
            byte fighteval_ = os.ReadByte();
            PtIntKeyValueList gameEarnValues_;
            METHODS.PtIntKeyValueList_Read(os, out gameEarnValues_);
            int fightExp_ = os.ReadInt();
            int fightPoint_ = os.ReadInt();
            int coin_ = os.ReadInt();
            PtCntUserGoodsList goodsList_;
            METHODS.PtCntUserGoodsList_Read(os, out goodsList_);
			receiver.On_LS2C_PremierOverOK(premierid_, result_, fighteval_, gameEarnValues_, fightExp_, fightPoint_, coin_, goodsList_, sessionID);
        }

        /// <summary>
        /// Parse_s the L s2 c_ ask rob fail.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_LS2C_AskRobFail(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtKeyValueInfo failInfo_;
            METHODS.PtKeyValueInfo_Read(os, out failInfo_);
            int dstuserid_ = os.ReadInt();
			receiver.On_LS2C_AskRobFail(failInfo_, dstuserid_, sessionID);
        }

        /// <summary>
        /// Parse_s the L s2 c_ ask rob ok.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_LS2C_AskRobOK(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtIntList remainVcIDList_;
            METHODS.PtIntList_Read(os, out remainVcIDList_);
            PtCntUserRoleInfo dstRoleInfo_;
            METHODS.PtCntUserRoleInfo_Read(os, out dstRoleInfo_);
            PtCntUserDogList userDogList_;
            METHODS.PtCntUserDogList_Read(os, out userDogList_);
            long gameid_ = os.ReadLong();
            int needCoin_ = os.ReadInt();
            string arrestSecond_ = os.ReadString();
			receiver.On_LS2C_AskRobOK(remainVcIDList_, dstRoleInfo_, userDogList_, gameid_, needCoin_, arrestSecond_, sessionID);
        }

        /// <summary>
        /// Parse_s the L s2 c_ rob over ok.
        /// </summary>
        /// <param name="receiver">The receiver.</param>
        /// <param name="os">The os.</param>
        public static void __parse_LS2C_RobOverOK(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            long gameid_ = os.ReadLong();
            byte result_ = os.ReadByte();
            byte fighteval_ = os.ReadByte();
            int getFreshed_ = os.ReadInt();
			receiver.On_LS2C_RobOverOK(gameid_, result_, fighteval_, getFreshed_, sessionID);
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
				case 2003 :
					__parse_LS2C_AskPremierFail ( receiver, os, sessionID );
					return true;
				case 2007 :
					__parse_LS2C_AskPremierOK ( receiver, os, sessionID );
					return true;
				case 2264 :
					__parse_FS2C_PremierOverFail ( receiver, os, sessionID );
					return true;
				case 2265 :
					__parse_LS2C_PremierOverOK ( receiver, os, sessionID );
					return true;
				case 2719 :
					__parse_LS2C_AskRobFail ( receiver, os, sessionID );
					return true;
				case 2720 :
					__parse_LS2C_AskRobOK ( receiver, os, sessionID );
					return true;
				case 2724 :
					__parse_LS2C_RobOverOK ( receiver, os, sessionID );
					return true;
			}
			return false;
		}
		#endregion 
	}	// class
}	// namespace
