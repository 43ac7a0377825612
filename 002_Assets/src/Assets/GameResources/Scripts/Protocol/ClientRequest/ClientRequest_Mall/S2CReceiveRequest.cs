
/*
 * Declares the callbacks that receive shop and item results. They cover the dog, goods and pattern
 * malls, buying with a chosen currency, opening chests and gift sets, and exchanges. They also
 * cover recovering and renewing items with expiry times, card codes and store receipts, age
 * control spending limits, unlocks, draws and card conversion, ad rewards, activities and sign-in.
 * Most requests are answered by a Fail/OK pair: the Fail starts with a PtKeyValueInfo error and
 * repeats the request's arguments, while the OK carries the outcome. Several lists and queries
 * answer through a single Result method, NotifyAgeControl pushes the spending limits without an
 * error argument, and every method takes sessionID last.
 */
namespace protocol.MallProto.ClientRequest
{
    /// <summary>
    /// BuyCashOnWebOK is the only OK method in this interface without a Fail partner.
    /// </summary>
    public interface IReceiveRequest
    {
        // 打开宠物商城结果
        void On_LS2C_OpenDogMallResult(
            PtCntDogMallList malldoglist,
            int sessionID);
        // 购买宠物狗失败
        void On_LS2C_BuyDogFail(PtKeyValueInfo errinfo, //错误信息
                                int dogitemid,
                                string dognickname,
                                byte doggender,
                                EnumMoneyType usemoneytpye,
                                int sessionID);
        // 购买狗成功
        void On_LS2C_BuyDogOK(PtCntUserDogInfo userdog,
                              string onceHasDogBreeds, //该成员历史上曾经(不管出售与否)有过的宠物狗品种,格式如:1,2,99代表哈士奇1个,腊肠2个,金毛99个
                              byte C_HasDogTitle, //0表示不是,1表示是
                              byte C_TempDiscountAvailableNum, //该玩家对该商品可用的临时折扣券数量(已经消耗掉的不统计)
                              int sessionID);
        // 开启宝箱结果
        void On_LS2C_OpenDogChestFail(PtKeyValueInfo errinfo, //错误信息
                                int dogchestid,
                                string uniqueid,
                                int sessionID);
        // 开启狗宝箱成功
        void On_LS2C_OpenDogChestOK(byte getDog, //产出的物品是不是狗(false.不是.true.是)
                              PtCntUserDogInfo userdog, //如果getDog为false,此项无意义,如果getDog为true并且该值是一个无效的宠物狗(userdogid小于等于0),代表都得到的宠物狗已经存在该玩家身上了,获得其照片转化的相应积分
                              string onceHasDogBreeds, //该成员历史上曾经(不管出售与否)有过的宠物狗品种,格式如:1,2,99代表哈士奇1个,腊肠2个,金毛99个
                              byte C_HasDogTitle, //0表示不是,1表示是
                              int sessionID);

        // 打开商品商城结果
        void On_LS2C_OpenGoodsMallResult(int mallid,
                                 string viewclass,
                                PtCntGoodsMallList mallgoodslist,
                                 int sessionID);
        // 购买商品失败
        void On_LS2C_BuyGoodsFail(PtKeyValueInfo errinfo, //错误信息
                                int mallid, 
                                int goodsid, 
                                int buynum,
                                EnumMoneyType usemoneytpye,
                                int sessionID);
        /// <summary>
        /// Unlike the Fail, the OK does not repeat goodsid and buynum; it returns the goods
        /// actually received and the remaining temporary discount count.
        /// </summary>
        void On_LS2C_BuyGoodsOK(int mallid,
                              PtCntUserGoodsList recvedusergoodslist,
                              byte C_TempDiscountAvailableNum, //该玩家对该商品可用的临时折扣券数量(已经消耗掉的不统计)
                              int sessionID);

        // 购买宠物食物失败
        void On_LS2C_BuyDogBonesFail(PtKeyValueInfo errinfo, //错误信息
                                int userdogid,
                                int buynum,
                                string buyfor,
                                int sessionID);
        // 购买宠物食物成功
        void On_LS2C_BuyDogBonesOK(int userdogid,
                                int buynum,
                                string buyfor,
                                int consumedCash,
                                 int afterBones,
                              int sessionID);

