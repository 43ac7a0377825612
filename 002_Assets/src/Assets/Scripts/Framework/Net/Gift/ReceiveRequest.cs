/*
 * Decodes one incoming server message held in a byte array and turns it into a single typed call
 * on an IReceiveRequest receiver. Parse wraps the array in a VirtualWorld.OutStream, reads a
 * leading short message id and switches on it to one __parse_ method. That method pulls its fields
 * from the same stream in a fixed order: composite structures through METHODS readers and scalars
 * through OutStream primitives. It then calls the matching On_ handler with those values and the
 * sessionID it was given. No state survives a call, and an id with no case makes Parse return
 * false without touching the receiver.
 */
namespace protocol.MallProto.ClientRequest
{
	/// <summary>
	/// Holds only static methods and no fields, so one set of parsers serves every receiver and
	/// session; the receiver and stream are passed in on each call rather than stored.
	/// </summary>
	public sealed class ReceiveRequest
	{
		/// <summary>
		/// The body after the id is exactly one PtCntDogMallList, with no scalars before or after
		/// it, so METHODS.PtCntDogMallList_Read consumes everything this parser reads and fills the
		/// out variable before the receiver sees it.
		/// </summary>
		public static void __parse_LS2C_OpenDogMallResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtCntDogMallList mallList;
			METHODS.PtCntDogMallList_Read(os,out mallList);
			receiver.On_LS2C_OpenDogMallResult( mallList, sessionID);
		}
		/// <summary>
		/// Failure layouts in this class open with a PtKeyValueInfo block read before any scalar.
		/// Here it is followed by an int, a string, a byte and an EnumMoneyType. Every read
		/// advances the shared stream, so the calls must follow the sender's write order exactly:
		/// reading dogPrice before dogID would take the int's bytes as the start of the string and
		/// shift every later field.
		/// </summary>
		public static void __parse_LS2C_BuyDogFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int dogID = os.ReadInt();
			string dogPrice = os.ReadString();
			byte cropusStarNum = os.ReadByte();
			// The money type goes through a METHODS reader rather than ReadByte or ReadInt, so its
			// size on the wire is set by that reader and the handler receives the enum type
			// directly.
			EnumMoneyType moneyType;
			METHODS.EnumMoneyType_Read(os,out moneyType);
			receiver.On_LS2C_BuyDogFail( keyValue, dogID, dogPrice, cropusStarNum, moneyType, sessionID);
		}
		/// <summary>
		/// The success layout has no PtKeyValueInfo, and the dog comes as a full PtCntUserDogInfo
		/// rather than an id. chestSum and fosterSum are read as single bytes, so they can only
		/// carry 0 to 255.
		/// </summary>
		public static void __parse_LS2C_BuyDogOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtCntUserDogInfo dogInfo;
			METHODS.PtCntUserDogInfo_Read(os,out dogInfo);
			string dogPrice = os.ReadString();
			byte chestSum = os.ReadByte();
			byte fosterSum = os.ReadByte();
			receiver.On_LS2C_BuyDogOK( dogInfo, dogPrice, chestSum, fosterSum, sessionID);
		}
		/// <summary>
		/// Failure for opening a dog chest: the PtKeyValueInfo block, then an int id and a price
		/// string. The success layout below reads its fields in a different order.
		/// </summary>
		public static void __parse_LS2C_OpenDogChestFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int lID = os.ReadInt();
			string addPrice = os.ReadString();
			receiver.On_LS2C_OpenDogChestFail( keyValue, lID, addPrice, sessionID);
		}
		/// <summary>
		/// openType is read before the PtCntUserDogInfo here, which is the reverse of the usual
		/// order of struct first, scalars after. This ordering has to match the sender.
		/// </summary>
		public static void __parse_LS2C_OpenDogChestOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			byte openType = os.ReadByte();
			PtCntUserDogInfo dogInfo;
			METHODS.PtCntUserDogInfo_Read(os,out dogInfo);
			string addPrice = os.ReadString();
			byte fosterSum = os.ReadByte();
			receiver.On_LS2C_OpenDogChestOK( openType, dogInfo, addPrice, fosterSum, sessionID);
		}
		/// <summary>
		/// Two scalars come before the goods list: an int level and a time string. The time string
		/// is passed on raw, because no date parsing happens in this class.
		/// </summary>
		public static void __parse_LS2C_OpenGoodsMallResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int lastOpenVipLv = os.ReadInt();
			string lastOpenTime = os.ReadString();
			PtCntGoodsMallList mallList;
			METHODS.PtCntGoodsMallList_Read(os,out mallList);
			receiver.On_LS2C_OpenGoodsMallResult( lastOpenVipLv, lastOpenTime, mallList, sessionID);
		}
		/// <summary>
		/// Unlike the dog purchase failure, which carries its price as a string, this one reads
		/// lPrice with ReadInt. Each field's reader type has to match what the sender wrote; using
		/// the wrong one would shift the rest of the message.
		/// </summary>
		public static void __parse_LS2C_BuyGoodsFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int lID = os.ReadInt();
			int lPrice = os.ReadInt();
			int buySum = os.ReadInt();
			EnumMoneyType moneyType;
			METHODS.EnumMoneyType_Read(os,out moneyType);
			receiver.On_LS2C_BuyGoodsFail( keyValue, lID, lPrice, buySum, moneyType, sessionID);
		}
		/// <summary>
		/// sumPrice comes first as an int, then the PtCntUserGoodsList, then a one-byte
		/// goodsNewType after the list. That last read only lines up if the list reader consumes
		/// exactly the bytes the list occupies.
		/// </summary>
		public static void __parse_LS2C_BuyGoodsOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int sumPrice = os.ReadInt();
			PtCntUserGoodsList buyGoodsList;
			METHODS.PtCntUserGoodsList_Read(os,out buyGoodsList);
			byte goodsNewType = os.ReadByte();
			receiver.On_LS2C_BuyGoodsOK( sumPrice, buyGoodsList, goodsNewType, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block, two int ids, then a payment string.
		/// </summary>
		public static void __parse_LS2C_BuyDogBonesFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int dogId = os.ReadInt();
			int goodsId = os.ReadInt();
			string payment = os.ReadString();
			receiver.On_LS2C_BuyDogBonesFail( keyValue, dogId, goodsId, payment, sessionID);
		}
		/// <summary>
		/// Five scalars in a fixed order: three ints around a payment string, then two more ints.
		/// </summary>
		public static void __parse_LS2C_BuyDogBonesOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int goodsId = os.ReadInt();
			int score = os.ReadInt();
			string payment = os.ReadString();
			int addCompanionShip = os.ReadInt();
			int buySum = os.ReadInt();
			receiver.On_LS2C_BuyDogBonesOK( goodsId, score, payment, addCompanionShip, buySum, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block, then an int box id and the box price as a
		/// string.
		/// </summary>
		public static void __parse_LS2C_OpenChestFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int boxID = os.ReadInt();
			string boxPrice = os.ReadString();
			receiver.On_LS2C_OpenChestFail( keyValue, boxID, boxPrice, sessionID);
		}
		/// <summary>
		/// Two int ids come first, then a PtCntUserGoodsList. This list reader is also used by
		/// several other success parsers.
		/// </summary>
		public static void __parse_LS2C_OpenChestOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int boxID = os.ReadInt();
			int goodsID = os.ReadInt();
			PtCntUserGoodsList userGoodsList;
			METHODS.PtCntUserGoodsList_Read(os,out userGoodsList);
			receiver.On_LS2C_OpenChestOK( boxID, goodsID, userGoodsList, sessionID);
		}
		/// <summary>
		/// Failure for opening a goods set: the PtKeyValueInfo block, an int set id and a price
		/// string.
		/// </summary>
		public static void __parse_LS2C_OpenGoodsSetFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int goodsSetID = os.ReadInt();
			string setPrice = os.ReadString();
			receiver.On_LS2C_OpenGoodsSetFail( keyValue, goodsSetID, setPrice, sessionID);
		}
		/// <summary>
		/// Carries only a PtCntUserGoodsList, so the handler gets no set id back. It has to rely on
		/// its own pending request or on sessionID to relate the reply.
		/// </summary>
		public static void __parse_LS2C_OpenGoodsSetOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtCntUserGoodsList buyGoodsList;
			METHODS.PtCntUserGoodsList_Read(os,out buyGoodsList);
			receiver.On_LS2C_OpenGoodsSetOK( buyGoodsList, sessionID);
		}
		/// <summary>
		/// The failure echoes the current count as curBuyNum, read after a one-byte type.
		/// </summary>
		public static void __parse_LS2C_GoodsExchangeFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int goodsId = os.ReadInt();
			byte type = os.ReadByte();
			int curBuyNum = os.ReadInt();
			receiver.On_LS2C_GoodsExchangeFail( keyValue, goodsId, type, curBuyNum, sessionID);
		}
		/// <summary>
		/// Same shape as the failure layout without the PtKeyValueInfo block, except that the last
		/// int is passed as leftBuyNum rather than the current count.
		/// </summary>
		public static void __parse_LS2C_GoodsExchangeOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int goodsId = os.ReadInt();
			byte type = os.ReadByte();
			int leftBuyNum = os.ReadInt();
			receiver.On_LS2C_GoodsExchangeOK( goodsId, type, leftBuyNum, sessionID);
		}
		/// <summary>
		/// Mirrors the goods exchange failure layout: the PtKeyValueInfo block, an int id, a byte
		/// type, then an int count.
		/// </summary>
		public static void __parse_LS2C_DogExchangeFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int dogId = os.ReadInt();
			byte type = os.ReadByte();
			int curExchangeNum = os.ReadInt();
			receiver.On_LS2C_DogExchangeFail( keyValue, dogId, type, curExchangeNum, sessionID);
		}
		/// <summary>
		/// After the three scalars comes a full PtCntUserDogInfo, so the handler gets the updated
		/// dog record as well as the remaining count.
		/// </summary>
		public static void __parse_LS2C_DogExchangeOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int dogId = os.ReadInt();
			byte type = os.ReadByte();
			int leftExchangeNum = os.ReadInt();
			PtCntUserDogInfo dogInfo;
			METHODS.PtCntUserDogInfo_Read(os,out dogInfo);
			receiver.On_LS2C_DogExchangeOK( dogId, type, leftExchangeNum, dogInfo, sessionID);
		}
		/// <summary>
		/// In this pair the success id (1705) is one below the failure id (1706), the reverse of
		/// most pairs here. pageCount and pageCurrent are bytes, which limits both to 0–255.
		/// </summary>
		public static void __parse_LS2C_GetGoodsExpiredLogListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			byte pageCount = os.ReadByte();
			byte pageCurrent = os.ReadByte();
			PtCntUserGameLogList userGameLogList;
			METHODS.PtCntUserGameLogList_Read(os,out userGameLogList);
			receiver.On_LS2C_GetGoodsExpiredLogListOK( pageCount, pageCurrent, userGameLogList, sessionID);
		}
		/// <summary>
		/// The failure layout echoes only pageCurrent after the PtKeyValueInfo block, with no page
		/// count.
		/// </summary>
		public static void __parse_LS2C_GetGoodsExpiredLogListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			byte pageCurrent = os.ReadByte();
			receiver.On_LS2C_GetGoodsExpiredLogListFail( keyValue, pageCurrent, sessionID);
		}
		/// <summary>
		/// The failure layout is the PtKeyValueInfo block followed by the same three fields the
		/// success message carries.
		/// </summary>
		public static void __parse_LS2C_RecoveryGoodsFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int userGoodsId = os.ReadInt();
			string remark = os.ReadString();
			int rebateCowry = os.ReadInt();
			receiver.On_LS2C_RecoveryGoodsFail( keyValue, userGoodsId, remark, rebateCowry, sessionID);
		}
		/// <summary>
		/// Same three fields as the failure layout, in the same order: int id, remark string, int
		/// rebate.
		/// </summary>
		public static void __parse_LS2C_RecoveryGoodsOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int userGoodsId = os.ReadInt();
			string remark = os.ReadString();
			int rebateCowry = os.ReadInt();
			receiver.On_LS2C_RecoveryGoodsOK( userGoodsId, remark, rebateCowry, sessionID);
		}
		/// <summary>
		/// Failure for renewing goods: the PtKeyValueInfo block, an int id passed as userGoodsId,
		/// and a remark string.
		/// </summary>
		public static void __parse_LS2C_RenewGoodsFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int userGoodsId = os.ReadInt();
			string remark = os.ReadString();
			receiver.On_LS2C_RenewGoodsFail( keyValue, userGoodsId, remark, sessionID);
		}
		/// <summary>
		/// The first int is passed on as mallGoodsId. The failure carries userGoodsId instead, so a
		/// handler matching the two should not assume they hold the same id.
		/// </summary>
		public static void __parse_LS2C_RenewGoodsOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int mallGoodsId = os.ReadInt();
			string remark = os.ReadString();
			receiver.On_LS2C_RenewGoodsOK( mallGoodsId, remark, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block, two int ids, then a remark string.
		/// </summary>
		public static void __parse_LS2C_RenewEquipForDogFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int userDogId = os.ReadInt();
			int equipId = os.ReadInt();
			string remark = os.ReadString();
			receiver.On_LS2C_RenewEquipForDogFail( keyValue, userDogId, equipId, remark, sessionID);
		}
		/// <summary>
		/// Two strings come one after the other, lDate then remark. Both use ReadString, so
		/// swapping them would still compile and run but would hand the handler mislabeled values.
		/// </summary>
		public static void __parse_LS2C_RenewEquipForDogOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int userDogId = os.ReadInt();
			int equipId = os.ReadInt();
			string lDate = os.ReadString();
			string remark = os.ReadString();
			receiver.On_LS2C_RenewEquipForDogOK( userDogId, equipId, lDate, remark, sessionID);
		}
		/// <summary>
		/// Failure for renewing all of a dog's equipment: the PtKeyValueInfo block and the dog id
		/// only.
		/// </summary>
		public static void __parse_LS2C_RenewAllEquipForDogFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int userDogId = os.ReadInt();
			receiver.On_LS2C_RenewAllEquipForDogFail( keyValue, userDogId, sessionID);
		}
		/// <summary>
		/// The only field is the dog id, so the handler gets no per-item detail.
		/// </summary>
		public static void __parse_LS2C_RenewAllEquipForDogOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int userDogId = os.ReadInt();
			receiver.On_LS2C_RenewAllEquipForDogOK( userDogId, sessionID);
		}
		/// <summary>
		/// roomType is read with ReadShort, unlike the int ids elsewhere. It comes right after the
		/// PtKeyValueInfo block and before furnitureId.
		/// </summary>
		public static void __parse_LS2C_RenewFurnitureForRoomFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			short roomType = os.ReadShort();
			int furnitureId = os.ReadInt();
			string remark = os.ReadString();
			receiver.On_LS2C_RenewFurnitureForRoomFail( keyValue, roomType, furnitureId, remark, sessionID);
		}
		/// <summary>
		/// Like the single-equipment renewal, two ReadString calls in a row (lDate, then remark)
		/// whose order must match the sender.
		/// </summary>
		public static void __parse_LS2C_RenewFurnitureForRoomOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			short roomType = os.ReadShort();
			int furnitureId = os.ReadInt();
			string lDate = os.ReadString();
			string remark = os.ReadString();
			receiver.On_LS2C_RenewFurnitureForRoomOK( roomType, furnitureId, lDate, remark, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block and the short roomType.
		/// </summary>
		public static void __parse_LS2C_RenewAllFurnitureForRoomFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			short roomType = os.ReadShort();
			receiver.On_LS2C_RenewAllFurnitureForRoomFail( keyValue, roomType, sessionID);
		}
		/// <summary>
		/// Only the short roomType is read.
		/// </summary>
		public static void __parse_LS2C_RenewAllFurnitureForRoomOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			short roomType = os.ReadShort();
			receiver.On_LS2C_RenewAllFurnitureForRoomOK( roomType, sessionID);
		}
		/// <summary>
		/// The card code string is echoed back after the PtKeyValueInfo block, so the handler can
		/// tell which entry failed.
		/// </summary>
		public static void __parse_LS2C_ExchangeActiveCardFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			string cardPass = os.ReadString();
			receiver.On_LS2C_ExchangeActiveCardFail( keyValue, cardPass, sessionID);
		}
		/// <summary>
		/// The card string comes first, then two ints and a PtCntUserGoodsList of what was granted.
		/// </summary>
		public static void __parse_LS2C_ExchangeActiveCardOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			string cardPass = os.ReadString();
			int exID = os.ReadInt();
			int metalNum = os.ReadInt();
			PtCntUserGoodsList userGoodsList;
			METHODS.PtCntUserGoodsList_Read(os,out userGoodsList);
			receiver.On_LS2C_ExchangeActiveCardOK( cardPass, exID, metalNum, userGoodsList, sessionID);
		}
		/// <summary>
		/// The failure echoes two strings, productID then receipt, after the PtKeyValueInfo block.
		/// Both are passed to the handler unchanged.
		/// </summary>
		public static void __parse_LS2C_BuyCashOnAppleFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			string productID = os.ReadString();
			string receipt = os.ReadString();
			receiver.On_LS2C_BuyCashOnAppleFail( keyValue, productID, receipt, sessionID);
		}
		/// <summary>
		/// waitNum and leftGold are read as strings, not ints, and are passed on unconverted. Any
		/// numeric use is left to the handler.
		/// </summary>
		public static void __parse_LS2C_BuyCashOnAppleOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			string lProductID = os.ReadString();
			int userGoodsID = os.ReadInt();
			int metalNum = os.ReadInt();
			string waitNum = os.ReadString();
			string leftGold = os.ReadString();
			receiver.On_LS2C_BuyCashOnAppleOK( lProductID, userGoodsID, metalNum, waitNum, leftGold, sessionID);
		}
		/// <summary>
		/// No failure parser in this class pairs with this id. The success layout is just two ints.
		/// </summary>
		public static void __parse_LS2C_BuyCashOnWebOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int cash = os.ReadInt();
			int wait = os.ReadInt();
			receiver.On_LS2C_BuyCashOnWebOK( cash, wait, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block and the one-byte flag that was requested.
		/// </summary>
		public static void __parse_LS2C_SetAgeControlFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			byte isAgeControl = os.ReadByte();
			receiver.On_LS2C_SetAgeControlFail( keyValue, isAgeControl, sessionID);
		}
		/// <summary>
		/// Byte flag, int reward, string, int time, in that order. NotifyAgeControl below reads the
		/// same four fields the same way, so changes to one layout usually need the same change to
		/// the other.
		/// </summary>
		public static void __parse_LS2C_SetAgeControlOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			byte isAgeControl = os.ReadByte();
			int rewardMetalNum = os.ReadInt();
			string waitNum = os.ReadString();
			int userGameTime = os.ReadInt();
			receiver.On_LS2C_SetAgeControlOK( isAgeControl, rewardMetalNum, waitNum, userGameTime, sessionID);
		}
		/// <summary>
		/// Same layout as SetAgeControlOK but under its own id (3099) and handler, so the receiver
		/// can tell a pushed notice from a reply.
		/// </summary>
		public static void __parse_LS2C_NotifyAgeControl(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			byte isAgeControl = os.ReadByte();
			int rewardMetalNum = os.ReadInt();
			string waitNum = os.ReadString();
			int userGameTime = os.ReadInt();
			receiver.On_LS2C_NotifyAgeControl( isAgeControl, rewardMetalNum, waitNum, userGameTime, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block and one int id.
		/// </summary>
		public static void __parse_LS2C_UnlockGoodsFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int id = os.ReadInt();
			receiver.On_LS2C_UnlockGoodsFail( keyValue, id, sessionID);
		}
		/// <summary>
		/// type is read as an int here, while the exchange parsers read their type as a byte. The
		/// two are not interchangeable on the wire.
		/// </summary>
		public static void __parse_LS2C_UnlockGoodsOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int id = os.ReadInt();
			int type = os.ReadInt();
			string leftFoodNum = os.ReadString();
			receiver.On_LS2C_UnlockGoodsOK( id, type, leftFoodNum, sessionID);
		}
		/// <summary>
		/// Same layout as the goods unlock failure: the PtKeyValueInfo block plus an int id.
		/// </summary>
		public static void __parse_LS2C_UnlockDogsFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int id = os.ReadInt();
			receiver.On_LS2C_UnlockDogsFail( keyValue, id, sessionID);
		}
		/// <summary>
		/// Same field shape as UnlockGoodsOK (int, int, string) but dispatched under its own id and
		/// handler.
		/// </summary>
		public static void __parse_LS2C_UnlockDogsOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int id = os.ReadInt();
			int type = os.ReadInt();
			string leftNum = os.ReadString();
			receiver.On_LS2C_UnlockDogsOK( id, type, leftNum, sessionID);
		}
		/// <summary>
		/// Like the dog mall result, the body is a single list structure read by its own METHODS
		/// reader.
		/// </summary>
		public static void __parse_LS2C_OpenPatternMallResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtCntPatternMallList mallList;
			METHODS.PtCntPatternMallList_Read(os,out mallList);
			receiver.On_LS2C_OpenPatternMallResult( mallList, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block and one int id.
		/// </summary>
		public static void __parse_LS2C_UnlockPatternsFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int lId = os.ReadInt();
			receiver.On_LS2C_UnlockPatternsFail( keyValue, lId, sessionID);
		}
		/// <summary>
		/// Int id, int type, then a count carried as a string, the same shape as the other unlock
		/// successes.
		/// </summary>
		public static void __parse_LS2C_UnlockPatternsOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int lId = os.ReadInt();
			int lType = os.ReadInt();
			string leftNum = os.ReadString();
			receiver.On_LS2C_UnlockPatternsOK( lId, lType, leftNum, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block, an int id and a price string.
		/// </summary>
		public static void __parse_LS2C_OpenDogShowNumFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int lID = os.ReadInt();
			string dogPrice = os.ReadString();
			receiver.On_LS2C_OpenDogShowNumFail( keyValue, lID, dogPrice, sessionID);
		}
		/// <summary>
		/// Ends with three consecutive byte counters (chestSum, fosterSum, showSum), each limited
		/// to 0–255. Their order is the only thing that tells them apart.
		/// </summary>
		public static void __parse_LS2C_OpenDogShowNumOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int lID = os.ReadInt();
			string dogPrice = os.ReadString();
			byte chestSum = os.ReadByte();
			byte fosterSum = os.ReadByte();
			byte showSum = os.ReadByte();
			receiver.On_LS2C_OpenDogShowNumOK( lID, dogPrice, chestSum, fosterSum, showSum, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block, an int, then a remark string.
		/// </summary>
		public static void __parse_LS2C_ActiveMemberFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int active = os.ReadInt();
			string remark = os.ReadString();
			receiver.On_LS2C_ActiveMemberFail( keyValue, active, remark, sessionID);
		}
		/// <summary>
		/// userPetInfo arrives as one string and is passed on unparsed. Any structure inside it is
		/// for the handler to decode.
		/// </summary>
		public static void __parse_LS2C_ActiveMemberOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int changeRank = os.ReadInt();
			string remark = os.ReadString();
			string userPetInfo = os.ReadString();
			receiver.On_LS2C_ActiveMemberOK( changeRank, remark, userPetInfo, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block, an int id and a message string.
		/// </summary>
		public static void __parse_LS2C_UseVrcameraFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int lExID = os.ReadInt();
			string lMsg = os.ReadString();
			receiver.On_LS2C_UseVrcameraFail( keyValue, lExID, lMsg, sessionID);
		}
		/// <summary>
		/// An int id, then a user info string passed through as-is.
		/// </summary>
		public static void __parse_LS2C_UseVrcameraOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int userTitleID = os.ReadInt();
			string userInfo = os.ReadString();
			receiver.On_LS2C_UseVrcameraOK( userTitleID, userInfo, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block, an int id and a remark string.
		/// </summary>
		public static void __parse_LS2C_UseARCardFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int exID = os.ReadInt();
			string remark = os.ReadString();
			receiver.On_LS2C_UseARCardFail( keyValue, exID, remark, sessionID);
		}
		/// <summary>
		/// An int and a user info string, passed on without decoding.
		/// </summary>
		public static void __parse_LS2C_UseARCardOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int ar = os.ReadInt();
			string userInfo = os.ReadString();
			receiver.On_LS2C_UseARCardOK( ar, userInfo, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block and one int id only.
		/// </summary>
		public static void __parse_LS2C_CashBuyGoldFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int exID = os.ReadInt();
			receiver.On_LS2C_CashBuyGoldFail( keyValue, exID, sessionID);
		}
		/// <summary>
		/// Three ints, then a one-byte pType, then an int pID. The byte sits between ints, so its
		/// width must match the sender or pID and everything after it would be misread.
		/// </summary>
		public static void __parse_LS2C_CashBuyGoldOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int waitCash = os.ReadInt();
			int leftCash = os.ReadInt();
			int leftGold = os.ReadInt();
			byte pType = os.ReadByte();
			int pID = os.ReadInt();
			receiver.On_LS2C_CashBuyGoldOK( waitCash, leftCash, leftGold, pType, pID, sessionID);
		}
		/// <summary>
		/// An int level is read before the PtLuckyDrawItemList.
		/// </summary>
		public static void __parse_LS2C_GetLuckyDrawItemListResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int lVipLv = os.ReadInt();
			PtLuckyDrawItemList itemList;
			METHODS.PtLuckyDrawItemList_Read(os,out itemList);
			receiver.On_LS2C_GetLuckyDrawItemListResult( lVipLv, itemList, sessionID);
		}
		/// <summary>
		/// The whole payload is one byte, passed as close with no interpretation here.
		/// </summary>
		public static void __parse_LS2C_QueryCntGiveCashCloseResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			byte close = os.ReadByte();
			receiver.On_LS2C_QueryCntGiveCashCloseResult( close, sessionID);
		}
		/// <summary>
		/// The failure echoes the target's int id and nickname string after the PtKeyValueInfo
		/// block.
		/// </summary>
		public static void __parse_LS2C_CntGiveCashFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int pID = os.ReadInt();
			string lNickName = os.ReadString();
			receiver.On_LS2C_CntGiveCashFail( keyValue, pID, lNickName, sessionID);
		}
		/// <summary>
		/// Same target id and nickname as the failure layout, then the remaining cash as an int.
		/// </summary>
		public static void __parse_LS2C_CntGiveCashOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int pID = os.ReadInt();
			string lNickName = os.ReadString();
			int leftCash = os.ReadInt();
			receiver.On_LS2C_CntGiveCashOK( pID, lNickName, leftCash, sessionID);
		}
		/// <summary>
		/// Same failure shape as the cash gift: the PtKeyValueInfo block, int id, nickname string.
		/// </summary>
		public static void __parse_LS2C_CntGiveAdScoreFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int pID = os.ReadInt();
			string lNickName = os.ReadString();
			receiver.On_LS2C_CntGiveAdScoreFail( keyValue, pID, lNickName, sessionID);
		}
		/// <summary>
		/// The longest scalar layout here: nine fields, with strings in the fourth and ninth
		/// positions and ints everywhere else. All must be read in exactly this sequence for the
		/// two nicknames to land on the right parameters.
		/// </summary>
		public static void __parse_LS2C_CntGiveAdScoreOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int pID = os.ReadInt();
			int score = os.ReadInt();
			int remainScore = os.ReadInt();
			string lNickName = os.ReadString();
			int remainCash = os.ReadInt();
			int lVipLv = os.ReadInt();
			int rank = os.ReadInt();
			int giveType = os.ReadInt();
			string lMyNickName = os.ReadString();
			receiver.On_LS2C_CntGiveAdScoreOK( pID, score, remainScore, lNickName, remainCash, lVipLv, rank, giveType, lMyNickName, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block and the target nickname string only.
		/// </summary>
		public static void __parse_LS2C_GetCntAdCountFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			string lGoalPlayerNickName = os.ReadString();
			receiver.On_LS2C_GetCntAdCountFail( keyValue, lGoalPlayerNickName, sessionID);
		}
		/// <summary>
		/// Starts and ends with a string (the target's nickname, then the caller's own), with four
		/// ints in between.
		/// </summary>
		public static void __parse_LS2C_GetCntAdCountOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			string lGoalPlayerNickName = os.ReadString();
			int lTotalCount = os.ReadInt();
			int lRemainCount = os.ReadInt();
			int lMaxAerScore = os.ReadInt();
			int lMyRemainCount = os.ReadInt();
			string lMyNickName = os.ReadString();
			receiver.On_LS2C_GetCntAdCountOK( lGoalPlayerNickName, lTotalCount, lRemainCount, lMaxAerScore, lMyRemainCount, lMyNickName, sessionID);
		}
		/// <summary>
		/// Unlike most failures, this one also carries a count (remainCount) along with the id and
		/// nickname.
		/// </summary>
		public static void __parse_LS2C_CntAddAdCountFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int pID = os.ReadInt();
			int remainCount = os.ReadInt();
			string lNickName = os.ReadString();
			receiver.On_LS2C_CntAddAdCountFail( keyValue, pID, remainCount, lNickName, sessionID);
		}
		/// <summary>
		/// Same first three fields as the failure layout, then the remaining cash as an int.
		/// </summary>
		public static void __parse_LS2C_CntAddAdCountOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int pID = os.ReadInt();
			int remainCount = os.ReadInt();
			string lNickName = os.ReadString();
			int remainCash = os.ReadInt();
			receiver.On_LS2C_CntAddAdCountOK( pID, remainCount, lNickName, remainCash, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block, int dog id, byte star value.
		/// </summary>
		public static void __parse_LS2C_DestroyDogFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int userDogId = os.ReadInt();
			byte lStar = os.ReadByte();
			receiver.On_LS2C_DestroyDogFail( keyValue, userDogId, lStar, sessionID);
		}
		/// <summary>
		/// Echoes the dog id and byte star value, then an int balance and a byte chest count.
		/// </summary>
		public static void __parse_LS2C_DestroyDogOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int userDogId = os.ReadInt();
			byte lStar = os.ReadByte();
			int userCowry = os.ReadInt();
			byte chestSum = os.ReadByte();
			receiver.On_LS2C_DestroyDogOK( userDogId, lStar, userCowry, chestSum, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block and one byte counter.
		/// </summary>
		public static void __parse_LS2C_QuickFosterFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			byte badLuckNum = os.ReadByte();
			receiver.On_LS2C_QuickFosterFail( keyValue, badLuckNum, sessionID);
		}
		/// <summary>
		/// Int, byte, int, byte. Byte and int fields alternate, so one reader of the wrong width
		/// would corrupt every later value.
		/// </summary>
		public static void __parse_LS2C_QuickFosterOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int userCowry = os.ReadInt();
			byte badLuckNum = os.ReadByte();
			int buyGoodsId = os.ReadInt();
			byte chestSum = os.ReadByte();
			receiver.On_LS2C_QuickFosterOK( userCowry, badLuckNum, buyGoodsId, chestSum, sessionID);
		}
		/// <summary>
		/// Carries only the PtKeyValueInfo block, so the handler gets nothing else about the
		/// request.
		/// </summary>
		public static void __parse_LS2C_GoldBagAccelerateFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			receiver.On_LS2C_GoldBagAccelerateFail( keyValue, sessionID);
		}
		/// <summary>
		/// An int cost followed by two strings, remark then lTime, kept in sender order.
		/// </summary>
		public static void __parse_LS2C_GoldBagAccelerateOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int costCowry = os.ReadInt();
			string remark = os.ReadString();
			string lTime = os.ReadString();
			receiver.On_LS2C_GoldBagAccelerateOK( costCowry, remark, lTime, sessionID);
		}
		/// <summary>
		/// The failure identifies the item by userGoodsId, while the success below reports exId.
		/// </summary>
		public static void __parse_LS2C_UseRobProtectCardFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int userGoodsId = os.ReadInt();
			string remark = os.ReadString();
			receiver.On_LS2C_UseRobProtectCardFail( keyValue, userGoodsId, remark, sessionID);
		}
		/// <summary>
		/// An int id and two strings, remark then lTime.
		/// </summary>
		public static void __parse_LS2C_UseRobProtectCardOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int exId = os.ReadInt();
			string remark = os.ReadString();
			string lTime = os.ReadString();
			receiver.On_LS2C_UseRobProtectCardOK( exId, remark, lTime, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block, int id, remark string.
		/// </summary>
		public static void __parse_LS2C_UseTempDiscountCardFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int exId = os.ReadInt();
			string remark = os.ReadString();
			receiver.On_LS2C_UseTempDiscountCardFail( keyValue, exId, remark, sessionID);
		}
		/// <summary>
		/// The discount arrives as a single byte after the remark, so it is limited to 0–255.
		/// </summary>
		public static void __parse_LS2C_UseTempDiscountCardOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int exId = os.ReadInt();
			string remark = os.ReadString();
			byte discount = os.ReadByte();
			receiver.On_LS2C_UseTempDiscountCardOK( exId, remark, discount, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block, an int type and a byte flag.
		/// </summary>
		public static void __parse_LS2C_FreshCowryFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int type = os.ReadInt();
			byte fresh = os.ReadByte();
			receiver.On_LS2C_FreshCowryFail( keyValue, type, fresh, sessionID);
		}
		/// <summary>
		/// Eight fields: an int, a byte, five ints, then a remark string last. The first two fields
		/// match the failure layout's, so the handler can pair the two.
		/// </summary>
		public static void __parse_LS2C_FreshCowryOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int type = os.ReadInt();
			byte fresh = os.ReadByte();
			int userCowry = os.ReadInt();
			int requestCowry = os.ReadInt();
			int freshTimeCostMetal = os.ReadInt();
			int userMetal = os.ReadInt();
			int guideTaskNum = os.ReadInt();
			string remark = os.ReadString();
			receiver.On_LS2C_FreshCowryOK( type, fresh, userCowry, requestCowry, freshTimeCostMetal, userMetal, guideTaskNum, remark, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block and one int type.
		/// </summary>
		public static void __parse_LS2C_LotteryUseGuildScoreFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int type = os.ReadInt();
			receiver.On_LS2C_LotteryUseGuildScoreFail( keyValue, type, sessionID);
		}
		/// <summary>
		/// Five ints in a row with nothing else to delimit them, so their order is the only way the
		/// handler can tell them apart.
		/// </summary>
		public static void __parse_LS2C_LotteryUseGuildScoreOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int type = os.ReadInt();
			int goodsId = os.ReadInt();
			int cowry = os.ReadInt();
			int userCowry = os.ReadInt();
			int guildScore = os.ReadInt();
			receiver.On_LS2C_LotteryUseGuildScoreOK( type, goodsId, cowry, userCowry, guildScore, sessionID);
		}
		/// <summary>
		/// In this pair the success id (2985) is below the failure id (2986). The body is two int
		/// counts.
		/// </summary>
		public static void __parse_LS2C_GetUndrawedCardCountOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int goldCardCount = os.ReadInt();
			int guildScoreCardCount = os.ReadInt();
			receiver.On_LS2C_GetUndrawedCardCountOK( goldCardCount, guildScoreCardCount, sessionID);
		}
		/// <summary>
		/// The failure carries a userGoodsID after the PtKeyValueInfo block, a field with no
		/// counterpart in the success layout.
		/// </summary>
		public static void __parse_LS2C_GetUndrawedCardCountFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int userGoodsID = os.ReadInt();
			receiver.On_LS2C_GetUndrawedCardCountFail( keyValue, userGoodsID, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block and the int id of the item.
		/// </summary>
		public static void __parse_LS2C_ConvertCardFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int userGoodsID = os.ReadInt();
			receiver.On_LS2C_ConvertCardFail( keyValue, userGoodsID, sessionID);
		}
		/// <summary>
		/// Four ints: type, amount, a task counter and a goods id.
		/// </summary>
		public static void __parse_LS2C_ConvertCardOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int type = os.ReadInt();
			int num = os.ReadInt();
			int userGuideTaskNum = os.ReadInt();
			int buyGoodsId = os.ReadInt();
			receiver.On_LS2C_ConvertCardOK( type, num, userGuideTaskNum, buyGoodsId, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block and the one-byte evenType that was requested.
		/// </summary>
		public static void __parse_LS2C_GetActivityListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			byte evenType = os.ReadByte();
			receiver.On_LS2C_GetActivityListFail( keyValue, evenType, sessionID);
		}
		/// <summary>
		/// The byte evenType, then a PtCntActivityList. The charge-goal list parser uses the same
		/// list reader.
		/// </summary>
		public static void __parse_LS2C_GetActivityListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			byte evenType = os.ReadByte();
			PtCntActivityList lEventList;
			METHODS.PtCntActivityList_Read(os,out lEventList);
			receiver.On_LS2C_GetActivityListOK( evenType, lEventList, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block and both award ids.
		/// </summary>
		public static void __parse_LS2C_TakeGodOfWealthAwardFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int bigAwardID = os.ReadInt();
			int smallAwardID = os.ReadInt();
			receiver.On_LS2C_TakeGodOfWealthAwardFail( keyValue, bigAwardID, smallAwardID, sessionID);
		}
		/// <summary>
		/// The same two award ids, then the int amount granted.
		/// </summary>
		public static void __parse_LS2C_TakeGodOfWealthAwardOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int bigAwardID = os.ReadInt();
			int smallAwardID = os.ReadInt();
			int cowry = os.ReadInt();
			receiver.On_LS2C_TakeGodOfWealthAwardOK( bigAwardID, smallAwardID, cowry, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block, the byte event type and the int event id.
		/// </summary>
		public static void __parse_LS2C_TakeActivityAwardFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			byte evenType = os.ReadByte();
			int eventId = os.ReadInt();
			receiver.On_LS2C_TakeActivityAwardFail( keyValue, evenType, eventId, sessionID);
		}
		/// <summary>
		/// A byte, three ints, then a PtCntUserGoodsList. TakeChargeGoalActivityAwardOK reads the
		/// same layout.
		/// </summary>
		public static void __parse_LS2C_TakeActivityAwardOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			byte evenType = os.ReadByte();
			int eventId = os.ReadInt();
			int cowry = os.ReadInt();
			int type = os.ReadInt();
			PtCntUserGoodsList userGoodsList;
			METHODS.PtCntUserGoodsList_Read(os,out userGoodsList);
			receiver.On_LS2C_TakeActivityAwardOK( evenType, eventId, cowry, type, userGoodsList, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block and one int type.
		/// </summary>
		public static void __parse_LS2C_TakeDayPresent4ChargeAwardFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int lType = os.ReadInt();
			receiver.On_LS2C_TakeDayPresent4ChargeAwardFail( keyValue, lType, sessionID);
		}
		/// <summary>
		/// A PtCntActivityInfo sits between two ints, so the trailing userCowry only lines up if
		/// that reader consumes exactly its own bytes.
		/// </summary>
		public static void __parse_LS2C_TakeDayPresent4ChargeAwardOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int type = os.ReadInt();
			PtCntActivityInfo activityInfo;
			METHODS.PtCntActivityInfo_Read(os,out activityInfo);
			int userCowry = os.ReadInt();
			receiver.On_LS2C_TakeDayPresent4ChargeAwardOK( type, activityInfo, userCowry, sessionID);
		}
		/// <summary>
		/// A byte, a string, a byte. SignInOK starts with these same three fields.
		/// </summary>
		public static void __parse_LS2C_QuerySignInTimesResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			byte state = os.ReadByte();
			string signInTimes = os.ReadString();
			byte enable = os.ReadByte();
			receiver.On_LS2C_QuerySignInTimesResult( state, signInTimes, enable, sessionID);
		}
		/// <summary>
		/// Carries only the PtKeyValueInfo block.
		/// </summary>
		public static void __parse_LS2C_SignInFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			receiver.On_LS2C_SignInFail( keyValue, sessionID);
		}
		/// <summary>
		/// Extends the sign-in query layout with two ints, cowry and nextTurntableNum, after the
		/// shared first three fields.
		/// </summary>
		public static void __parse_LS2C_SignInOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			byte state = os.ReadByte();
			string signInTimes = os.ReadString();
			byte enable = os.ReadByte();
			int cowry = os.ReadInt();
			int nextTurntableNum = os.ReadInt();
			receiver.On_LS2C_SignInOK( state, signInTimes, enable, cowry, nextTurntableNum, sessionID);
		}
		/// <summary>
		/// The failure ends with the PtIntKeyValueList that was submitted, read after two ints, so
		/// the handler gets back the full card list.
		/// </summary>
		public static void __parse_LS2C_DogQualityUpCardMixFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			int type = os.ReadInt();
			int uDogID = os.ReadInt();
			PtIntKeyValueList dogCardList;
			METHODS.PtIntKeyValueList_Read(os,out dogCardList);
			receiver.On_LS2C_DogQualityUpCardMixFail( keyValue, type, uDogID, dogCardList, sessionID);
		}
		/// <summary>
		/// Two ints, then a date string passed on unparsed.
		/// </summary>
		public static void __parse_LS2C_DogQualityUpCardMixOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int type = os.ReadInt();
			int uDogID = os.ReadInt();
			string levelUpDate = os.ReadString();
			receiver.On_LS2C_DogQualityUpCardMixOK( type, uDogID, levelUpDate, sessionID);
		}
		/// <summary>
		/// An int goods id and a time string, with no failure counterpart in this class.
		/// </summary>
		public static void __parse_LS2C_QueryGoodsBuyTimeResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			int buyGoodsId = os.ReadInt();
			string chargeTime = os.ReadString();
			receiver.On_LS2C_QueryGoodsBuyTimeResult( buyGoodsId, chargeTime, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block and the byte activity type.
		/// </summary>
		public static void __parse_LS2C_GetPresentActivityInfoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			byte activityType = os.ReadByte();
			receiver.On_LS2C_GetPresentActivityInfoFail( keyValue, activityType, sessionID);
		}
		/// <summary>
		/// Reads a single PtCntActivityInfo after the type byte. The charge-goal list parser below
		/// reads a PtCntActivityList instead.
		/// </summary>
		public static void __parse_LS2C_GetPresentActivityInfoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			byte activityType = os.ReadByte();
			PtCntActivityInfo info;
			METHODS.PtCntActivityInfo_Read(os,out info);
			receiver.On_LS2C_GetPresentActivityInfoOK( activityType, info, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block and the byte activity type.
		/// </summary>
		public static void __parse_LS2C_GetChargeGoalActivityListFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			byte activityType = os.ReadByte();
			receiver.On_LS2C_GetChargeGoalActivityListFail( keyValue, activityType, sessionID);
		}
		/// <summary>
		/// A byte type, then a PtCntActivityList, the same list reader used by GetActivityListOK.
		/// </summary>
		public static void __parse_LS2C_GetChargeGoalActivityListOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			byte activityType = os.ReadByte();
			PtCntActivityList info;
			METHODS.PtCntActivityList_Read(os,out info);
			receiver.On_LS2C_GetChargeGoalActivityListOK( activityType, info, sessionID);
		}
		/// <summary>
		/// Failure layout: the PtKeyValueInfo block, a byte type and an int id.
		/// </summary>
		public static void __parse_LS2C_TakeChargeGoalActivityAwardFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			PtKeyValueInfo keyValue;
			METHODS.PtKeyValueInfo_Read(os,out keyValue);
			byte activityType = os.ReadByte();
			int activityId = os.ReadInt();
			receiver.On_LS2C_TakeChargeGoalActivityAwardFail( keyValue, activityType, activityId, sessionID);
		}
		/// <summary>
		/// Field for field the same as TakeActivityAwardOK (byte, three ints, goods list), but
		/// routed under its own id and handler.
		/// </summary>
		public static void __parse_LS2C_TakeChargeGoalActivityAwardOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
		{
			byte activityType = os.ReadByte();
			int activityId = os.ReadInt();
			int cowry = os.ReadInt();
			int type = os.ReadInt();
			PtCntUserGoodsList userGoodsList;
			METHODS.PtCntUserGoodsList_Read(os,out userGoodsList);
			receiver.On_LS2C_TakeChargeGoalActivityAwardOK( activityType, activityId, cowry, type, userGoodsList, sessionID);
		}
		/// <summary>
		/// Entry point. It reads the id, hands the rest of the stream to one parser, and returns
		/// true once that parser's handler has returned. For example, a buffer whose id is 1248
		/// goes to __parse_LS2C_BuyDogOK, which reads a PtCntUserDogInfo, a string and two bytes,
		/// calls On_LS2C_BuyDogOK, and Parse returns true; an id of 1250 matches no case and
		/// returns false. There is no try/catch, so any exception thrown by a reader or handler
		/// reaches the caller.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			// A fresh stream is built for every call and shared by the id read and the chosen
			// parser, so the parser starts right after the id.
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			short msgId = 0;
			// The id must be the first thing read: every parser assumes the stream is already
			// positioned past it.
			msgId = os.ReadShort();
			// Cases are not sorted by id, and their order does not affect dispatch. To add a
			// message, write a parser and add one case with its id that calls it and returns true.
			// Duplicate case values would not compile, so two messages cannot share an id.
			switch(msgId)
			{
				case 2636:
					__parse_LS2C_OpenDogMallResult(receiver, os, sessionID);
					// true only means the id matched and its handler returned. Bytes left after
					// the last field are not checked.
					return true;
				case 1247:
					__parse_LS2C_BuyDogFail(receiver, os, sessionID);
					return true;
				case 1248:
					__parse_LS2C_BuyDogOK(receiver, os, sessionID);
					return true;
				case 1252:
					__parse_LS2C_OpenDogChestFail(receiver, os, sessionID);
					return true;
				case 1253:
					__parse_LS2C_OpenDogChestOK(receiver, os, sessionID);
					return true;
				case 1256:
					__parse_LS2C_OpenGoodsMallResult(receiver, os, sessionID);
					return true;
				case 1258:
					__parse_LS2C_BuyGoodsFail(receiver, os, sessionID);
					return true;
				case 1259:
					__parse_LS2C_BuyGoodsOK(receiver, os, sessionID);
					return true;
				case 2216:
					__parse_LS2C_BuyDogBonesFail(receiver, os, sessionID);
					return true;
				case 2217:
					__parse_LS2C_BuyDogBonesOK(receiver, os, sessionID);
					return true;
				case 1261:
					__parse_LS2C_OpenChestFail(receiver, os, sessionID);
					return true;
				case 1262:
					__parse_LS2C_OpenChestOK(receiver, os, sessionID);
					return true;
				case 2176:
					__parse_LS2C_OpenGoodsSetFail(receiver, os, sessionID);
					return true;
				case 2177:
					__parse_LS2C_OpenGoodsSetOK(receiver, os, sessionID);
					return true;
				case 1961:
					__parse_LS2C_GoodsExchangeFail(receiver, os, sessionID);
					return true;
				case 1962:
					__parse_LS2C_GoodsExchangeOK(receiver, os, sessionID);
					return true;
				case 2246:
					__parse_LS2C_DogExchangeFail(receiver, os, sessionID);
					return true;
				case 2247:
					__parse_LS2C_DogExchangeOK(receiver, os, sessionID);
					return true;
				case 1705:
					__parse_LS2C_GetGoodsExpiredLogListOK(receiver, os, sessionID);
					return true;
				case 1706:
					__parse_LS2C_GetGoodsExpiredLogListFail(receiver, os, sessionID);
					return true;
				case 1756:
					__parse_LS2C_RecoveryGoodsFail(receiver, os, sessionID);
					return true;
				case 1757:
					__parse_LS2C_RecoveryGoodsOK(receiver, os, sessionID);
					return true;
				case 1753:
					__parse_LS2C_RenewGoodsFail(receiver, os, sessionID);
					return true;
				case 1754:
					__parse_LS2C_RenewGoodsOK(receiver, os, sessionID);
					return true;
				case 2252:
					__parse_LS2C_RenewEquipForDogFail(receiver, os, sessionID);
					return true;
				case 2253:
					__parse_LS2C_RenewEquipForDogOK(receiver, os, sessionID);
					return true;
				case 2255:
					__parse_LS2C_RenewAllEquipForDogFail(receiver, os, sessionID);
					return true;
				case 2256:
					__parse_LS2C_RenewAllEquipForDogOK(receiver, os, sessionID);
					return true;
				case 2258:
					__parse_LS2C_RenewFurnitureForRoomFail(receiver, os, sessionID);
					return true;
				case 2259:
					__parse_LS2C_RenewFurnitureForRoomOK(receiver, os, sessionID);
					return true;
				case 2261:
					__parse_LS2C_RenewAllFurnitureForRoomFail(receiver, os, sessionID);
					return true;
				case 2262:
					__parse_LS2C_RenewAllFurnitureForRoomOK(receiver, os, sessionID);
					return true;
				case 1832:
					__parse_LS2C_ExchangeActiveCardFail(receiver, os, sessionID);
					return true;
				case 1833:
					__parse_LS2C_ExchangeActiveCardOK(receiver, os, sessionID);
					return true;
				// This failure/success pair uses ids 1904 and 1908 rather than consecutive
				// numbers, so pairing cannot be inferred from id + 1.
				case 1904:
					__parse_LS2C_BuyCashOnAppleFail(receiver, os, sessionID);
					return true;
				case 1908:
					__parse_LS2C_BuyCashOnAppleOK(receiver, os, sessionID);
					return true;
				// Success-only id, with no failure case in this switch.
				case 3100:
					__parse_LS2C_BuyCashOnWebOK(receiver, os, sessionID);
					return true;
				case 3097:
					__parse_LS2C_SetAgeControlFail(receiver, os, sessionID);
					return true;
				case 3098:
					__parse_LS2C_SetAgeControlOK(receiver, os, sessionID);
					return true;
				// A third id beside the SetAgeControl pair, routed to the separate notify parser
				// even though its layout is the same.
				case 3099:
					__parse_LS2C_NotifyAgeControl(receiver, os, sessionID);
					return true;
				case 2227:
					__parse_LS2C_UnlockGoodsFail(receiver, os, sessionID);
					return true;
				case 2228:
					__parse_LS2C_UnlockGoodsOK(receiver, os, sessionID);
					return true;
				case 2230:
					__parse_LS2C_UnlockDogsFail(receiver, os, sessionID);
					return true;
				case 2231:
					__parse_LS2C_UnlockDogsOK(receiver, os, sessionID);
					return true;
				case 2638:
					__parse_LS2C_OpenPatternMallResult(receiver, os, sessionID);
					return true;
				case 2595:
					__parse_LS2C_UnlockPatternsFail(receiver, os, sessionID);
					return true;
				case 2596:
					__parse_LS2C_UnlockPatternsOK(receiver, os, sessionID);
					return true;
				case 2240:
					__parse_LS2C_OpenDogShowNumFail(receiver, os, sessionID);
					return true;
				case 2241:
					__parse_LS2C_OpenDogShowNumOK(receiver, os, sessionID);
					return true;
				case 2511:
					__parse_LS2C_ActiveMemberFail(receiver, os, sessionID);
					return true;
				case 2512:
					__parse_LS2C_ActiveMemberOK(receiver, os, sessionID);
					return true;
				case 2537:
					__parse_LS2C_UseVrcameraFail(receiver, os, sessionID);
					return true;
				case 2538:
					__parse_LS2C_UseVrcameraOK(receiver, os, sessionID);
					return true;
				case 2598:
					__parse_LS2C_UseARCardFail(receiver, os, sessionID);
					return true;
				case 2599:
					__parse_LS2C_UseARCardOK(receiver, os, sessionID);
					return true;
				case 2571:
					__parse_LS2C_CashBuyGoldFail(receiver, os, sessionID);
					return true;
				case 2572:
					__parse_LS2C_CashBuyGoldOK(receiver, os, sessionID);
					return true;
				case 2679:
					__parse_LS2C_GetLuckyDrawItemListResult(receiver, os, sessionID);
					return true;
				case 2783:
					__parse_LS2C_QueryCntGiveCashCloseResult(receiver, os, sessionID);
					return true;
				case 2693:
					__parse_LS2C_CntGiveCashFail(receiver, os, sessionID);
					return true;
				case 2694:
					__parse_LS2C_CntGiveCashOK(receiver, os, sessionID);
					return true;
				case 3127:
					__parse_LS2C_CntGiveAdScoreFail(receiver, os, sessionID);
					return true;
				case 3128:
					__parse_LS2C_CntGiveAdScoreOK(receiver, os, sessionID);
					return true;
				case 3102:
					__parse_LS2C_GetCntAdCountFail(receiver, os, sessionID);
					return true;
				case 3103:
					__parse_LS2C_GetCntAdCountOK(receiver, os, sessionID);
					return true;
				case 3105:
					__parse_LS2C_CntAddAdCountFail(receiver, os, sessionID);
					return true;
				case 3106:
					__parse_LS2C_CntAddAdCountOK(receiver, os, sessionID);
					return true;
				case 2712:
					__parse_LS2C_DestroyDogFail(receiver, os, sessionID);
					return true;
				case 2713:
					__parse_LS2C_DestroyDogOK(receiver, os, sessionID);
					return true;
				case 3130:
					__parse_LS2C_QuickFosterFail(receiver, os, sessionID);
					return true;
				case 3131:
					__parse_LS2C_QuickFosterOK(receiver, os, sessionID);
					return true;
				case 2716:
					__parse_LS2C_GoldBagAccelerateFail(receiver, os, sessionID);
					return true;
				case 2717:
					__parse_LS2C_GoldBagAccelerateOK(receiver, os, sessionID);
					return true;
				case 2729:
					__parse_LS2C_UseRobProtectCardFail(receiver, os, sessionID);
					return true;
				case 2730:
					__parse_LS2C_UseRobProtectCardOK(receiver, os, sessionID);
					return true;
				case 2735:
					__parse_LS2C_UseTempDiscountCardFail(receiver, os, sessionID);
					return true;
				case 2736:
					__parse_LS2C_UseTempDiscountCardOK(receiver, os, sessionID);
					return true;
				case 2738:
					__parse_LS2C_FreshCowryFail(receiver, os, sessionID);
					return true;
				case 2739:
					__parse_LS2C_FreshCowryOK(receiver, os, sessionID);
					return true;
				case 3022:
					__parse_LS2C_LotteryUseGuildScoreFail(receiver, os, sessionID);
					return true;
				case 3023:
					__parse_LS2C_LotteryUseGuildScoreOK(receiver, os, sessionID);
					return true;
				// Here the success id comes first, the reverse of most neighbouring pairs.
				case 2985:
					__parse_LS2C_GetUndrawedCardCountOK(receiver, os, sessionID);
					return true;
				case 2986:
					__parse_LS2C_GetUndrawedCardCountFail(receiver, os, sessionID);
					return true;
				case 2982:
					__parse_LS2C_ConvertCardFail(receiver, os, sessionID);
					return true;
				case 2983:
					__parse_LS2C_ConvertCardOK(receiver, os, sessionID);
					return true;
				case 2744:
					__parse_LS2C_GetActivityListFail(receiver, os, sessionID);
					return true;
				case 2745:
					__parse_LS2C_GetActivityListOK(receiver, os, sessionID);
					return true;
				case 2747:
					__parse_LS2C_TakeGodOfWealthAwardFail(receiver, os, sessionID);
					return true;
				case 2748:
					__parse_LS2C_TakeGodOfWealthAwardOK(receiver, os, sessionID);
					return true;
				case 2750:
					__parse_LS2C_TakeActivityAwardFail(receiver, os, sessionID);
					return true;
				case 2751:
					__parse_LS2C_TakeActivityAwardOK(receiver, os, sessionID);
					return true;
				case 2771:
					__parse_LS2C_TakeDayPresent4ChargeAwardFail(receiver, os, sessionID);
					return true;
				case 2772:
					__parse_LS2C_TakeDayPresent4ChargeAwardOK(receiver, os, sessionID);
					return true;
				case 2757:
					__parse_LS2C_QuerySignInTimesResult(receiver, os, sessionID);
					return true;
				case 2759:
					__parse_LS2C_SignInFail(receiver, os, sessionID);
					return true;
				case 2760:
					__parse_LS2C_SignInOK(receiver, os, sessionID);
					return true;
				case 2762:
					__parse_LS2C_DogQualityUpCardMixFail(receiver, os, sessionID);
					return true;
				case 2763:
					__parse_LS2C_DogQualityUpCardMixOK(receiver, os, sessionID);
					return true;
				// Stand-alone query result with no paired failure case.
				case 2844:
					__parse_LS2C_QueryGoodsBuyTimeResult(receiver, os, sessionID);
					return true;
				case 3085:
					__parse_LS2C_GetPresentActivityInfoFail(receiver, os, sessionID);
					return true;
				case 3086:
					__parse_LS2C_GetPresentActivityInfoOK(receiver, os, sessionID);
					return true;
				case 3088:
					__parse_LS2C_GetChargeGoalActivityListFail(receiver, os, sessionID);
					return true;
				case 3089:
					__parse_LS2C_GetChargeGoalActivityListOK(receiver, os, sessionID);
					return true;
				case 3091:
					__parse_LS2C_TakeChargeGoalActivityAwardFail(receiver, os, sessionID);
					return true;
				case 3092:
					__parse_LS2C_TakeChargeGoalActivityAwardOK(receiver, os, sessionID);
					return true;
				// Unknown ids end up here. Only the id has been read, and the receiver is never
				// called, so a false result means the message produced no effect.
				default:
					return false;
			}
		}
  }
}
