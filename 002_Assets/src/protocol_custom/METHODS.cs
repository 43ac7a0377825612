/*
 * Converts game enums and one goods record to and from a binary stream. Each _Write method takes
 * an InStream and writes to it, and each _Read method takes an OutStream and fills an out
 * parameter from it. Every enum travels as a single int code chosen by an explicit switch, so the
 * code on the wire depends only on these switches and not on how the enum is declared. Paired
 * Write and Read methods must agree case by case: an unknown code read back throws an Exception,
 * and a Write call for an unlisted member writes nothing. PtGoodsInfo is written and read field by
 * field in one fixed order, with its class enum delegated to EnumGoodsClass_Write and
 * EnumGoodsClass_Read.
 */
using System;
using VirtualWorld;

namespace protocol
{
    public partial class METHODS
    {
        /// <summary>
        /// Decodes a role activity state from one int; this enum has only a reader in this class.
        /// Codes 0 to 3 are contiguous, and then ERAS_OutDoor jumps to 99. Any code from 4 to 98,
        /// above 99 or negative reaches the default and throws. For example, a stream int of 3
        /// yields ERAS_InPark, and an int of 4 throws.
        /// </summary>
        public static void EnumRoleActState_Read(OutStream os, out EnumRoleActState v)
        {
            // __v holds the raw code. v is assigned only inside the matched case, and that
            // satisfies the out parameter's definite-assignment rule because the only other path
            // is the default throw, which never returns.
            int __v = os.ReadInt();
            switch (__v)
            {
            case 0: v = EnumRoleActState.ERAS_InHome; break;
            case 1: v = EnumRoleActState.ERAS_WalkDog; break;
            case 2: v = EnumRoleActState.ERAS_Visit; break;
            case 3: v = EnumRoleActState.ERAS_InPark; break;
            case 99: v = EnumRoleActState.ERAS_OutDoor; break;
            // The default throw stops an unmapped code from being turned into an arbitrary enum
            // value. The Exception carries a fixed message, so the offending code is not part of
            // it.
            default: throw new Exception("unknown enumeration member!");
            }
        }

