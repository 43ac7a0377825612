////////////////////////////////////////////////////////////////////////
////////////////////////////////////////////////////////////////////////
// 本文件由代码生成器自动生成，请勿修改 ！！！
// version: v1.1.11
// datetime: 2011/10/7 10:43:36
////////////////////////////////////////////////////////////////////////
////////////////////////////////////////////////////////////////////////


namespace protocol.UpdateProto.ClientRequest
{
#region 文件信息类

/// <summary>
/// Decodes incoming update messages. Parse reads a leading short code and hands the same OutStream
/// to the matching __parse_ helper. That helper reads the message's fields in order and passes
/// them, with the caller's sessionID, to one IReceiveRequest callback. The class keeps no state, so
/// each Parse call handles exactly one byte array.
/// </summary>
public sealed class ReceiveRequest
{
	public ReceiveRequest()
	{ }

	/// <summary>
	/// Every helper expects the stream to sit just past the code. Each read starts where the
	/// previous one stopped, so the fields must be read in their fixed wire order.
	/// </summary>
	public static void __parse_LS2C_UpdateUserInfo2C (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		PtCntUserInfo userInfo;
		// The METHODS reader fills the struct through an out parameter, reading from the current
		// stream position.
		METHODS.PtCntUserInfo_Read(os, out userInfo);

		receiver.On_LS2C_UpdateUserInfo2C(userInfo, sessionID);
	}

	public static void __parse_LS2C_UpdateUserCash2C (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		// The payload is a single int, passed to the callback unchanged.
		int cash = os.ReadInt();

		receiver.On_LS2C_UpdateUserCash2C(cash, sessionID);
	}

	public static void __parse_LS2C_UpdateUserRole2C (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		PtCntUserRoleInfo roleInfo;
		METHODS.PtCntUserRoleInfo_Read(os, out roleInfo);

		PtCntUserSelfInfo selfInfo;
		METHODS.PtCntUserSelfInfo_Read(os, out selfInfo);

		receiver.On_LS2C_UpdateUserRole2C(roleInfo, selfInfo, sessionID);
	}

	public static void __parse_LS2C_UpdateUserMoney2C (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		// Three ints and then a string must be read in exactly this order; any other order would
		// take bytes meant for one field as another.
		int firstValue = os.ReadInt();

		int secondValue = os.ReadInt();

		int thirdValue = os.ReadInt();

		string text = os.ReadString();

		receiver.On_LS2C_UpdateUserMoney2C(firstValue, secondValue, thirdValue, text, sessionID);
	}

	public static void __parse_LS2C_UpdateUserPremierCup2C (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int premierCup = os.ReadInt();

		receiver.On_LS2C_UpdateUserPremierCup2C(premierCup, sessionID);
	}

	public static void __parse_LS2C_UpdateUserDog2C (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		PtCntUserDogInfo dogInfo;
		// This dog message carries one record read by METHODS, following the same pattern as the
		// user-info message.
		METHODS.PtCntUserDogInfo_Read(os, out dogInfo);

		receiver.On_LS2C_UpdateUserDog2C(dogInfo, sessionID);
	}

	public static void __parse_LS2C_UpdateUserDog4RoleLevelUp2C (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		// dogId is read as an int and the value after it as a short, and each is passed on at the
		// width it was read.
		int dogId = os.ReadInt();

		short value = os.ReadShort();

		receiver.On_LS2C_UpdateUserDog4RoleLevelUp2C(dogId, value, sessionID);
	}

	public static void __parse_LS2C_UpdateUserDogEquip2C (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		// A plain int dogId comes before the equipment record; the pattern and motion messages
		// below use the same int-then-record shape.
		int dogId = os.ReadInt();

		PtCntUserDogEquipInfo equipInfo;
		METHODS.PtCntUserDogEquipInfo_Read(os, out equipInfo);

		receiver.On_LS2C_UpdateUserDogEquip2C(dogId, equipInfo, sessionID);
	}

	public static void __parse_LS2C_UpdateUserDogPattern2C (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int dogId = os.ReadInt();

		PtCntUserDogPatternInfo patternInfo;
		METHODS.PtCntUserDogPatternInfo_Read(os, out patternInfo);

		receiver.On_LS2C_UpdateUserDogPattern2C(dogId, patternInfo, sessionID);
	}

	public static void __parse_LS2C_UpdateUserDogMotion2C (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int dogId = os.ReadInt();

		PtCntUserDogMotionInfo motionInfo;
		METHODS.PtCntUserDogMotionInfo_Read(os, out motionInfo);

		receiver.On_LS2C_UpdateUserDogMotion2C(dogId, motionInfo, sessionID);
	}

	public static void __parse_LS2C_UpdateUserGoods2C (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		PtCntUserGoodsInfo goodsInfo;
		METHODS.PtCntUserGoodsInfo_Read(os, out goodsInfo);

		receiver.On_LS2C_UpdateUserGoods2C(goodsInfo, sessionID);
	}

	public static void __parse_LS2C_ReceiveUserGoods2C (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		PtCntUserGoodsInfo firstGoods;
		// Two goods records sit back to back. The first one read becomes the first callback
		// argument, so the argument order follows the wire order.
		METHODS.PtCntUserGoodsInfo_Read(os, out firstGoods);

		PtCntUserGoodsInfo secondGoods;
		METHODS.PtCntUserGoodsInfo_Read(os, out secondGoods);

		receiver.On_LS2C_ReceiveUserGoods2C(firstGoods, secondGoods, sessionID);
	}

