/*
 * Declares the callbacks for dog pairing: proposals and their audit, marriage and break-up, and
 * looking up a mate or another player's dog. It also covers mating with its pregnancy outcome,
 * abortion and birth notices, and baby dogs that are taken in or exchanged by code, either as a
 * dog or as dog soul. Fail methods start with a PtKeyValueInfo error and repeat the request's
 * player and dog ids, and Notify methods take no error argument. Every method takes sessionID
 * last.
 */
using System;

namespace protocol.MarryProto.ClientRequest
{
    public interface IReceiveRequest
    {
        /// <summary>
        /// A proposal is keyed by the own dog, the target player and the target dog; the OK repeats
        /// the same three ids.
        /// </summary>
        void On_LS2C_DogMakeProposalFail(
            PtKeyValueInfo errinfo, //错误信息
            int myuserdogid, //我自己的宠物狗标识
            int targetuserid, //目标玩家标识
            int targetuserdogid, //目标玩家宠物狗标识
            int sessionID);
        void On_LS2C_DogMakeProposalOK(
            int myuserdogid, //我自己的宠物狗标识
            int targetuserid, //目标玩家标识
            int targetuserdogid, //目标玩家宠物狗标识
            int sessionID);

        /// <summary>
        /// The audit names the applying player and dog next to the own dog, and both Fail and OK
        /// repeat auditresult.
        /// </summary>
        void On_LS2C_AuditMakeProposalFail(
            PtKeyValueInfo errinfo, //错误信息
            int myuserdogid, //自己的宠物狗标识
            int applyuserid, //求婚申请的玩家标识
            int applyuserdogid, //求婚申请的宠物狗标识
            byte auditresult, //审核结果:1.真的是我对你一见钟情,愿意和你订下永恒洗衣液的约定,2.真是非常抱歉呢,那么深刻的爱真实让我难以承受,请你接受我的拒绝(gg)
            int sessionID);
        void On_LS2C_AuditMakeProposalOK(
            int myuserdogid, //自己的宠物狗标识
            int applyuserid, //求婚申请的玩家标识
            int applyuserdogid, //求婚申请的宠物狗标识
            byte auditresult, //审核结果:1.真的是我对你一见钟情,愿意和你订下永恒洗衣液的约定,2.真是非常抱歉呢,那么深刻的爱真实让我难以承受,请你接受我的拒绝(gg)
            int sessionID);

        /// <summary>
        /// Only the mate's dog record is sent, and marriedfor tells which kind of pairing it was.
        /// </summary>
        void On_LS2C_NotifyDogMarried(
            int myuserdogid, //自己的宠物狗标识
            PtCntUserDogInfo mateuserdog, //婚配方的宠物狗信息
            byte marriedfor, //婚配的目的(1.为了爱情,如果是为了爱情,则会额外返回伴侣信息;2.为了交配)
            int sessionID);

        void On_LS2C_GetMateInfoFail(
            PtKeyValueInfo errinfo, //错误信息
            int myuserdogid, //自己的宠物狗标识
            int sessionID);
        void On_LS2C_GetMateInfoOK(
            int myuserdogid, //自己的宠物狗标识
            PtCntUserDogInfo mateUserDog, //匹配的宠物狗信息
            int sessionID);
        void On_LS2C_GetOthersDogInfoFail(
            PtKeyValueInfo errinfo, //错误信息
            int targetuserid, //目标玩家标识
            int targetuserdogid, //目标玩家宠物狗标识
            string forwhat, //要获取目标玩家宠物狗信息的目的
            int sessionID);
        void On_LS2C_GetOthersDogInfoOK(
            int targetuserid, //目标玩家标识
            int targetuserdogid, //目标玩家宠物狗标识
            string forwhat, //要获取目标玩家宠物狗信息的目的
            PtCntUserDogInfo targetUserDog, //目标玩家对应的宠物狗信息
            int sessionID);
        void On_LS2C_DogBreakMarriageFail(
            PtKeyValueInfo errinfo, //错误信息
            int myuserdogid, //我的宠物狗标识
            int targetuserid, //目标玩家标识
            int targetuserdogid, //目标玩家宠物狗标识
            int sessionID);
        /// <summary>
        /// The break-up notice carries the mate's role and dog names, which the OK reply does not.
        /// </summary>
        void On_LS2C_NotifyDogBreakMarriage(
            int myuserdogid, //我的宠物狗标识
            int mateuserid, //我的伴侣的玩家标识
            string materolename, //伴侣的角色名称
            int mateuserdogid, //我的伴侣的宠物狗标识
            string matedognickname, //伴侣的宠物狗昵称
            int sessionID);
        void On_LS2C_DogBreakMarriageOK(
            int myuserdogid, //我的宠物狗标识
            int targetuserid, //目标玩家标识
            int targetuserdogid, //目标玩家宠物狗标识
            int sessionID);

