/*
 * Runs challenge (premier) and rob matches against another user's dogs: it sends the ask and
 * match-over requests and handles the server's replies. An accepted ask stores the opponent's role
 * and dogs in a new CTBattleInfo on GameData and moves the house UI into the contest. A refused
 * ask shows the server's error text. The match result goes out once through PremierOver, guarded
 * by PremierResultIsSending, which each over-reply handler clears so a later result can be sent.
 * Over-replies copy the rewards onto UIContest and switch it to the bonus or fail state.
 */
using System;
using UnityEngine;
using protocol;
public class NetPremier : protocol.PremierProto.ClientRequest.IReceiveRequest
{
    /// <summary>
    /// Created on the first read of instance; AskRobOK calls back into this same object through it.
    /// </summary>
    private static NetPremier sInstance;
    public static NetPremier instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetPremier();
            }
            return sInstance;
        }
    }

    public void On_LS2C_AskPremierFail(protocol.PtKeyValueInfo errinfo, int dstUserID, int sessionID)
    {
        Debuger.Log("On_LS2C_AskPremierFail " + errinfo.Value);

        if (UIHouse.instance != null)
        {
            UIHouse.instance.OPCloseConectingWaiting(false, false);
        }
        // Sets isKinematic to false on the rigidbody of the dog selector's parent, so physics acts
        // on it again after the refused ask.
        newGameMain.instance.selectDogManager.transform.parent.rigidbody.isKinematic = false;
        if (MyExceptionManager.instance != null)
            MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
    }

    /**
     * 		本服务器分配的操作成功
            @param	srcUserDogList	指定用户的小狗ID列表，
                        键值为0～3的顺序数；值为目标人物小狗ID
            @param	dstUserRole	目标详细信息
            @param	dstUserDogList	目标小狗详细信息列表
            @param	premierID	挑战赛ID
            @param	sessionID		会话ID
     * */
    public void On_LS2C_AskPremierOK(protocol.PtIntList srcUserDogList, protocol.PtCntUserRoleInfo dstUserRole, protocol.PtCntUserDogList dstUserDogList, long premierID, int sessionID)
    {
        Debuger.Log("On_LS2C_AskPremierOK");

        GameData.instance.ContestBattleInfo = new CTBattleInfo();
        // Replaces any earlier battle info; PremierOver later reads its PremierID.
        GameData.instance.ContestBattleInfo.Init(premierID, dstUserRole.UserID, srcUserDogList, dstUserDogList, dstUserRole.Level, dstUserRole.Gender, dstUserRole.Icon, dstUserRole.RoleName);


        if (UIHouse.instance != null)
        {
            UIHouse.instance.TakePartInConterst();
        }
    }
    /**
            @param	errinfo	错误信息，参见ITEMID
            @param	premierID	挑战赛ID
            @param	premierResult	挑战赛结果,0:挑战失败;1:挑战胜利
            @param	fightEvaluate	增加挑战评价信息,1:Perfect Play 2:Unparalleled Skills 3:Deadly Counterattack
             其他：无效值。
            @param	sessionID		会话ID
    */
    public void On_FS2C_PremierOverFail(protocol.PtKeyValueInfo errinfo, long premierID, byte premierResult, byte fightEvaluate, int sessionID)
    {
        Debuger.Log("On_FS2C_PremierOverFail" + errinfo.Value);

        // Clearing the flag lets PremierOver send a result again after the server refused this
        // one.
        PremierResultIsSending = false;
        if (UIContest.instance != null)
            UIContest.instance.StartCheck = false;

        if (MyExceptionManager.instance != null)
            MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
    }

    /**
        本服务器分配的操作成功
        @param	premierID	挑战赛ID
        @param	premierResult	挑战赛结果,0:挑战失败;1:挑战胜利
    	@param	fightEvaluate	增加挑战评价信息,1:Perfect Play 2:Unparalleled Skills 3:Deadly Counterattack
         其他：无效值。
      	@param	sessionID		会话ID

     */
    public void On_LS2C_PremierOverOK(long premierID, byte premierResult, byte fightEvaluate, protocol.PtIntKeyValueList awardmaturitylist, int awardgold, int awardexp, int changedpremiercup, protocol.PtCntUserGoodsList dropgoodslist, int sessionID)
    {
        Debuger.Log("On_LS2C_PremierOverOK:" + changedpremiercup);

        PremierResultIsSending = false;

        // A loss leaves winPremier unchanged here.
        if (premierResult == 1)
        {
            GameData.instance.winPremier = true;
        }

        if (UIContest.instance != null)
        {
            UIContest.instance.ObtainGoldNum = awardgold;
            UIContest.instance.ObtainHeartExp = awardexp;
            UIContest.instance.ObtainTrophyNum = changedpremiercup;
            // Only the first maturity entry's value is shown; an empty list leaves
            // ObtainMaturityNum as it was.
            if (awardmaturitylist.Count > 0)
                UIContest.instance.ObtainMaturityNum = ((protocol.PtIntKeyValueInfo)awardmaturitylist[0]).Value;
            // Premier replies set ReturnSceneType to 1, while rob replies set it to 3.
            UIContest.instance.ReturnSceneType = 1;
            UIContest.instance.StartCheck = false;
            if (premierResult == 1)
            {
                UIContest.instance.ChangeState(UIContest.CONTEST_ROUND.BONUS);
            }
            else
            {
                UIContest.instance.ChangeState(UIContest.CONTEST_ROUND.FAIL);
            }
        }
    }

    public void On_LS2C_AskRobFail(protocol.PtKeyValueInfo errinfo, int dstUserID, int sessionID)
    {
        if (MyExceptionManager.instance != null)
            MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
        Debuger.Log("On_LS2C_AskRobFail");
    }


    /**
        本服务器分配的操作成功
        @param	srcUserDogList	指定用户的小狗ID列表，键值为0～3的顺序数；值为目标人物小狗ID
        @param	dstUserRole	目标详细信息
        @param	dstUserDogList	目标小狗详细信息列表
        @param	premierID	挑战赛ID
        @param	protectEndTime	受保护时间结束点
        @param	sessionID		会话ID
     */
    public void On_LS2C_AskRobOK(protocol.PtIntList srcUserDogList, protocol.PtCntUserRoleInfo dstUserRole, protocol.PtCntUserDogList dstUserDogList, long premierID,int consumedGold, string protectEndTime, int sessionID)
    {
        Debuger.Log("On_LS2C_AskRobOK");
        GameData.instance.RoleInfo.ProtectEndTime = protectEndTime;
        MyExceptionManager.instance.SetRobEndTime();
        // Set to true if at least one target dog has a non-empty MotionList; a null dog list
        // leaves it false. Example: dogs with 0, 0 and 2 motions give true.
        bool dogCanFight = false;
        if (dstUserDogList != null)
        {
            foreach (PtCntUserDogInfo dog in dstUserDogList)
            {
                if (dog.MotionList != null && dog.MotionList.Count > 0)
                {
                    dogCanFight = true;
                }
            }
        }

        if (dogCanFight)
        {
            GameData.instance.ContestBattleInfo = new CTBattleInfo();
            GameData.instance.ContestBattleInfo.Init(premierID, dstUserRole.UserID, srcUserDogList, dstUserDogList, dstUserRole.Level, dstUserRole.Gender, dstUserRole.Icon, dstUserRole.RoleName);

            if (UIHouse.instance != null)
            {
                UIHouse.instance.TakePartInConterst();
            }
        }
        else
        {
            // With no target dog able to act, no fight is shown and the result is sent at once as
            // result 1 with evaluation 3.
            NetPremier.instance.PremierOver(premierID, 1, 3);
        }
    }

    public void On_LS2C_RobOverOK(long premierID, byte premierResult, byte fightEvaluate, int getGoldBag, int sessionID)
    {
        Debuger.Log("On_LS2C_PremierOverOK");
        PremierResultIsSending = false;

        if (UIContest.instance != null)
        {
            UIContest.instance.ObtainGoldNum = getGoldBag;
            UIContest.instance.ReturnSceneType = 3;
            UIContest.instance.StartCheck = false;
            if (premierResult == 1)
            {
                UIContest.instance.ChangeState(UIContest.CONTEST_ROUND.BONUS);
            }
            else
            {
                UIContest.instance.ChangeState(UIContest.CONTEST_ROUND.FAIL);
            }
        }
        else if (newGameMain.instance.curScene != newGameMain.GameScene._GAMECONTEST)
        {
            if (MyExceptionManager.instance != null)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ROB_WIN_GOLD.Replace("{0}", getGoldBag.ToString()));
            }
        }


        // On every rob-over reply, requests fresh data for the visited user under the key
        // OtherVisitorInfo.
        PtIntList intlist = new PtIntList();
        intlist.Add(GameData.instance.VisitUserRoleInfo.UserID);
        NetControl.instance.netbase.RequestSomeUserData("OtherVisitorInfo", intlist);
    }

    /// <summary>
    /// True from the moment PremierOver sends until an over-reply (PremierOverFail, PremierOverOK
    /// or RobOverOK) clears it; it starts as false.
    /// </summary>
    public bool PremierResultIsSending
    {
        get;
        set;
    }

    public void AskPremier(int dstUserID)
    {
        Debuger.Log("AskPremier");

        byte[] sendMsg = protocol.PremierProto.ClientCallback.SendCallback.C2LS_AskPremier(dstUserID);

        SendMsg(sendMsg);
    }

    public void PremierOver(long premierID, byte premierResult, byte fightEvaluate)
    {
        Debuger.Log("PremierOver, premierId : " + premierID + ", result : " + premierResult
            + ", fight evaluate :" + fightEvaluate + ", PremierResultIsSending : " + PremierResultIsSending);

        // A second result sent while one is still in flight is dropped, not queued.
        if (PremierResultIsSending)
            return;

        PremierResultIsSending = true;

        // When a battle is stored, its PremierID overrides the argument; for example, a call with
        // 5 while the stored ID is 7 sends 7.
        if (GameData.instance.ContestBattleInfo != null && premierID != GameData.instance.ContestBattleInfo.PremierID)
        {
            premierID = GameData.instance.ContestBattleInfo.PremierID;
        }

        byte[] sendMsg = protocol.PremierProto.ClientCallback.SendCallback.C2FS_PremierOver(premierID, premierResult, fightEvaluate);

        SendMsg(sendMsg);
    }
    private void SendMsg(byte[] msg)
    {
        // Without NetControl or its netbase, the message is silently dropped.
        if (NetControl.instance != null && NetControl.instance.netbase != null)
        {
            // m_asSid is the session ID the message is sent on.
            int sid = NetControl.instance.netbase.m_asSid;

            NetControl.instance.netbase.SendMsg(sid, msg);
        }
    }
}
