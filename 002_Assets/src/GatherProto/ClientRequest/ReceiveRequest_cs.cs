/*
 * Decodes gather replies from the server. Parse reads a leading short message ID and dispatches to
 * one __parse method, which reads that message's fields from the same OutStream in wire order and
 * passes them, with the session ID, to one IReceiveRequest callback. Every failure reply starts
 * with a PtKeyValueInfo reason and then repeats the fields of the request that failed. Success
 * replies to requests that carry fields repeat those fields first and then add result values.
 */
using VirtualWorld;

namespace protocol.GatherProto.ClientRequest
{
	public sealed class ReceiveRequest
	{
		public ReceiveRequest ()
		{
		}
		
		#region __parse
		/// <summary>
		/// Reads the reason first, then the four fields C2LS_CollectSmallAnimalInPark sent, in the
		/// order it wrote them.
		/// </summary>
		public static void __parse_LS2C_CollectSmallAnimalInParkFail (IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtKeyValueInfo reason;
			METHODS.PtKeyValueInfo_Read (os, out reason);
			int userdogid = os.ReadInt ();
			int regionID = os.ReadInt ();
			int captureToolID = os.ReadInt ();
			byte canUseCash = os.ReadByte ();
			receiver.On_LS2C_CollectSmallAnimalInParkFail (reason, userdogid, regionID, captureToolID, canUseCash, sessionID);
		}
		public static void __parse_LS2C_CollectSmallAnimalInParkOK (IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The success reply repeats the same four request fields before three result ints, so
			// skipping or reordering a read would hand cash, vk_gold and vk_exp shifted values.
			int userdogid = os.ReadInt ();
			int regionID = os.ReadInt ();
			int captureToolID = os.ReadInt ();
			byte canUseCash = os.ReadByte ();
			int cash = os.ReadInt ();
			int vk_gold = os.ReadInt ();
			int vk_exp = os.ReadInt ();
			receiver.On_LS2C_CollectSmallAnimalInParkOK (userdogid, regionID, captureToolID, canUseCash, cash, vk_gold, vk_exp, sessionID);
		}
		public static void __parse_LS2C_GetSmallAnimalAppearInHomeFail (IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtKeyValueInfo reason;
			METHODS.PtKeyValueInfo_Read (os, out reason);
			receiver.On_LS2C_GetSmallAnimalAppearInHomeFail (reason, sessionID);
		}
		public static void __parse_LS2C_GetSmallAnimalAppearInHomeOK (IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// This reply carries only one int, forwarded to the receiver as cdTime.
			int cdTime = os.ReadInt ();
			receiver.On_LS2C_GetSmallAnimalAppearInHomeOK (cdTime, sessionID);
		}
		public static void __parse_LS2C_CaptureSmallAnimalInHomeFail (IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtKeyValueInfo reason;
			METHODS.PtKeyValueInfo_Read (os, out reason);
			int userdogid = os.ReadInt ();
			int gatherItemID = os.ReadInt ();
			receiver.On_LS2C_CaptureSmallAnimalInHomeFail (reason, userdogid, gatherItemID, sessionID);
		}
		public static void __parse_LS2C_CaptureSmallAnimalInHomeOK (IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The two ints sent by C2LS_CaptureSmallAnimalInHome come back first, followed by exp
			// and a goods list read by METHODS.
			int userdogid = os.ReadInt ();
			int gatherItemID = os.ReadInt ();
			int exp = os.ReadInt ();
			PtCntUserGoodsList usergoodslist;
			METHODS.PtCntUserGoodsList_Read (os, out usergoodslist);
			receiver.On_LS2C_CaptureSmallAnimalInHomeOK (userdogid, gatherItemID, exp, usergoodslist, sessionID);
		}
		public static void __parse_LS2C_GetGarbageCleanTimeFail (IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtKeyValueInfo reason;
			METHODS.PtKeyValueInfo_Read (os, out reason);
			receiver.On_LS2C_GetGarbageCleanTimeFail (reason, sessionID);
		}
		//查询垃圾清理倒计时时间成功
		public static void __parse_LS2C_GetGarbageCleanTimeOK (IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The request sends no fields, so this reply holds only the key/value list, forwarded
			// unchanged.
			PtKeyValueList kvlist;
			METHODS.PtKeyValueList_Read (os, out kvlist);
			receiver.On_LS2C_GetGarbageCleanTimeOK (kvlist, sessionID);
		}
		public static void __parse_LS2C_CleanGarbageFail (IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtKeyValueInfo reason;
			METHODS.PtKeyValueInfo_Read (os, out reason);
			byte garbagePos = os.ReadByte ();
			int cleangoodsid = os.ReadInt ();
			string cleangoodsuniqueid = os.ReadString ();
			receiver.On_LS2C_CleanGarbageFail (reason, garbagePos, cleangoodsid, cleangoodsuniqueid, sessionID);
		}
		//清理垃圾省成功
		public static void __parse_LS2C_CleanGarbageOK (IReceiveRequest receiver, OutStream os, int sessionID)
		{
			byte garbagePos = os.ReadByte ();
			int cleangoodsid = os.ReadInt ();
			string cleangoodsuniqueid = os.ReadString ();
			// exp and vk_exp follow the string, so they are only read correctly if ReadString
			// consumes exactly the bytes WriteString produced in C2LS_CleanGarbage.
			int exp = os.ReadInt ();
			int vk_exp = os.ReadInt ();
			receiver.On_LS2C_CleanGarbageOK (garbagePos, cleangoodsid, cleangoodsuniqueid, exp, vk_exp, sessionID);
		}
		
