////////////////////////////////////////////////////////////////////////
////////////////////////////////////////////////////////////////////////
// 本文件由代码生成器自动生成，请勿修改 ！！！
// version: v1.1.11
// datetime: 2011/10/7 10:43:36
////////////////////////////////////////////////////////////////////////
////////////////////////////////////////////////////////////////////////


namespace protocol.UserLoginProto.ClientRequest
{
#region 文件信息类

/// <summary>
/// Decodes login, account, enter-game and reconnect messages. Parse reads the leading short code
/// and passes the same OutStream to one __parse_ helper, which reads that message's fields in order
/// and calls the matching IReceiveRequest method with them and sessionID. One call decodes one
/// message, and the class keeps nothing between calls. Multi-part sequences, such as the Send1
/// through SendOver messages, are tied together only by what the receiver does with userId and the
/// part byte.
/// </summary>
public sealed class ReceiveRequest
{
	/// <summary>
	/// The constructor is empty because all members are static.
	/// </summary>
	public ReceiveRequest()
	{ }

	/// <summary>
	/// The failure carries a key-value error record first, then three strings and one byte flag.
	/// They are read strictly in that order because each read starts where the last one ended.
	/// </summary>
	public static void __parse_AS2C_UserRegAccountFail (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		PtKeyValueInfo errorInfo;
		METHODS.PtKeyValueInfo_Read(os, out errorInfo);

		string firstText = os.ReadString();

		string secondText = os.ReadString();

		string thirdText = os.ReadString();

		byte flag = os.ReadByte();

		receiver.On_AS2C_UserRegAccountFail(errorInfo, firstText, secondText, thirdText, flag, sessionID);
	}

	public static void __parse_AS2C_UserRegAccountOK (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		// The payload is an int id followed by one string; no METHODS record is involved.
		int accountId = os.ReadInt();

		string text = os.ReadString();

		receiver.On_AS2C_UserRegAccountOK(accountId, text, sessionID);
	}

	public static void __parse_AS2C_UserChangePassFail (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		// This has the same shape as the registration failure but with two strings and no flag, so
		// the two cannot share a reader.
		PtKeyValueInfo errorInfo;
		METHODS.PtKeyValueInfo_Read(os, out errorInfo);

		string firstText = os.ReadString();

		string secondText = os.ReadString();

		receiver.On_AS2C_UserChangePassFail(errorInfo, firstText, secondText, sessionID);
	}

	public static void __parse_AS2C_UserChangePassOK (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		// The success message has no error record, only the two strings.
		string firstText = os.ReadString();

		string secondText = os.ReadString();

		receiver.On_AS2C_UserChangePassOK(firstText, secondText, sessionID);
	}

	/// <summary>
	/// This is the longest failure body: an error record, four strings, then two bytes. They are
	/// forwarded in read order, giving eight callback arguments once sessionID is added.
	/// </summary>
	public static void __parse_AS2C_UserLoginFail (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		PtKeyValueInfo errorInfo;
		METHODS.PtKeyValueInfo_Read(os, out errorInfo);

		string firstText = os.ReadString();

		string secondText = os.ReadString();

		string thirdText = os.ReadString();

		string fourthText = os.ReadString();

		byte firstFlag = os.ReadByte();

		byte secondFlag = os.ReadByte();

		receiver.On_AS2C_UserLoginFail(errorInfo, firstText, secondText, thirdText, fourthText, firstFlag, secondFlag, sessionID);
	}

	public static void __parse_AS2C_UserLoginOK (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		// Success reads a full user record and then one string. The Mac-code success below uses
		// the same layout under a different code.
		PtCntUserInfo userInfo;
		METHODS.PtCntUserInfo_Read(os, out userInfo);

		string text = os.ReadString();

		receiver.On_AS2C_UserLoginOK(userInfo, text, sessionID);
	}

	public static void __parse_AS2C_UserLoginWithMacCodeFail (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		// The payload is an error record, one string and one byte, in that order.
		PtKeyValueInfo errorInfo;
		METHODS.PtKeyValueInfo_Read(os, out errorInfo);

		string text = os.ReadString();

		byte flag = os.ReadByte();

		receiver.On_AS2C_UserLoginWithMacCodeFail(errorInfo, text, flag, sessionID);
	}