        #region GameLogType相关
        /// <summary>
        /// Encodes the log category as ints 0 to 7. EGLT_Count also gets a code, 7, so it
        /// round-trips through EnumGameLogType_Read like any other member.
        /// </summary>
        public static void EnumGameLogType_Write(InStream ins, EnumGameLogType v)
        {
            // There is no default case, so a value that is not listed falls out of the switch and
            // writes no bytes at all. Adding a member to the enum therefore needs a matching case
            // here and in the reader, with the same number, to keep every later field in the
            // stream at the position its reader expects.
            switch (v)
            {
            case EnumGameLogType.EGLT_Unknown: ins.WriteInt(0); break;
            case EnumGameLogType.EGLT_CommentMe: ins.WriteInt(1); break;
            case EnumGameLogType.EGLT_Event: ins.WriteInt(2); break;
            case EnumGameLogType.EGLT_SelfRec: ins.WriteInt(3); break;
            case EnumGameLogType.EGLT_Expense: ins.WriteInt(4); break;
            case EnumGameLogType.EGLT_FriendApply: ins.WriteInt(5); break;
            case EnumGameLogType.EGLT_RelationShip: ins.WriteInt(6); break;
            case EnumGameLogType.EGLT_Count: ins.WriteInt(7); break;
            }
        }
        /// <summary>
        /// Inverse of EnumGameLogType_Write: code 5 reads back as EGLT_FriendApply, and anything
        /// outside 0 to 7 throws.
        /// </summary>
        public static void EnumGameLogType_Read(OutStream os, out EnumGameLogType v)
        {
            int __v = os.ReadInt();
            switch (__v)
            {
            case 0: v = EnumGameLogType.EGLT_Unknown; break;
            case 1: v = EnumGameLogType.EGLT_CommentMe; break;
            case 2: v = EnumGameLogType.EGLT_Event; break;
            case 3: v = EnumGameLogType.EGLT_SelfRec; break;
            case 4: v = EnumGameLogType.EGLT_Expense; break;
            case 5: v = EnumGameLogType.EGLT_FriendApply; break;
            case 6: v = EnumGameLogType.EGLT_RelationShip; break;
            case 7: v = EnumGameLogType.EGLT_Count; break;
            // Negative ints and ints of 8 or more end here.
            default: throw new Exception("unknown enumeration member!");
            }
        }
        /// <summary>
        /// Log contexts use codes grouped by hundreds (0, then 101-102, 201-217, 301-307, 401-420,
        /// 501 and 601-617) instead of a packed run. The int on the wire is therefore not the
        /// member's position in the switch. A new member must take an unused number in both this
        /// method and EnumGameLogContext_Read.
        /// </summary>
        public static void EnumGameLogContext_Write(InStream ins, EnumGameLogContext v)
        {
            switch (v)
            {
            case EnumGameLogContext.EGLC_Unknown: ins.WriteInt(0); break;
            case EnumGameLogContext.EGLC_SendCommentMe: ins.WriteInt(101); break;
            case EnumGameLogContext.EGLC_ReplyMyComment: ins.WriteInt(102); break;
            case EnumGameLogContext.EGLC_TreatIllness: ins.WriteInt(201); break;
            case EnumGameLogContext.EGLC_CaressDog: ins.WriteInt(202); break;
            case EnumGameLogContext.EGLC_FoodDog: ins.WriteInt(203); break;
            case EnumGameLogContext.EGLC_WaterDog: ins.WriteInt(204); break;
            case EnumGameLogContext.EGLC_WashDog: ins.WriteInt(205); break;
            case EnumGameLogContext.EGLC_InteractiveDog: ins.WriteInt(206); break;
            case EnumGameLogContext.EGLC_TakeGold: ins.WriteInt(207); break;
            case EnumGameLogContext.EGLC_WinLbsChallenged: ins.WriteInt(208); break;
            case EnumGameLogContext.EGLC_LoseLbsChallenged: ins.WriteInt(209); break;
            case EnumGameLogContext.EGLC_PraiseHouse: ins.WriteInt(210); break;
            case EnumGameLogContext.EGLC_RoomBonusGoods: ins.WriteInt(211); break;
            case EnumGameLogContext.EGLC_CreateGuild: ins.WriteInt(212); break;
            case EnumGameLogContext.EGLC_JoinGuild: ins.WriteInt(213); break;
            case EnumGameLogContext.EGLC_QuitGuild: ins.WriteInt(214); break;
            case EnumGameLogContext.EGLC_KickoffGuild: ins.WriteInt(215); break;
            case EnumGameLogContext.EGLC_DisbandGuild: ins.WriteInt(216); break;
            case EnumGameLogContext.EGLC_SpointContribute: ins.WriteInt(217); break;
            // The 300 block starts at 301. Codes 218 to 300 are never written by any case, and the
            // reader rejects them.
            case EnumGameLogContext.EGLC_MatchRec: ins.WriteInt(301); break;
            case EnumGameLogContext.EGLC_DogLevelUp: ins.WriteInt(302); break;
            case EnumGameLogContext.EGLC_SendMyComment: ins.WriteInt(303); break;
            case EnumGameLogContext.EGLC_ReplyOtComment: ins.WriteInt(304); break;
            case EnumGameLogContext.EGLC_ChangeRemark: ins.WriteInt(305); break;
            case EnumGameLogContext.EGLC_Robed: ins.WriteInt(306); break;
            case EnumGameLogContext.EGLC_TakeSpointAward: ins.WriteInt(307); break;
            case EnumGameLogContext.EGLC_GoodsExpired: ins.WriteInt(401); break;
            case EnumGameLogContext.EGLC_DogEquipExpired: ins.WriteInt(402); break;
            case EnumGameLogContext.EGLC_RoomSetExpired: ins.WriteInt(403); break;
            case EnumGameLogContext.EGLC_BuyGoods: ins.WriteInt(404); break;
            case EnumGameLogContext.EGLC_RepaireGoods: ins.WriteInt(405); break;
            case EnumGameLogContext.EGLC_Recharge: ins.WriteInt(406); break;
            case EnumGameLogContext.EGLC_BuyDog: ins.WriteInt(407); break;
            case EnumGameLogContext.EGLC_BuyPattern: ins.WriteInt(408); break;
            case EnumGameLogContext.EGLC_FreshCowry: ins.WriteInt(409); break;
            case EnumGameLogContext.EGLC_DestroyDog: ins.WriteInt(410); break;
            case EnumGameLogContext.EGLC_InheritDog: ins.WriteInt(411); break;
            case EnumGameLogContext.EGLC_DogQualityMix: ins.WriteInt(412); break;
            case EnumGameLogContext.EGLC_ShiftDog: ins.WriteInt(413); break;
            case EnumGameLogContext.EGLC_BuyBones: ins.WriteInt(414); break;
            case EnumGameLogContext.EGLC_RecoveryGoods: ins.WriteInt(415); break;
            case EnumGameLogContext.EGLC_UnlockGoods: ins.WriteInt(416); break;
            case EnumGameLogContext.EGLC_UnlockDogs: ins.WriteInt(417); break;
            case EnumGameLogContext.EGLC_QzoneBuyGoods: ins.WriteInt(418); break;
            case EnumGameLogContext.EGLC_QuickFoster: ins.WriteInt(419); break;
            case EnumGameLogContext.EGLC_MotionStrength: ins.WriteInt(420); break;
            // 501 is the only code in the 500 block.
            case EnumGameLogContext.EGLC_FriendApply: ins.WriteInt(501); break;
            case EnumGameLogContext.EGLC_MakeProposal: ins.WriteInt(601); break;
            case EnumGameLogContext.EGLC_PassProposal: ins.WriteInt(602); break;
            case EnumGameLogContext.EGLC_RejectProposal: ins.WriteInt(603); break;
            case EnumGameLogContext.EGLC_BeBreakMarriaged: ins.WriteInt(604); break;
            case EnumGameLogContext.EGLC_BreakMarriage: ins.WriteInt(605); break;
            case EnumGameLogContext.EGLC_Copulation: ins.WriteInt(606); break;
            case EnumGameLogContext.EGLC_BeCopulated: ins.WriteInt(607); break;
            case EnumGameLogContext.EGLC_TakeCared: ins.WriteInt(608); break;
            // 610 follows 608 directly. 609 is assigned to no member, so this writer never
            // produces it and EnumGameLogContext_Read throws if it arrives.
            case EnumGameLogContext.EGLC_Abortion: ins.WriteInt(610); break;
            case EnumGameLogContext.EGLC_MateAbortion: ins.WriteInt(611); break;
            case EnumGameLogContext.EGLC_BirthChild: ins.WriteInt(612); break;
            case EnumGameLogContext.EGLC_MateBirthChild: ins.WriteInt(613); break;
            case EnumGameLogContext.EGLC_TakeInBabyDog: ins.WriteInt(614); break;
            case EnumGameLogContext.EGLC_ExchangeBabyDog: ins.WriteInt(615); break;
            case EnumGameLogContext.EGLC_TakeInDogSoul: ins.WriteInt(616); break;
            case EnumGameLogContext.EGLC_ExchangeDogSoul: ins.WriteInt(617); break;
            }
        }
        /// <summary>
        /// Inverse table of EnumGameLogContext_Write. Each case here must carry the same number as
        /// its write-side case, or a logged context is read back as a different member. For
        /// example, 412 reads back as EGLC_DogQualityMix and 418 as EGLC_QzoneBuyGoods.
        /// </summary>
        public static void EnumGameLogContext_Read(OutStream os, out EnumGameLogContext v)
        {
            int __v = os.ReadInt();
            switch (__v)
            {
            case 0: v = EnumGameLogContext.EGLC_Unknown; break;
            case 101: v = EnumGameLogContext.EGLC_SendCommentMe; break;
            case 102: v = EnumGameLogContext.EGLC_ReplyMyComment; break;
            case 201: v = EnumGameLogContext.EGLC_TreatIllness; break;
            case 202: v = EnumGameLogContext.EGLC_CaressDog; break;
            case 203: v = EnumGameLogContext.EGLC_FoodDog; break;
            case 204: v = EnumGameLogContext.EGLC_WaterDog; break;
            case 205: v = EnumGameLogContext.EGLC_WashDog; break;
            case 206: v = EnumGameLogContext.EGLC_InteractiveDog; break;
            case 207: v = EnumGameLogContext.EGLC_TakeGold; break;
            case 208: v = EnumGameLogContext.EGLC_WinLbsChallenged; break;
            case 209: v = EnumGameLogContext.EGLC_LoseLbsChallenged; break;
            case 210: v = EnumGameLogContext.EGLC_PraiseHouse; break;
            case 211: v = EnumGameLogContext.EGLC_RoomBonusGoods; break;
            case 212: v = EnumGameLogContext.EGLC_CreateGuild; break;
            case 213: v = EnumGameLogContext.EGLC_JoinGuild; break;
            case 214: v = EnumGameLogContext.EGLC_QuitGuild; break;
            case 215: v = EnumGameLogContext.EGLC_KickoffGuild; break;
            case 216: v = EnumGameLogContext.EGLC_DisbandGuild; break;
            case 217: v = EnumGameLogContext.EGLC_SpointContribute; break;
            case 301: v = EnumGameLogContext.EGLC_MatchRec; break;
            case 302: v = EnumGameLogContext.EGLC_DogLevelUp; break;
            case 303: v = EnumGameLogContext.EGLC_SendMyComment; break;
            case 304: v = EnumGameLogContext.EGLC_ReplyOtComment; break;
            case 305: v = EnumGameLogContext.EGLC_ChangeRemark; break;
            case 306: v = EnumGameLogContext.EGLC_Robed; break;
            case 307: v = EnumGameLogContext.EGLC_TakeSpointAward; break;
            case 401: v = EnumGameLogContext.EGLC_GoodsExpired; break;
            case 402: v = EnumGameLogContext.EGLC_DogEquipExpired; break;
            case 403: v = EnumGameLogContext.EGLC_RoomSetExpired; break;
            case 404: v = EnumGameLogContext.EGLC_BuyGoods; break;
            case 405: v = EnumGameLogContext.EGLC_RepaireGoods; break;
            case 406: v = EnumGameLogContext.EGLC_Recharge; break;
            case 407: v = EnumGameLogContext.EGLC_BuyDog; break;
            case 408: v = EnumGameLogContext.EGLC_BuyPattern; break;
            case 409: v = EnumGameLogContext.EGLC_FreshCowry; break;
            case 410: v = EnumGameLogContext.EGLC_DestroyDog; break;
            case 411: v = EnumGameLogContext.EGLC_InheritDog; break;
            case 412: v = EnumGameLogContext.EGLC_DogQualityMix; break;
            case 413: v = EnumGameLogContext.EGLC_ShiftDog; break;
            case 414: v = EnumGameLogContext.EGLC_BuyBones; break;
            case 415: v = EnumGameLogContext.EGLC_RecoveryGoods; break;
            case 416: v = EnumGameLogContext.EGLC_UnlockGoods; break;
            case 417: v = EnumGameLogContext.EGLC_UnlockDogs; break;
            case 418: v = EnumGameLogContext.EGLC_QzoneBuyGoods; break;
            case 419: v = EnumGameLogContext.EGLC_QuickFoster; break;
            case 420: v = EnumGameLogContext.EGLC_MotionStrength; break;
            case 501: v = EnumGameLogContext.EGLC_FriendApply; break;
            case 601: v = EnumGameLogContext.EGLC_MakeProposal; break;
            case 602: v = EnumGameLogContext.EGLC_PassProposal; break;
            case 603: v = EnumGameLogContext.EGLC_RejectProposal; break;
            case 604: v = EnumGameLogContext.EGLC_BeBreakMarriaged; break;
            case 605: v = EnumGameLogContext.EGLC_BreakMarriage; break;
            case 606: v = EnumGameLogContext.EGLC_Copulation; break;
            case 607: v = EnumGameLogContext.EGLC_BeCopulated; break;
            case 608: v = EnumGameLogContext.EGLC_TakeCared; break;
            case 610: v = EnumGameLogContext.EGLC_Abortion; break;
            case 611: v = EnumGameLogContext.EGLC_MateAbortion; break;
            case 612: v = EnumGameLogContext.EGLC_BirthChild; break;
            case 613: v = EnumGameLogContext.EGLC_MateBirthChild; break;
            case 614: v = EnumGameLogContext.EGLC_TakeInBabyDog; break;
            case 615: v = EnumGameLogContext.EGLC_ExchangeBabyDog; break;
            case 616: v = EnumGameLogContext.EGLC_TakeInDogSoul; break;
            case 617: v = EnumGameLogContext.EGLC_ExchangeDogSoul; break;
            // Any code that falls in a gap, such as 100, 218, 421 or 609, ends here and throws.
            default: throw new Exception("unknown enumeration member!");
            }
        }
        #endregion GameLogType相关