        // 开启宝箱结果
        void On_LS2C_OpenChestFail(PtKeyValueInfo errinfo, //错误信息
                                int chestid,
                                string uniqueid,
                                int sessionID);
        // 开启宝箱成功
        void On_LS2C_OpenChestOK(int addcash,
                                int addgold,
                              PtCntUserGoodsList recvedusergoodslist,
                              int sessionID);

        // 打开礼包失败
        void On_LS2C_OpenGoodsSetFail(PtKeyValueInfo errinfo, //错误信息
                                int goodssetid,
                                string uniqueid,
                                int sessionID);
        // 打开礼包成功
        void On_LS2C_OpenGoodsSetOK(PtCntUserGoodsList recvedusergoodslist,
                              int sessionID);

        // 物品兑换失败
        void On_LS2C_GoodsExchangeFail(PtKeyValueInfo errinfo, //错误信息: 303016物品不存在,303001邮件参数非法 303020兑换物品未配置 303023生成随机物品服务器内部异常
                                int targetgoodsid,
                                byte exchangeway,
                                int usedcash,
                                int sessionID);
        // 物品兑换成功
        void On_LS2C_GoodsExchangeOK(int targetgoodsid,
                                byte exchangeway,
                                int usedcash,
                              int sessionID);
        /// <summary>
        /// Dog exchange keeps the argument shape of goods exchange, with targetdogid in place of
        /// targetgoodsid.
        /// </summary>
        void On_LS2C_DogExchangeFail(PtKeyValueInfo errinfo, //错误信息: 303016狗不存在,303001邮件参数非法 303020兑换物品未配置 303023生成随机物品服务器内部异常
                                int targetdogid,
                                byte exchangeway,
                                int usedcash,
                                int sessionID);
        // 物品兑换成功
        void On_LS2C_DogExchangeOK(int targetdogid,
                                byte exchangeway,
                                int usedcash,
                                  PtCntUserDogInfo newuserdog, //如果参数usedcash里面使用了ringobject_shopid_32则返回该变量,返回第一只兑换到的狗信息
                              int sessionID);

        // 获取即将过期的物品列表结果
        void On_LS2C_GetGoodsExpiredLogListOK(byte pageno, //OUT,当前页码
                                  byte totalpage, //OUT,总页码
                                  PtCntUserGameLogList goodsexpiredloglist, //OUT,邮件信息
                                 int sessionID);
        // 获取即将过期的物品列表失败
        void On_LS2C_GetGoodsExpiredLogListFail(PtKeyValueInfo errinfo, //错误信息
                                  byte pageno, //OUT,当前页码
                                 int sessionID);

        // 回收物品失败
        void On_LS2C_RecoveryGoodsFail(PtKeyValueInfo errinfo, //错误信息: 303016物品不存在
                                int goodsid,
                                string uniqueid,
                                int backnum,
                                int sessionID);
        // 回收物品成功
        void On_LS2C_RecoveryGoodsOK(int goodsid,
                                string uniqueid,
                                int backnum, //OUT,返还的数量
                              int sessionID);
        // 续费物品失败
        void On_LS2C_RenewGoodsFail(PtKeyValueInfo errinfo, //错误信息: 303016物品不存在
                                int goodsid,
                                string uniqueid,
                                int sessionID);
        // 续费物品成功
        void On_LS2C_RenewGoodsOK(int goodsid,
                                string uniqueid,
                              int sessionID);

        /// <summary>
        /// The Fail repeats the dog, the equipment id and the uniqueid of the one item being
        /// renewed.
        /// </summary>
        void On_LS2C_RenewEquipForDogFail(PtKeyValueInfo errinfo,
                                    int userdogid,
                                    int equipid,
                                    string uniqueid,
                                    int sessionID);
        /// <summary>
        /// The OK adds newexpiretime as a string; the renew-all variant returns no expiry time at
        /// all.
        /// </summary>
        void On_LS2C_RenewEquipForDogOK(int userdogid,
                                    int equipid,
                                    string uniqueid,
                                    string newexpiretime,
                                    int sessionID);

        /// <summary>
        /// Renewing all equipment is addressed by the dog alone.
        /// </summary>
        void On_LS2C_RenewAllEquipForDogFail(PtKeyValueInfo errinfo,
                                     int userdogid,
                                     int sessionID);
        /// <summary>
        /// Success carries only the dog id and no expiry times.
        /// </summary>
        void On_LS2C_RenewAllEquipForDogOK(int userdogid,
                                     int sessionID);

