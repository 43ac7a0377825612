/*
 * Builds outgoing binary request messages for the game server and decodes incoming replies and
 * notices. Each SendCallback method creates a fresh VirtualWorld.InStream, writes a 16-bit command
 * id first, then writes its arguments in a fixed order, and returns the resulting bytes.
 * ReceiveRequest.Parse works the other way. It wraps a received array in a VirtualWorld.OutStream,
 * reads the 16-bit command id, and hands the stream to the matching __parse_ method. That method
 * reads the fields in order and passes them, with the caller's session id, to an IReceiveRequest.
 * Field order and width on each side must match the peer exactly, or every later field is read
 * from the wrong place.
 */
namespace protocol.MallProto.ClientCallback {
  /// <summary>
  /// Holds no fields; every method builds its own stream, so calls share no state and each returned
  /// array is a complete, self-contained message.
  /// </summary>
  public class SendCallback
  {
    /// <summary>
    /// Every other member is static, so nothing here needs an instance.
    /// </summary>
    public SendCallback ()
    {
    }

    /// <summary>
    /// A request with no payload: the message is just command id 2635.
    /// </summary>
    public static byte[] C2LS_OpenDogMall ()
    {
        // The command id must be the first value written, because the receiving side (see Parse
        // below) reads a short before anything else to pick the decoder.
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2635); // cmdid = 2635
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Layout after the id is int, string, byte, then the money type, all in that order. Swapping
    /// any two writes changes what the receiver reads for every later field.
    /// </summary>
    public static byte[] C2LS_BuyDog (int dogitemid, string dognickname, byte doggender, EnumMoneyType usemoneytpye)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (1246); // cmdid = 1246
        _os_.WriteInt (dogitemid);
        _os_.WriteString (dognickname);
        _os_.WriteByte (doggender);
        // The enum is serialized by the shared METHODS helper rather than written directly, so its
        // wire width and encoding are whatever that helper uses; keep every enum write going
        // through it.
        METHODS.EnumMoneyType_Write (_os_, usemoneytpye);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Same int-then-string layout as C2LS_OpenChest, C2LS_OpenGoodsSet and several item-use
    /// requests below. Only the command id tells them apart, so copying one method to make another
    /// requires changing the id.
    /// </summary>
    public static byte[] C2LS_OpenDogChest (int dogchestid, string uniqueid)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (1251); // cmdid = 1251
        _os_.WriteInt (dogchestid);
        _os_.WriteString (uniqueid);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// The view class string is sent after the mall id, unchanged from the caller.
    /// </summary>
    public static byte[] C2LS_OpenGoodsMall (int mallid, string viewclass)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (1255); // cmdid = 1255
        _os_.WriteInt (mallid);
        _os_.WriteString (viewclass);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Three ints then the money type. Quantity is written as given: the method does no range
    /// check, so zero or negative counts reach the server unless the caller filters them.
    /// </summary>
    public static byte[] C2LS_BuyGoods (int mallid, int goodsid, int buynum, EnumMoneyType usemoneytpye)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (1257); // cmdid = 1257
        _os_.WriteInt (mallid);
        _os_.WriteInt (goodsid);
        _os_.WriteInt (buynum);
        METHODS.EnumMoneyType_Write (_os_, usemoneytpye);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Two ints and a trailing string. Unlike C2LS_BuyGoods, no money type is written.
    /// </summary>
    public static byte[] C2LS_BuyDogBones (int userdogid, int buynum, string buyfor)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2213); // cmdid = 2213
        _os_.WriteInt (userdogid);
        _os_.WriteInt (buynum);
        _os_.WriteString (buyfor);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Identical payload shape to C2LS_OpenDogChest but with command id 1260.
    /// </summary>
    public static byte[] C2LS_OpenChest (int chestid, string uniqueid)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (1260); // cmdid = 1260
        _os_.WriteInt (chestid);
        _os_.WriteString (uniqueid);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Identical payload shape to C2LS_OpenChest, distinguished only by command id 2175.
    /// </summary>
    public static byte[] C2LS_OpenGoodsSet (int goodssetid, string uniqueid)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2175); // cmdid = 2175
        _os_.WriteInt (goodssetid);
        _os_.WriteString (uniqueid);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Layout is int, byte, int. The exchange way is a single byte, so the caller must already have
    /// narrowed it to 0–255.
    /// </summary>
    public static byte[] C2LS_GoodsExchange (int targetgoodsid, byte exchangeway, int usedcash)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (1960); // cmdid = 1960
        _os_.WriteInt (targetgoodsid);
        _os_.WriteByte (exchangeway);
        _os_.WriteInt (usedcash);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Same int, byte, int layout as C2LS_GoodsExchange; only the command id (2245 vs 1960)
    /// differs.
    /// </summary>
    public static byte[] C2LS_DogExchange (int targetdogid, byte exchangeway, int usedcash)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2245); // cmdid = 2245
        _os_.WriteInt (targetdogid);
        _os_.WriteByte (exchangeway);
        _os_.WriteInt (usedcash);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// The page number is one byte, so at most 256 distinct pages (0–255) can be requested this
    /// way.
    /// </summary>
    public static byte[] C2LS_GetGoodsExpiredLogList (byte pageno)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (1704); // cmdid = 1704
        _os_.WriteByte (pageno);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// The string sits between the two ints. Order is int, string, int, not the int-int-string
    /// order used by C2LS_RenewEquipForDog.
    /// </summary>
    public static byte[] C2LS_RecoveryGoods (int goodsid, string uniqueid, int backnum)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (1755); // cmdid = 1755
        _os_.WriteInt (goodsid);
        _os_.WriteString (uniqueid);
        _os_.WriteInt (backnum);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Same int-then-string layout as the open/use requests, under command id 1752.
    /// </summary>
    public static byte[] C2LS_RenewGoods (int goodsid, string uniqueid)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (1752); // cmdid = 1752
        _os_.WriteInt (goodsid);
        _os_.WriteString (uniqueid);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Two ints then the string; the dog id comes before the equipment id.
    /// </summary>
    public static byte[] C2LS_RenewEquipForDog (int userdogid, int equipid, string uniqueid)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2251); // cmdid = 2251
        _os_.WriteInt (userdogid);
        _os_.WriteInt (equipid);
        _os_.WriteString (uniqueid);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Sends only the dog id; no per-item unique id is needed for the renew-all form.
    /// </summary>
    public static byte[] C2LS_RenewAllEquipForDog (int userdogid)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2254); // cmdid = 2254
        _os_.WriteInt (userdogid);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// The room id is a short, written with the same WriteShort used for the command id. The
    /// payload therefore starts with two consecutive 16-bit values: 2257 and then the room id.
    /// </summary>
    public static byte[] C2LS_RenewFurnitureForRoom (short roomid, int furnitureid, string uniqueid)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2257); // cmdid = 2257
        _os_.WriteShort (roomid);
        _os_.WriteInt (furnitureid);
        _os_.WriteString (uniqueid);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Payload is only the 16-bit room id, matching the short written by
    /// C2LS_RenewFurnitureForRoom.
    /// </summary>
    public static byte[] C2LS_RenewAllFurnitureForRoom (short roomid)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2260); // cmdid = 2260
        _os_.WriteShort (roomid);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// The card code string is the entire payload; it is passed through unchanged.
    /// </summary>
    public static byte[] C2LS_ExchangeActiveCard (string cardcode)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (1831); // cmdid = 1831
        _os_.WriteString (cardcode);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Two strings in order: product id first, then the receipt data exactly as supplied by the
    /// caller.
    /// </summary>
    public static byte[] C2LS_BuyCashOnApple (string productID, string receiptdata)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (1903); // cmdid = 1903
        _os_.WriteString (productID);
        _os_.WriteString (receiptdata);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// A single byte payload after command id 3096.
    /// </summary>
    public static byte[] C2LS_SetAgeControl (byte ageControl)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (3096); // cmdid = 3096
        _os_.WriteByte (ageControl);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// One int payload; C2LS_UnlockDogs and C2LS_UnlockPatterns share this shape under other ids.
    /// </summary>
    public static byte[] C2LS_UnlockGoods (int goodsid)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2226); // cmdid = 2226
        _os_.WriteInt (goodsid);
        return _os_.GetByteStream ();
    }
    
    public static byte[] C2LS_UnlockDogs (int dogid)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2229); // cmdid = 2229
        _os_.WriteInt (dogid);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// No payload: the message is command id 2637 alone, like C2LS_OpenDogMall.
    /// </summary>
    public static byte[] C2LS_OpenPatternMall ()
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2637); // cmdid = 2637
        return _os_.GetByteStream ();
    }
    
    public static byte[] C2LS_UnlockPatterns (int patternid)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2594); // cmdid = 2594
        _os_.WriteInt (patternid);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Int then string, the same shape as the other item-use requests, under command id 2239.
    /// </summary>
    public static byte[] C2LS_OpenDogShowNum (int goodsid, string uniqueid)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2239); // cmdid = 2239
        _os_.WriteInt (goodsid);
        _os_.WriteString (uniqueid);
        return _os_.GetByteStream ();
    }
    
    public static byte[] C2LS_ActiveMember (int goodsid, string uniqueid)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2510); // cmdid = 2510
        _os_.WriteInt (goodsid);
        _os_.WriteString (uniqueid);
        return _os_.GetByteStream ();
    }
    
    public static byte[] C2LS_UseVrcamera (int goodsid, string uniqueid)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2536); // cmdid = 2536
        _os_.WriteInt (goodsid);
        _os_.WriteString (uniqueid);
        return _os_.GetByteStream ();
    }
    
    public static byte[] C2LS_UseARCard (int goodsid, string uniqueid)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2597); // cmdid = 2597
        _os_.WriteInt (goodsid);
        _os_.WriteString (uniqueid);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// One int amount after command id 2570, written without any check.
    /// </summary>
    public static byte[] C2LS_CashBuyGold (int buygoldnum)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2570); // cmdid = 2570
        _os_.WriteInt (buygoldnum);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// The group id is the sole field. C2LS_LotteryUseGuildScore, C2LS_GetUndrawedCardCount and
    /// C2LS_ConvertCard send the same single int under their own ids.
    /// </summary>
    public static byte[] C2LS_GetLuckyDrawItemList (int groupID)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2678); // cmdid = 2678
        _os_.WriteInt (groupID);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// No payload: the message is command id 2782 alone.
    /// </summary>
    public static byte[] C2LS_QueryCntGiveCashClose ()
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2782); // cmdid = 2782
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Four fields: three ints and a trailing string. protoOrd and encryptData are written as plain
    /// ints exactly as passed in; this method does not compute or alter them.
    /// </summary>
    public static byte[] C2LS_CntGiveCash (int protoOrd, int encryptData, int cashnum, string givefor)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2692); // cmdid = 2692
        _os_.WriteInt (protoOrd);
        _os_.WriteInt (encryptData);
        _os_.WriteInt (cashnum);
        _os_.WriteString (givefor);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Same four-field layout as C2LS_CntGiveCash (int, int, int, string), told apart only by
    /// command id 3126.
    /// </summary>
    public static byte[] C2LS_CntGiveAdScore (int protoOrd, int encryptData, int addAdScore, string givefor)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (3126); // cmdid = 3126
        _os_.WriteInt (protoOrd);
        _os_.WriteInt (encryptData);
        _os_.WriteInt (addAdScore);
        _os_.WriteString (givefor);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// The string is the only field here.
    /// </summary>
    public static byte[] C2LS_GetCntAdCount (string givefor)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (3101); // cmdid = 3101
        _os_.WriteString (givefor);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Five fields. A dog id and a count are inserted between the two leading ints and the trailing
    /// string, so the layout differs from C2LS_CntGiveAdScore.
    /// </summary>
    public static byte[] C2LS_CntAddAdCount (int protoOrd, int encryptData, int userdogid, int addcount, string givefor)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (3104); // cmdid = 3104
        _os_.WriteInt (protoOrd);
        _os_.WriteInt (encryptData);
        _os_.WriteInt (userdogid);
        _os_.WriteInt (addcount);
        _os_.WriteString (givefor);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Int then byte; the byte is written as given.
    /// </summary>
    public static byte[] C2LS_DestroyDog (int userdogid, byte forwhat)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2711); // cmdid = 2711
        _os_.WriteInt (userdogid);
        _os_.WriteByte (forwhat);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// A single byte payload under command id 3129.
    /// </summary>
    public static byte[] C2LS_QuickFoster (byte forwhat)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (3129); // cmdid = 3129
        _os_.WriteByte (forwhat);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// No payload: the message is command id 2715 alone.
    /// </summary>
    public static byte[] C2LS_GoldBagAccelerate ()
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2715); // cmdid = 2715
        return _os_.GetByteStream ();
    }
    
    public static byte[] C2LS_UseRobProtectCard (int goodsid, string uniqueid)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2728); // cmdid = 2728
        _os_.WriteInt (goodsid);
        _os_.WriteString (uniqueid);
        return _os_.GetByteStream ();
    }
    
    public static byte[] C2LS_UseTempDiscountCard (int goodsid, string uniqueid)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2734); // cmdid = 2734
        _os_.WriteInt (goodsid);
        _os_.WriteString (uniqueid);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Int group id followed by a one-byte value.
    /// </summary>
    public static byte[] C2LS_FreshCowry (int groupID, byte canUseCash)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2737); // cmdid = 2737
        _os_.WriteInt (groupID);
        _os_.WriteByte (canUseCash);
        return _os_.GetByteStream ();
    }
    
    public static byte[] C2LS_LotteryUseGuildScore (int groupID)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (3021); // cmdid = 3021
        _os_.WriteInt (groupID);
        return _os_.GetByteStream ();
    }
    
    public static byte[] C2LS_GetUndrawedCardCount (int groupID)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2984); // cmdid = 2984
        _os_.WriteInt (groupID);
        return _os_.GetByteStream ();
    }
    
    public static byte[] C2LS_ConvertCard (int groupID)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2981); // cmdid = 2981
        _os_.WriteInt (groupID);
        return _os_.GetByteStream ();
    }
    
    public static byte[] C2LS_GetActivityList (byte activityType)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2743); // cmdid = 2743
        _os_.WriteByte (activityType);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Two ints: the activity id first, then the cash amount.
    /// </summary>
    public static byte[] C2LS_TakeGodOfWealthAward (int activityID, int inputCash)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2746); // cmdid = 2746
        _os_.WriteInt (activityID);
        _os_.WriteInt (inputCash);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Byte then int: the activity type is a single byte placed before the four-byte-typed id.
    /// </summary>
    public static byte[] C2LS_TakeActivityAward (byte activityType, int activityID)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2749); // cmdid = 2749
        _os_.WriteByte (activityType);
        _os_.WriteInt (activityID);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// One int payload under command id 2770.
    /// </summary>
    public static byte[] C2LS_TakeDayPresent4ChargeAward (int activityID)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2770); // cmdid = 2770
        _os_.WriteInt (activityID);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// C2LS_QuerySignInTimes and C2LS_SignIn both send only their command ids (2756 and 2758).
    /// </summary>
    public static byte[] C2LS_QuerySignInTimes ()
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2756); // cmdid = 2756
        return _os_.GetByteStream ();
    }
    
    public static byte[] C2LS_SignIn ()
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2758); // cmdid = 2758
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Two ints, then a list serialized by METHODS.PtIntKeyValueList_Write. The list's encoding,
    /// and so the total message length, is decided by that helper.
    /// </summary>
    public static byte[] C2LS_DogQualityUpCardMix (int userdogid, int targetCardGoodsID, PtIntKeyValueList selectCardList)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2761); // cmdid = 2761
        _os_.WriteInt (userdogid);
        _os_.WriteInt (targetCardGoodsID);
        METHODS.PtIntKeyValueList_Write (_os_, selectCardList);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Single int payload under command id 2836.
    /// </summary>
    public static byte[] C2LS_QueryGoodsBuyTime (int goodsID)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (2836); // cmdid = 2836
        _os_.WriteInt (goodsID);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// One byte, like C2LS_GetChargeGoalActivityList, which differs only by command id (3087).
    /// </summary>
    public static byte[] C2LS_GetPresentActivityInfo (byte activityType)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (3084); // cmdid = 3084
        _os_.WriteByte (activityType);
        return _os_.GetByteStream ();
    }
    
    public static byte[] C2LS_GetChargeGoalActivityList (byte activityType)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (3087); // cmdid = 3087
        _os_.WriteByte (activityType);
        return _os_.GetByteStream ();
    }
    
    /// <summary>
    /// Same byte-then-int layout as C2LS_TakeActivityAward, but under command id 3090.
    /// </summary>
    public static byte[] C2LS_TakeChargeGoalActivityAward (byte activityType, int activityID)
    {
        VirtualWorld.InStream _os_ = new VirtualWorld.InStream ();
        _os_.WriteShort (3090); // cmdid = 3090
        _os_.WriteByte (activityType);
        _os_.WriteInt (activityID);
        return _os_.GetByteStream ();
    }
  }
}