	public static void __parse_AS2C_UserLoginWithMacCodeOK (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		PtCntUserInfo userInfo;
		METHODS.PtCntUserInfo_Read(os, out userInfo);

		string text = os.ReadString();

		receiver.On_AS2C_UserLoginWithMacCodeOK(userInfo, text, sessionID);
	}

	public static void __parse_LS2C_UserEnterGameFail (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		// Only the error record is read; unlike the account failures, no strings follow it.
		PtKeyValueInfo errorInfo;
		METHODS.PtKeyValueInfo_Read(os, out errorInfo);

		receiver.On_LS2C_UserEnterGameFail(errorInfo, sessionID);
	}

	/// <summary>
	/// This message has no payload. os is never read, so any bytes after the code are ignored and
	/// only sessionID reaches the receiver.
	/// </summary>
	public static void __parse_AS2C_UserNeedCreateRole (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		receiver.On_AS2C_UserNeedCreateRole(sessionID);
	}

	/// <summary>
	/// This is the first piece of the enter-game sequence: userId, then a role record and a self
	/// record read one after the other. The create-role and reconnect Send1 messages use the same
	/// layout.
	/// </summary>
	public static void __parse_LS2C_UserEnterGameOK_Send1 (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int userId = os.ReadInt();

		PtCntUserRoleInfo roleInfo;
		METHODS.PtCntUserRoleInfo_Read(os, out roleInfo);

		PtCntUserSelfInfo selfInfo;
		METHODS.PtCntUserSelfInfo_Read(os, out selfInfo);

		receiver.On_LS2C_UserEnterGameOK_Send1(userId, roleInfo, selfInfo, sessionID);
	}

	/// <summary>
	/// The part byte is read after userId and before the goods list, and forwarded as is; this
	/// class neither checks nor counts it.
	/// </summary>
	public static void __parse_LS2C_UserEnterGameOK_Send2 (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int userId = os.ReadInt();

		byte part = os.ReadByte();

		PtCntUserGoodsList goodsList;
		METHODS.PtCntUserGoodsList_Read(os, out goodsList);

		receiver.On_LS2C_UserEnterGameOK_Send2(userId, part, goodsList, sessionID);
	}

	/// <summary>
	/// This follows the same userId, part byte, list pattern as Send2, here with a gather list.
	/// </summary>
	public static void __parse_LS2C_UserEnterGameOK_Send5 (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int userId = os.ReadInt();

		byte part = os.ReadByte();

		PtCntUserGatherList gatherList;
		METHODS.PtCntUserGatherList_Read(os, out gatherList);

		receiver.On_LS2C_UserEnterGameOK_Send5(userId, part, gatherList, sessionID);
	}

	/// <summary>
	/// Same pattern, here with a dog list.
	/// </summary>
	public static void __parse_LS2C_UserEnterGameOK_Send6 (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int userId = os.ReadInt();

		byte part = os.ReadByte();

		PtCntUserDogList dogList;
		METHODS.PtCntUserDogList_Read(os, out dogList);

		receiver.On_LS2C_UserEnterGameOK_Send6(userId, part, dogList, sessionID);
	}

	/// <summary>
	/// Same pattern, here with an add-buff list.
	/// </summary>
	public static void __parse_LS2C_UserEnterGameOK_Send7 (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int userId = os.ReadInt();

		byte part = os.ReadByte();

		PtCntUserAddBuffList buffList;
		METHODS.PtCntUserAddBuffList_Read(os, out buffList);

		receiver.On_LS2C_UserEnterGameOK_Send7(userId, part, buffList, sessionID);
	}

	/// <summary>
	/// This closing piece carries userId and two ints. The reconnect SendOver further down reads
	/// only one int after userId, so the two closing messages are not interchangeable.
	/// </summary>
	public static void __parse_LS2C_UserEnterGameOK_SendOver (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int userId = os.ReadInt();

		int firstValue = os.ReadInt();

		int secondValue = os.ReadInt();

		receiver.On_LS2C_UserEnterGameOK_SendOver(userId, firstValue, secondValue, sessionID);
	}

	public static void __parse_S2C_WillDisconnect (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		// A byte reason comes first, then a message string, and both are forwarded as read.
		byte reason = os.ReadByte();

		string message = os.ReadString();

		receiver.On_S2C_WillDisconnect(reason, message, sessionID);
	}