        /// <summary>
        /// Furniture renewal mirrors the dog equipment pair, keyed by a short room id instead of a
        /// dog.
        /// </summary>
        void On_LS2C_RenewFurnitureForRoomFail(PtKeyValueInfo errinfo,
                                              short roomid,
                                              int furnitureid,
                                              string uniqueid,
                                              int sessionID);
        /// <summary>
        /// Returns newexpiretime as the equipment OK does.
        /// </summary>
        void On_LS2C_RenewFurnitureForRoomOK(short roomid,
                                              int furnitureid,
                                              string uniqueid,
                                              string newexpiretime,
                                              int sessionID);

        /// <summary>
        /// Renew-all for a room is addressed by roomid alone.
        /// </summary>
        void On_LS2C_RenewAllFurnitureForRoomFail(PtKeyValueInfo errinfo,
                                     short roomid,
                                     int sessionID);
        /// <summary>
        /// Like the equipment variant, success returns no expiry times.
        /// </summary>
        void On_LS2C_RenewAllFurnitureForRoomOK(short roomid,
                                     int sessionID);

        // 兑换实卡卡号结果
        void On_LS2C_ExchangeActiveCardFail(PtKeyValueInfo errinfo, //错误信息
                                string cardcode,
                                int sessionID);
        /// <summary>
        /// A card code yields presentgoodsid and presentnum next to a full list of received goods.
        /// </summary>
        void On_LS2C_ExchangeActiveCardOK(string cardcode,
                                       int presentgoodsid,
                                        int presentnum,
                                        PtCntUserGoodsList recvedusergoodslist,
                                        int sessionID);

        // 用苹果充值
        void On_LS2C_BuyCashOnAppleFail(PtKeyValueInfo errinfo, //错误信息
                                string productID,
                                string receiptdata,
                                int sessionID);
        /// <summary>
        /// The OK repeats productID and receiptdata and adds cashnum, rechargedCash and
        /// transactionid.
        /// </summary>
        void On_LS2C_BuyCashOnAppleOK(string productID,
                                int cashnum,
                                int rechargedCash,
                                string receiptdata,
                                 string transactionid,
                              int sessionID);
        /// <summary>
        /// Reports buyInCash and rechargedCash with no product or receipt values.
        /// </summary>
        void On_LS2C_BuyCashOnWebOK(int buyInCash,
                                    int rechargedCash,
                              int sessionID);

        // 设置防沉迷是否打开
        void On_LS2C_SetAgeControlFail(PtKeyValueInfo errinfo, //错误信息
                                  byte ageControl,
                                int sessionID);
        /// <summary>
        /// SetAgeControlOK and NotifyAgeControl take the same arguments in the same order: the
        /// flag, the month's bought cash, the last buy time and the month limit.
        /// </summary>
        void On_LS2C_SetAgeControlOK(byte ageControl,
                                     int C_MonthBuyCash,
                                    string C_LastBuyCashTime,
                                    int C_MonthBuyCashLimit,
                                    int sessionID);
        /// <summary>
        /// The notice carries the flag and the limits without any request value or error.
        /// </summary>
        void On_LS2C_NotifyAgeControl(byte ageControl,
                                      int C_MonthBuyCash,
                                      string C_LastBuyCashTime,
                                      int C_MonthBuyCashLimit,
                                      int sessionID);

        /// <summary>
        /// Unlock failures repeat only the item id.
        /// </summary>
        void On_LS2C_UnlockGoodsFail(PtKeyValueInfo errinfo,
                                    int goodsid,
                                    int sessionID);
        /// <summary>
        /// Returns consumedCash and an unlockGoods string next to the goodsid.
        /// </summary>
        void On_LS2C_UnlockGoodsOK(int goodsid, 
                                   int consumedCash,
                                   string unlockGoods,
                                   int sessionID);

        /// <summary>
        /// Dog unlock follows the goods unlock pair, keyed by dogid.
        /// </summary>
        void On_LS2C_UnlockDogsFail(PtKeyValueInfo errinfo,
                                    int dogid,
                                    int sessionID);
        /// <summary>
        /// Returns an unlockDogs string in the same position as unlockGoods.
        /// </summary>
        void On_LS2C_UnlockDogsOK(int dogid,
                                    int consumedCash,
                                    string unlockDogs,
                                    int sessionID);

