/*
 * Builds outgoing gather request packets: each method writes its short message ID into a new
 * InStream, then its arguments in a fixed order that the matching reply parsers read back, and
 * returns the bytes.
 */
using VirtualWorld;

namespace protocol.GatherProto.ClientCallback
{
	public class SendCallback
	{
		public SendCallback ()
		{
		}
		
		/// <summary>
		/// The four fields written here come back in the same order in both the collect failure and
		/// success replies.
		/// </summary>
		public static byte[] C2LS_CollectSmallAnimalInPark (int userdogid, int regionID, int captureToolID, byte canUseCash)
		{
			InStream __os__ = new InStream ();
			__os__.WriteShort (2195);
			__os__.WriteInt (userdogid);
			__os__.WriteInt (regionID);
			__os__.WriteInt (captureToolID);
			__os__.WriteByte (canUseCash);
			return __os__.GetByteStream ();
		}
		
		public static byte[] C2LS_GetSmallAnimalAppearInHome ()
		{
			InStream __os__ = new InStream ();
			__os__.WriteShort (2198);
			return __os__.GetByteStream ();
		}
		
		public static byte[] C2LS_CaptureSmallAnimalInHome (int userdogid, int gatherItemID)
		{
			InStream __os__ = new InStream ();
			__os__.WriteShort (2204);
			__os__.WriteInt (userdogid);
			__os__.WriteInt (gatherItemID);
			return __os__.GetByteStream ();
		}
		
		//查询垃圾清理时间
		public static byte [] C2LS_GetGarbageCleanTime ()
		{
			InStream __os__ = new InStream ();
			__os__.WriteShort (2696);
			return __os__.GetByteStream ();
		}
		
		//清理垃圾
		public static byte [] C2LS_CleanGarbage (byte garbagePos, int cleangoodsid, string cleangoodsuniqueid)
		{
			InStream __os__ = new InStream ();
			__os__.WriteShort (2699);
			// The byte position is written before the int and the string, and both clean-garbage
			// replies read them back in that order.
			__os__.WriteByte (garbagePos);
			// 垃圾剪掉的玩家物品条目ID
			__os__.WriteInt (cleangoodsid);
			// 垃圾剪掉的玩家物品条目ID，客户端给的
			__os__.WriteString (cleangoodsuniqueid);
			return __os__.GetByteStream ();
		}
		
		//设置狗捡垃圾省
		public static byte [] C2LS_DogFlipGarbage (int userdogid, byte garbagePos)
		{
			InStream __os__ = new InStream ();
			__os__.WriteShort (2702);
			//狗的ID
			__os__.WriteInt (userdogid);
			// 1-5垃圾的位置,0为取消
			__os__.WriteByte (garbagePos);
			return __os__.GetByteStream ();
		}
		
		//设置串门狗捡垃圾省
		public static byte [] C2LS_CurbDogFlipGarbage (int userdogid, byte garbagePos)
		{
			InStream __os__ = new InStream ();
			// Same layout as C2LS_DogFlipGarbage, one int then one byte, under a different message
			// ID.
			__os__.WriteShort (2705);
			//串门狗狗ID
			__os__.WriteInt (userdogid);
			// 1-5垃圾的位置,0为取消
			__os__.WriteByte (garbagePos);
			return __os__.GetByteStream ();
		}
		
	}
}