namespace protocol.MarryProto.ClientRequest {
  
  /// <summary>
  /// Stateless and sealed, with only static members. Parse is the entry point; each __parse_ method
  /// assumes the stream is positioned just after the command id.
  /// </summary>
  public sealed class ReceiveRequest 
  {
    public ReceiveRequest() 
    {
    }

    /// <summary>
    /// Fail messages in this set begin with an error record read through
    /// METHODS.PtKeyValueInfo_Read, then echo the request's fields. Here those are three ints: own
    /// dog id, proposal type, target dog id.
    /// </summary>
    public static void __parse_LS2C_DogMakeProposalFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      // Filled through an out parameter. The helper must consume exactly the record's bytes, or
      // the ReadInt calls that follow start mid-record.
      PtKeyValueInfo error;
      METHODS.PtKeyValueInfo_Read(os, out error);
      int myuserdogid = os.ReadInt();
      int proposaltype = os.ReadInt();
      int targetuserdogid = os.ReadInt();
      receiver.On_LS2C_DogMakeProposalFail(error, myuserdogid, proposaltype, targetuserdogid, sessionID);
    }

    /// <summary>
    /// Success reply: three ints, id first, with no error record in front.
    /// </summary>
    public static void __parse_LS2C_DogMakeProposalOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      int id = os.ReadInt();
      int myuserdogid = os.ReadInt();
      int proposaltype = os.ReadInt();
      receiver.On_LS2C_DogMakeProposalOK(id, myuserdogid, proposaltype, sessionID);
    }

    /// <summary>
    /// After the error record come three ints and a one-byte agree value, read in that order.
    /// </summary>
    public static void __parse_LS2C_AuditMakeProposalFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      PtKeyValueInfo error;
      METHODS.PtKeyValueInfo_Read(os, out error);
      int id = os.ReadInt();
      int myuserdogid = os.ReadInt();
      int proposaltype = os.ReadInt();
      byte ifagree = os.ReadByte();
      receiver.On_LS2C_AuditMakeProposalFail(error, id, myuserdogid, proposaltype, ifagree, sessionID);
    }

    /// <summary>
    /// Same fields as the Fail form minus the error record: three ints then one byte.
    /// </summary>
    public static void __parse_LS2C_AuditMakeProposalOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      int id = os.ReadInt();
      int userdogid = os.ReadInt();
      int proposaltype = os.ReadInt();
      byte ifagree = os.ReadByte();
      receiver.On_LS2C_AuditMakeProposalOK(id, userdogid, proposaltype, ifagree, sessionID);
    }

    /// <summary>
    /// Here proposaltype is read as one byte, whereas the proposal and audit messages above read it
    /// as a four-byte-typed int. Each message keeps its own width, so field reads must not be
    /// copied between messages.
    /// </summary>
    public static void __parse_LS2C_NotifyDogMarried(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      int id = os.ReadInt();
      PtCntUserDogInfo petuserdog;
      METHODS.PtCntUserDogInfo_Read(os, out petuserdog);
      byte proposaltype = os.ReadByte();
      receiver.On_LS2C_NotifyDogMarried(id, petuserdog, proposaltype, sessionID);
    }

    /// <summary>
    /// Error record followed by a single int dog id.
    /// </summary>
    public static void __parse_LS2C_GetMateInfoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      PtKeyValueInfo error;
      METHODS.PtKeyValueInfo_Read(os, out error);
      int userdogid = os.ReadInt();
      receiver.On_LS2C_GetMateInfoFail(error, userdogid, sessionID);
    }

    /// <summary>
    /// Reads the marriage id, then a full dog record via METHODS.PtCntUserDogInfo_Read.
    /// </summary>
    public static void __parse_LS2C_GetMateInfoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      int marryid = os.ReadInt();
      PtCntUserDogInfo matedog;
      METHODS.PtCntUserDogInfo_Read(os, out matedog);
      receiver.On_LS2C_GetMateInfoOK(marryid, matedog, sessionID);
    }

    /// <summary>
    /// Error record, two ints, then the action name string.
    /// </summary>
    public static void __parse_LS2C_GetOthersDogInfoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      PtKeyValueInfo error;
      METHODS.PtKeyValueInfo_Read(os, out error);
      int targetgameuserid = os.ReadInt();
      int targetuserdogid = os.ReadInt();
      string actionname = os.ReadString();
      receiver.On_LS2C_GetOthersDogInfoFail(error, targetgameuserid, targetuserdogid, actionname, sessionID);
    }

    /// <summary>
    /// Same leading fields as the Fail form, but a dog record follows the string instead of an
    /// error record preceding it.
    /// </summary>
    public static void __parse_LS2C_GetOthersDogInfoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      int targetgameuserid = os.ReadInt();
      int targetuserdogid = os.ReadInt();
      string actionname = os.ReadString();
      PtCntUserDogInfo petuserdog;
      METHODS.PtCntUserDogInfo_Read(os, out petuserdog);
      receiver.On_LS2C_GetOthersDogInfoOK(targetgameuserid, targetuserdogid, actionname, petuserdog, sessionID);
    }

    /// <summary>
    /// Error record then three ints: own dog id, break type, break reason.
    /// </summary>
    public static void __parse_LS2C_DogBreakMarriageFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      PtKeyValueInfo error;
      METHODS.PtKeyValueInfo_Read(os, out error);
      int myuserdogid = os.ReadInt();
      int breaktype = os.ReadInt();
      int breakreason = os.ReadInt();
      receiver.On_LS2C_DogBreakMarriageFail(error, myuserdogid, breaktype, breakreason, sessionID);
    }

    /// <summary>
    /// Ints and strings interleave (int, int, string, int, string). Each read must match that exact
    /// sequence.
    /// </summary>
    public static void __parse_LS2C_NotifyDogBreakMarriage(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      int otheruserdogid = os.ReadInt();
      int breaktype = os.ReadInt();
      string breakname = os.ReadString();
      int breakreason = os.ReadInt();
      string actionname = os.ReadString();
      receiver.On_LS2C_NotifyDogBreakMarriage(otheruserdogid, breaktype, breakname, breakreason, actionname, sessionID);
    }

    /// <summary>
    /// Three ints in the same order as the Fail form, without the error record.
    /// </summary>
    public static void __parse_LS2C_DogBreakMarriageOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      int myuserdogid = os.ReadInt();
      int breaktype = os.ReadInt();
      int breakreason = os.ReadInt();
      receiver.On_LS2C_DogBreakMarriageOK(myuserdogid, breaktype, breakreason, sessionID);
    }

    /// <summary>
    /// After the error record come four ints and a trailing byte. Here happentimeslot is an int.
    /// </summary>
    public static void __parse_LS2C_DogCopulationFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      PtKeyValueInfo error;
      METHODS.PtKeyValueInfo_Read(os, out error);
      int womanuserdogid = os.ReadInt();
      int manuserdogid = os.ReadInt();
      int happentimerand = os.ReadInt();
      int happentimeslot = os.ReadInt();
      byte forwhat = os.ReadByte();
      receiver.On_LS2C_DogCopulationFail(error, womanuserdogid, manuserdogid, happentimerand, happentimeslot, forwhat, sessionID);
    }

    /// <summary>
    /// Names interleave with ids (int, int, string, int, string). happentimeslot is one byte here,
    /// unlike in the Fail form, and forwhat is a final byte.
    /// </summary>
    public static void __parse_LS2C_NotifyDogCopulation(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      int womanuserdogid = os.ReadInt();
      int manuserdogid = os.ReadInt();
      string manname = os.ReadString();
      int happentimerand = os.ReadInt();
      string womanname = os.ReadString();
      byte happentimeslot = os.ReadByte();
      byte forwhat = os.ReadByte();
      receiver.On_LS2C_NotifyDogCopulation(womanuserdogid, manuserdogid, manname, happentimerand, womanname, happentimeslot, forwhat, sessionID);
    }

    /// <summary>
    /// Eight fields mixing widths: four ints, a byte, an int, a byte, then an int. The receiver
    /// gets them in the same order, followed by the session id.
    /// </summary>
    public static void __parse_LS2C_DogCopulationOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      int womanuserdogid = os.ReadInt();
      int manuserdogid = os.ReadInt();
      int happentimerand = os.ReadInt();
      int happenhour = os.ReadInt();
      byte happentimeslot = os.ReadByte();
      int childbirthhour = os.ReadInt();
      byte alsohappentimeslot = os.ReadByte();
      int alsohappenlefttimerand = os.ReadInt();
      receiver.On_LS2C_DogCopulationOK(womanuserdogid, manuserdogid, happentimerand, happenhour, happentimeslot, childbirthhour, alsohappentimeslot, alsohappenlefttimerand, sessionID);
    }

    /// <summary>
    /// The single int dog id is the whole payload.
    /// </summary>
    public static void __parse_LS2C_NotifyDogAbortion(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      int userdogid = os.ReadInt();
      receiver.On_LS2C_NotifyDogAbortion(userdogid, sessionID);
    }

    /// <summary>
    /// Dog id then a one-byte count of births.
    /// </summary>
    public static void __parse_LS2C_NotifyDogChildBirth(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      int womanuserdogid = os.ReadInt();
      byte giveBirthDogNum = os.ReadByte();
      receiver.On_LS2C_NotifyDogChildBirth(womanuserdogid, giveBirthDogNum, sessionID);
    }

    /// <summary>
    /// Messages with the MS2C prefix are dispatched by the same Parse switch as the LS2C ones; the
    /// payload here is one baby-dog record.
    /// </summary>
    public static void __parse_MS2C_NotifyBabyDogMiss(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      PtUserBabyDogInfo userbabydog;
      METHODS.PtUserBabyDogInfo_Read(os, out userbabydog);
      receiver.On_MS2C_NotifyBabyDogMiss(userbabydog, sessionID);
    }

    /// <summary>
    /// A result byte precedes the list, which METHODS.PtUserBabyDogList_Read decodes.
    /// </summary>
    public static void __parse_MS2C_GetBabyDogResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      byte getresult = os.ReadByte();
      PtUserBabyDogList userbabydoglist;
      METHODS.PtUserBabyDogList_Read(os, out userbabydoglist);
      receiver.On_MS2C_GetBabyDogResult(getresult, userbabydoglist, sessionID);
    }

    /// <summary>
    /// The id is read with ReadLong, unlike the int ids used by the LS2C messages, so it is passed
    /// on as a long.
    /// </summary>
    public static void __parse_MS2C_TakeInBabyDogFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      PtKeyValueInfo error;
      METHODS.PtKeyValueInfo_Read(os, out error);
      long id = os.ReadLong();
      receiver.On_MS2C_TakeInBabyDogFail(error, id, sessionID);
    }

    /// <summary>
    /// Long id, dog record, nickname string, then gender byte. The last two mirror the nickname and
    /// gender fields that C2LS_BuyDog sends.
    /// </summary>
    public static void __parse_MS2C_TakeInBabyDogOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      long id = os.ReadLong();
      PtCntUserDogInfo userdogcnt;
      METHODS.PtCntUserDogInfo_Read(os, out userdogcnt);
      string dognickname = os.ReadString();
      byte doggender = os.ReadByte();
      receiver.On_MS2C_TakeInBabyDogOK(id, userdogcnt, dognickname, doggender, sessionID);
    }

    /// <summary>
    /// Error record then a long id, the same shape as C2LS_TakeInBabyDogFail's reply.
    /// </summary>
    public static void __parse_MS2C_TakeInDogSoulFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      PtKeyValueInfo error;
      METHODS.PtKeyValueInfo_Read(os, out error);
      long id = os.ReadLong();
      receiver.On_MS2C_TakeInDogSoulFail(error, id, sessionID);
    }

    /// <summary>
    /// Long id followed by an int dog id.
    /// </summary>
    public static void __parse_MS2C_TakeInDogSoulOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      long id = os.ReadLong();
      int userdogid = os.ReadInt();
      receiver.On_MS2C_TakeInDogSoulOK(id, userdogid, sessionID);
    }

    /// <summary>
    /// Keyed by a unique-id string instead of a numeric id; the string follows the error record.
    /// </summary>
    public static void __parse_MS2C_ExchangeBabyDogFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      PtKeyValueInfo error;
      METHODS.PtKeyValueInfo_Read(os, out error);
      string uniqueid = os.ReadString();
      receiver.On_MS2C_ExchangeBabyDogFail(error, uniqueid, sessionID);
    }

    /// <summary>
    /// Same trailing fields as MS2C_TakeInBabyDogOK, but led by the unique-id string instead of a
    /// long.
    /// </summary>
    public static void __parse_MS2C_ExchangeBabyDogOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      string uniqueid = os.ReadString();
      PtCntUserDogInfo userdogcnt;
      METHODS.PtCntUserDogInfo_Read(os, out userdogcnt);
      string dognickname = os.ReadString();
      byte doggender = os.ReadByte();
      receiver.On_MS2C_ExchangeBabyDogOK(uniqueid, userdogcnt, dognickname, doggender, sessionID);
    }

    /// <summary>
    /// Error record then the unique-id string.
    /// </summary>
    public static void __parse_MS2C_ExchangeDogSoulFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      PtKeyValueInfo error;
      METHODS.PtKeyValueInfo_Read(os, out error);
      string uniqueid = os.ReadString();
      receiver.On_MS2C_ExchangeDogSoulFail(error, uniqueid, sessionID);
    }

    /// <summary>
    /// Unique-id string followed by an int dog id.
    /// </summary>
    public static void __parse_MS2C_ExchangeDogSoulOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      string uniqueid = os.ReadString();
      int userdogid = os.ReadInt();
      receiver.On_MS2C_ExchangeDogSoulOK(uniqueid, userdogid, sessionID);
    }

    /// <summary>
    /// Error record then four ints: guild dog id, two money amounts, and a score cost, in that
    /// order.
    /// </summary>
    public static void __parse_LS2C_DogMedicineAbortionFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      PtKeyValueInfo error;
      METHODS.PtKeyValueInfo_Read(os, out error);
      int guildDogID = os.ReadInt();
      int dogMoney = os.ReadInt();
      int dogCoin = os.ReadInt();
      int costScore = os.ReadInt();
      receiver.On_LS2C_DogMedicineAbortionFail(error, guildDogID, dogMoney, dogCoin, costScore, sessionID);
    }

    /// <summary>
    /// The four ints of the Fail form without the error record.
    /// </summary>
    public static void __parse_LS2C_DogMedicineAbortionOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID) 
    {
      int guildDogID = os.ReadInt();
      int dogMoney = os.ReadInt();
      int dogCoin = os.ReadInt();
      int costScore = os.ReadInt();
      receiver.On_LS2C_DogMedicineAbortionOK(guildDogID, dogMoney, dogCoin, costScore, sessionID);
    }

    /// <summary>
    /// Returns true when the command id matched a case and its handler was called; true says
    /// nothing about the receiver's own outcome. Read failures inside a handler are not caught
    /// here. Nothing checks that the stream is fully consumed, so extra bytes after a message's
    /// last field go unread. Example: an array starting with id 2630 makes
    /// __parse_LS2C_NotifyDogAbortion read one int and call receiver.On_LS2C_NotifyDogAbortion. An
    /// array starting with 1246 matches no case and yields false.
    /// </summary>
    public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID) 
    {
      // The incoming array is wrapped for reading; the session id is not part of the stream and is
      // passed to each handler unchanged.
      VirtualWorld.OutStream os = new VirtualWorld.OutStream (stream);
      // The command id is the first 16-bit value, matching the WriteShort that every sender call
      // above puts first.
      short cmdid = 0; cmdid = os.ReadShort();
      // Cases are matched by value, so their listing order does not matter. Adding a message means
      // adding one case here and one __parse_ method whose reads match the sender's writes.
      switch (cmdid) {
        case 2590: // LS2C_DogMakeProposalFail
          __parse_LS2C_DogMakeProposalFail(receiver, os, sessionID);
          return true;

        case 2600: // LS2C_DogMakeProposalOK
          __parse_LS2C_DogMakeProposalOK(receiver, os, sessionID);
          return true;

        case 2602: // LS2C_AuditMakeProposalFail
          __parse_LS2C_AuditMakeProposalFail(receiver, os, sessionID);
          return true;

        case 2603: // LS2C_AuditMakeProposalOK
          __parse_LS2C_AuditMakeProposalOK(receiver, os, sessionID);
          return true;

        case 2611: // LS2C_NotifyDogMarried
          __parse_LS2C_NotifyDogMarried(receiver, os, sessionID);
          return true;

        case 2681: // LS2C_GetMateInfoFail
          __parse_LS2C_GetMateInfoFail(receiver, os, sessionID);
          return true;

        case 2682: // LS2C_GetMateInfoOK
          __parse_LS2C_GetMateInfoOK(receiver, os, sessionID);
          return true;

        case 3124: // LS2C_GetOthersDogInfoFail
          __parse_LS2C_GetOthersDogInfoFail(receiver, os, sessionID);
          return true;

        case 3125: // LS2C_GetOthersDogInfoOK
          __parse_LS2C_GetOthersDogInfoOK(receiver, os, sessionID);
          return true;

        case 2617: // LS2C_DogBreakMarriageFail
          __parse_LS2C_DogBreakMarriageFail(receiver, os, sessionID);
          return true;

        case 2621: // LS2C_NotifyDogBreakMarriage
          __parse_LS2C_NotifyDogBreakMarriage(receiver, os, sessionID);
          return true;

        case 2622: // LS2C_DogBreakMarriageOK
          __parse_LS2C_DogBreakMarriageOK(receiver, os, sessionID);
          return true;

        case 2624: // LS2C_DogCopulationFail
          __parse_LS2C_DogCopulationFail(receiver, os, sessionID);
          return true;

        case 2628: // LS2C_NotifyDogCopulation
          __parse_LS2C_NotifyDogCopulation(receiver, os, sessionID);
          return true;

        case 2629: // LS2C_DogCopulationOK
          __parse_LS2C_DogCopulationOK(receiver, os, sessionID);
          return true;

        case 2630: // LS2C_NotifyDogAbortion
          __parse_LS2C_NotifyDogAbortion(receiver, os, sessionID);
          return true;

        case 2634: // LS2C_NotifyDogChildBirth
          __parse_LS2C_NotifyDogChildBirth(receiver, os, sessionID);
          return true;

        case 2640: // MS2C_NotifyBabyDogMiss
          __parse_MS2C_NotifyBabyDogMiss(receiver, os, sessionID);
          return true;

        case 2642: // MS2C_GetBabyDogResult
          __parse_MS2C_GetBabyDogResult(receiver, os, sessionID);
          return true;

        case 2644: // MS2C_TakeInBabyDogFail
          __parse_MS2C_TakeInBabyDogFail(receiver, os, sessionID);
          return true;

        case 2648: // MS2C_TakeInBabyDogOK
          __parse_MS2C_TakeInBabyDogOK(receiver, os, sessionID);
          return true;

        case 3148: // MS2C_TakeInDogSoulFail
          __parse_MS2C_TakeInDogSoulFail(receiver, os, sessionID);
          return true;

        case 3152: // MS2C_TakeInDogSoulOK
          __parse_MS2C_TakeInDogSoulOK(receiver, os, sessionID);
          return true;

        case 2650: // MS2C_ExchangeBabyDogFail
          __parse_MS2C_ExchangeBabyDogFail(receiver, os, sessionID);
          return true;

        case 2654: // MS2C_ExchangeBabyDogOK
          __parse_MS2C_ExchangeBabyDogOK(receiver, os, sessionID);
          return true;

        case 3154: // MS2C_ExchangeDogSoulFail
          __parse_MS2C_ExchangeDogSoulFail(receiver, os, sessionID);
          return true;

        case 3158: // MS2C_ExchangeDogSoulOK
          __parse_MS2C_ExchangeDogSoulOK(receiver, os, sessionID);
          return true;

        case 2839: // LS2C_DogMedicineAbortionFail
          __parse_LS2C_DogMedicineAbortionFail(receiver, os, sessionID);
          return true;

        case 2843: // LS2C_DogMedicineAbortionOK
          __parse_LS2C_DogMedicineAbortionOK(receiver, os, sessionID);
          return true;

      }
      // For an unlisted command id, no handler runs and nothing past the id is read; handling the
      // message is left to the caller.
      return false;
    }
  }
}
