/*
 * Decodes messages from a raw byte buffer and passes each one, field by field, to a matching
 * callback on an IReceiveRequest receiver. Parse wraps the buffer in an OutStream, reads a short
 * message ID, and its switch sends control to one static __parse_ method. That method reads the
 * message's fields in a fixed order and then makes exactly one receiver call with those values
 * plus the caller's sessionID. Scalars come from the stream's ReadInt, ReadShort, ReadByte and
 * ReadString, and composite records come from METHODS helpers that read from the same stream
 * object. The read order inside each method is the message layout, so reordering, adding or
 * removing a single read shifts every later field.
 */
using VirtualWorld;
using protocol.BehaviorProto;

namespace protocol.BehaviorProto.ClientRequest
{
/// <summary>
/// Holds only static members and declares no fields. Each parser works solely on the receiver,
/// stream and sessionID it is handed. Parse is the entry point that chooses which parser runs; the
/// __parse_ methods are public as well, but each one assumes the message ID has already been
/// consumed from the stream.
/// </summary>
public sealed class ReceiveRequest
{
			/// <summary>
			/// Decodes the failure reply for setting an invite code: the PtKeyValueInfo error
			/// record first, then a description string. Every parser whose name ends in Fail starts
			/// with this same error record, so its remaining fields always sit after that record in
			/// the stream.
			/// </summary>
			public static void __parse_LS2C_SetInviteCodeFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		// The helper fills errorInfo through an out parameter, and C# requires an out argument to
		// be assigned before the helper returns, so errorInfo is definitely set by the time it
		// reaches the receiver.
		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		string descString = os.ReadString();