        /// <summary>
        /// Encodes task condition types as the contiguous run 0 to 47, one code per case, in the
        /// same order as the reader below. All codes in that range are taken, so a new member needs
        /// a number outside it, and the same number in both methods.
        /// </summary>
        public static void EnumTaskCondType_Write(InStream ins, EnumTaskCondType v) {
            // As in the other writers, there is no default case, so an unlisted value writes
            // nothing.
            switch (v) {
            case EnumTaskCondType.ETCT_Unknown: ins.WriteInt(0); break;
            case EnumTaskCondType.ETCT_VisitFriend: ins.WriteInt(1); break;
            case EnumTaskCondType.ETCT_PraiseHouse: ins.WriteInt(2); break;
            case EnumTaskCondType.ETCT_PraiseDog: ins.WriteInt(3); break;
            case EnumTaskCondType.ETCT_DogPropReach: ins.WriteInt(4); break;
            case EnumTaskCondType.ETCT_UseGoods: ins.WriteInt(5); break;
            case EnumTaskCondType.ETCT_ToyInteract: ins.WriteInt(6); break;
            case EnumTaskCondType.ETCT_LbsExplore: ins.WriteInt(7); break;
            case EnumTaskCondType.ETCT_FurnitureInteract: ins.WriteInt(8); break;
            case EnumTaskCondType.ETCT_BuyGoods: ins.WriteInt(9); break;
            case EnumTaskCondType.ETCT_ChangeRoleName: ins.WriteInt(10); break;
            case EnumTaskCondType.ETCT_MotionLevel: ins.WriteInt(11); break;
            case EnumTaskCondType.ETCT_MotionMastery: ins.WriteInt(12); break;
            case EnumTaskCondType.ETCT_ModifyRoleInfo: ins.WriteInt(13); break;
            case EnumTaskCondType.ETCT_CallDog: ins.WriteInt(14); break;
            case EnumTaskCondType.ETCT_WalkDog: ins.WriteInt(15); break;
            case EnumTaskCondType.ETCT_WearDog: ins.WriteInt(16); break;
            case EnumTaskCondType.ETCT_RoomSet: ins.WriteInt(17); break;
            case EnumTaskCondType.ETCT_RoleLevel: ins.WriteInt(18); break;
            case EnumTaskCondType.ETCT_DogNum: ins.WriteInt(19); break;
            case EnumTaskCondType.ETCT_DogInteractive: ins.WriteInt(20); break;
            case EnumTaskCondType.ETCT_AskPremier: ins.WriteInt(21); break;
            case EnumTaskCondType.ETCT_PremierWin: ins.WriteInt(22); break;
            case EnumTaskCondType.ETCT_TriggerStreetEvent: ins.WriteInt(23); break;
            case EnumTaskCondType.ETCT_RelationShip: ins.WriteInt(24); break;
            case EnumTaskCondType.ETCT_FurnitureInteractSpeed: ins.WriteInt(25); break;
            case EnumTaskCondType.ETCT_FriendNum: ins.WriteInt(26); break;
            case EnumTaskCondType.ETCT_StealFurnitureDrop: ins.WriteInt(27); break;
            case EnumTaskCondType.ETCT_CaptureSmallAnimalInHome: ins.WriteInt(28); break;
            case EnumTaskCondType.ETCT_CollectSmallAnimalNum: ins.WriteInt(29); break;
            case EnumTaskCondType.ETCT_RoomSetNum: ins.WriteInt(30); break;
            case EnumTaskCondType.ETCT_SpecialStreetEvent: ins.WriteInt(31); break;
            case EnumTaskCondType.ETCT_CollectGoods: ins.WriteInt(32); break;
            case EnumTaskCondType.ETCT_GetGoldFromSelfFurniture: ins.WriteInt(33); break;
            case EnumTaskCondType.ETCT_SharePhoto: ins.WriteInt(34); break;
            case EnumTaskCondType.ETCT_GiveAppScore: ins.WriteInt(35); break;
            case EnumTaskCondType.ETCT_GameScore: ins.WriteInt(36); break;
            case EnumTaskCondType.ETCT_StreetFightWin: ins.WriteInt(37); break;
            case EnumTaskCondType.ETCT_MessageInvite: ins.WriteInt(38); break;
            case EnumTaskCondType.ETCT_UploadRolePhoto: ins.WriteInt(39); break;
            case EnumTaskCondType.ETCT_BindAccount: ins.WriteInt(40); break;
            case EnumTaskCondType.ETCT_DogIll: ins.WriteInt(41); break;
            case EnumTaskCondType.ETCT_Rob: ins.WriteInt(42); break;
            case EnumTaskCondType.ETCT_TaskFinish: ins.WriteInt(43); break;
            case EnumTaskCondType.ETCT_Marray: ins.WriteInt(44); break;
            case EnumTaskCondType.ETCT_MarrayTimes: ins.WriteInt(45); break;
            case EnumTaskCondType.ETCT_Fetation: ins.WriteInt(46); break;
            case EnumTaskCondType.ETCT_FetationTimes: ins.WriteInt(47); break;
            }
        }
        /// <summary>
        /// Because the mapping is contiguous, any int from 0 to 47 succeeds and anything else,
        /// including a negative value, throws. For example, 27 reads back as
        /// ETCT_StealFurnitureDrop and 48 throws.
        /// </summary>
        public static void EnumTaskCondType_Read(OutStream os, out EnumTaskCondType v) {
            int __v = os.ReadInt();
            switch (__v) {
            case 0: v = EnumTaskCondType.ETCT_Unknown; break;
            case 1: v = EnumTaskCondType.ETCT_VisitFriend; break;
            case 2: v = EnumTaskCondType.ETCT_PraiseHouse; break;
            case 3: v = EnumTaskCondType.ETCT_PraiseDog; break;
            case 4: v = EnumTaskCondType.ETCT_DogPropReach; break;
            case 5: v = EnumTaskCondType.ETCT_UseGoods; break;
            case 6: v = EnumTaskCondType.ETCT_ToyInteract; break;
            case 7: v = EnumTaskCondType.ETCT_LbsExplore; break;
            case 8: v = EnumTaskCondType.ETCT_FurnitureInteract; break;
            case 9: v = EnumTaskCondType.ETCT_BuyGoods; break;
            case 10: v = EnumTaskCondType.ETCT_ChangeRoleName; break;
            case 11: v = EnumTaskCondType.ETCT_MotionLevel; break;
            case 12: v = EnumTaskCondType.ETCT_MotionMastery; break;
            case 13: v = EnumTaskCondType.ETCT_ModifyRoleInfo; break;
            case 14: v = EnumTaskCondType.ETCT_CallDog; break;
            case 15: v = EnumTaskCondType.ETCT_WalkDog; break;
            case 16: v = EnumTaskCondType.ETCT_WearDog; break;
            case 17: v = EnumTaskCondType.ETCT_RoomSet; break;
            case 18: v = EnumTaskCondType.ETCT_RoleLevel; break;
            case 19: v = EnumTaskCondType.ETCT_DogNum; break;
            case 20: v = EnumTaskCondType.ETCT_DogInteractive; break;
            case 21: v = EnumTaskCondType.ETCT_AskPremier; break;
            case 22: v = EnumTaskCondType.ETCT_PremierWin; break;
            case 23: v = EnumTaskCondType.ETCT_TriggerStreetEvent; break;
            case 24: v = EnumTaskCondType.ETCT_RelationShip; break;
            case 25: v = EnumTaskCondType.ETCT_FurnitureInteractSpeed; break;
            case 26: v = EnumTaskCondType.ETCT_FriendNum; break;
            case 27: v = EnumTaskCondType.ETCT_StealFurnitureDrop; break;
            case 28: v = EnumTaskCondType.ETCT_CaptureSmallAnimalInHome; break;
            case 29: v = EnumTaskCondType.ETCT_CollectSmallAnimalNum; break;
            case 30: v = EnumTaskCondType.ETCT_RoomSetNum; break;
            case 31: v = EnumTaskCondType.ETCT_SpecialStreetEvent; break;
            case 32: v = EnumTaskCondType.ETCT_CollectGoods; break;
            case 33: v = EnumTaskCondType.ETCT_GetGoldFromSelfFurniture; break;
            case 34: v = EnumTaskCondType.ETCT_SharePhoto; break;
            case 35: v = EnumTaskCondType.ETCT_GiveAppScore; break;
            case 36: v = EnumTaskCondType.ETCT_GameScore; break;
            case 37: v = EnumTaskCondType.ETCT_StreetFightWin; break;
            case 38: v = EnumTaskCondType.ETCT_MessageInvite; break;
            case 39: v = EnumTaskCondType.ETCT_UploadRolePhoto; break;
            case 40: v = EnumTaskCondType.ETCT_BindAccount; break;
            case 41: v = EnumTaskCondType.ETCT_DogIll; break;
            case 42: v = EnumTaskCondType.ETCT_Rob; break;
            case 43: v = EnumTaskCondType.ETCT_TaskFinish; break;
            case 44: v = EnumTaskCondType.ETCT_Marray; break;
            case 45: v = EnumTaskCondType.ETCT_MarrayTimes; break;
            case 46: v = EnumTaskCondType.ETCT_Fetation; break;
            case 47: v = EnumTaskCondType.ETCT_FetationTimes; break;
            default: throw new Exception("unknown enumeration member!");
            }
        }
        /// <summary>
        /// Two-member table: ESET_Unknown is written as 0 and ESET_PickMoney as 1.
        /// </summary>
        public static void EnumStreetEventType_Write(InStream ins, EnumStreetEventType v) {
            switch (v) {
            case EnumStreetEventType.ESET_Unknown: ins.WriteInt(0); break;
            case EnumStreetEventType.ESET_PickMoney: ins.WriteInt(1); break;
            }
        }
        /// <summary>
        /// Accepts only 0 and 1, so a code of 2 throws.
        /// </summary>
        public static void EnumStreetEventType_Read(OutStream os, out EnumStreetEventType v) {
            int __v = os.ReadInt();
            switch (__v) {
            case 0: v = EnumStreetEventType.ESET_Unknown; break;
            case 1: v = EnumStreetEventType.ESET_PickMoney; break;
            default: throw new Exception("unknown enumeration member!");
            }
        }
        /// <summary>
        /// Encodes drop interaction types as 0 to 8. These codes are independent of the
        /// EnumTaskCondType table even where member names overlap: PremierWin is 7 here but 22
        /// there, and StreetFightWin is 8 here but 37 there. Each enum's table is therefore edited
        /// on its own.
        /// </summary>
        public static void EnumDropInteractType_Write(InStream ins, EnumDropInteractType v) {
            switch (v) {
            case EnumDropInteractType.EDIT_Unknown: ins.WriteInt(0); break;
            case EnumDropInteractType.EDIT_Food: ins.WriteInt(1); break;
            case EnumDropInteractType.EDIT_Water: ins.WriteInt(2); break;
            case EnumDropInteractType.EDIT_Wash: ins.WriteInt(3); break;
            case EnumDropInteractType.EDIT_Caress: ins.WriteInt(4); break;
            case EnumDropInteractType.EDIT_StreetEvent: ins.WriteInt(5); break;
            case EnumDropInteractType.EDIT_TreatIllness: ins.WriteInt(6); break;
            case EnumDropInteractType.EDIT_PremierWin: ins.WriteInt(7); break;
            case EnumDropInteractType.EDIT_StreetFightWin: ins.WriteInt(8); break;
            }
        }
        /// <summary>
        /// Reads the same 0 to 8 range; a code of 9 or above, or a negative code, throws.
        /// </summary>
        public static void EnumDropInteractType_Read(OutStream os, out EnumDropInteractType v) {
            int __v = os.ReadInt();
            switch (__v) {
            case 0: v = EnumDropInteractType.EDIT_Unknown; break;
            case 1: v = EnumDropInteractType.EDIT_Food; break;
            case 2: v = EnumDropInteractType.EDIT_Water; break;
            case 3: v = EnumDropInteractType.EDIT_Wash; break;
            case 4: v = EnumDropInteractType.EDIT_Caress; break;
            case 5: v = EnumDropInteractType.EDIT_StreetEvent; break;
            case 6: v = EnumDropInteractType.EDIT_TreatIllness; break;
            case 7: v = EnumDropInteractType.EDIT_PremierWin; break;
            case 8: v = EnumDropInteractType.EDIT_StreetFightWin; break;
            default: throw new Exception("unknown enumeration member!");
            }
        }
        /// <summary>
        /// Two codes: 0 for EGIT_Unknown and 1 for EGIT_SmallAnimal.
        /// </summary>
        public static void EnumGatherItemType_Write(InStream ins, EnumGatherItemType v) {
            switch (v) {
            case EnumGatherItemType.EGIT_Unknown: ins.WriteInt(0); break;
            case EnumGatherItemType.EGIT_SmallAnimal: ins.WriteInt(1); break;
            }
        }
        /// <summary>
        /// Accepts only 0 and 1, and any other int throws.
        /// </summary>
        public static void EnumGatherItemType_Read(OutStream os, out EnumGatherItemType v) {
            int __v = os.ReadInt();
            switch (__v) {
            case 0: v = EnumGatherItemType.EGIT_Unknown; break;
            case 1: v = EnumGatherItemType.EGIT_SmallAnimal; break;
            default: throw new Exception("unknown enumeration member!");
            }
        }