        /// <summary>
        /// The Fail repeats philtregoodsid and canusecash, so the options of the failed attempt are
        /// known.
        /// </summary>
        void On_LS2C_DogCopulationFail(
            PtKeyValueInfo errinfo, //错误信息
            int myuserdogid, //我的宠物狗标识
            int targetuserid, //目标玩家标识
            int targetuserdogid, //目标玩家宠物狗标识
            int philtregoodsid, //交配使用的春哈药物标识
            byte canusecash, //允许现金交配(0.不允许,1.允许)
            int sessionID);
        /// <summary>
        /// The notice and the OK both report fetationresult; only the notice carries
        /// copulationTimesDayLimit, and only the OK carries consumedCash and fetationlosstimes.
        /// </summary>
        void On_LS2C_NotifyDogCopulation(
            int myuserdogid, //我的宠物狗标识
            int mateuserid, //我的伴侣的玩家标识
            string materolename, //伴侣的角色名称
            int mateuserdogid, //我的伴侣的宠物狗标识
            string matedognickname, //伴侣的宠物狗昵称
            byte fetationresult, //受胎的结果(0.不怀孕,1.怀孕)
            byte copulationTimesDayLimit,
            int sessionID);
        void On_LS2C_DogCopulationOK(
            int myuserdogid, //我的宠物狗标识
            int targetuserid, //目标玩家标识
            int targetuserdogid, //目标玩家宠物狗标识
            int philtregoodsid, //交配使用的春哈药物标识
            byte canusecash, //允许现金交配(0.不允许,1.允许)
            int consumedCash, //消耗现金
            byte fetationresult, //受胎的结果(0.不怀孕,1.怀孕)
            int fetationlosstimes, //繁育损失度
            int sessionID);
        void On_LS2C_NotifyDogAbortion(
            int myuserdogid,
            int sessionID);
        /// <summary>
        /// getbabydog tells whether a baby dog came of the birth; the baby dogs themselves are
        /// listed through GetBabyDogResult.
        /// </summary>
        void On_LS2C_NotifyDogChildBirth(
            int myuserdogid, //自己的宠物狗标识
            byte getbabydog, //是否得到宠物狗(0.没有得到宠物狗,1.有宠物狗)
            int sessionID);
        void On_MS2C_NotifyBabyDogMiss(
            PtUserBabyDogInfo missbabydog,
            int sessionID);
        void On_MS2C_GetBabyDogResult(
            byte hasbabydog,
            PtUserBabyDogList babydoglist,
            int sessionID);
        void On_MS2C_TakeInBabyDogFail(
            PtKeyValueInfo errinfo,
            long babyDogID,
            int sessionID);
        /// <summary>
        /// Taking in a baby dog returns the same dog, breed history and title values as buying a
        /// dog.
        /// </summary>
        void On_MS2C_TakeInBabyDogOK(
            long babyDogID,
            PtCntUserDogInfo userdog,
            string onceHasDogBreeds, //该成员历史上曾经(不管出售与否)有过的宠物狗品种,格式如:1,2,99代表哈士奇1个,腊肠2个,金毛99个
            byte C_HasDogTitle, //0表示不是,1表示是
            int sessionID);
        void On_MS2C_TakeInDogSoulFail(
            PtKeyValueInfo errinfo,
            long babyDogID,
            int sessionID);
        /// <summary>
        /// The soul path for the same babyDogID returns only the soul amount added.
        /// </summary>
        void On_MS2C_TakeInDogSoulOK(
            long babyDogID,
            int addDogSoul,
            int sessionID);
        void On_MS2C_ExchangeBabyDogFail(
           PtKeyValueInfo errinfo,
           String exchangeCode,
            int sessionID);
        /// <summary>
        /// Exchange by code has the same two outcomes as taking in: a full dog record or an amount
        /// of dog soul.
        /// </summary>
        void On_MS2C_ExchangeBabyDogOK(
            String exchangeCode,
            PtCntUserDogInfo userdog,
            string onceHasDogBreeds, //该成员历史上曾经(不管出售与否)有过的宠物狗品种,格式如:1,2,99代表哈士奇1个,腊肠2个,金毛99个
            byte C_HasDogTitle, //0表示不是,1表示是
           int sessionID);
        void On_MS2C_ExchangeDogSoulFail(
            PtKeyValueInfo errinfo,
            String exchangeCode,
           int sessionID);
        void On_MS2C_ExchangeDogSoulOK(
            String exchangeCode,
            int addDogSoul,
           int sessionID);

        void On_LS2C_DogMedicineAbortionFail(
            PtKeyValueInfo errinfo, //错误信息
            int myuserdogid, //我的宠物狗标识
            int targetuserid, //目标玩家标识
            int targetuserdogid, //目标玩家宠物狗标识
            int medicinegoodsid, //药物标识
            int sessionID);
        /// <summary>
        /// The OK repeats the request's ids and the medicine goods id.
        /// </summary>
        void On_LS2C_DogMedicineAbortionOK(
            int myuserdogid, //我的宠物狗标识
            int targetuserid, //目标玩家标识
            int targetuserdogid, //目标玩家宠物狗标识
            int medicinegoodsid, //药物标识
            int sessionID);
    }//interface IReceiveRequest
}//namespace protocol.MarryProto.ClientRequest