	/// <summary>
	/// The failure returns the error record followed by a role-create record read from the stream.
	/// </summary>
	public static void __parse_LS2C_UserCreateRoleFail (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		PtKeyValueInfo errorInfo;
		METHODS.PtKeyValueInfo_Read(os, out errorInfo);

		PtUserRoleCreateInfo createInfo;
		METHODS.PtUserRoleCreateInfo_Read(os, out createInfo);

		receiver.On_LS2C_UserCreateRoleFail(errorInfo, createInfo, sessionID);
	}

	/// <summary>
	/// Create-role success reuses the enter-game Send1 layout under its own code.
	/// </summary>
	public static void __parse_LS2C_UserCreateRoleOK_Send1 (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int userId = os.ReadInt();

		PtCntUserRoleInfo roleInfo;
		METHODS.PtCntUserRoleInfo_Read(os, out roleInfo);

		PtCntUserSelfInfo selfInfo;
		METHODS.PtCntUserSelfInfo_Read(os, out selfInfo);

		receiver.On_LS2C_UserCreateRoleOK_Send1(userId, roleInfo, selfInfo, sessionID);
	}

	/// <summary>
	/// This matches enter-game Send2. The create-role path in Parse has cases for Send1, Send2,
	/// Send6 and SendOver only, with no Send5 or Send7.
	/// </summary>
	public static void __parse_LS2C_UserCreateRoleOK_Send2 (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int userId = os.ReadInt();

		byte part = os.ReadByte();

		PtCntUserGoodsList goodsList;
		METHODS.PtCntUserGoodsList_Read(os, out goodsList);

		receiver.On_LS2C_UserCreateRoleOK_Send2(userId, part, goodsList, sessionID);
	}

	public static void __parse_LS2C_UserCreateRoleOK_Send6 (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int userId = os.ReadInt();

		byte part = os.ReadByte();

		PtCntUserDogList dogList;
		METHODS.PtCntUserDogList_Read(os, out dogList);

		receiver.On_LS2C_UserCreateRoleOK_Send6(userId, part, dogList, sessionID);
	}

	/// <summary>
	/// Two ints follow userId, matching the enter-game SendOver rather than the reconnect one.
	/// </summary>
	public static void __parse_LS2C_UserCreateRoleOK_SendOver (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int userId = os.ReadInt();

		int firstValue = os.ReadInt();

		int secondValue = os.ReadInt();

		receiver.On_LS2C_UserCreateRoleOK_SendOver(userId, firstValue, secondValue, sessionID);
	}

	/// <summary>
	/// This notice also has no payload; nothing is read from the stream.
	/// </summary>
	public static void __parse_LS2C_UserHasExpiredGoods (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		receiver.On_LS2C_UserHasExpiredGoods(sessionID);
	}

	public static void __parse_LS2C_UserGoodsExpired (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		// The payload is a single goods record.
		PtCntUserGoodsInfo goodsInfo;
		METHODS.PtCntUserGoodsInfo_Read(os, out goodsInfo);

		receiver.On_LS2C_UserGoodsExpired(goodsInfo, sessionID);
	}

	/// <summary>
	/// Equipment expiry and pattern expiry share one layout: an int dogId, an int item id, and a
	/// string.
	/// </summary>
	public static void __parse_LS2C_DogEquipExpired (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int dogId = os.ReadInt();

		int itemId = os.ReadInt();

		string text = os.ReadString();

		receiver.On_LS2C_DogEquipExpired(dogId, itemId, text, sessionID);
	}

	public static void __parse_LS2C_DogPatternExpired (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int dogId = os.ReadInt();

		int itemId = os.ReadInt();

		string text = os.ReadString();

		receiver.On_LS2C_DogPatternExpired(dogId, itemId, text, sessionID);
	}

	/// <summary>
	/// House expiry has no dog id, only an item id and a string.
	/// </summary>
	public static void __parse_LS2C_HouseExpired (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int itemId = os.ReadInt();

		string text = os.ReadString();

		receiver.On_LS2C_HouseExpired(itemId, text, sessionID);
	}

	public static void __parse_LS2C_RoomSetExpired (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		// The slot is a short read before the int item id, the same leading short the room-set
		// update message in UpdateProto uses.
		short slot = os.ReadShort();

		int itemId = os.ReadInt();

		string text = os.ReadString();

		receiver.On_LS2C_RoomSetExpired(slot, itemId, text, sessionID);
	}