		//设置狗捡垃圾省失败
		public static void __parse_LS2C_DogFlipGarbageFail (IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtKeyValueInfo reason;
			METHODS.PtKeyValueInfo_Read (os, out reason);
			int userdogID = os.ReadInt ();
			byte garbagePos = os.ReadByte ();
			receiver.On_LS2C_DogFlipGarbageFail (reason, userdogID, garbagePos, sessionID);
		}
		//设置狗捡垃圾省成功
		public static void __parse_LS2C_DogFlipGarbageOK (IReceiveRequest receiver, OutStream os, int sessionID)
		{
			int userdogID = os.ReadInt ();
			byte garbagePos = os.ReadByte ();
			// 1是设置收养会捡，0是取消
			byte isSet = os.ReadByte ();
			// shangxian follows isSet and is passed on as a raw byte without any range check.
			byte shangxian = os.ReadByte ();
			receiver.On_LS2C_DogFlipGarbageOK (userdogID, garbagePos, isSet, shangxian, sessionID);
		}
		
		//设置串门狗捡垃圾省失败
		public static void __parse_LS2C_CurbDogFlipGarbageFail (IReceiveRequest receiver, OutStream os, int sessionID)
		{
			PtKeyValueInfo reason;
			METHODS.PtKeyValueInfo_Read (os, out reason);
			int curbdogID = os.ReadInt ();
			byte garbagePos = os.ReadByte ();
			receiver.On_LS2C_CurbDogFlipGarbageFail (reason, curbdogID, garbagePos, sessionID);
		}
		//设置串门狗捡垃圾省成功
		public static void __parse_LS2C_CurbDogFlipGarbageOK (IReceiveRequest receiver, OutStream os, int sessionID)
		{
			// The first int is named curbDogUniqueID here but curbdogID in the failure parser;
			// both read it from the same position, right after the message ID.
			int curbDogUniqueID = os.ReadInt ();
			byte garbagePos = os.ReadByte ();
			byte isSet = os.ReadByte ();
			byte shangxian = os.ReadByte ();
			receiver.On_LS2C_CurbDogFlipGarbageOK (curbDogUniqueID, garbagePos, isSet, shangxian, sessionID);
		}
		
		
		#endregion __parse
		
		/// <summary>
		/// Each reply ID lies just above its request ID: for example C2LS_CleanGarbage writes 2699,
		/// and its replies are 0xA8C (2700) for failure and 0xA8D (2701) for success; in this file
		/// the failure ID always comes before the success ID.
		/// </summary>
		public static bool Parse (IReceiveRequest receiver, byte [] stream, int sessionID)
		{
			// A new OutStream is built over the byte array on each call, so nothing carries over
			// between messages.
			OutStream os = new OutStream (stream);
			short protocol_id = 0;
			protocol_id = os.ReadShort ();
			switch (protocol_id) {
			case 0x894:
				__parse_LS2C_CollectSmallAnimalInParkFail (receiver, os, sessionID);
				return true;
			case 0x895:
				__parse_LS2C_CollectSmallAnimalInParkOK (receiver, os, sessionID);
				return true;
			case 0x897:
				__parse_LS2C_GetSmallAnimalAppearInHomeFail (receiver, os, sessionID);
				return true;
			// This success ID is 0x89B (2203), not the next number after the 0x897 (2199) failure,
			// while the request C2LS_GetSmallAnimalAppearInHome writes 2198.
			case 0x89B:
				__parse_LS2C_GetSmallAnimalAppearInHomeOK (receiver, os, sessionID);
				return true;
			case 0x89D:
				__parse_LS2C_CaptureSmallAnimalInHomeFail (receiver, os, sessionID);
				return true;
			case 0x89E:
				__parse_LS2C_CaptureSmallAnimalInHomeOK (receiver, os, sessionID);
				return true;
				
			//查询垃圾清理时间失败
			case 0xA89:
				__parse_LS2C_GetGarbageCleanTimeFail (receiver, os, sessionID);
				return true;
			//查询垃圾清理时间成功
			case 0xA8A:
				__parse_LS2C_GetGarbageCleanTimeOK (receiver, os, sessionID);
				return true;
			//清理垃圾失败
			case 0xA8C:
				__parse_LS2C_CleanGarbageFail (receiver, os, sessionID);
				return true;
			//清理垃圾省成功
			case 0xA8D:
				__parse_LS2C_CleanGarbageOK (receiver, os, sessionID);
				return true;
				
			//设置狗捡垃圾省失败
			case 0xA8F:
				__parse_LS2C_DogFlipGarbageFail (receiver, os, sessionID);
				return true;
			//设置狗捡垃圾省成功
			case 0xA90:
				__parse_LS2C_DogFlipGarbageOK (receiver, os, sessionID);
				return true;
			
			//设置串门狗捡垃圾省失败
			case 0xA92:
				__parse_LS2C_CurbDogFlipGarbageFail (receiver, os, sessionID);
				return true;
			//设置串门狗捡垃圾省成功
			case 0xA93:
				__parse_LS2C_CurbDogFlipGarbageOK (receiver, os, sessionID);
				return true;
			}
			// Unrecognised IDs return false without reading further or calling the receiver.
			return false;
		}
	}
}
