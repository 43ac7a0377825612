
/*
 * Declares the callbacks for moving the player's role between home, dog walking and the park, for
 * visiting a friend's home, and for loading other players' role and dog data over several calls.
 * Each state change answers with an EnumRoleActState, a dog id, the player's own id and the
 * return-visit flag. Each Fail starts with a PtKeyValueInfo error, and every method takes
 * sessionID last.
 */
namespace protocol.InteractionProto.ClientRequest
{
    public interface IReceiveRequest
    {
        void On_LS2C_GoHomeFail(
            PtKeyValueInfo errinfo, //错误信息
            int sessionID);
        void On_LS2C_GoHomeOK(
            EnumRoleActState actState, //当前角色状态(Home)
            int currUserDogID, //当前家的第一只狗的标识,若角色没有宠物狗则返回0
            int visitedUserID, //自己的玩家标识
            byte isReturnVisit, //是否回访过了(0.未回访.1.已经回访了)
            int sessionID);
        void On_LS2C_WalkDogFail(
            PtKeyValueInfo errinfo, //错误信息
            int followuserdogid, //出去遛狗的宠物狗的标识
            int sessionID);
        void On_LS2C_WalkDogOK(
            EnumRoleActState actState, //当前角色状态(WalkDog)
            int currUserDogID, //当前跟着玩家出去遛狗的宠物狗的标识
            int visitedUserID, //自己的玩家标识
            byte isReturnVisit, //是否回访过了(0.未回访.1.已经回访了)
            int sessionID);
        void On_LS2C_GoParkFail(
            PtKeyValueInfo errinfo, //错误信息
            int followuserdogid, //去公园游玩要带的宠物狗的标识
            int sessionID);
        void On_LS2C_GoParkOK(
            EnumRoleActState actState, //当前角色状态(GoPark)
            int currUserDogID, //去公园游玩要带的宠物狗的标识
            int visitedUserID, //自己的玩家标识
            byte isReturnVisit, //是否回访过了(0.未回访.1.已经回访了)
            int sessionID);
        void On_LS2C_EndVisitFriendFail(
            PtKeyValueInfo errinfo, //错误信息
            int sessionID);
        /// <summary>
        /// Ending a visit returns to whichever of the three own states applies, so the handler
        /// reads actState instead of assuming Home.
        /// </summary>
        void On_LS2C_EndVisitFriendOK(
            EnumRoleActState actState, //结束后的当前角色状态(结束到好友别墅串门后返回自己的状态,可选的状态是Home、WalkDog、GoPark之一)
            int currUserDogID, //当前狗的标识,可能为0
            int visitedUserID, //自己的玩家标识
            byte isReturnVisit, //是否回访过了(0.未回访.1.已经回访了)
            int sessionID);
        /// <summary>
        /// The Fail repeats every visit argument, including the comment record id, so the failed
        /// attempt can be identified.
        /// </summary>
        void On_LS2C_VisitFriendFail(
            PtKeyValueInfo errinfo, //错误信息
            int followuserdogid, //自己跟着去串门的宠物狗的标识
            int visiteduserid, //被串门的玩家标识
            byte isreturnvisit, //是否是回访(被访问过一次后,需要回访一次)
            short forcommentid, //需要评论时,对应评论记录的标识
            int sessionID);
        /// <summary>
        /// Send1, Send3 and SendOver for one visit share the same loadguid, which ties the separate
        /// calls to one load.
        /// </summary>
        void On_LS2C_VisitFriendOK_Send1(
            int visiteduserid, //串门的玩家标识
            int loadguid, //加载任务标识
            PtCntUserRoleInfo userrole, //自己玩家角色信息通知
            int sessionID);
        /// <summary>
        /// Dogs arrive in parts; orderid is the first index of this part, and the listed values 1,
        /// 4 and 7 step by three.
        /// </summary>
        void On_LS2C_VisitFriendOK_Send3(
            int visiteduserid, //串门的玩家标识
            int loadguid, //加载任务标识
            byte orderid, //开始下标(1,4,7)
            PtCntUserDogList doglist, //好友玩家的部分宠物狗信息
            int sessionID);
        void On_LS2C_VisitFriendOK_SendOver(
            int followuserdogid, //自己跟着去串门的宠物狗的标识
            int visiteduserid, //串门的玩家标识
            byte isreturnvisit, //是否是回访(被访问过一次后,需要回访一次)
            short forcommentid, //需要评论时,对应评论记录的标识
            int loadguid, //加载任务标识
            byte todayCopulationTimes,
            byte todayMateCopulationTimes,
            int sessionID);

        /// <summary>
        /// A failure covers the whole list of requested users, while success is reported per target
        /// through the Send calls, each with its own targetuserid.
        /// </summary>
        void On_LS2C_RequestSomeUserDataFail(
            PtKeyValueInfo errinfo, //错误信息
            string requestfor, //请求目的
            PtIntList targetuserlist, //请求的玩家标识列表
            int sessionID);
        void On_LS2C_RequestSomeUserDataOK_Send1(
            int targetuserid, //目标玩家标识
            int loadguid, //加载任务标识
            PtCntUserRoleInfo targetuserrole, //目标玩家角色信息通知
            int sessionID);
        void On_LS2C_RequestSomeUserDataOK_Send3(
            int targetuserid, //目标玩家标识
            int loadguid, //加载任务标识
            byte orderid, //开始下标(1,4,7)
            PtCntUserDogList targetdoglist, //目标玩家的部分宠物狗信息
            int sessionID);
        /// <summary>
        /// Ends a target's load and repeats requestfor, which the Send1 and Send3 calls do not
        /// carry.
        /// </summary>
        void On_LS2C_RequestSomeUserDataOK_SendOver(
            int targetuserid, //目标玩家标识
            int loadguid, //加载任务标识
            string requestfor, //请求目的
            int sessionID);
    }//interface IReceiveRequest
}//namespace protocol.InteractionProto.ClientRequest