	public static void __parse_LS2C_AddBuffExpired (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		// Two ints are passed in the order they are read.
		int firstId = os.ReadInt();

		int secondId = os.ReadInt();

		receiver.On_LS2C_AddBuffExpired(firstId, secondId, sessionID);
	}

	/// <summary>
	/// Two bytes come before two ints. Because the widths differ, changing the order of any read
	/// would shift every later field.
	/// </summary>
	public static void __parse_LS2C_UserRoleLevelUp (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		byte firstLevel = os.ReadByte();

		byte secondLevel = os.ReadByte();

		int firstValue = os.ReadInt();

		int secondValue = os.ReadInt();

		receiver.On_LS2C_UserRoleLevelUp(firstLevel, secondLevel, firstValue, secondValue, sessionID);
	}

	/// <summary>
	/// This is the role level-up body with an int dogId read in front of it.
	/// </summary>
	public static void __parse_LS2C_UserDogLevelUp (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int dogId = os.ReadInt();

		byte firstLevel = os.ReadByte();

		byte secondLevel = os.ReadByte();

		int firstValue = os.ReadInt();

		int secondValue = os.ReadInt();

		receiver.On_LS2C_UserDogLevelUp(dogId, firstLevel, secondLevel, firstValue, secondValue, sessionID);
	}

	/// <summary>
	/// Five ints are forwarded in order, with no checks on their values.
	/// </summary>
	public static void __parse_LS2C_HasContinousLoginAward (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int firstValue = os.ReadInt();

		int secondValue = os.ReadInt();

		int thirdValue = os.ReadInt();

		int fourthValue = os.ReadInt();

		int fifthValue = os.ReadInt();

		receiver.On_LS2C_HasContinousLoginAward(firstValue, secondValue, thirdValue, fourthValue, fifthValue, sessionID);
	}

	public static void __parse_LS2C_VipChanged (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		// A single byte is read, so the value passed on always lies between 0 and 255.
		byte vipLevel = os.ReadByte();

		receiver.On_LS2C_VipChanged(vipLevel, sessionID);
	}

	/// <summary>
	/// Reconnect failure carries only the error record, like the enter-game failure.
	/// </summary>
	public static void __parse_LS2C_Reload4ReconnUseXcodeFail (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		PtKeyValueInfo errorInfo;
		METHODS.PtKeyValueInfo_Read(os, out errorInfo);

		receiver.On_LS2C_Reload4ReconnUseXcodeFail(errorInfo, sessionID);
	}

	/// <summary>
	/// The reconnect success pieces repeat the enter-game Send1 to Send7 layouts, each under its
	/// own code and its own callback.
	/// </summary>
	public static void __parse_LS2C_Reload4ReconnUseXcodeOK_Send1 (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int userId = os.ReadInt();

		PtCntUserRoleInfo roleInfo;
		METHODS.PtCntUserRoleInfo_Read(os, out roleInfo);

		PtCntUserSelfInfo selfInfo;
		METHODS.PtCntUserSelfInfo_Read(os, out selfInfo);

		receiver.On_LS2C_Reload4ReconnUseXcodeOK_Send1(userId, roleInfo, selfInfo, sessionID);
	}

	public static void __parse_LS2C_Reload4ReconnUseXcodeOK_Send2 (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int userId = os.ReadInt();

		byte part = os.ReadByte();

		PtCntUserGoodsList goodsList;
		METHODS.PtCntUserGoodsList_Read(os, out goodsList);

		receiver.On_LS2C_Reload4ReconnUseXcodeOK_Send2(userId, part, goodsList, sessionID);
	}

	public static void __parse_LS2C_Reload4ReconnUseXcodeOK_Send5 (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int userId = os.ReadInt();

		byte part = os.ReadByte();

		PtCntUserGatherList gatherList;
		METHODS.PtCntUserGatherList_Read(os, out gatherList);

		receiver.On_LS2C_Reload4ReconnUseXcodeOK_Send5(userId, part, gatherList, sessionID);
	}