		// The receiver is called only after every field has been read, so a handler never sees a
		// half-decoded message; if any read throws, control leaves before this call and no
		// callback runs.
		receiver.On_LS2C_SetInviteCodeFail(errorInfo, descString, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes the success reply for setting an invite code: one string, three ints and
			/// then a PtCntUserGoodsList, passed on in the order they were read.
			/// </summary>
			public static void __parse_LS2C_SetInviteCodeOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		string inviteCode = os.ReadString();
		// The three award ints share one type, so reading them in a different order would still
		// succeed but would hand coin, diamond and sweeties values to the wrong parameters without
		// any error.
		int coinAward = os.ReadInt();
		int diamondAward = os.ReadInt();
		int sweeties = os.ReadInt();
		PtCntUserGoodsList contributeGoods;

		METHODS.PtCntUserGoodsList_Read(os, out contributeGoods);

		receiver.On_LS2C_SetInviteCodeOK(inviteCode, coinAward, diamondAward, sweeties, contributeGoods, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes the invite-award notice: a status int, the addPeople string, gold and
			/// diamond ints, and finally a goods list. No error record is read, because this is not
			/// a Fail message.
			/// </summary>
			public static void __parse_LS2C_NotifyRecvInviteAward (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int statusType = os.ReadInt();
		string addPeople = os.ReadString();
		int goldValue = os.ReadInt();
		int diamondValue = os.ReadInt();
		PtCntUserGoodsList updateGoods;

		METHODS.PtCntUserGoodsList_Read(os, out updateGoods);

		receiver.On_LS2C_NotifyRecvInviteAward(statusType, addPeople, goldValue, diamondValue, updateGoods, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed role rename. The layout (error record, then description string) is
			/// the same as the invite-code failure, but it goes to its own callback, so either
			/// layout can change without touching the other.
			/// </summary>
			public static void __parse_LS2C_ChangeRoleNameFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		string descString = os.ReadString();

		receiver.On_LS2C_ChangeRoleNameFail(errorInfo, descString, sessionID);
		return;	
	}

			/// <summary>
			/// A successful rename carries a single string, the role name, which is forwarded
			/// together with sessionID.
			/// </summary>
			public static void __parse_LS2C_ChangeRoleNameOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		string roleName = os.ReadString();

		receiver.On_LS2C_ChangeRoleNameOK(roleName, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed role-info change: the error record followed by a
			/// PtUserRoleModifyInfo record. Unlike most Fail parsers, it reads no description
			/// string.
			/// </summary>
			public static void __parse_LS2C_ModifyRoleInfoFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		PtUserRoleModifyInfo UserRoleModifyInfo;

		// The second record is read straight after the error record, so any change to the error
		// record's layout moves where this record starts.
		METHODS.PtUserRoleModifyInfo_Read(os, out UserRoleModifyInfo);

		receiver.On_LS2C_ModifyRoleInfoFail(errorInfo, UserRoleModifyInfo, sessionID);
		return;	
	}

			/// <summary>
			/// A successful role-info change carries one PtCntUserRoleInfo record and nothing else.
			/// </summary>
			public static void __parse_LS2C_ModifyRoleInfoOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtCntUserRoleInfo userRoleInfo;

		METHODS.PtCntUserRoleInfo_Read(os, out userRoleInfo);

		receiver.On_LS2C_ModifyRoleInfoOK(userRoleInfo, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed account bind: the error record, the account name and then a
			/// description string.
			/// </summary>
			public static void __parse_LS2C_BindGameAccountFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		string accountName = os.ReadString();
		string descString = os.ReadString();

		receiver.On_LS2C_BindGameAccountFail(errorInfo, accountName, descString, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a successful account bind as two consecutive strings, account name first and
			/// role name second. Because both are strings, swapping the two reads would go
			/// unnoticed at runtime and would only show up as the names being exchanged.
			/// </summary>
			public static void __parse_LS2C_BindGameAccountOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		string accountName = os.ReadString();
		string roleName = os.ReadString();

		receiver.On_LS2C_BindGameAccountOK(accountName, roleName, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed dog rename: the error record, the dogClass int, then the nickname
			/// string.
			/// </summary>
			public static void __parse_LS2C_ChangeDogNameFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();
		string dogNick = os.ReadString();

		receiver.On_LS2C_ChangeDogNameFail(errorInfo, dogClass, dogNick, sessionID);
		return;	
	}

			/// <summary>
			/// A successful dog rename carries the dogClass int followed by the new nickname
			/// string.
			/// </summary>
			public static void __parse_LS2C_ChangeDogNameOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		string newDogNick = os.ReadString();

		receiver.On_LS2C_ChangeDogNameOK(dogClass, newDogNick, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed gender change: the error record, the dogClass int and the gender.
			/// </summary>
			public static void __parse_LS2C_ChangeDogGenderFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();
		// The gender is read as a single byte, so the callback receives a byte rather than an int;
		// widening this read would move every later byte in the message.
		byte dogGender = os.ReadByte();

		receiver.On_LS2C_ChangeDogGenderFail(errorInfo, dogClass, dogGender, sessionID);
		return;	
	}

			/// <summary>
			/// A successful gender change has the same dogClass-int and gender-byte pair as the
			/// failure, without the error record.
			/// </summary>
			public static void __parse_LS2C_ChangeDogGenderOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		byte dogGender = os.ReadByte();

		receiver.On_LS2C_ChangeDogGenderOK(dogClass, dogGender, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed comment: the error record, the commented role's reference int, a
			/// short sequence number and a description string.
			/// </summary>
			public static void __parse_LS2C_GiveCommentFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int commentRoleRefID = os.ReadInt();
		// The sequence number is read with ReadShort, and the handler's parameter is typed short
		// to match.
		short commentSeq = os.ReadShort();
		string descString = os.ReadString();

		receiver.On_LS2C_GiveCommentFail(errorInfo, commentRoleRefID, commentSeq, descString, sessionID);
		return;	
	}

			/// <summary>
			/// A successful comment carries the role reference int, the short sequence number and
			/// the comment text, in that order.
			/// </summary>
			public static void __parse_LS2C_GiveCommentOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int commentRoleRefID = os.ReadInt();
		short commentSeq = os.ReadShort();
		string comment = os.ReadString();

		receiver.On_LS2C_GiveCommentOK(commentRoleRefID, commentSeq, comment, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed house score: the error record followed by two ints, the role
			/// reference and then the score.
			/// </summary>
			public static void __parse_LS2C_GiveHouseScoreFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int roleRefID = os.ReadInt();
		int score = os.ReadInt();

		receiver.On_LS2C_GiveHouseScoreFail(errorInfo, roleRefID, score, sessionID);
		return;	
	}

			/// <summary>
			/// A successful house score carries three ints: the receiving role reference, the score
			/// and today's coin award. Their order alone decides which value is which.
			/// </summary>
			public static void __parse_LS2C_GiveHouseScoreOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int recvRoleRefID = os.ReadInt();
		int score = os.ReadInt();
		int todayCoinAward = os.ReadInt();

		receiver.On_LS2C_GiveHouseScoreOK(recvRoleRefID, score, todayCoinAward, sessionID);
		return;	
	}

			/// <summary>
			/// Carries a single int total, so the whole payload after the message ID is that one
			/// read.
			/// </summary>
			public static void __parse_LS2C_MyHouseScoreChanged (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int totalScoreNum = os.ReadInt();

		receiver.On_LS2C_MyHouseScoreChanged(totalScoreNum, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed house praise: the error record and one role-reference int.
			/// </summary>
			public static void __parse_LS2C_PraiseHouseFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int roleRefID = os.ReadInt();

		receiver.On_LS2C_PraiseHouseFail(errorInfo, roleRefID, sessionID);
		return;	
	}

			/// <summary>
			/// A successful house praise is four consecutive ints: the receiving role, todayPC,
			/// today's maximum and today's remaining praise counts. All four share one type, so
			/// reordering them would compile and run but would mislabel the counts.
			/// </summary>
			public static void __parse_LS2C_PraiseHouseOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int recvRoleRefID = os.ReadInt();
		int todayPC = os.ReadInt();
		int todayMaxPraisedTimes = os.ReadInt();
		int todayRestPraisedTimes = os.ReadInt();

		receiver.On_LS2C_PraiseHouseOK(recvRoleRefID, todayPC, todayMaxPraisedTimes, todayRestPraisedTimes, sessionID);
		return;	
	}

			/// <summary>
			/// Carries one int, the total praise count, with no error record.
			/// </summary>
			public static void __parse_LS2C_MyHousePraisedTimesChanged (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int totalPraisedTimes = os.ReadInt();

		receiver.On_LS2C_MyHousePraisedTimesChanged(totalPraisedTimes, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed dog score: the error record followed by three ints for dogClass,
			/// role reference and score.
			/// </summary>
			public static void __parse_LS2C_GiveDogScoreFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();
		int roleRefID = os.ReadInt();
		int score = os.ReadInt();

		receiver.On_LS2C_GiveDogScoreFail(errorInfo, dogClass, roleRefID, score, sessionID);
		return;	
	}

			/// <summary>
			/// A successful dog score is four ints: dogClass, the receiving role, the score and
			/// today's coin award. This is the house-score layout with dogClass added in front.
			/// </summary>
			public static void __parse_LS2C_GiveDogScoreOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		int recvRoleRefID = os.ReadInt();
		int score = os.ReadInt();
		int todayCoinAward = os.ReadInt();

		receiver.On_LS2C_GiveDogScoreOK(dogClass, recvRoleRefID, score, todayCoinAward, sessionID);
		return;	
	}

			/// <summary>
			/// Carries two ints, dogClass and then the new total score.
			/// </summary>
			public static void __parse_LS2C_MyDogScoreChanged (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		int totalScoreNum = os.ReadInt();

		receiver.On_LS2C_MyDogScoreChanged(dogClass, totalScoreNum, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed dog praise: the error record, dogClass and the receiving role
			/// reference.
			/// </summary>
			public static void __parse_LS2C_PraiseDogFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();
		int recvRoleRefID = os.ReadInt();

		receiver.On_LS2C_PraiseDogFail(errorInfo, dogClass, recvRoleRefID, sessionID);
		return;	
	}

			/// <summary>
			/// A successful dog praise carries three ints: dogClass, the receiving role and
			/// todayPC.
			/// </summary>
			public static void __parse_LS2C_PraiseDogOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		int recvRoleRefID = os.ReadInt();
		int todayPC = os.ReadInt();

		receiver.On_LS2C_PraiseDogOK(dogClass, recvRoleRefID, todayPC, sessionID);
		return;	
	}

			/// <summary>
			/// Carries dogClass followed by the total praise count, both read as ints.
			/// </summary>
			public static void __parse_LS2C_MyDogPraisedTimesChanged (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		int totalPraisedTimes = os.ReadInt();

		receiver.On_LS2C_MyDogPraisedTimesChanged(dogClass, totalPraisedTimes, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed dog interaction: the error record, three ints (dogClass, receiving
			/// role, target dog reference) and a trailing byte, lastTyp.
			/// </summary>
			public static void __parse_LS2C_DogInteractiveFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();
		int recvRoleRefID = os.ReadInt();
		int targetDogRefID = os.ReadInt();
		// lastTyp is the final field and is read as one byte; it is handed on unchanged without
		// any interpretation here.
		byte lastTyp = os.ReadByte();

		receiver.On_LS2C_DogInteractiveFail(errorInfo, dogClass, recvRoleRefID, targetDogRefID, lastTyp, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a successful dog interaction. The fields are three ints, one byte (descTyp),
			/// four more ints and then a goods list. The byte sits in the middle, so the int reads
			/// after it start right where that byte ends.
			/// </summary>
			public static void __parse_LS2C_DogInteractiveOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int interactiveTyp = os.ReadInt();
		int interactiveDogRefID = os.ReadInt();
		int dogClass = os.ReadInt();
		byte descTyp = os.ReadByte();
		int range = os.ReadInt();
		int coinNum = os.ReadInt();
		int sweetiesNum = os.ReadInt();
		int todayPC = os.ReadInt();
		// The goods list is read last; any helper change that reads more or less of the stream
		// would affect only this record and the callback, because nothing is read after it.
		PtCntUserGoodsList updateGoodsList;

		METHODS.PtCntUserGoodsList_Read(os, out updateGoodsList);

		receiver.On_LS2C_DogInteractiveOK(interactiveTyp, interactiveDogRefID, dogClass, descTyp, range, coinNum, sweetiesNum, todayPC, updateGoodsList, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed tie/untie request: the error record and then two PtIntList records.
			/// </summary>
			public static void __parse_LS2C_TieAndUntieDogFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		PtIntList tieDogClassList;

		// The first PtIntList is taken as the tie list and the second as the untie list. The two
		// are told apart only by their position, so swapping these calls would swap the lists
		// silently.
		METHODS.PtIntList_Read(os, out tieDogClassList);
		PtIntList unTieDogClassList;

		METHODS.PtIntList_Read(os, out unTieDogClassList);

		receiver.On_LS2C_TieAndUntieDogFail(errorInfo, tieDogClassList, unTieDogClassList, sessionID);
		return;	
	}

			/// <summary>
			/// A successful tie/untie carries one PtIntKeyValueList result and no scalars.
			/// </summary>
			public static void __parse_LS2C_TieAndUntieDogOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtIntKeyValueList tieUntieResult;

		METHODS.PtIntKeyValueList_Read(os, out tieUntieResult);

		receiver.On_LS2C_TieAndUntieDogOK(tieUntieResult, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed caress upgrade: the error record followed by six ints, in order
			/// caressTyp, dogClass, newPropVal, coinNum, needCoinNum and sweetiesNum.
			/// </summary>
			public static void __parse_LS2C_CaressUpgradeDogPropFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int caressTyp = os.ReadInt();
		int dogClass = os.ReadInt();
		int newPropVal = os.ReadInt();
		int coinNum = os.ReadInt();
		int needCoinNum = os.ReadInt();
		int sweetiesNum = os.ReadInt();

		receiver.On_LS2C_CaressUpgradeDogPropFail(errorInfo, caressTyp, dogClass, newPropVal, coinNum, needCoinNum, sweetiesNum, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a successful caress upgrade. An int comes first, then a full
			/// PtCntUserDogInfo record, then six ints and finally a goods list. Because the dog
			/// record sits between scalars, the ints after it depend on that helper reading exactly
			/// the record's bytes.
			/// </summary>
			public static void __parse_LS2C_CaressUpgradeDogPropOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int caressTyp = os.ReadInt();
		PtCntUserDogInfo userDogInfo;

		METHODS.PtCntUserDogInfo_Read(os, out userDogInfo);
		int coinNum = os.ReadInt();
		int needCoinNum = os.ReadInt();
		int sweetiesNum = os.ReadInt();
		// The two today-coin ints (limit first, then amount got) are adjacent and of the same
		// type, so their order must match the sender's layout exactly.
		int todayCoinGetLimitNum = os.ReadInt();
		int todayCoinGetNum = os.ReadInt();
		int propNum = os.ReadInt();
		PtCntUserGoodsList updateGoodsList;

		METHODS.PtCntUserGoodsList_Read(os, out updateGoodsList);

		receiver.On_LS2C_CaressUpgradeDogPropOK(caressTyp, userDogInfo, coinNum, needCoinNum, sweetiesNum, todayCoinGetLimitNum, todayCoinGetNum, propNum, updateGoodsList, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed restore-goods use: the error record, three ints, a description
			/// string and four more ints. The string in the middle splits the int fields into two
			/// groups.
			/// </summary>
			public static void __parse_LS2C_UseDogRestoreGoodsFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int stateType = os.ReadInt();
		int dogClass = os.ReadInt();
		int goodsDefID = os.ReadInt();
		string descString = os.ReadString();
		int oldStateVal = os.ReadInt();
		int max = os.ReadInt();
		int consumeCoin = os.ReadInt();
		int coin = os.ReadInt();

		receiver.On_LS2C_UseDogRestoreGoodsFail(errorInfo, stateType, dogClass, goodsDefID, descString, oldStateVal, max, consumeCoin, coin, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a successful restore-goods use. Its order is stateType, a dog record,
			/// oldEmotion, a PtDogPropChangeList, four ints, a needSecond byte and a goods list. It
			/// mixes two nested records and a byte among the ints, so each read depends on the
			/// exact size of the one before it.
			/// </summary>
			public static void __parse_LS2C_UseDogRestoreGoodsOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int stateType = os.ReadInt();
		PtCntUserDogInfo userDogInfo;

		METHODS.PtCntUserDogInfo_Read(os, out userDogInfo);
		int oldEmotion = os.ReadInt();
		PtDogPropChangeList dogPropChangeItems;

		METHODS.PtDogPropChangeList_Read(os, out dogPropChangeItems);
		int updateVal = os.ReadInt();
		int max = os.ReadInt();
		int consumeCoin = os.ReadInt();
		int coin = os.ReadInt();
		// needSecond is read as one byte, unlike the ints around it.
		byte needSecond = os.ReadByte();
		PtCntUserGoodsList updateGoodsList;

		METHODS.PtCntUserGoodsList_Read(os, out updateGoodsList);

		receiver.On_LS2C_UseDogRestoreGoodsOK(stateType, userDogInfo, oldEmotion, dogPropChangeItems, updateVal, max, consumeCoin, coin, needSecond, updateGoodsList, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed illness treatment: the error record, three ints (dogClass,
			/// OldIllnessTyp, buyCoin) and a final field.
			/// </summary>
			public static void __parse_LS2C_TreatDogIllnessFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();
		int OldIllnessTyp = os.ReadInt();
		int buyCoin = os.ReadInt();
		// todayBuyLimitNum is read with ReadString, so despite its name it reaches the handler as
		// a string.
		string todayBuyLimitNum = os.ReadString();

		receiver.On_LS2C_TreatDogIllnessFail(errorInfo, dogClass, OldIllnessTyp, buyCoin, todayBuyLimitNum, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a successful illness treatment: dogClass, a dog record, the old illness
			/// type, a needSecond byte, two ints (buyCoin, usedBuyLimitNum) and a goods list.
			/// </summary>
			public static void __parse_LS2C_TreatDogIllnessOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		PtCntUserDogInfo userDogInfo;

		METHODS.PtCntUserDogInfo_Read(os, out userDogInfo);
		int oldIllnessTyp = os.ReadInt();
		byte needSecond = os.ReadByte();
		int buyCoin = os.ReadInt();
		int usedBuyLimitNum = os.ReadInt();
		PtCntUserGoodsList updateGoodsList;

		METHODS.PtCntUserGoodsList_Read(os, out updateGoodsList);

		receiver.On_LS2C_TreatDogIllnessOK(dogClass, userDogInfo, oldIllnessTyp, needSecond, buyCoin, usedBuyLimitNum, updateGoodsList, sessionID);
		return;	
	}

			/// <summary>
			/// Carries dogClass, the illness type int and a role name string; no error record,
			/// since this is a notice rather than a reply to a request.
			/// </summary>
			public static void __parse_LS2C_NotifyDogGetIllness (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		int illnessTyp = os.ReadInt();
		string roleName = os.ReadString();

		receiver.On_LS2C_NotifyDogGetIllness(dogClass, illnessTyp, roleName, sessionID);
		return;	
	}

			/// <summary>
			/// Carries dogClass, a sweeties delta int and a goods delta list, in that order.
			/// </summary>
			public static void __parse_LS2C_NotifyMaturityFullAward (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		int sweetiesDelta = os.ReadInt();
		PtCntUserGoodsList goodsDelta;

		METHODS.PtCntUserGoodsList_Read(os, out goodsDelta);

		receiver.On_LS2C_NotifyMaturityFullAward(dogClass, sweetiesDelta, goodsDelta, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed upgrade-goods use: the error record, three ints (dogClass,
			/// goodsDefID, useLimit) and a description string.
			/// </summary>
			public static void __parse_LS2C_UseDogUpgradeGoodsFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();
		int goodsDefID = os.ReadInt();
		int useLimit = os.ReadInt();
		string descString = os.ReadString();

		receiver.On_LS2C_UseDogUpgradeGoodsFail(errorInfo, dogClass, goodsDefID, useLimit, descString, sessionID);
		return;	
	}

			/// <summary>
			/// A successful upgrade-goods use carries dogClass, a dog record, goodsDefID, a
			/// description string and a PtDogPropChangeList.
			/// </summary>
			public static void __parse_LS2C_UseDogUpgradeGoodsOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		PtCntUserDogInfo userDogInfo;

		METHODS.PtCntUserDogInfo_Read(os, out userDogInfo);
		int goodsDefID = os.ReadInt();
		string descString = os.ReadString();
		PtDogPropChangeList updateDogPropItems;

		METHODS.PtDogPropChangeList_Read(os, out updateDogPropItems);

		receiver.On_LS2C_UseDogUpgradeGoodsOK(dogClass, userDogInfo, goodsDefID, descString, updateDogPropItems, sessionID);
		return;	
	}

			/// <summary>
			/// Carries the caretaker's reference int, the caretaker's name, dogClass, a
			/// caredNowFlag byte and a caress count int. The flag is the only byte and is passed on
			/// unchanged.
			/// </summary>
			public static void __parse_LS2C_HasOneTakeCareMyDog (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int caretakerRefID = os.ReadInt();
		string CaretakerName = os.ReadString();
		int dogClass = os.ReadInt();
		byte caredNowFlag = os.ReadByte();
		int caressNum = os.ReadInt();

		receiver.On_LS2C_HasOneTakeCareMyDog(caretakerRefID, CaretakerName, dogClass, caredNowFlag, caressNum, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed role upgrade-goods use: the error record, goodsDefID and a
			/// description string.
			/// </summary>
			public static void __parse_LS2C_UseRoleUpgradeGoodsFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int goodsDefID = os.ReadInt();
		string descString = os.ReadString();

		receiver.On_LS2C_UseRoleUpgradeGoodsFail(errorInfo, goodsDefID, descString, sessionID);
		return;	
	}

			/// <summary>
			/// A successful role upgrade-goods use carries only a PtRolePropChangeList.
			/// </summary>
			public static void __parse_LS2C_UseRoleUpgradeGoodsOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtRolePropChangeList UpdateRolePropItems;

		METHODS.PtRolePropChangeList_Read(os, out UpdateRolePropItems);

		receiver.On_LS2C_UseRoleUpgradeGoodsOK(UpdateRolePropItems, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed dog buff-goods use: the error record, then goodsDefID before
			/// dogClass, then a description. Dog wear-up failure reads these two ints in the
			/// opposite order, so layouts cannot be copied between messages without checking.
			/// </summary>
			public static void __parse_LS2C_UseDogBuffGoodsFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int goodsDefID = os.ReadInt();
		int dogClass = os.ReadInt();
		string descString = os.ReadString();

		receiver.On_LS2C_UseDogBuffGoodsFail(errorInfo, goodsDefID, dogClass, descString, sessionID);
		return;	
	}

			/// <summary>
			/// A successful dog buff use carries only a PtCntUserAddBuffList. The role buff success
			/// message has the same shape but is dispatched to a different callback.
			/// </summary>
			public static void __parse_LS2C_UseDogBuffGoodsOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtCntUserAddBuffList AddBuffList;

		METHODS.PtCntUserAddBuffList_Read(os, out AddBuffList);

		receiver.On_LS2C_UseDogBuffGoodsOK(AddBuffList, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed role buff-goods use: the error record, goodsDefID and a description
			/// string.
			/// </summary>
			public static void __parse_LS2C_UseRoleBuffGoodsFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int goodsDefID = os.ReadInt();
		string descString = os.ReadString();

		receiver.On_LS2C_UseRoleBuffGoodsFail(errorInfo, goodsDefID, descString, sessionID);
		return;	
	}

			/// <summary>
			/// Same layout as the dog buff success: a single PtCntUserAddBuffList, forwarded to the
			/// role-specific callback.
			/// </summary>
			public static void __parse_LS2C_UseRoleBuffGoodsOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtCntUserAddBuffList AddBuffList;

		METHODS.PtCntUserAddBuffList_Read(os, out AddBuffList);

		receiver.On_LS2C_UseRoleBuffGoodsOK(AddBuffList, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed care-goods use: the error record, three ints (goodsDefID, dogClass,
			/// buyCoin), a description string and four ints (oldVal, os_max, consumeCoin, coin).
			/// </summary>
			public static void __parse_LS2C_UseDogCareGoodsFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int goodsDefID = os.ReadInt();
		int dogClass = os.ReadInt();
		int buyCoin = os.ReadInt();
		string descString = os.ReadString();
		int oldVal = os.ReadInt();
		// The local os_max is a plain int read from the stream; it has no link to the os stream
		// variable beyond its name.
		int os_max = os.ReadInt();
		int consumeCoin = os.ReadInt();
		int coin = os.ReadInt();

		receiver.On_LS2C_UseDogCareGoodsFail(errorInfo, goodsDefID, dogClass, buyCoin, descString, oldVal, os_max, consumeCoin, coin, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a successful care-goods use: dogClass, a dog record, statType, a
			/// PtDogPropChangeList, four ints, a one-byte second field and a goods list. This
			/// matches the restore-goods success layout except that dogClass comes before the dog
			/// record and no emotion int is read.
			/// </summary>
			public static void __parse_LS2C_UseDogCareGoodsOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		PtCntUserDogInfo userDogInfo;

		METHODS.PtCntUserDogInfo_Read(os, out userDogInfo);
		int statType = os.ReadInt();
		PtDogPropChangeList attribChange;

		METHODS.PtDogPropChangeList_Read(os, out attribChange);
		int updateVal = os.ReadInt();
		int os_max = os.ReadInt();
		int consumeCoinNum = os.ReadInt();
		int coin = os.ReadInt();
		// second is read as a single byte and passed to the callback as a byte.
		byte second = os.ReadByte();
		PtCntUserGoodsList updateGoodsList;

		METHODS.PtCntUserGoodsList_Read(os, out updateGoodsList);

		receiver.On_LS2C_UseDogCareGoodsOK(dogClass, userDogInfo, statType, attribChange, updateVal, os_max, consumeCoinNum, coin, second, updateGoodsList, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed dog wear-up: the error record, dogClass, goodsDefID and a
			/// description string.
			/// </summary>
			public static void __parse_LS2C_DogWearUpFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();
		int goodsDefID = os.ReadInt();
		string descString = os.ReadString();

		receiver.On_LS2C_DogWearUpFail(errorInfo, dogClass, goodsDefID, descString, sessionID);
		return;	
	}

			/// <summary>
			/// A successful wear-up carries dogClass followed by a PtCntUserDogEquipInfo record.
			/// </summary>
			public static void __parse_LS2C_DogWearUpOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		PtCntUserDogEquipInfo userDogEquip;

		METHODS.PtCntUserDogEquipInfo_Read(os, out userDogEquip);

		receiver.On_LS2C_DogWearUpOK(dogClass, userDogEquip, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed wear-down: the error record, dogClass, equipTyp and a description
			/// string.
			/// </summary>
			public static void __parse_LS2C_DogWearDownFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();
		int equipTyp = os.ReadInt();
		string descString = os.ReadString();

		receiver.On_LS2C_DogWearDownFail(errorInfo, dogClass, equipTyp, descString, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a successful wear-down: dogClass, equipTyp and the goods ID.
			/// </summary>
			public static void __parse_LS2C_DogWearDownOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		int equipTyp = os.ReadInt();
		// Here goodsDefID is read with ReadString, so the handler receives text; other parsers
		// read a field of the same name with ReadInt, and the two kinds of read are not
		// interchangeable.
		string goodsDefID = os.ReadString();

		receiver.On_LS2C_DogWearDownOK(dogClass, equipTyp, goodsDefID, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed pattern draw: the error record, dogClass, the old pattern number,
			/// the old pattern name, a first-type byte, a first reference int and a first name
			/// string.
			/// </summary>
			public static void __parse_LS2C_DogDrawPatternFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();
		int oldPatternNum = os.ReadInt();
		string oldPatternName = os.ReadString();
		byte oldPatternFirstType = os.ReadByte();
		int oldPatternFirstRefID = os.ReadInt();
		string oldPatternFirstName = os.ReadString();

		receiver.On_LS2C_DogDrawPatternFail(errorInfo, dogClass, oldPatternNum, oldPatternName, oldPatternFirstType, oldPatternFirstRefID, oldPatternFirstName, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a successful pattern draw. It uses the same six pattern fields as the
			/// failure, with new values instead of old, then coin and sweeties deltas and a
			/// PtKeyValueList of appearance entries.
			/// </summary>
			public static void __parse_LS2C_DogDrawPatternOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		int newPatternNum = os.ReadInt();
		string newPatternName = os.ReadString();
		byte newPatternFirstType = os.ReadByte();
		int newPatternFirstRefID = os.ReadInt();
		string newPatternFirstName = os.ReadString();
		int coinDelta = os.ReadInt();
		int sweetiesDelta = os.ReadInt();
		PtKeyValueList dogAppearanceList;

		METHODS.PtKeyValueList_Read(os, out dogAppearanceList);

		receiver.On_LS2C_DogDrawPatternOK(dogClass, newPatternNum, newPatternName, newPatternFirstType, newPatternFirstRefID, newPatternFirstName, coinDelta, sweetiesDelta, dogAppearanceList, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed room save: the error record and the room ID, read as a short.
			/// </summary>
			public static void __parse_LS2C_RoomSetSaveAllFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		short roomID = os.ReadShort();

		receiver.On_LS2C_RoomSetSaveAllFail(errorInfo, roomID, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a successful room save: the short room ID, four PtCntUserRoomSetList records
			/// in a row, then a PtRoomSetChangeList.
			/// </summary>
			public static void __parse_LS2C_RoomSetSaveAllOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		short roomID = os.ReadShort();
		PtCntUserRoomSetList saveRoomItemList;

		// The four lists have the same type and are told apart only by position (save, unequip,
		// exchange, update). Reordering these calls would hand each list to the wrong parameter
		// without any runtime error.
		METHODS.PtCntUserRoomSetList_Read(os, out saveRoomItemList);
		PtCntUserRoomSetList unequipRoomItemList;

		METHODS.PtCntUserRoomSetList_Read(os, out unequipRoomItemList);
		PtCntUserRoomSetList exchangeRoomItemList;

		METHODS.PtCntUserRoomSetList_Read(os, out exchangeRoomItemList);
		PtCntUserRoomSetList updateRoomItemList;

		METHODS.PtCntUserRoomSetList_Read(os, out updateRoomItemList);
		PtRoomSetChangeList updateRoomAttrList;

		METHODS.PtRoomSetChangeList_Read(os, out updateRoomAttrList);

		receiver.On_LS2C_RoomSetSaveAllOK(roomID, saveRoomItemList, unequipRoomItemList, exchangeRoomItemList, updateRoomItemList, updateRoomAttrList, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed room item placement: the error record, the short roomID, typeID, a
			/// description, three ints (pay type, pay value, max place count) and an idx byte.
			/// </summary>
			public static void __parse_LS2C_RoomSetUpFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		short roomID = os.ReadShort();
		int typeID = os.ReadInt();
		string descString = os.ReadString();
		int roomPayType = os.ReadInt();
		int roomPayVal = os.ReadInt();
		int maxPlaceNum = os.ReadInt();
		byte idx = os.ReadByte();

		receiver.On_LS2C_RoomSetUpFail(errorInfo, roomID, typeID, descString, roomPayType, roomPayVal, maxPlaceNum, idx, sessionID);
		return;	
	}

			/// <summary>
			/// A successful placement carries typeID, an idx byte and then a PtCntUserRoomSetInfo
			/// record.
			/// </summary>
			public static void __parse_LS2C_RoomSetUpOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int typeID = os.ReadInt();
		byte idx = os.ReadByte();
		PtCntUserRoomSetInfo UserRoomSetInfo;

		METHODS.PtCntUserRoomSetInfo_Read(os, out UserRoomSetInfo);

		receiver.On_LS2C_RoomSetUpOK(typeID, idx, UserRoomSetInfo, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed room item move. Its field types and order match the placement
			/// failure exactly; only the names differ (moveTypeID, newIdx), and the values go to a
			/// separate callback.
			/// </summary>
			public static void __parse_LS2C_RoomSetMoveFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		short roomID = os.ReadShort();
		int moveTypeID = os.ReadInt();
		string descString = os.ReadString();
		int roomPayType = os.ReadInt();
		int roomPayVal = os.ReadInt();
		int maxPlaceNum = os.ReadInt();
		byte newIdx = os.ReadByte();

		receiver.On_LS2C_RoomSetMoveFail(errorInfo, roomID, moveTypeID, descString, roomPayType, roomPayVal, maxPlaceNum, newIdx, sessionID);
		return;	
	}

			/// <summary>
			/// A successful move carries typeID followed by a PtCntUserRoomSetInfo record, without
			/// the idx byte that the placement success reads.
			/// </summary>
			public static void __parse_LS2C_RoomSetMoveOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int typeID = os.ReadInt();
		PtCntUserRoomSetInfo UserRoomSetInfo;

		METHODS.PtCntUserRoomSetInfo_Read(os, out UserRoomSetInfo);

		receiver.On_LS2C_RoomSetMoveOK(typeID, UserRoomSetInfo, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed item removal: the error record, the short roomID, typeID and a
			/// description string.
			/// </summary>
			public static void __parse_LS2C_RoomSetDownFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		short roomID = os.ReadShort();
		int typeID = os.ReadInt();
		string descString = os.ReadString();

		receiver.On_LS2C_RoomSetDownFail(errorInfo, roomID, typeID, descString, sessionID);
		return;	
	}

			/// <summary>
			/// A successful removal carries typeID, replaceTypeID and a GoodsDefID that is read as
			/// a string.
			/// </summary>
			public static void __parse_LS2C_RoomSetDownOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int typeID = os.ReadInt();
		int replaceTypeID = os.ReadInt();
		string GoodsDefID = os.ReadString();

		receiver.On_LS2C_RoomSetDownOK(typeID, replaceTypeID, GoodsDefID, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed wallpaper change. Its layout is the same as the removal failure:
			/// error record, short roomID, typeID int and description string.
			/// </summary>
			public static void __parse_LS2C_RoomChangeWallpaperFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		short roomID = os.ReadShort();
		int typeID = os.ReadInt();
		string descString = os.ReadString();

		receiver.On_LS2C_RoomChangeWallpaperFail(errorInfo, roomID, typeID, descString, sessionID);
		return;	
	}

			/// <summary>
			/// A successful wallpaper change carries typeID and a PtCntUserRoomSetInfo record, the
			/// same layout as the move success.
			/// </summary>
			public static void __parse_LS2C_RoomChangeWallpaperOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int typeID = os.ReadInt();
		PtCntUserRoomSetInfo UserRoomSetInfo;

		METHODS.PtCntUserRoomSetInfo_Read(os, out UserRoomSetInfo);

		receiver.On_LS2C_RoomChangeWallpaperOK(typeID, UserRoomSetInfo, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed carpet change; error record, short roomID, typeID and description,
			/// like the wallpaper failure.
			/// </summary>
			public static void __parse_LS2C_RoomChangeCarpetFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		short roomID = os.ReadShort();
		int typeID = os.ReadInt();
		string descString = os.ReadString();

		receiver.On_LS2C_RoomChangeCarpetFail(errorInfo, roomID, typeID, descString, sessionID);
		return;	
	}

			/// <summary>
			/// A successful carpet change carries typeID and a room-set record, matching the
			/// wallpaper success.
			/// </summary>
			public static void __parse_LS2C_RoomChangeCarpetOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int typeID = os.ReadInt();
		PtCntUserRoomSetInfo UserRoomSetInfo;

		METHODS.PtCntUserRoomSetInfo_Read(os, out UserRoomSetInfo);

		receiver.On_LS2C_RoomChangeCarpetOK(typeID, UserRoomSetInfo, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed floor change with the same four-field layout as the wallpaper and
			/// carpet failures.
			/// </summary>
			public static void __parse_LS2C_RoomChangeFloorFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		short roomID = os.ReadShort();
		int typeID = os.ReadInt();
		string descString = os.ReadString();

		receiver.On_LS2C_RoomChangeFloorFail(errorInfo, roomID, typeID, descString, sessionID);
		return;	
	}

			/// <summary>
			/// A successful floor change carries typeID and a room-set record, like the other
			/// surface changes.
			/// </summary>
			public static void __parse_LS2C_RoomChangeFloorOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int typeID = os.ReadInt();
		PtCntUserRoomSetInfo UserRoomSetInfo;

		METHODS.PtCntUserRoomSetInfo_Read(os, out UserRoomSetInfo);

		receiver.On_LS2C_RoomChangeFloorOK(typeID, UserRoomSetInfo, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed house change: the error record, typeID and a description string,
			/// with no room ID.
			/// </summary>
			public static void __parse_LS2C_ChangeHouseFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int typeID = os.ReadInt();
		string descString = os.ReadString();

		receiver.On_LS2C_ChangeHouseFail(errorInfo, typeID, descString, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a successful house change: typeID, then the old and the new goods ID as two
			/// strings. Their order alone decides which one is old and which is new.
			/// </summary>
			public static void __parse_LS2C_ChangeHouseOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int typeID = os.ReadInt();
		string oldGoodsDefID = os.ReadString();
		string newGoodsDefID = os.ReadString();

		receiver.On_LS2C_ChangeHouseOK(typeID, oldGoodsDefID, newGoodsDefID, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed motion level-up: the error record, dogClass int, motionIdx short
			/// and the new level as one byte.
			/// </summary>
			public static void __parse_LS2C_DogMotionLevelUpFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();
		short motionIdx = os.ReadShort();
		byte motionNewLevel = os.ReadByte();

		receiver.On_LS2C_DogMotionLevelUpFail(errorInfo, dogClass, motionIdx, motionNewLevel, sessionID);
		return;	
	}

			/// <summary>
			/// A successful motion level-up carries the same three fields as the failure, then a
			/// skillGroupPoint int.
			/// </summary>
			public static void __parse_LS2C_DogMotionLevelUpOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		short motionIdx = os.ReadShort();
		byte motionNewLevel = os.ReadByte();
		int skillGroupPoint = os.ReadInt();

		receiver.On_LS2C_DogMotionLevelUpOK(dogClass, motionIdx, motionNewLevel, skillGroupPoint, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed motion training: the error record, dogClass int, trainIdx short,
			/// skillTime int and an odd byte.
			/// </summary>
			public static void __parse_LS2C_DogMotionTrainFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();
		short trainIdx = os.ReadShort();
		int skillTime = os.ReadInt();
		byte odd = os.ReadByte();

		receiver.On_LS2C_DogMotionTrainFail(errorInfo, dogClass, trainIdx, skillTime, odd, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a successful training: dogClass int, trainIdx short, skillTime int, a
			/// success byte, three ints, a fightingFlag byte and skillGroupPoint. Bytes at two
			/// different positions mean that every width must match the sender's for the trailing
			/// int to come out right.
			/// </summary>
			public static void __parse_LS2C_DogMotionTrainOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		short trainIdx = os.ReadShort();
		int skillTime = os.ReadInt();
		byte success = os.ReadByte();
		int coinNum = os.ReadInt();
		int coinNumNow = os.ReadInt();
		int todayCoinGetNum = os.ReadInt();
		byte fightingFlag = os.ReadByte();
		int skillGroupPoint = os.ReadInt();

		receiver.On_LS2C_DogMotionTrainOK(dogClass, trainIdx, skillTime, success, coinNum, coinNumNow, todayCoinGetNum, fightingFlag, skillGroupPoint, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed motion strengthening: the error record, dogClass int, a skill index
			/// short and a new value byte.
			/// </summary>
			public static void __parse_LS2C_DogMotionStrengthFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();
		short skillIdx = os.ReadShort();
		byte newValue = os.ReadByte();

		receiver.On_LS2C_DogMotionStrengthFail(errorInfo, dogClass, skillIdx, newValue, sessionID);
		return;	
	}

			/// <summary>
			/// A successful strengthening carries dogClass, the motion index short, the new value
			/// byte, today's coin int and a fightingFlag byte.
			/// </summary>
			public static void __parse_LS2C_DogMotionStrengthOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		short motionIdx = os.ReadShort();
		byte motionNewValue = os.ReadByte();
		int todayCoinGetNum = os.ReadInt();
		byte fightingFlag = os.ReadByte();

		receiver.On_LS2C_DogMotionStrengthOK(dogClass, motionIdx, motionNewValue, todayCoinGetNum, fightingFlag, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed full-state award: the error record and dogClass.
			/// </summary>
			public static void __parse_LS2C_AwardForFullStateDogFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();

		receiver.On_LS2C_AwardForFullStateDogFail(errorInfo, dogClass, sessionID);
		return;	
	}

			/// <summary>
			/// A successful full-state award carries only the dogClass int.
			/// </summary>
			public static void __parse_LS2C_AwardForFullStateDogOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();

		receiver.On_LS2C_AwardForFullStateDogOK(dogClass, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed furniture interaction: the error record, a furniture reference int,
			/// the short roomID, an interaction coin int, description and role name strings, and a
			/// canInteractFlag byte.
			/// </summary>
			public static void __parse_LS2C_FurnitureInteractFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int furnitureRefID = os.ReadInt();
		short roomID = os.ReadShort();
		int interactCoin = os.ReadInt();
		string descString = os.ReadString();
		string roleName = os.ReadString();
		byte canInteractFlag = os.ReadByte();

		receiver.On_LS2C_FurnitureInteractFail(errorInfo, furnitureRefID, roomID, interactCoin, descString, roleName, canInteractFlag, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a successful furniture interaction: the furniture reference, the short
			/// roomID, the first role's reference and name, the second role's name, the
			/// canInteractFlag byte, four ints and a goods list.
			/// </summary>
			public static void __parse_LS2C_FurnitureInteractOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int furnitureRefID = os.ReadInt();
		short roomID = os.ReadShort();
		int firstRoleRefID = os.ReadInt();
		// The two role names are adjacent strings, so their order alone decides which one is first
		// and which second.
		string firstRoleName = os.ReadString();
		string secondRoleName = os.ReadString();
		byte canInteractFlag = os.ReadByte();
		int coinNum = os.ReadInt();
		int sweetiesNum = os.ReadInt();
		int totalDropCardNum = os.ReadInt();
		int totalInteractNum = os.ReadInt();
		PtCntUserGoodsList updateGoodsList;

		METHODS.PtCntUserGoodsList_Read(os, out updateGoodsList);

		receiver.On_LS2C_FurnitureInteractOK(furnitureRefID, roomID, firstRoleRefID, firstRoleName, secondRoleName, canInteractFlag, coinNum, sweetiesNum, totalDropCardNum, totalInteractNum, updateGoodsList, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed furniture drop: the error record, furniture reference, short
			/// roomID, furniture definition int, description, then two byte flags, dropFlag before
			/// overTimesFlag.
			/// </summary>
			public static void __parse_LS2C_FurnitureDropFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int furnitureRefID = os.ReadInt();
		short roomID = os.ReadShort();
		int furnitureDefID = os.ReadInt();
		string descString = os.ReadString();
		byte dropFlag = os.ReadByte();
		byte overTimesFlag = os.ReadByte();

		receiver.On_LS2C_FurnitureDropFail(errorInfo, furnitureRefID, roomID, furnitureDefID, descString, dropFlag, overTimesFlag, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a successful furniture drop, the longest layout here: thirteen scalars of
			/// mixed widths (ints, a short roomID, strings, two bytes and a short dropCardSeqID)
			/// followed by a goods list. A single wrong width anywhere shifts every field after it.
			/// </summary>
			public static void __parse_LS2C_FurnitureDropOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int furnitureRefID = os.ReadInt();
		short roomID = os.ReadShort();
		int furnitureDefID = os.ReadInt();
		string roleName = os.ReadString();
		byte dropFlag = os.ReadByte();
		byte overTimesFlag = os.ReadByte();
		// goodsDefID is read as a string in this message, between the two flag bytes and the role
		// reference int.
		string goodsDefID = os.ReadString();
		int roleRefID = os.ReadInt();
		short dropCardSeqID = os.ReadShort();
		int coinNum = os.ReadInt();
		int sweetiesNum = os.ReadInt();
		int todayTotalDropCardNum = os.ReadInt();
		int totalInteractNum = os.ReadInt();
		PtCntUserGoodsList updateGoodsList;

		METHODS.PtCntUserGoodsList_Read(os, out updateGoodsList);

		receiver.On_LS2C_FurnitureDropOK(furnitureRefID, roomID, furnitureDefID, roleName, dropFlag, overTimesFlag, goodsDefID, roleRefID, dropCardSeqID, coinNum, sweetiesNum, todayTotalDropCardNum, totalInteractNum, updateGoodsList, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed drop-card use: the error record, role reference, description and a
			/// use count read as a short.
			/// </summary>
			public static void __parse_LS2C_UseFurnitureDropCardFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int roleRefID = os.ReadInt();
		string descString = os.ReadString();
		short useNum = os.ReadShort();

		receiver.On_LS2C_UseFurnitureDropCardFail(errorInfo, roleRefID, descString, useNum, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a successful drop-card use: role reference and name, the short use count, a
			/// PtThreeElementList of drop card sequences, a short failed-use count, three ints and
			/// a goods list.
			/// </summary>
			public static void __parse_LS2C_UseFurnitureDropCardOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int roleRefID = os.ReadInt();
		string roleName = os.ReadString();
		short useNum = os.ReadShort();
		PtThreeElementList dropCardSeqList;

		// The three-element list sits between two shorts, so the short after it is read from
		// wherever that helper stops.
		METHODS.PtThreeElementList_Read(os, out dropCardSeqList);
		short useFailNum = os.ReadShort();
		int coinNum = os.ReadInt();
		int sweetiesNum = os.ReadInt();
		int todayDropCardNum = os.ReadInt();
		PtCntUserGoodsList updateGoodsList;

		METHODS.PtCntUserGoodsList_Read(os, out updateGoodsList);

		receiver.On_LS2C_UseFurnitureDropCardOK(roleRefID, roleName, useNum, dropCardSeqList, useFailNum, coinNum, sweetiesNum, todayDropCardNum, updateGoodsList, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed steal: the error record, furniture and stealer references, a short
			/// card sequence ID, the receiving role's reference and name, a description and a
			/// stealGotFlag byte.
			/// </summary>
			public static void __parse_LS2C_StealFurnitureDropFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int furnitureRefID = os.ReadInt();
		int stealRoleRefID = os.ReadInt();
		short dropCardSeqID = os.ReadShort();
		int recvRoleRefID = os.ReadInt();
		string recvRoleName = os.ReadString();
		string descString = os.ReadString();
		byte stealGotFlag = os.ReadByte();

		receiver.On_LS2C_StealFurnitureDropFail(errorInfo, furnitureRefID, stealRoleRefID, dropCardSeqID, recvRoleRefID, recvRoleName, descString, stealGotFlag, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a successful steal. It shares the first three fields with the failure, then
			/// reads a coin int, the receiving role name, a steal count int, a description and the
			/// flag byte.
			/// </summary>
			public static void __parse_LS2C_StealFurnitureDropOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int furnitureRefID = os.ReadInt();
		int stealRoleRefID = os.ReadInt();
		short dropCardSeqID = os.ReadShort();
		int recvCoinNum = os.ReadInt();
		string recvRoleName = os.ReadString();
		int todayStealTimes = os.ReadInt();
		string descString = os.ReadString();
		byte stealGotFlag = os.ReadByte();

		receiver.On_LS2C_StealFurnitureDropOK(furnitureRefID, stealRoleRefID, dropCardSeqID, recvCoinNum, recvRoleName, todayStealTimes, descString, stealGotFlag, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed dog shake: the error record and dogClass.
			/// </summary>
			public static void __parse_LS2C_ShakeDogDropFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();

		receiver.On_LS2C_ShakeDogDropFail(errorInfo, dogClass, sessionID);
		return;	
	}

			/// <summary>
			/// A successful shake carries dogClass followed by a randCoin int.
			/// </summary>
			public static void __parse_LS2C_ShakeDogDropOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		int randCoin = os.ReadInt();

		receiver.On_LS2C_ShakeDogDropOK(dogClass, randCoin, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed gold pickup: the error record, the picking and the gold dog
			/// classes, then coin and sweeties ints.
			/// </summary>
			public static void __parse_LS2C_PickDropedGoldFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int pickDogClass = os.ReadInt();
		int goldDogClass = os.ReadInt();
		int coinNum = os.ReadInt();
		int sweetiesNum = os.ReadInt();

		receiver.On_LS2C_PickDropedGoldFail(errorInfo, pickDogClass, goldDogClass, coinNum, sweetiesNum, sessionID);
		return;	
	}

			/// <summary>
			/// A successful pickup carries the same four ints as the failure, in the same order,
			/// plus a trailing count of remaining shakes for today.
			/// </summary>
			public static void __parse_LS2C_PickDropedGoldOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int pickDogClass = os.ReadInt();
		int goldDogClass = os.ReadInt();
		int coinNum = os.ReadInt();
		int sweetiesNum = os.ReadInt();
		int todayShakeGoldRestNum = os.ReadInt();

		receiver.On_LS2C_PickDropedGoldOK(pickDogClass, goldDogClass, coinNum, sweetiesNum, todayShakeGoldRestNum, sessionID);
		return;	
	}

			/// <summary>
			/// A failed gold bag level-up carries nothing but the error record.
			/// </summary>
			public static void __parse_LS2C_GoldBagLvlUpFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);

		receiver.On_LS2C_GoldBagLvlUpFail(errorInfo, sessionID);
		return;	
	}

			/// <summary>
			/// A successful level-up carries the old level int, an autoRecvFlag byte, then the
			/// added and current coin ints.
			/// </summary>
			public static void __parse_LS2C_GoldBagLvlUpOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int oldLv = os.ReadInt();
		byte autoRecvFlag = os.ReadByte();
		int coinNumAdd = os.ReadInt();
		int coinNumNow = os.ReadInt();

		receiver.On_LS2C_GoldBagLvlUpOK(oldLv, autoRecvFlag, coinNumAdd, coinNumNow, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed push-notification setting: the error record, a switchOnFlag byte, a
			/// device token string and a description string.
			/// </summary>
			public static void __parse_LS2C_SetIosNotifyPushFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		byte switchOnFlag = os.ReadByte();
		string deviceToken = os.ReadString();
		string descString = os.ReadString();

		receiver.On_LS2C_SetIosNotifyPushFail(errorInfo, switchOnFlag, deviceToken, descString, sessionID);
		return;	
	}

			/// <summary>
			/// A successful setting carries the flag byte, a confirmation code string and a
			/// description string.
			/// </summary>
			public static void __parse_LS2C_SetIosNotifyPushOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		byte switchOnFlag = os.ReadByte();
		string confirmCode = os.ReadString();
		string descString = os.ReadString();

		receiver.On_LS2C_SetIosNotifyPushOK(switchOnFlag, confirmCode, descString, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed quality upgrade: the error record, dogClass, itemDefID and a
			/// description.
			/// </summary>
			public static void __parse_LS2C_DogQualityUpgradeFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();
		int itemDefID = os.ReadInt();
		string descString = os.ReadString();

		receiver.On_LS2C_DogQualityUpgradeFail(errorInfo, dogClass, itemDefID, descString, sessionID);
		return;	
	}

			/// <summary>
			/// A successful upgrade carries dogClass, itemDefID, a description and an upgradeResult
			/// byte.
			/// </summary>
			public static void __parse_LS2C_DogQualityUpgradeOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		int itemDefID = os.ReadInt();
		string descString = os.ReadString();
		byte upgradeResult = os.ReadByte();

		receiver.On_LS2C_DogQualityUpgradeOK(dogClass, itemDefID, descString, upgradeResult, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed quality mix: the error record, then the dogClass and
			/// containerDogClass ints.
			/// </summary>
			public static void __parse_LS2C_DogQualityMixFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();
		int containerDogClass = os.ReadInt();

		receiver.On_LS2C_DogQualityMixFail(errorInfo, dogClass, containerDogClass, sessionID);
		return;	
	}

			/// <summary>
			/// A successful mix carries both dog class ints, a sweeties cost int and a mixResult
			/// byte.
			/// </summary>
			public static void __parse_LS2C_DogQualityMixOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		int containerDogClass = os.ReadInt();
		int costSweeties = os.ReadInt();
		byte mixResult = os.ReadByte();

		receiver.On_LS2C_DogQualityMixOK(dogClass, containerDogClass, costSweeties, mixResult, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed mix-cost query, with the same two dog class ints after the error
			/// record as the mix failure.
			/// </summary>
			public static void __parse_LS2C_QueryDogQualityMixConsumeFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();
		int containerDogClass = os.ReadInt();

		receiver.On_LS2C_QueryDogQualityMixConsumeFail(errorInfo, dogClass, containerDogClass, sessionID);
		return;	
	}

			/// <summary>
			/// A successful mix-cost query carries both dog classes, the sweeties cost and an
			/// aptitudePriorFlag byte.
			/// </summary>
			public static void __parse_LS2C_QueryDogQualityMixConsumeOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		int containerDogClass = os.ReadInt();
		int costSweeties = os.ReadInt();
		byte aptitudePriorFlag = os.ReadByte();

		receiver.On_LS2C_QueryDogQualityMixConsumeOK(dogClass, containerDogClass, costSweeties, aptitudePriorFlag, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed born-motion change: the error record, dogClass, goodsDefID as an
			/// int and a description.
			/// </summary>
			public static void __parse_LS2C_DogBornMotionChangeFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();
		int goodsDefID = os.ReadInt();
		string descString = os.ReadString();

		receiver.On_LS2C_DogBornMotionChangeFail(errorInfo, dogClass, goodsDefID, descString, sessionID);
		return;	
	}

			/// <summary>
			/// A successful born-motion change carries dogClass, goodsDefID, a description and a
			/// changeResult short.
			/// </summary>
			public static void __parse_LS2C_DogBornMotionChangeOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		int goodsDefID = os.ReadInt();
		string descString = os.ReadString();
		short changeResult = os.ReadShort();

		receiver.On_LS2C_DogBornMotionChangeOK(dogClass, goodsDefID, descString, changeResult, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed inheritance: the error record and two dog class ints, the
			/// inheriting dog first.
			/// </summary>
			public static void __parse_LS2C_DogInheritFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int inheritDogClass = os.ReadInt();
		int beInheritDogClass = os.ReadInt();

		receiver.On_LS2C_DogInheritFail(errorInfo, inheritDogClass, beInheritDogClass, sessionID);
		return;	
	}

			/// <summary>
			/// A successful inheritance carries the two dog classes, a sweeties cost and a
			/// maturityRate, all as ints.
			/// </summary>
			public static void __parse_LS2C_DogInheritOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int inheritDogClass = os.ReadInt();
		int beInheritDogClass = os.ReadInt();
		int costSweeties = os.ReadInt();
		int maturityRate = os.ReadInt();

		receiver.On_LS2C_DogInheritOK(inheritDogClass, beInheritDogClass, costSweeties, maturityRate, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed advance shift: the error record and two dog class ints, the
			/// advancing dog first.
			/// </summary>
			public static void __parse_LS2C_AdvanceDogShiftFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int advanceDogClass = os.ReadInt();
		int beAdvancedDogClass = os.ReadInt();

		receiver.On_LS2C_AdvanceDogShiftFail(errorInfo, advanceDogClass, beAdvancedDogClass, sessionID);
		return;	
	}

			/// <summary>
			/// A successful advance shift carries four ints: the two dog classes, the sweeties cost
			/// and the gold cost.
			/// </summary>
			public static void __parse_LS2C_AdvanceDogShiftOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int advanceDogClass = os.ReadInt();
		int beAdvancedDogClass = os.ReadInt();
		int costSweeties = os.ReadInt();
		int costGold = os.ReadInt();

		receiver.On_LS2C_AdvanceDogShiftOK(advanceDogClass, beAdvancedDogClass, costSweeties, costGold, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed advance-shift cost query with the same two dog class ints as the
			/// shift failure.
			/// </summary>
			public static void __parse_LS2C_QueryAdvanceDogShiftConsumeFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int advanceDogClass = os.ReadInt();
		int beAdvancedDogClass = os.ReadInt();

		receiver.On_LS2C_QueryAdvanceDogShiftConsumeFail(errorInfo, advanceDogClass, beAdvancedDogClass, sessionID);
		return;	
	}

			/// <summary>
			/// A successful cost query has the same four-int layout as the shift success and goes
			/// to its own callback.
			/// </summary>
			public static void __parse_LS2C_QueryAdvanceDogShiftConsumeOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int advanceDogClass = os.ReadInt();
		int beAdvancedDogClass = os.ReadInt();
		int costSweeties = os.ReadInt();
		int costGold = os.ReadInt();

		receiver.On_LS2C_QueryAdvanceDogShiftConsumeOK(advanceDogClass, beAdvancedDogClass, costSweeties, costGold, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed full-blood roll: the error record, dogClass, itemDefID and a
			/// description.
			/// </summary>
			public static void __parse_LS2C_DogFullBloodRandomFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();
		int itemDefID = os.ReadInt();
		string descString = os.ReadString();

		receiver.On_LS2C_DogFullBloodRandomFail(errorInfo, dogClass, itemDefID, descString, sessionID);
		return;	
	}

			/// <summary>
			/// A successful full-blood roll carries dogClass, itemDefID, a description and a
			/// randomResult byte.
			/// </summary>
			public static void __parse_LS2C_DogFullBloodRandomOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		int itemDefID = os.ReadInt();
		string descString = os.ReadString();
		byte randomResult = os.ReadByte();

		receiver.On_LS2C_DogFullBloodRandomOK(dogClass, itemDefID, descString, randomResult, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed traits roll, with the same layout as the full-blood failure.
			/// </summary>
			public static void __parse_LS2C_DogTraitsRandomFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();
		int itemDefID = os.ReadInt();
		string descString = os.ReadString();

		receiver.On_LS2C_DogTraitsRandomFail(errorInfo, dogClass, itemDefID, descString, sessionID);
		return;	
	}

			/// <summary>
			/// A successful traits roll has the same layout as the full-blood success, ending in a
			/// randomResult byte.
			/// </summary>
			public static void __parse_LS2C_DogTraitsRandomOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		int itemDefID = os.ReadInt();
		string descString = os.ReadString();
		byte randomResult = os.ReadByte();

		receiver.On_LS2C_DogTraitsRandomOK(dogClass, itemDefID, descString, randomResult, sessionID);
		return;	
	}

			/// <summary>
			/// A failed color roll carries only dogClass after the error record, with no item or
			/// description.
			/// </summary>
			public static void __parse_LS2C_DogColorRandomFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int dogClass = os.ReadInt();

		receiver.On_LS2C_DogColorRandomFail(errorInfo, dogClass, sessionID);
		return;	
	}

			/// <summary>
			/// A successful color roll carries dogClass, itemDefID and a description, then a
			/// randColorClass read as an int rather than the byte the other roll results use.
			/// </summary>
			public static void __parse_LS2C_DogColorRandomOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int dogClass = os.ReadInt();
		int itemDefID = os.ReadInt();
		string descString = os.ReadString();
		int randColorClass = os.ReadInt();

		receiver.On_LS2C_DogColorRandomOK(dogClass, itemDefID, descString, randColorClass, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed fight-order change: the error record and a PtIntKeyValueList of dog
			/// orders.
			/// </summary>
			public static void __parse_LS2C_SetDogFightOrdFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		PtIntKeyValueList dogOrdList;

		METHODS.PtIntKeyValueList_Read(os, out dogOrdList);

		receiver.On_LS2C_SetDogFightOrdFail(errorInfo, dogOrdList, sessionID);
		return;	
	}

			/// <summary>
			/// A successful fight-order change carries only the PtIntKeyValueList.
			/// </summary>
			public static void __parse_LS2C_SetDogFightOrdOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtIntKeyValueList dogOrdList;

		METHODS.PtIntKeyValueList_Read(os, out dogOrdList);

		receiver.On_LS2C_SetDogFightOrdOK(dogOrdList, sessionID);
		return;	
	}

			/// <summary>
			/// A failed invite-use count query carries only the error record.
			/// </summary>
			public static void __parse_LS2C_GetInviteCodeUsedNumFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);

		receiver.On_LS2C_GetInviteCodeUsedNumFail(errorInfo, sessionID);
		return;	
	}

			/// <summary>
			/// A successful invite-use count carries a status int, the used count int and a
			/// PtInviteValueList.
			/// </summary>
			public static void __parse_LS2C_GetInviteCodeUserNumOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int statusType = os.ReadInt();
		int inviteCodeUsedNum = os.ReadInt();
		PtInviteValueList getRewardList;

		METHODS.PtInviteValueList_Read(os, out getRewardList);

		receiver.On_LS2C_GetInviteCodeUserNumOK(statusType, inviteCodeUsedNum, getRewardList, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed invite-award claim: the error record and a status int.
			/// </summary>
			public static void __parse_LS2C_ClickReceiveInviteAwardFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int statusType = os.ReadInt();

		receiver.On_LS2C_ClickReceiveInviteAwardFail(errorInfo, statusType, sessionID);
		return;	
	}

			/// <summary>
			/// A successful claim carries a status int, a gold int and a message string.
			/// </summary>
			public static void __parse_LS2C_ClickReceiveInviteAwardOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int statusType = os.ReadInt();
		int goldValue = os.ReadInt();
		string messageStr = os.ReadString();

		receiver.On_LS2C_ClickReceiveInviteAwardOK(statusType, goldValue, messageStr, sessionID);
		return;	
	}

			/// <summary>
			/// Carries a status int and the invite code's used count, with no error record.
			/// </summary>
			public static void __parse_LS2C_NotifyInviteCodeUsed (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int statusType = os.ReadInt();
		int inviteCodeUsedNum = os.ReadInt();

		receiver.On_LS2C_NotifyInviteCodeUsed(statusType, inviteCodeUsedNum, sessionID);
		return;	
	}

			/// <summary>
			/// A failed login-streak query carries only the error record.
			/// </summary>
			public static void __parse_LS2C_GetContinuousLoginNumFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);

		receiver.On_LS2C_GetContinuousLoginNumFail(errorInfo, sessionID);
		return;	
	}

			/// <summary>
			/// A successful login-streak query carries a status int, the streak count and a
			/// PtLoginValueList.
			/// </summary>
			public static void __parse_LS2C_GetContinuousLoginNumOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int statusType = os.ReadInt();
		int continuousLoginNum = os.ReadInt();
		PtLoginValueList getRewardList;

		METHODS.PtLoginValueList_Read(os, out getRewardList);

		receiver.On_LS2C_GetContinuousLoginNumOK(statusType, continuousLoginNum, getRewardList, sessionID);
		return;	
	}

			/// <summary>
			/// Decodes a failed login-streak award: the error record and a status int.
			/// </summary>
			public static void __parse_LS2C_GetContinuousLoginAwardFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);
		int statusType = os.ReadInt();

		receiver.On_LS2C_GetContinuousLoginAwardFail(errorInfo, statusType, sessionID);
		return;	
	}

			/// <summary>
			/// A successful login-streak award carries four ints: status, gold, diamond and
			/// sweeties.
			/// </summary>
			public static void __parse_LS2C_GetContinuousLoginAwardOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		int statusType = os.ReadInt();
		int goldValue = os.ReadInt();
		int diamondValue = os.ReadInt();
		int sweetiesValue = os.ReadInt();

		receiver.On_LS2C_GetContinuousLoginAwardOK(statusType, goldValue, diamondValue, sweetiesValue, sessionID);
		return;	
	}

			/// <summary>
			/// A failed buyable-dog query carries only the error record.
			/// </summary>
			public static void __parse_LS2C_GetDogCanBuyInfoListFail (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtKeyValueInfo errorInfo;

		METHODS.PtKeyValueInfo_Read(os, out errorInfo);

		receiver.On_LS2C_GetDogCanBuyInfoListFail(errorInfo, sessionID);
		return;	
	}

			/// <summary>
			/// A successful buyable-dog query carries a single PtIntKeyValueList.
			/// </summary>
			public static void __parse_LS2C_GetDogCanBuyListInfoOK (  IReceiveRequest receiver, VirtualWorld.OutStream os , int sessionID)
	{
		PtIntKeyValueList dogCanBuyInfoList;

		METHODS.PtIntKeyValueList_Read(os, out dogCanBuyInfoList);

		receiver.On_LS2C_GetDogCanBuyListInfoOK(dogCanBuyInfoList, sessionID);
		return;	
	}

	
	
	/// <summary>
	/// Decodes one whole message. It reads the leading short ID, runs the matching parser, which
	/// calls the receiver, and returns true; for an unknown ID it returns false after consuming
	/// only the ID, and no callback runs. The result reports only whether the ID was recognised; it
	/// does not check whether the parser used up every byte. For example, a buffer whose first
	/// short is 0x51D goes to the rename-success parser, which reads one string, calls
	/// On_LS2C_ChangeRoleNameOK with it and sessionID, and then Parse returns true.
	/// </summary>
	public static bool Parse( IReceiveRequest receiver, byte[] stream , int sessionID)
	{
		// A new OutStream is created for each call, so reading starts at the front of the given
		// buffer, with the message ID.
		VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
		short messageID = 0;
		// The ID must be read first; each parser assumes the stream already points at the first
		// field after it.
		messageID = os.ReadShort();
		// C# rejects duplicate case labels at compile time, so no two messages can share an ID.
		// Each label must also be a constant that converts implicitly to short, so a label above
		// 0x7FFF would not compile.
		switch (messageID)
		{
			// Each case makes exactly one parser call and returns true immediately, so no case
			// falls through to another. To add a message, write a parser that reads its fields in
			// order and add a case for its ID here.
			case 0x8DB:
							__parse_LS2C_SetInviteCodeFail (  receiver , os , sessionID);
				return true;
			case 0x8DC:
							__parse_LS2C_SetInviteCodeOK (  receiver , os , sessionID);
				return true;
			case 0x8DD:
							__parse_LS2C_NotifyRecvInviteAward (  receiver , os , sessionID);
				return true;
			case 0x51C:
							__parse_LS2C_ChangeRoleNameFail (  receiver , os , sessionID);
				return true;
			case 0x51D:
							__parse_LS2C_ChangeRoleNameOK (  receiver , os , sessionID);
				return true;
			case 0x56E:
							__parse_LS2C_ModifyRoleInfoFail (  receiver , os , sessionID);
				return true;
			case 0x56F:
							__parse_LS2C_ModifyRoleInfoOK (  receiver , os , sessionID);
				return true;
			case 0xA68:
							__parse_LS2C_BindGameAccountFail (  receiver , os , sessionID);
				return true;
			// The bind failure and bind success IDs are 0xA68 and 0xA6C, so a message's ID cannot
			// be worked out from its partner's; each pair must be taken from the ID list exactly.
			case 0xA6C:
							__parse_LS2C_BindGameAccountOK (  receiver , os , sessionID);
				return true;
			case 0x51F:
							__parse_LS2C_ChangeDogNameFail (  receiver , os , sessionID);
				return true;
			case 0x520:
							__parse_LS2C_ChangeDogNameOK (  receiver , os , sessionID);
				return true;
			case 0xAA6:
							__parse_LS2C_ChangeDogGenderFail (  receiver , os , sessionID);
				return true;
			case 0xAA7:
							__parse_LS2C_ChangeDogGenderOK (  receiver , os , sessionID);
				return true;
			case 0x6BA:
							__parse_LS2C_GiveCommentFail (  receiver , os , sessionID);
				return true;
			case 0x6BD:
							__parse_LS2C_GiveCommentOK (  receiver , os , sessionID);
				return true;
			case 0x675:
							__parse_LS2C_GiveHouseScoreFail (  receiver , os , sessionID);
				return true;
			case 0x677:
							__parse_LS2C_GiveHouseScoreOK (  receiver , os , sessionID);
				return true;
			case 0x678:
							__parse_LS2C_MyHouseScoreChanged (  receiver , os , sessionID);
				return true;
			case 0x67A:
							__parse_LS2C_PraiseHouseFail (  receiver , os , sessionID);
				return true;
			case 0x67C:
							__parse_LS2C_PraiseHouseOK (  receiver , os , sessionID);
				return true;
			case 0x67D:
							__parse_LS2C_MyHousePraisedTimesChanged (  receiver , os , sessionID);
				return true;
			case 0x4D1:
							__parse_LS2C_GiveDogScoreFail (  receiver , os , sessionID);
				return true;
			case 0x4D3:
							__parse_LS2C_GiveDogScoreOK (  receiver , os , sessionID);
				return true;
			case 0x4D4:
							__parse_LS2C_MyDogScoreChanged (  receiver , os , sessionID);
				return true;
			case 0x4D6:
							__parse_LS2C_PraiseDogFail (  receiver , os , sessionID);
				return true;
			case 0x4D8:
							__parse_LS2C_PraiseDogOK (  receiver , os , sessionID);
				return true;
			case 0x4D9:
							__parse_LS2C_MyDogPraisedTimesChanged (  receiver , os , sessionID);
				return true;
			case 0x4DB:
							__parse_LS2C_DogInteractiveFail (  receiver , os , sessionID);
				return true;
			case 0x4DD:
							__parse_LS2C_DogInteractiveOK (  receiver , os , sessionID);
				return true;
			case 0x8F5:
							__parse_LS2C_TieAndUntieDogFail (  receiver , os , sessionID);
				return true;
			case 0x8F6:
							__parse_LS2C_TieAndUntieDogOK (  receiver , os , sessionID);
				return true;
			case 0x53F:
							__parse_LS2C_CaressUpgradeDogPropFail (  receiver , os , sessionID);
				return true;
			case 0x540:
							__parse_LS2C_CaressUpgradeDogPropOK (  receiver , os , sessionID);
				return true;
			case 0x4FC:
							__parse_LS2C_UseDogRestoreGoodsFail (  receiver , os , sessionID);
				return true;
			case 0x500:
							__parse_LS2C_UseDogRestoreGoodsOK (  receiver , os , sessionID);
				return true;
			case 0x8B9:
							__parse_LS2C_TreatDogIllnessFail (  receiver , os , sessionID);
				return true;
			case 0x8BD:
							__parse_LS2C_TreatDogIllnessOK (  receiver , os , sessionID);
				return true;
			case 0x8A4:
							__parse_LS2C_NotifyDogGetIllness (  receiver , os , sessionID);
				return true;
			case 0x8C2:
							__parse_LS2C_NotifyMaturityFullAward (  receiver , os , sessionID);
				return true;
			case 0x502:
							__parse_LS2C_UseDogUpgradeGoodsFail (  receiver , os , sessionID);
				return true;
			case 0x506:
							__parse_LS2C_UseDogUpgradeGoodsOK (  receiver , os , sessionID);
				return true;
			case 0x72E:
							__parse_LS2C_HasOneTakeCareMyDog (  receiver , os , sessionID);
				return true;
			case 0x82A:
							__parse_LS2C_UseRoleUpgradeGoodsFail (  receiver , os , sessionID);
				return true;
			case 0x82B:
							__parse_LS2C_UseRoleUpgradeGoodsOK (  receiver , os , sessionID);
				return true;
			case 0x9C9:
							__parse_LS2C_UseDogBuffGoodsFail (  receiver , os , sessionID);
				return true;
			case 0x9CA:
							__parse_LS2C_UseDogBuffGoodsOK (  receiver , os , sessionID);
				return true;
			case 0x9CC:
							__parse_LS2C_UseRoleBuffGoodsFail (  receiver , os , sessionID);
				return true;
			case 0x9CD:
							__parse_LS2C_UseRoleBuffGoodsOK (  receiver , os , sessionID);
				return true;
			case 0x50B:
							__parse_LS2C_UseDogCareGoodsFail (  receiver , os , sessionID);
				return true;
			case 0x50F:
							__parse_LS2C_UseDogCareGoodsOK (  receiver , os , sessionID);
				return true;
			case 0x526:
							__parse_LS2C_DogWearUpFail (  receiver , os , sessionID);
				return true;
			case 0x527:
							__parse_LS2C_DogWearUpOK (  receiver , os , sessionID);
				return true;
			case 0x529:
							__parse_LS2C_DogWearDownFail (  receiver , os , sessionID);
				return true;
			case 0x52A:
							__parse_LS2C_DogWearDownOK (  receiver , os , sessionID);
				return true;
			case 0xA08:
							__parse_LS2C_DogDrawPatternFail (  receiver , os , sessionID);
				return true;
			case 0xA09:
							__parse_LS2C_DogDrawPatternOK (  receiver , os , sessionID);
				return true;
			case 0x544:
							__parse_LS2C_RoomSetSaveAllFail (  receiver , os , sessionID);
				return true;
			case 0x545:
							__parse_LS2C_RoomSetSaveAllOK (  receiver , os , sessionID);
				return true;
			case 0x52C:
							__parse_LS2C_RoomSetUpFail (  receiver , os , sessionID);
				return true;
			case 0x52D:
							__parse_LS2C_RoomSetUpOK (  receiver , os , sessionID);
				return true;
			case 0x52F:
							__parse_LS2C_RoomSetMoveFail (  receiver , os , sessionID);
				return true;
			case 0x530:
							__parse_LS2C_RoomSetMoveOK (  receiver , os , sessionID);
				return true;
			case 0x532:
							__parse_LS2C_RoomSetDownFail (  receiver , os , sessionID);
				return true;
			case 0x533:
							__parse_LS2C_RoomSetDownOK (  receiver , os , sessionID);
				return true;
			case 0x535:
							__parse_LS2C_RoomChangeWallpaperFail (  receiver , os , sessionID);
				return true;
			case 0x536:
							__parse_LS2C_RoomChangeWallpaperOK (  receiver , os , sessionID);
				return true;
			case 0x538:
							__parse_LS2C_RoomChangeCarpetFail (  receiver , os , sessionID);
				return true;
			case 0x539:
							__parse_LS2C_RoomChangeCarpetOK (  receiver , os , sessionID);
				return true;
			case 0x53B:
							__parse_LS2C_RoomChangeFloorFail (  receiver , os , sessionID);
				return true;
			case 0x53C:
							__parse_LS2C_RoomChangeFloorOK (  receiver , os , sessionID);
				return true;
			case 0x6A6:
							__parse_LS2C_ChangeHouseFail (  receiver , os , sessionID);
				return true;
			case 0x6A7:
							__parse_LS2C_ChangeHouseOK (  receiver , os , sessionID);
				return true;
			case 0x7CE:
							__parse_LS2C_DogMotionLevelUpFail (  receiver , os , sessionID);
				return true;
			case 0x7CF:
							__parse_LS2C_DogMotionLevelUpOK (  receiver , os , sessionID);
				return true;
			case 0x883:
							__parse_LS2C_DogMotionTrainFail (  receiver , os , sessionID);
				return true;
			case 0x884:
							__parse_LS2C_DogMotionTrainOK (  receiver , os , sessionID);
				return true;
			case 0xC49:
							__parse_LS2C_DogMotionStrengthFail (  receiver , os , sessionID);
				return true;
			case 0xC4A:
							__parse_LS2C_DogMotionStrengthOK (  receiver , os , sessionID);
				return true;
			case 0x767:
							__parse_LS2C_AwardForFullStateDogFail (  receiver , os , sessionID);
				return true;
			case 0x768:
							__parse_LS2C_AwardForFullStateDogOK (  receiver , os , sessionID);
				return true;
			case 0x7BA:
							__parse_LS2C_FurnitureInteractFail (  receiver , os , sessionID);
				return true;
			case 0x7BB:
							__parse_LS2C_FurnitureInteractOK (  receiver , os , sessionID);
				return true;
			case 0x7C0:
							__parse_LS2C_FurnitureDropFail (  receiver , os , sessionID);
				return true;
			case 0x7C1:
							__parse_LS2C_FurnitureDropOK (  receiver , os , sessionID);
				return true;
			case 0xC3D:
							__parse_LS2C_UseFurnitureDropCardFail (  receiver , os , sessionID);
				return true;
			case 0xC3E:
							__parse_LS2C_UseFurnitureDropCardOK (  receiver , os , sessionID);
				return true;
			case 0x7C3:
							__parse_LS2C_StealFurnitureDropFail (  receiver , os , sessionID);
				return true;
			case 0x7C7:
							__parse_LS2C_StealFurnitureDropOK (  receiver , os , sessionID);
				return true;
			case 0xA7C:
							__parse_LS2C_ShakeDogDropFail (  receiver , os , sessionID);
				return true;
			case 0xA7D:
							__parse_LS2C_ShakeDogDropOK (  receiver , os , sessionID);
				return true;
			case 0x7CB:
							__parse_LS2C_PickDropedGoldFail (  receiver , os , sessionID);
				return true;
			case 0x7CC:
							__parse_LS2C_PickDropedGoldOK (  receiver , os , sessionID);
				return true;
			case 0xBD7:
							__parse_LS2C_GoldBagLvlUpFail (  receiver , os , sessionID);
				return true;
			case 0xBD8:
							__parse_LS2C_GoldBagLvlUpOK (  receiver , os , sessionID);
				return true;
			case 0x9B1:
							__parse_LS2C_SetIosNotifyPushFail (  receiver , os , sessionID);
				return true;
			case 0x9B2:
							__parse_LS2C_SetIosNotifyPushOK (  receiver , os , sessionID);
				return true;
			case 0xAB5:
							__parse_LS2C_DogQualityUpgradeFail (  receiver , os , sessionID);
				return true;
			case 0xAB6:
							__parse_LS2C_DogQualityUpgradeOK (  receiver , os , sessionID);
				return true;
			case 0xAD9:
							__parse_LS2C_DogQualityMixFail (  receiver , os , sessionID);
				return true;
			case 0xADA:
							__parse_LS2C_DogQualityMixOK (  receiver , os , sessionID);
				return true;
			case 0xADC:
							__parse_LS2C_QueryDogQualityMixConsumeFail (  receiver , os , sessionID);
				return true;
			case 0xADD:
							__parse_LS2C_QueryDogQualityMixConsumeOK (  receiver , os , sessionID);
				return true;
			case 0xACD:
							__parse_LS2C_DogBornMotionChangeFail (  receiver , os , sessionID);
				return true;
			case 0xACE:
							__parse_LS2C_DogBornMotionChangeOK (  receiver , os , sessionID);
				return true;
			case 0xAD0:
							__parse_LS2C_DogInheritFail (  receiver , os , sessionID);
				return true;
			case 0xAD1:
							__parse_LS2C_DogInheritOK (  receiver , os , sessionID);
				return true;
			case 0xAEB:
							__parse_LS2C_AdvanceDogShiftFail (  receiver , os , sessionID);
				return true;
			case 0xAEC:
							__parse_LS2C_AdvanceDogShiftOK (  receiver , os , sessionID);
				return true;
			case 0xAF1:
							__parse_LS2C_QueryAdvanceDogShiftConsumeFail (  receiver , os , sessionID);
				return true;
			case 0xAF2:
							__parse_LS2C_QueryAdvanceDogShiftConsumeOK (  receiver , os , sessionID);
				return true;
			case 0xB0F:
							__parse_LS2C_DogFullBloodRandomFail (  receiver , os , sessionID);
				return true;
			case 0xB10:
							__parse_LS2C_DogFullBloodRandomOK (  receiver , os , sessionID);
				return true;
			case 0xB12:
							__parse_LS2C_DogTraitsRandomFail (  receiver , os , sessionID);
				return true;
			case 0xB13:
							__parse_LS2C_DogTraitsRandomOK (  receiver , os , sessionID);
				return true;
			case 0xC27:
							__parse_LS2C_DogColorRandomFail (  receiver , os , sessionID);
				return true;
			case 0xC28:
							__parse_LS2C_DogColorRandomOK (  receiver , os , sessionID);
				return true;
			case 0xB79:
							__parse_LS2C_SetDogFightOrdFail (  receiver , os , sessionID);
				return true;
			case 0xB7A:
							__parse_LS2C_SetDogFightOrdOK (  receiver , os , sessionID);
				return true;
			case 0xBE4:
							__parse_LS2C_GetInviteCodeUsedNumFail (  receiver , os , sessionID);
				return true;
			case 0xBE5:
							__parse_LS2C_GetInviteCodeUserNumOK (  receiver , os , sessionID);
				return true;
			case 0xBE7:
							__parse_LS2C_ClickReceiveInviteAwardFail (  receiver , os , sessionID);
				return true;
			case 0xBE8:
							__parse_LS2C_ClickReceiveInviteAwardOK (  receiver , os , sessionID);
				return true;
			case 0xBE2:
							__parse_LS2C_NotifyInviteCodeUsed (  receiver , os , sessionID);
				return true;
			case 0xBF0:
							__parse_LS2C_GetContinuousLoginNumFail (  receiver , os , sessionID);
				return true;
			case 0xBF1:
							__parse_LS2C_GetContinuousLoginNumOK (  receiver , os , sessionID);
				return true;
			case 0xBF3:
							__parse_LS2C_GetContinuousLoginAwardFail (  receiver , os , sessionID);
				return true;
			case 0xBF4:
							__parse_LS2C_GetContinuousLoginAwardOK (  receiver , os , sessionID);
				return true;
			case 0xC16:
							__parse_LS2C_GetDogCanBuyInfoListFail (  receiver , os , sessionID);
				return true;
			case 0xC17:
							__parse_LS2C_GetDogCanBuyListInfoOK (  receiver , os , sessionID);
				return true;

			// Unknown IDs land here; only the two ID bytes have been consumed, and the false
			// result is the only signal the caller gets.
			default:
				return false;
		}
	}
};
}