        /// <summary>
        /// Encodes activity types as the contiguous codes 0 to 5. Like the other writers, it writes
        /// nothing for a value that is not listed.
        /// </summary>
        public static void EnumActivityType_Write(InStream ins, EnumActivityType v)
        {
            switch (v)
            {
                case EnumActivityType.EAT_Unknown: ins.WriteInt(0); break;
                case EnumActivityType.EAT_GodOfWealth: ins.WriteInt(1); break;
                case EnumActivityType.EAT_LevelUp: ins.WriteInt(2); break;
                case EnumActivityType.EAT_DayPresent4Charge: ins.WriteInt(3); break;
                case EnumActivityType.EAT_GlobalPresent: ins.WriteInt(4); break;
                case EnumActivityType.EAT_ChargeGola: ins.WriteInt(5); break;
            }
        }
        /// <summary>
        /// Reads codes 0 to 5. For example, 3 gives EAT_DayPresent4Charge and 6 throws.
        /// </summary>
        public static void EnumActivityType_Read(OutStream os, out EnumActivityType v)
        {
            int __v = os.ReadInt();
            switch (__v)
            {
                case 0: v = EnumActivityType.EAT_Unknown; break;
                case 1: v = EnumActivityType.EAT_GodOfWealth; break;
                case 2: v = EnumActivityType.EAT_LevelUp; break;
                case 3: v = EnumActivityType.EAT_DayPresent4Charge; break;
                case 4: v = EnumActivityType.EAT_GlobalPresent; break;
                case 5: v = EnumActivityType.EAT_ChargeGola; break;
                default: throw new Exception("unknown enumeration member!");
            }
        }