	public static void __parse_LS2C_Reload4ReconnUseXcodeOK_Send6 (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int userId = os.ReadInt();

		byte part = os.ReadByte();

		PtCntUserDogList dogList;
		METHODS.PtCntUserDogList_Read(os, out dogList);

		receiver.On_LS2C_Reload4ReconnUseXcodeOK_Send6(userId, part, dogList, sessionID);
	}

	public static void __parse_LS2C_Reload4ReconnUseXcodeOK_Send7 (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int userId = os.ReadInt();

		byte part = os.ReadByte();

		PtCntUserAddBuffList buffList;
		METHODS.PtCntUserAddBuffList_Read(os, out buffList);

		receiver.On_LS2C_Reload4ReconnUseXcodeOK_Send7(userId, part, buffList, sessionID);
	}

	/// <summary>
	/// Only one int follows userId here, unlike the two in the enter-game and create-role SendOver
	/// messages.
	/// </summary>
	public static void __parse_LS2C_Reload4ReconnUseXcodeOK_SendOver (IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
	{
		int userId = os.ReadInt();

		int value = os.ReadInt();

		receiver.On_LS2C_Reload4ReconnUseXcodeOK_SendOver(userId, value, sessionID);
	}

        /// <summary>
        /// Returns true when the code matched one of the cases below and its helper returned, and
        /// false otherwise, with nothing read past the code. An exception from a reader or from the
        /// receiver propagates out of Parse.
        /// </summary>
        public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
        {
            // The stream covers the whole array, so the first read below takes the code.
            VirtualWorld.OutStream oStream = new VirtualWorld.OutStream(stream);

            short nSEQ = 0;
            // After this read, every helper starts at the first payload field.
            nSEQ = oStream.ReadShort();

            // The cases are grouped by topic, not by number. C# forbids repeated labels, so each
            // code maps to exactly one helper, and a new message needs both a helper and a case
            // here.
            switch (nSEQ)
            {
							case 1173://AS2C_UserRegAccountFail
								__parse_AS2C_UserRegAccountFail(receiver, oStream, sessionID);
								return true;

							case 1177://AS2C_UserRegAccountOK
								__parse_AS2C_UserRegAccountOK(receiver, oStream, sessionID);
								return true;

							case 2584://AS2C_UserChangePassFail
								__parse_AS2C_UserChangePassFail(receiver, oStream, sessionID);
								return true;

							case 2588://AS2C_UserChangePassOK
								__parse_AS2C_UserChangePassOK(receiver, oStream, sessionID);
								return true;

							case 1108://AS2C_UserLoginFail
								__parse_AS2C_UserLoginFail(receiver, oStream, sessionID);
								return true;

							case 1112://AS2C_UserLoginOK
								__parse_AS2C_UserLoginOK(receiver, oStream, sessionID);
								return true;

							case 2670://AS2C_UserLoginWithMacCodeFail
								__parse_AS2C_UserLoginWithMacCodeFail(receiver, oStream, sessionID);
								return true;

							case 2674://AS2C_UserLoginWithMacCodeOK
								__parse_AS2C_UserLoginWithMacCodeOK(receiver, oStream, sessionID);
								return true;

							case 1115://LS2C_UserEnterGameFail
								__parse_LS2C_UserEnterGameFail(receiver, oStream, sessionID);
								return true;

							case 1145://AS2C_UserNeedCreateRole
								__parse_AS2C_UserNeedCreateRole(receiver, oStream, sessionID);
								return true;

							case 1151://LS2C_UserEnterGameOK_Send1
								__parse_LS2C_UserEnterGameOK_Send1(receiver, oStream, sessionID);
								return true;

							case 1152://LS2C_UserEnterGameOK_Send2
								__parse_LS2C_UserEnterGameOK_Send2(receiver, oStream, sessionID);
								return true;

							case 2189://LS2C_UserEnterGameOK_Send5
								__parse_LS2C_UserEnterGameOK_Send5(receiver, oStream, sessionID);
								return true;

							case 1153://LS2C_UserEnterGameOK_Send6
								__parse_LS2C_UserEnterGameOK_Send6(receiver, oStream, sessionID);
								return true;

							case 1185://LS2C_UserEnterGameOK_Send7
								__parse_LS2C_UserEnterGameOK_Send7(receiver, oStream, sessionID);
								return true;

							case 1155://LS2C_UserEnterGameOK_SendOver
								__parse_LS2C_UserEnterGameOK_SendOver(receiver, oStream, sessionID);
								return true;

							case 1790://S2C_WillDisconnect
								__parse_S2C_WillDisconnect(receiver, oStream, sessionID);
								return true;

							case 1157://LS2C_UserCreateRoleFail
								__parse_LS2C_UserCreateRoleFail(receiver, oStream, sessionID);
								return true;

							case 1168://LS2C_UserCreateRoleOK_Send1
								__parse_LS2C_UserCreateRoleOK_Send1(receiver, oStream, sessionID);
								return true;

							case 1169://LS2C_UserCreateRoleOK_Send2
								__parse_LS2C_UserCreateRoleOK_Send2(receiver, oStream, sessionID);
								return true;

							case 1170://LS2C_UserCreateRoleOK_Send6
								__parse_LS2C_UserCreateRoleOK_Send6(receiver, oStream, sessionID);
								return true;

							case 1171://LS2C_UserCreateRoleOK_SendOver
								__parse_LS2C_UserCreateRoleOK_SendOver(receiver, oStream, sessionID);
								return true;

							case 1296://LS2C_UserHasExpiredGoods
								__parse_LS2C_UserHasExpiredGoods(receiver, oStream, sessionID);
								return true;

							case 1297://LS2C_UserGoodsExpired
								__parse_LS2C_UserGoodsExpired(receiver, oStream, sessionID);
								return true;

							case 1180://LS2C_DogEquipExpired
								__parse_LS2C_DogEquipExpired(receiver, oStream, sessionID);
								return true;

							case 2566://LS2C_DogPatternExpired
								__parse_LS2C_DogPatternExpired(receiver, oStream, sessionID);
								return true;

							case 1700://LS2C_HouseExpired
								__parse_LS2C_HouseExpired(receiver, oStream, sessionID);
								return true;

							case 1181://LS2C_RoomSetExpired
								__parse_LS2C_RoomSetExpired(receiver, oStream, sessionID);
								return true;

							case 1188://LS2C_AddBuffExpired
								__parse_LS2C_AddBuffExpired(receiver, oStream, sessionID);
								return true;

							case 1316://LS2C_UserRoleLevelUp
								__parse_LS2C_UserRoleLevelUp(receiver, oStream, sessionID);
								return true;

							case 1341://LS2C_UserDogLevelUp
								__parse_LS2C_UserDogLevelUp(receiver, oStream, sessionID);
								return true;

							case 1842://LS2C_HasContinousLoginAward
								__parse_LS2C_HasContinousLoginAward(receiver, oStream, sessionID);
								return true;

							case 2502://LS2C_VipChanged
								__parse_LS2C_VipChanged(receiver, oStream, sessionID);
								return true;

							case 2099://LS2C_Reload4ReconnUseXcodeFail
								__parse_LS2C_Reload4ReconnUseXcodeFail(receiver, oStream, sessionID);
								return true;

							case 2094://LS2C_Reload4ReconnUseXcodeOK_Send1
								__parse_LS2C_Reload4ReconnUseXcodeOK_Send1(receiver, oStream, sessionID);
								return true;

							case 2095://LS2C_Reload4ReconnUseXcodeOK_Send2
								__parse_LS2C_Reload4ReconnUseXcodeOK_Send2(receiver, oStream, sessionID);
								return true;

							case 2191://LS2C_Reload4ReconnUseXcodeOK_Send5
								__parse_LS2C_Reload4ReconnUseXcodeOK_Send5(receiver, oStream, sessionID);
								return true;

							case 2096://LS2C_Reload4ReconnUseXcodeOK_Send6
								__parse_LS2C_Reload4ReconnUseXcodeOK_Send6(receiver, oStream, sessionID);
								return true;

							case 2097://LS2C_Reload4ReconnUseXcodeOK_Send7
								__parse_LS2C_Reload4ReconnUseXcodeOK_Send7(receiver, oStream, sessionID);
								return true;

							case 2098://LS2C_Reload4ReconnUseXcodeOK_SendOver
								__parse_LS2C_Reload4ReconnUseXcodeOK_SendOver(receiver, oStream, sessionID);
								return true;

							// Unknown codes return false without calling the receiver, leaving it
							// to the caller to decide how to handle them.
							default:
								return false;
						}

					}

}
#endregion

}