        /// <summary>
        /// The pattern mall has no Fail variant; its list comes in one call.
        /// </summary>
        void On_LS2C_OpenPatternMallResult(PtCntPatternMallList mallpatternlist,
                                           int sessionID);
        /// <summary>
        /// Pattern unlock follows the same pair shape, keyed by patternid.
        /// </summary>
        void On_LS2C_UnlockPatternsFail(PtKeyValueInfo errinfo,
                                        int patternid,
                                        int sessionID);
        /// <summary>
        /// Returns consumedCash and an unlockPatterns string.
        /// </summary>
        void On_LS2C_UnlockPatternsOK(int patternid,
                                        int consumedCash,
                                        string unlockPatterns,
                                        int sessionID);

        /// <summary>
        /// The item used is named by goodsid and uniqueid, as in the other item uses that follow.
        /// </summary>
        void On_LS2C_OpenDogShowNumFail(PtKeyValueInfo errinfo,
                                        int goodsid,
                                        string uniqueid,
                                        int sessionID);
        /// <summary>
        /// All three counts are bytes, so each stays within 0 to 255.
        /// </summary>
        void On_LS2C_OpenDogShowNumOK(int goodsid,
                                        string uniqueid,
                                        byte opennum,
                                        byte openedDogShowNum,
                                        byte totalAvailableDogShowNum,
                                        int sessionID);

        /// <summary>
        /// Member activation repeats the item's goodsid and uniqueid.
        /// </summary>
        void On_LS2C_ActiveMemberFail(PtKeyValueInfo errinfo,
                                      int goodsid,
                                      string uniqueid,
                                      int sessionID);
        /// <summary>
        /// Returns memberExpireTime as a string.
        /// </summary>
        void On_LS2C_ActiveMemberOK(int goodsid,
                                    string uniqueid,
                                    string memberExpireTime,
                                    int sessionID);

        /// <summary>
        /// The camera item is named by goodsid and uniqueid.
        /// </summary>
        void On_LS2C_UseVrcameraFail(PtKeyValueInfo errinfo,
                                     int goodsid,
                                     string uniqueid,
                                     int sessionID);
        /// <summary>
        /// Success repeats only the item ids, with no added state.
        /// </summary>
        void On_LS2C_UseVrcameraOK(int goodsid,
                                   string uniqueid,
                                   int sessionID);
        
        /// <summary>
        /// The AR card item is named by goodsid and uniqueid.
        /// </summary>
        void On_LS2C_UseARCardFail(PtKeyValueInfo errinfo,
                                   int goodsid,
                                   string uniqueid,
                                    int sessionID);
        /// <summary>
        /// As with the camera, success repeats only the item ids.
        /// </summary>
        void On_LS2C_UseARCardOK(int goodsid,
                                 string uniqueid,
                                 int sessionID);

        /// <summary>
        /// The Fail repeats the requested buygoldnum.
        /// </summary>
        void On_LS2C_CashBuyGoldFail(PtKeyValueInfo errinfo,
                                     int buygoldnum,
                                     int sessionID);
        /// <summary>
        /// Returns the gold added, buytimes, addpowernum and the cash spent, next to the requested
        /// buygoldnum.
        /// </summary>
        void On_LS2C_CashBuyGoldOK(int buygoldnum,
                                   int addgold,
                                   int buytimes,
                                   byte addpowernum,
                                   int consumedcash, //本次消耗的钻石
                                   int sessionID);