        #region 应用相关 PtGoodsInfo
        /// <summary>
        /// Serializes a goods record as a flat sequence, with no field tags and no count written by
        /// this method, so the order of these calls is the format. PtGoodsInfo_Read must consume
        /// the same fields in the same order with the same widths. Inserting, removing or
        /// reordering a field, or changing one from int to byte, needs the same change on both
        /// sides.
        /// </summary>
        public static void PtGoodsInfo_Write(InStream ins, PtGoodsInfo v)
        {
            ins.WriteInt(v.GoodsID);
            ins.WriteString(v.GoodsName);
            // Delegates to EnumGoodsClass_Write, so the class's wire code comes from that method's
            // mapping and not from a cast.
            EnumGoodsClass_Write(ins, v.GoodsClass);
            ins.WriteInt(v.SortOrder);
            ins.WriteString(v.BagClass);
            ins.WriteString(v.Icon);
            ins.WriteInt(v.CumulateLimit);
            ins.WriteInt(v.CashPrice);
            ins.WriteInt(v.GoldPrice);
            ins.WriteInt(v.GemPrice);
            // RepairPriceRate, RecOperAct, NeedRoleLevel and UseNeedRoleLevel go out through
            // WriteByte, so each takes a single byte instead of an int. Their read-side
            // counterparts use ReadByte at the same positions.
            ins.WriteByte(v.RepairPriceRate);
            ins.WriteInt(v.SellPrice);
            ins.WriteString(v.Describe);
            ins.WriteByte(v.RecOperAct);
            ins.WriteByte(v.NeedRoleLevel);
            ins.WriteInt(v.UnlockNeedCash);
            ins.WriteByte(v.UseNeedRoleLevel);
            // Data01 to Data10 are ten string slots written in numeric order. This method gives
            // them no meaning beyond their position in the record.
            ins.WriteString(v.Data01);
            ins.WriteString(v.Data02);
            ins.WriteString(v.Data03);
            ins.WriteString(v.Data04);
            ins.WriteString(v.Data05);
            ins.WriteString(v.Data06);
            ins.WriteString(v.Data07);
            ins.WriteString(v.Data08);
            ins.WriteString(v.Data09);
            ins.WriteString(v.Data10);
        }