	public static void __parse_LS2C_ConsumeUserGoods2C (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		PtCntUserGoodsInfo firstGoods;
		METHODS.PtCntUserGoodsInfo_Read(os, out firstGoods);

		PtCntUserGoodsInfo secondGoods;
		METHODS.PtCntUserGoodsInfo_Read(os, out secondGoods);

		receiver.On_LS2C_ConsumeUserGoods2C(firstGoods, secondGoods, sessionID);
	}

	public static void __parse_LS2C_UpdateUserRoom2C (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		PtCntUserRoomInfo roomInfo;
		METHODS.PtCntUserRoomInfo_Read(os, out roomInfo);

		receiver.On_LS2C_UpdateUserRoom2C(roomInfo, sessionID);
	}

	public static void __parse_LS2C_UpdateUserRoomSet2C (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		// The short slot comes before the room-set record and is passed along unchanged as the
		// first argument.
		short slot = os.ReadShort();

		PtCntUserRoomSetInfo roomSetInfo;
		METHODS.PtCntUserRoomSetInfo_Read(os, out roomSetInfo);

		receiver.On_LS2C_UpdateUserRoomSet2C(slot, roomSetInfo, sessionID);
	}

	public static void __parse_LS2C_UpdateUserGather2C (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		PtCntUserGatherInfo gatherInfo;
		METHODS.PtCntUserGatherInfo_Read(os, out gatherInfo);

		receiver.On_LS2C_UpdateUserGather2C(gatherInfo, sessionID);
	}

        /// <summary>
        /// Returns true when the code matched a known message and its helper returned, and false
        /// for any other code. A true result does not show whether the receiver accepted the data.
        /// </summary>
        public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
        {
            // The stream wraps the whole array, including the code.
            VirtualWorld.OutStream oStream = new VirtualWorld.OutStream(stream);

            short nSEQ = 0;
            // The code is read before dispatch, which leaves the stream at the first payload
            // field, as every helper assumes.
            nSEQ = oStream.ReadShort();

            // The cases are not in numeric order. C# rejects duplicate case labels, so each code
            // maps to exactly one helper, and adding a message means writing a new helper and
            // adding a new case.
            switch (nSEQ)
            {
							case 1189://LS2C_UpdateUserInfo2C
								__parse_LS2C_UpdateUserInfo2C(receiver, oStream, sessionID);
								return true;

							case 1249://LS2C_UpdateUserCash2C
								__parse_LS2C_UpdateUserCash2C(receiver, oStream, sessionID);
								return true;

							case 1190://LS2C_UpdateUserRole2C
								__parse_LS2C_UpdateUserRole2C(receiver, oStream, sessionID);
								return true;

							case 1254://LS2C_UpdateUserMoney2C
								__parse_LS2C_UpdateUserMoney2C(receiver, oStream, sessionID);
								return true;

							case 2755://LS2C_UpdateUserPremierCup2C
								__parse_LS2C_UpdateUserPremierCup2C(receiver, oStream, sessionID);
								return true;

							case 1191://LS2C_UpdateUserDog2C
								__parse_LS2C_UpdateUserDog2C(receiver, oStream, sessionID);
								return true;

							case 2318://LS2C_UpdateUserDog4RoleLevelUp2C
								__parse_LS2C_UpdateUserDog4RoleLevelUp2C(receiver, oStream, sessionID);
								return true;

							case 1192://LS2C_UpdateUserDogEquip2C
								__parse_LS2C_UpdateUserDogEquip2C(receiver, oStream, sessionID);
								return true;

							case 2554://LS2C_UpdateUserDogPattern2C
								__parse_LS2C_UpdateUserDogPattern2C(receiver, oStream, sessionID);
								return true;

							case 2001://LS2C_UpdateUserDogMotion2C
								__parse_LS2C_UpdateUserDogMotion2C(receiver, oStream, sessionID);
								return true;

							case 1193://LS2C_UpdateUserGoods2C
								__parse_LS2C_UpdateUserGoods2C(receiver, oStream, sessionID);
								return true;

							case 1194://LS2C_ReceiveUserGoods2C
								__parse_LS2C_ReceiveUserGoods2C(receiver, oStream, sessionID);
								return true;

							case 1195://LS2C_ConsumeUserGoods2C
								__parse_LS2C_ConsumeUserGoods2C(receiver, oStream, sessionID);
								return true;

							case 1196://LS2C_UpdateUserRoom2C
								__parse_LS2C_UpdateUserRoom2C(receiver, oStream, sessionID);
								return true;

							case 1197://LS2C_UpdateUserRoomSet2C
								__parse_LS2C_UpdateUserRoomSet2C(receiver, oStream, sessionID);
								return true;

							case 2182://LS2C_UpdateUserGather2C
								__parse_LS2C_UpdateUserGather2C(receiver, oStream, sessionID);
								return true;

							// An unknown code reads nothing further and calls no receiver method;
							// the caller decides what to do with the false result.
							default:
								return false;
						}

					}

}
#endregion

}