        /// <summary>
        /// The lucky draw list comes in one call per groupID, with no Fail variant.
        /// </summary>
        void On_LS2C_GetLuckyDrawItemListResult(int groupID,
                                                PtLuckyDrawItemList luckyDrawItemList,
                                                int sessionID);
        /// <summary>
        /// Answers with a single byte flag and no error argument.
        /// </summary>
        void On_LS2C_QueryCntGiveCashCloseResult(byte cntGiveCashClose,
                                                 int sessionID);
        /// <summary>
        /// The Fail repeats cashnum and givefor.
        /// </summary>
        void On_LS2C_CntGiveCashFail(PtKeyValueInfo errinfo,
                                     int cashnum,
                                     string givefor,
                                    int sessionID);
        /// <summary>
        /// Returns addcash next to the requested cashnum and givefor.
        /// </summary>
        void On_LS2C_CntGiveCashOK(int cashnum,
                                   string givefor,
                                    int addcash,
                                    int sessionID);
        /// <summary>
        /// The Fail repeats the requested addAdScore and givefor.
        /// </summary>
        void On_LS2C_CntGiveAdScoreFail(PtKeyValueInfo errinfo,
                                        int addAdScore,
                                        string givefor,
                                        int sessionID);
        /// <summary>
        /// Returns the score totals and lastGetTime, the cash added now and in total, and the
        /// current and next convert rates, ending with the requested givefor.
        /// </summary>
        void On_LS2C_CntGiveAdScoreOK(int addAdScore,
                                        int totalAdScore,
                                        int leftAdScore,
                                        string lastGetTime,
                                        int addcash,
                                        int totalAddCash,
                                        int currConvertRate,
                                        int nextConvertRate,
                                        string givefor,
                                        int sessionID);
        /// <summary>
        /// Ad count lookups are keyed by givefor alone.
        /// </summary>
        void On_LS2C_GetCntAdCountFail(PtKeyValueInfo errinfo,
                                       string givefor,
                                        int sessionID);
        /// <summary>
        /// Returns the lifetime count and cash, the daily limit, today's count and the last add
        /// time as a string.
        /// </summary>
        void On_LS2C_GetCntAdCountOK(string givefor,
                                    int totaladdcount,
                                    int totalawardcash,
                                    int daytimeslimit,
                                     int todayaddcount,
                                     string lastaddtime,
                                      int sessionID);
        /// <summary>
        /// Adding ad counts is tied to a userdogid, which the Fail repeats together with addcount
        /// and givefor.
        /// </summary>
        void On_LS2C_CntAddAdCountFail(PtKeyValueInfo errinfo,
                                        int userdogid,
                                        int addcount,
                                        string givefor,
                                      int sessionID);
        /// <summary>
        /// Returns awardcash next to the request's values.
        /// </summary>
        void On_LS2C_CntAddAdCountOK(int userdogid,
                                    int addcount,
                                    string givefor,
                                     int awardcash,
                                      int sessionID);

        /// <summary>
        /// Destroying a dog repeats userdogid and the forwhat byte on failure.
        /// </summary>
        void On_LS2C_DestroyDogFail(PtKeyValueInfo errinfo,
                                    int userdogid,
                                    byte forwhat,
                                     int sessionID);
        /// <summary>
        /// destroyDogNum4DogProp and addPropVal also come back from QuickFosterOK.
        /// </summary>
        void On_LS2C_DestroyDogOK(int userdogid,
                                  byte forwhat,
                                  int destroyDogNum4DogProp,
                                  byte addPropVal,
                                    int sessionID);
        /// <summary>
        /// Quick foster has no dog id, and its Fail repeats only forwhat.
        /// </summary>
        void On_LS2C_QuickFosterFail(PtKeyValueInfo errinfo,
                                      byte forwhat,
                                     int sessionID);
        /// <summary>
        /// Returns consumedCash and the same two destroy values as DestroyDogOK.
        /// </summary>
        void On_LS2C_QuickFosterOK(int consumedCash,
                                    byte forwhat,
                                    int destroyDogNum4DogProp,
                                    byte addPropVal,
                                    int sessionID);

        /// <summary>
        /// The Fail carries only the error, while the OK returns the goodsid and uniqueid of the
        /// item used.
        /// </summary>
        void On_LS2C_GoldBagAccelerateFail(PtKeyValueInfo errinfo,
                                            int sessionID);
        /// <summary>
        /// Returns takeGoldBagTime as a string.
        /// </summary>
        void On_LS2C_GoldBagAccelerateOK(int goodsid,
                                        string uniqueid,
                                        string takeGoldBagTime,
                                        int sessionID);

        /// <summary>
        /// The protect card is named by goodsid and uniqueid.
        /// </summary>
        void On_LS2C_UseRobProtectCardFail(PtKeyValueInfo errinfo,
                                            int goodsid,
                                            string uniqueid,
                                            int sessionID);
        /// <summary>
        /// Returns protectEndTime as a string.
        /// </summary>
        void On_LS2C_UseRobProtectCardOK(int goodsid,
                                        string uniqueid,
                                        string protectEndTime,
                                        int sessionID);