        /// <summary>
        /// Rebuilds a PtGoodsInfo by reading the fields in exactly the order PtGoodsInfo_Write
        /// wrote them. For example, the first int becomes GoodsID and the first string becomes
        /// GoodsName. If one side read a byte where the other wrote an int, every later field would
        /// be taken from the wrong offset.
        /// </summary>
        public static void PtGoodsInfo_Read(OutStream os, out PtGoodsInfo v)
        {
            // A new instance is assigned first so that v is definitely assigned and each field can
            // then be set in place.
            v = new PtGoodsInfo();
            v.GoodsID = os.ReadInt();
            v.GoodsName = os.ReadString();
            // Passing out v.GoodsClass lets EnumGoodsClass_Read write straight into the member. C#
            // does not allow out on a property, so GoodsClass has to be a field. If that reader
            // throws, the method stops before SortOrder is read.
            EnumGoodsClass_Read(os, out v.GoodsClass);
            v.SortOrder = os.ReadInt();
            v.BagClass = os.ReadString();
            v.Icon = os.ReadString();
            v.CumulateLimit = os.ReadInt();
            v.CashPrice = os.ReadInt();
            v.GoldPrice = os.ReadInt();
            v.GemPrice = os.ReadInt();
            // Read as a byte to match the WriteByte on the write side. The same holds for
            // RecOperAct, NeedRoleLevel and UseNeedRoleLevel below.
            v.RepairPriceRate = os.ReadByte();
            v.SellPrice = os.ReadInt();
            v.Describe = os.ReadString();
            v.RecOperAct = os.ReadByte();
            v.NeedRoleLevel = os.ReadByte();
            v.UnlockNeedCash = os.ReadInt();
            v.UseNeedRoleLevel = os.ReadByte();
            // The ten Data strings close the record in the same numeric order as the writer, so
            // they are the last thing this method takes from the stream.
            v.Data01 = os.ReadString();
            v.Data02 = os.ReadString();
            v.Data03 = os.ReadString();
            v.Data04 = os.ReadString();
            v.Data05 = os.ReadString();
            v.Data06 = os.ReadString();
            v.Data07 = os.ReadString();
            v.Data08 = os.ReadString();
            v.Data09 = os.ReadString();
            v.Data10 = os.ReadString();
        }
        #endregion 应用相关 PtGoodsInfo


    }

}
