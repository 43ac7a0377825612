using VirtualWorld;
using protocol;

namespace protocol.MarryProto.ClientCallback {
    /// <summary>
	/// Class SendCallback.
	/// </summary>
	public class SendCallback{
		#region CLIENT->SERVER CALLBACK
        /// <summary>
		/// Cs the 2 ls_ dog make proposal.
		/// </summary>
		/// <param name="myuserdogid">My userdogid.</param>
		/// <param name="targetuserid">The targetuserid.</param>
		/// <param name="targetuserdogid">The targetuserdogid.</param>
		public static byte[] C2LS_DogMakeProposal(int myuserdogid, int targetuserid, int targetuserdogid) {
			InStream _is = new InStream();
			_is.WriteShort(2589);
			_is.WriteInt(myuserdogid);
			_is.WriteInt(targetuserid);
			_is.WriteInt(targetuserdogid);

			return _is.GetByteStream();
		}

		/// <summary>
		/// Cs the 2 ls_ audit make proposal.
		/// </summary>
		/// <param name="myuserdogid">My userdogid.</param>
		/// <param name="applyuserid">The applyuserid.</param>
		/// <param name="applyuserdogid">The applyuserdogid.</param>
		/// <param name="auditresult">The auditresult.</param>
		public static byte[] C2LS_AuditMakeProposal(int myuserdogid, int applyuserid, int applyuserdogid, byte auditresult) {
			InStream _is = new InStream();
			_is.WriteShort(2601);
			_is.WriteInt(myuserdogid);
			_is.WriteInt(applyuserid);
			_is.WriteInt(applyuserdogid);
			_is.WriteByte(auditresult);

			return _is.GetByteStream();
		}

		/// <summary>
		/// Cs the 2 ls_ get mate info.
		/// </summary>
		/// <param name="myuserdogid">My userdogid.</param>
		public static byte[] C2LS_GetMateInfo(int myuserdogid) {
			InStream _is = new InStream();
			_is.WriteShort(2680);
			_is.WriteInt(myuserdogid);

			return _is.GetByteStream();
		}

		/// <summary>
		/// Cs the 2 ls_ get others dog info.
		/// </summary>
		/// <param name="targetuserid">The targetuserid.</param>
		/// <param name="targetuserdogid">The targetuserdogid.</param>
		/// <param name="forwhat">For what.</param>
		public static byte[] C2LS_GetOthersDogInfo(int targetuserid, int targetuserdogid, string forwhat) {
			InStream _is = new InStream();
			_is.WriteShort(3123);
			_is.WriteInt(targetuserid);
			_is.WriteInt(targetuserdogid);
			_is.WriteString(forwhat);

			return _is.GetByteStream();
		}

		/// <summary>
		/// Cs the 2 ls_ dog break marriage.
		/// </summary>
		/// <param name="myuserdogid">My userdogid.</param>
		/// <param name="targetuserid">The targetuserid.</param>
		/// <param name="targetuserdogid">The targetuserdogid.</param>
		public static byte[] C2LS_DogBreakMarriage(int myuserdogid, int targetuserid, int targetuserdogid) {
			InStream _is = new InStream();
			_is.WriteShort(2616);
			_is.WriteInt(myuserdogid);
			_is.WriteInt(targetuserid);
			_is.WriteInt(targetuserdogid);

			return _is.GetByteStream();
		}

		/// <summary>
		/// Cs the 2 ls_ dog copulation.
		/// </summary>
		/// <param name="myuserdogid">My userdogid.</param>
		/// <param name="targetuserid">The targetuserid.</param>
		/// <param name="targetuserdogid">The targetuserdogid.</param>
		/// <param name="philtregoodsid">The philtregoodsid.</param>
		/// <param name="canusecash">The canusecash.</param>
		public static byte[] C2LS_DogCopulation(int myuserdogid, int targetuserid, int targetuserdogid, int philtregoodsid, byte canusecash) {
			InStream _is = new InStream();
			_is.WriteShort(2623);
			_is.WriteInt(myuserdogid);
			_is.WriteInt(targetuserid);
			_is.WriteInt(targetuserdogid);
			_is.WriteInt(philtregoodsid);
			_is.WriteByte(canusecash);

			return _is.GetByteStream();
		}

		/// <summary>
		/// Cs the 2 ms_ get baby dog.
		/// </summary>
		public static byte[] C2MS_GetBabyDog() {
			InStream _is = new InStream();
			_is.WriteShort(2641);

			return _is.GetByteStream();
		}

		/// <summary>
		/// Cs the 2 ms_ take in baby dog.
		/// </summary>
		/// <param name="babyDogID">The baby dog ID.</param>
		public static byte[] C2MS_TakeInBabyDog(long babyDogID) {
			InStream _is = new InStream();
			_is.WriteShort(2643);
			_is.WriteLong(babyDogID);
			
			return _is.GetByteStream();
		}

        /// <summary>
        /// Cs the 2 ms_ take in dog soul.
        /// </summary>
        /// <param name="babyDogID">The baby dog ID.</param>
        public static byte[] C2MS_TakeInDogSoul(long babyDogID)
        {
            InStream _is = new InStream();
            _is.WriteShort(3147);
            _is.WriteLong(babyDogID);

            return _is.GetByteStream();
        }

		/// <summary>
		/// Cs the 2 ms_ exchange baby dog.
		/// </summary>
		/// <param name="exchangeCode">The exchange code.</param>
		public static byte [] C2MS_ExchangeBabyDog(string exchangeCode){
			
			InStream _is = new InStream();

			_is.WriteShort(2649);
			_is.WriteString(exchangeCode);
			
			return _is.GetByteStream();
		}

        /// <summary>
        /// Cs the 2 ms_ exchange dog soul.
        /// </summary>
        /// <param name="exchangeCode">The exchange code.</param>
        public static byte[] C2MS_ExchangeDogSoul(string exchangeCode)
        {

            InStream _is = new InStream();

            _is.WriteShort(3153);
            _is.WriteString(exchangeCode);

            return _is.GetByteStream();
        }

		/// <summary>
		/// Cs the 2 ls_ dog medicine abortion.
		/// </summary>
		/// <param name="myuserdogid">My userdogid.</param>
		/// <param name="targetuserid">The targetuserid.</param>
		/// <param name="targetuserdogid">The targetuserdogid.</param>
		/// <param name="medicinegoodsid">The medicinegoodsid.</param>
		public static byte[] C2LS_DogMedicineAbortion(int myuserdogid, int targetuserid, int targetuserdogid, int medicinegoodsid) {
			InStream _is = new InStream();
			_is.WriteShort(2838);
			_is.WriteInt(myuserdogid);
			_is.WriteInt(targetuserid);
			_is.WriteInt(targetuserdogid);
			_is.WriteInt(medicinegoodsid);

			return _is.GetByteStream();
		}
		#endregion
	}	// class
}	// namespace