        /// <summary>
        /// The discount card is named by goodsid and uniqueid.
        /// </summary>
        void On_LS2C_UseTempDiscountCardFail(PtKeyValueInfo errinfo,
                                            int goodsid,
                                            string uniqueid,
                                            int sessionID);
        /// <summary>
        /// C_TempDiscountAvailableNum also comes back from BuyGoodsOK and BuyDogOK.
        /// </summary>
        void On_LS2C_UseTempDiscountCardOK(int goodsid,
                                        string uniqueid,
                                        byte C_TempDiscountAvailableNum, //该玩家对该商品可用的临时折扣券数量(已经消耗掉的不统计)
                                        int sessionID);

        /// <summary>
        /// A draw in a group repeats groupID and canUseCash on failure.
        /// </summary>
        void On_LS2C_FreshCowryFail(PtKeyValueInfo errinfo,
                                    int groupID,
                                    byte canUseCash, //0.不能直接用钻石抽,1.可以直接用钻石抽
                                     int sessionID);
        /// <summary>
        /// Returns the drawn entry, item and amount, the cash spent, the remaining
        /// undrawedCardCount, and hasFreshCowryTimeSet as a string.
        /// </summary>
        void On_LS2C_FreshCowryOK(int groupID,
                                    byte canUseCash, //0.不能直接用钻石抽,1.可以直接用钻石抽
                                    int consumedCash,
                                    int drawedid,
                                    int awardItemID,
                                    int awardNum,
                                    int undrawedCardCount,
                                    string hasFreshCowryTimeSet,
                                    int sessionID);

        /// <summary>
        /// Drawing with guild score repeats only groupID on failure.
        /// </summary>
        void On_LS2C_LotteryUseGuildScoreFail(PtKeyValueInfo errinfo,
                                                int groupID,
                                                int sessionID);
        /// <summary>
        /// Returns consumedGuildScore with the drawn entry, item and amount, but no card count.
        /// </summary>
        void On_LS2C_LotteryUseGuildScoreOK(int groupID,
                                            int consumedGuildScore,
                                            int drawedid,
                                            int awardItemID,
                                            int awardNum,
                                            int sessionID);

        /// <summary>
        /// In this pair the OK is declared before the Fail.
        /// </summary>
        void On_LS2C_GetUndrawedCardCountOK(int groupID,
                                            int undrawedCardCount,
                                            int sessionID);
        void On_LS2C_GetUndrawedCardCountFail(PtKeyValueInfo errinfo,
                                            int groupID,
                                            int sessionID);

        /// <summary>
        /// Card conversion repeats only groupID on failure.
        /// </summary>
        void On_LS2C_ConvertCardFail(PtKeyValueInfo errinfo,
                                     int groupID,
                                     int sessionID);
        /// <summary>
        /// Returns the converted card, giveNum and the new undrawedCardCount; the same count also
        /// comes from FreshCowryOK and GetUndrawedCardCountOK.
        /// </summary>
        void On_LS2C_ConvertCardOK(int groupID,
                                    int convertCardID,
                                    int giveNum,
                                    int undrawedCardCount,
                                    int sessionID);

        /// <summary>
        /// Activity lists are requested by an activityType byte.
        /// </summary>
        void On_LS2C_GetActivityListFail(PtKeyValueInfo errinfo,
                                         byte activityType,
                                         int sessionID);
        /// <summary>
        /// The OK repeats activityType together with the list.
        /// </summary>
        void On_LS2C_GetActivityListOK(byte activityType,
                                     PtCntActivityList activityList,
                                    int sessionID);

        /// <summary>
        /// The Fail repeats activityID and inputCash.
        /// </summary>
        void On_LS2C_TakeGodOfWealthAwardFail(PtKeyValueInfo errinfo,
                                              int activityID,
                                              int inputCash,
                                               int sessionID);
        /// <summary>
        /// Returns awardcash next to the activityID and inputCash.
        /// </summary>
        void On_LS2C_TakeGodOfWealthAwardOK(int activityID,
                                            int inputCash,
                                            int awardcash,
                                              int sessionID);
        /// <summary>
        /// The Fail repeats activityType and activityID.
        /// </summary>
        void On_LS2C_TakeActivityAwardFail(PtKeyValueInfo errinfo,
                                           byte activityType,
                                           int activityID,
                                              int sessionID);
        /// <summary>
        /// Returns cash, gold and goods awards; TakeChargeGoalActivityAwardOK takes the same
        /// arguments.
        /// </summary>
        void On_LS2C_TakeActivityAwardOK(byte activityType,
                                        int activityID,
                                         int awardcash,
                                         int awardgold,
                                         PtCntUserGoodsList awardgoodslist,
                                            int sessionID);

        /// <summary>
        /// Day present awards are keyed by activityID alone.
        /// </summary>
        void On_LS2C_TakeDayPresent4ChargeAwardFail(PtKeyValueInfo errinfo,
                                                    int activityID,
                                                    int sessionID);
        /// <summary>
        /// Returns an activity record together with awardcash.
        /// </summary>
        void On_LS2C_TakeDayPresent4ChargeAwardOK(int activityID,
                                                 PtCntActivityInfo activityinfo,
                                                 int awardcash,
                                                    int sessionID);

        /// <summary>
        /// Sign-in status has no Fail variant and returns the same three values that SignInOK
        /// starts with.
        /// </summary>
        void On_LS2C_QuerySignInTimesResult(
            byte hasSignInTimes,
            string lastSignInTime,  //最近一次签到时间，如果hasSignInTimes=0，则返回该字段为空
            byte awardSignInTimes,  //可以领奖的签到次数，如果hasSignInTimes=0且awardSignInTimes=0则是0
            int sessionID);
        /// <summary>
        /// A failed sign-in carries only the error.
        /// </summary>
        void On_LS2C_SignInFail(
            PtKeyValueInfo errinfo,
            int sessionID);
        /// <summary>
        /// awardNum goes with awardItemID, and together they describe the item this sign-in gave,
        /// if any.
        /// </summary>
        void On_LS2C_SignInOK(
            byte hasSignInTimes,
            string lastSignInTime,  //最近一次签到时间
            byte awardSignInTimes,
            int awardItemID,//本次签到如果可以领取到物品则在此返回物品编号,否则返回为0
            int awardNum,//本次签到如果可以领取到物品则在此返回物品数量
            int sessionID);
        /// <summary>
        /// The Fail repeats the dog, the target card and the list of selected cards.
        /// </summary>
        void On_LS2C_DogQualityUpCardMixFail(
            PtKeyValueInfo errinfo,
            int userdogid,
            int targetCardGoodsID,
            PtIntKeyValueList selectCardList,
            int sessionID);
        /// <summary>
        /// Success returns the new card's goods id and uniqueid but not the consumed cards.
        /// </summary>
        void On_LS2C_DogQualityUpCardMixOK(
            int userdogid,
            int targetCardGoodsID, //合成后的目的卡标识
            string targetCardUniqueID, //合成后的目的卡随机标识
            int sessionID);

        /// <summary>
        /// Returns lastBuyTime as a string for one goodsID, with no Fail variant.
        /// </summary>
        void On_LS2C_QueryGoodsBuyTimeResult(
            int goodsID,
            string lastBuyTime,
            int sessionID);

        /// <summary>
        /// Present activity info is requested by activityType.
        /// </summary>
        void On_LS2C_GetPresentActivityInfoFail(
            PtKeyValueInfo errinfo,
            byte activityType,
            int sessionID);
        /// <summary>
        /// Returns a single activity record, unlike the list of GetActivityListOK.
        /// </summary>
        void On_LS2C_GetPresentActivityInfoOK(
            byte activityType,
            PtCntActivityInfo activityInfo,
            int sessionID);

        /// <summary>
        /// Charge goal lists follow the GetActivityList pair with the same arguments.
        /// </summary>
        void On_LS2C_GetChargeGoalActivityListFail(
            PtKeyValueInfo errinfo,
            byte activityType,
            int sessionID);
        /// <summary>
        /// Returns a list as GetActivityListOK does.
        /// </summary>
        void On_LS2C_GetChargeGoalActivityListOK(
            byte activityType,
            PtCntActivityList activityList,
            int sessionID);
        /// <summary>
        /// Takes the same arguments as TakeActivityAwardFail.
        /// </summary>
        void On_LS2C_TakeChargeGoalActivityAwardFail(PtKeyValueInfo errinfo,
                                           byte activityType,
                                           int activityID,
                                              int sessionID);
        /// <summary>
        /// Has the same award fields as TakeActivityAwardOK.
        /// </summary>
        void On_LS2C_TakeChargeGoalActivityAwardOK(byte activityType,
                                        int activityID,
                                         int awardcash,
                                         int awardgold,
                                         PtCntUserGoodsList awardgoodslist,
                                            int sessionID);
    }//interface IReceiveRequest
}//namespace protocol.MallProto.ClientRequest
