/*
 * Receives street-protocol responses (lodger lists, street events and dogs, LBS address
 * exploration, street fights, the lucky-draw wheel) and routes each into shared state and the live
 * scene objects that display it. Success handlers usually write GameData.instance first, then
 * notify whichever singleton is alive: UIHouse, StreetBehaviourManager, GetDropManager,
 * StreetManager, UIContest or TurnplateGameManager. Each is null-checked, so a response arriving
 * while its scene is unloaded still updates GameData but skips the UI step. Failures are mostly
 * just logged; some show the server's parsed message in a UIHouse popup. One shared object is
 * reached through instance.
 */
using protocol;

using UnityEngine;

public class NetStreet : protocol.StreetProto.ClientRequest.IReceiveRequest
{
	public NetStreet()
	{
	}

    /// <summary>
    /// Backing field for instance; null until the getter first runs.
    /// </summary>
    private static NetStreet sInstance = null;
    public static NetStreet instance
    {
        get
        {
            // Created lazily on first access; later reads return this same object.
            if (sInstance == null)
            {
                sInstance = new NetStreet();
            }
            return sInstance;
        }
    }

    #region 住户相关

    public void On_MS2C_GetStreetLodgerListFail(PtKeyValueInfo errinfo, int startHouseNo, byte runway, int sessionID)
    {
        // Only logs the error; the stored lodger list and the current scene are left unchanged.
        Debuger.Log("On_MS2C_GetStreetLodgerListFail" + errinfo);
    }

    public void On_MS2C_GetStreetLodgerListOK(int startHouseNo, byte runway, PtCntStreetLodgerList streetLodgerList, int sessionID)
    {
        // The received page is stored in GameData first, for every runway value; any scene switch
        // happens only afterward.
        GameData.instance.GetStreetLodgerListOK(startHouseNo, runway, streetLodgerList);
        // Only runway 0 can trigger a scene switch; for example, runway 1 just stores the data and
        // stays in the current scene.
        if (runway == 0)
        {
            // Switches only when the street level isn't already loaded, so a list received while
            // on the street doesn't reload the scene.
            if (Application.loadedLevelName != "street")
            {
                newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMESTREET);
            }
        }

        Debuger.Log("On_MS2C_GetStreetLodgerListOK");
    }
    public void On_MS2C_GetSomeStreetDogResult(byte neednum, PtCntStreetDogList streetdoglist, int sessionID)
    {
        // The dog list is applied only while StreetBehaviourManager exists; when it is null the
        // list is not stored anywhere by this handler.
        if (StreetBehaviourManager.instance != null)
        {
            StreetBehaviourManager.instance.SetStreetDogList(streetdoglist);
        }
    }


    //请求刷新街道事件响应
    public void On_LS2C_RefreshStreetEventFail(PtKeyValueInfo errinfo, int startHouseNo, int endHouseNo, int sessionID)
    {
        // Logged only; a failed event refresh gives the player no UI feedback.
        Debuger.Log("On_LS2C_RefreshStreetEventFail");
    }
    //请求刷新街道事件响应成功
    public void On_LS2C_RefreshStreetEventOK(int startHouseNo, int endHouseNo, PtCntStreetEventList streeteventlist, int sessionID)
    {
        Debuger.Log("On_LS2C_RefreshStreetEventOK ");
        // Forwards the house-number range together with the event list to GameData; no UI is
        // notified from here.
        GameData.instance.RefreshStreetEvent(startHouseNo, endHouseNo, streeteventlist);
    }

    //触发街道事件请求响应
    public void On_LS2C_TriggerStreetEventFail(PtKeyValueInfo errinfo, int userdogid, int houseno, int eventid, byte canUseCash, int sessionID)
    {
        Debuger.Log("On_LS2C_TriggerStreetEventFail");
        // The popup appears only when UIHouse exists and the active scene is the street, so a
        // failure that arrives after the player has left the street is silently dropped.
        if (UIHouse.instance != null && newGameMain.instance.curScene == newGameMain.GameScene._GAMESTREET)
        {
            // The shown text comes from passing errinfo.Value through
            // ServerLanguageInfoConfig.ParseInfo. The other failure handlers that raise a popup
            // use the same pattern.
            UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
        }
    }
    /// <summary>
    /// 触发街道事件请求响应成功
    /// </summary>
    /// <param name="userdogid"></param>
    /// <param name="houseno"></param>
    /// <param name="eventid"></param>
    /// <param name="cancashuse"></param>
    /// <param name="consumedCash"></param>
    /// <param name="consumedbones"></param>
    /// <param name="awardmaturity"></param>
    /// <param name="awardgold"></param>
    /// <param name="awardexp"></param>
    /// <param name="dropgoodslist"></param>
    /// <param name="sessionID"></param>
    public void On_LS2C_TriggerStreetEventOK(int userdogid, int houseno, int eventid, byte canUseCash, int consumedCash, int consumedbones, int awardmaturity, int awardgold, int awardexp, PtCntUserGoodsList dropgoodslist, int sessionID)
    {	
		Debuger.Log("On_LS2C_TriggerStreetEventOK  awardgold : " + awardgold + " ,  awardexp: " + awardexp + " , awardmaturity: " + awardmaturity + " , dropgoodslist: " + dropgoodslist.Count);
        // Gold, exp, maturity and drop goods are handed to StreetBehaviourManager only when it is
        // present; without it the reward display is skipped.
        if (StreetBehaviourManager.instance != null)
        {
            StreetBehaviourManager.instance.TriggerStreetEvent(awardgold, awardexp, awardmaturity, dropgoodslist);
        }
    }

    public void On_LS2C_AwardForDogInteractOnStreetFail(PtKeyValueInfo errinfo, int userdogid, int awardgold, int awardexp, int sessionID)
    {
        
    }
    public void On_LS2C_AwardForDogInteractOnStreetOK(int userdogid, int awardgold, int awardexp, int sessionID)
    {
        
    } 

    #endregion

    #region 查看管辖区信息
    /// <summary>
    /// 查看当前LBS地址拥有者信息_请求响应
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="lbsPosXY">LBS地址XY</param>
    /// <param name="lbsPosName">LBS地址名称</param>
    /// <param name="sessionID"></param>
    public void On_MS2C_ViewLbsPosLordInfoFail(PtKeyValueInfo errinfo, string lbsPosXY, string lbsPosName, int sessionID)
    {
        
    }
    /// <summary>
    /// 查看当前LBS地址拥有者信息_请求响应成功
    /// </summary>
    /// <param name="lbsPosXY">LBS地址XY</param>
    /// <param name="lbsPosName">LBS地址名称</param>
    /// <param name="lordUserRole">角色信息</param>
    /// <param name="lordUserDog">宠物信息</param>
    /// <param name="sessionID"></param>
    public void On_MS2C_ViewLbsPosLordInfoOK(string lbsPosXY, string lbsPosName, PtCntUserRoleInfo lordUserRole, PtCntUserDogInfo lordUserDog, int sessionID)
    {
        
    }
    #endregion 查看管辖区信息
    #region 领取当前LBS地址每日收益
    /// <summary>
    /// 领取当前LBS地址每日收益_请求响应
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="lbsPosXY">LBS地址XY</param>
    /// <param name="lbsPosName">LBS地址名称</param>
    /// <param name="sessionID"></param>
    public void On_MS2C_TakeLbsPosManorIncomeFail(PtKeyValueInfo errinfo, string lbsPosXY, string lbsPosName, int sessionID)
    {
        
    }
    /// <summary>
    /// 领取当前LBS地址每日收益_请求响应成功
    /// </summary>
    /// <param name="lbsPosXY">LBS地址XY</param>
    /// <param name="lbsPosName">LBS地址名称</param>
    /// <param name="takedGold">领取金额</param>
    /// <param name="lastTakeIncomeTime">上次领取时间</param>
    /// <param name="nextTakeIncomeTime">下次最早领取时间</param>
    /// <param name="sessionID"></param>
    public void On_MS2C_TakeLbsPosManorIncomeOK(string lbsPosXY, string lbsPosName, int takedGold, string lastTakeIncomeTime, string nextTakeIncomeTime, int sessionID)
    {
        
    }
    #endregion
    #region 获取指定管辖区列表中每个LBS末端地址探索完成次数
    /// <summary>
    /// 获取指定管辖区列表中每个LBS末端地址探索完成次数_请求响应
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="sessionID"></param>
    public void On_MS2C_GetLbsAddrExploredNumListFail(PtKeyValueInfo errinfo, int sessionID)
    {
        
    }
    public void On_MS2C_GetLbsAddrExploredNumListOK(PtIntKeyValueList lbsAddrExploredNumList, int sessionID)
    {
        // The list is stored in GameData before the UI check, so the counts are kept even when
        // UIHouse is not loaded. The previous list object is replaced, not merged.
        GameData.instance.LBSAddrExploreList = lbsAddrExploredNumList;
        if (UIHouse.instance != null)
        {
            // Lets an open UIHouse refresh its displayed explore counts from the same list just
            // stored.
            UIHouse.instance.ResetExploreTimeList(lbsAddrExploredNumList);
        }
    }
    #endregion 获取指定管辖区列表中每个LBS末端地址探索完成次数
    #region 浏览指定管辖区列表中的LBS地址列表
    /// <summary>
    /// 浏览指定管辖区列表中的LBS地址列表_请求响应
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="continent">洲</param>
    /// <param name="country">国</param>
    /// <param name="city">市</param>
    /// <param name="pageno">页号</param>
    /// <param name="sessionID"></param>
    public void On_MS2C_GetLbsAddrExploreListFail(PtKeyValueInfo errinfo, string continent, string country, string city, byte pageno, int sessionID)
    {
        // Logged only; the requested page and region are not retried.
        Debuger.Log("On_MS2C_GetLbsAddrExploreListFail");
    }
    /// <summary>
    /// 浏览指定管辖区列表中的LBS地址列表_请求响应成功
    /// </summary>
    /// <param name="continent">洲</param>
    /// <param name="country">国</param>
    /// <param name="city">市</param>
    /// <param name="pageno">页号</param>
    /// <param name="lbsAddrExploreList">LBS地址列表</param>
    /// <param name="sessionID"></param>
    public void On_MS2C_GetLbsAddrExploreListOK(string continent, string country, string city, byte pageno, PtCntLbsAddrExploreList lbsAddrExploreList, int sessionID)
    {
        // Only logs the entry count; the received address list is not stored.
        Debuger.Log("On_MS2C_GetLbsAddrExploreListOK : " + lbsAddrExploreList.Count);
    }
    #endregion
    #region 获取我探索发现的LBS地址列表
    /// <summary>
    /// 获取我探索发现的LBS地址列表_请求响应
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="sessionID"></param>
    public void On_MS2C_GetMyLbsAddrExploreListFail(PtKeyValueInfo errinfo, int sessionID)
    {
        
    }
    /// <summary>
    /// 获取我探索发现的LBS地址列表_请求响应成功
    /// </summary>
    /// <param name="myLbsAddrExploreList">我的LBS探索地址列表</param>
    /// <param name="sessionID"></param>
    public void On_MS2C_GetMyLbsAddrExploreListOK(PtCntLbsAddrExploreList myLbsAddrExploreList, int sessionID)
    {
        
    }
    #endregion
    #region 查看当前LBS地址拥有者信息
    /// <summary>
    /// 查看当前LBS地址拥有者信息_请求响应
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="lbsAddrID">LBS地址</param>
    /// <param name="sessionID"></param>
    public void On_MS2C_GetLbsAddrLordInfoFail(PtKeyValueInfo errinfo, int lbsAddrID, int sessionID)
    {
        
    }
    /// <summary>
    /// 查看当前LBS地址拥有者信息_请求响应成功
    /// </summary>
    /// <param name="lbsAddrID">LBS地址</param>
    /// <param name="lordUserRole">角色信息</param>
    /// <param name="lordUserDog">宠物信息</param>
    /// <param name="sessionID"></param>
    public void On_MS2C_GetLbsAddrLordInfoOK(int lbsAddrID, PtCntUserRoleInfo lordUserRole, PtCntUserDogInfo lordUserDog, int sessionID)
    {
        
    }
    #endregion
    #region 获取剩余探索发现LBS地址的次数
    /// <summary>
    /// 获取剩余探索发现LBS地址的次数_请求响应
    /// </summary>
    /// <param name="errinfo"></param>
    /// <param name="sessionID"></param>
    public void On_LS2C_GetLeftLbsAddrExploreTimesFail(PtKeyValueInfo errinfo, int sessionID)
    {
        // Logged only; the last shown explore count stays on screen.
        Debuger.Log("GetLeftLbsAddrExploreTimesFail");
    }
    /// <summary>
    /// 获取剩余探索发现LBS地址的次数_请求响应成功
    /// </summary>
    /// <param name="leftLbsAddrExploreTimes">剩余探索次数</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_GetLeftLbsAddrExploreTimesOK(byte leftLbsAddrExploreTimes, int sessionID)
    {
        if (UIHouse.instance != null)
        {
            // The remaining-count byte (0 to 255) goes straight to UIHouse; without UIHouse the
            // value isn't kept anywhere by this handler.
            UIHouse.instance.SetExploreTimes(leftLbsAddrExploreTimes);
        }
    }
    #endregion 获取剩余探索发现LBS地址的次数
    #region 探索发现全新的LBS地址
    /// <summary>
    /// 探索发现全新的LBS地址_请求响应
    /// </summary>
    /// <param name="errinfo"></param>
    /// <param name="curLbsAddrID"></param>
    /// <param name="userdogid"></param>
    /// <param name="canUseCash"></param>
    /// <param name="sessionID"></param>
    public void On_MS2C_LbsAddrExploreFail(PtKeyValueInfo errinfo, int lbsAddrID, int userdogid, byte canUseCash, int sessionID)
    {
        Debuger.Log("On_MS2C_LbsAddrExploreFail");
        // The error key is compared as the string "20"; that key produces no popup, and every
        // other key shows the parsed server message if UIHouse is present.
        if (errinfo.Key == "20")
        {
        }
        else
        {
            if (UIHouse.instance != null)
            {
                UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
            }
        }
    }
    /// <summary>
    /// 探索发现全新的LBS地址_请求响应成功
    /// </summary>
    /// <param name="lbsAddrID"></param>
    /// <param name="userdogid"></param>
    /// <param name="canUseCash"></param>
    /// <param name="consumedLbsAddrExploreTimes"></param>
    /// <param name="leftLbsAddrExploreTimes"></param>
    /// <param name="consumedCash"></param>
    /// <param name="consumedbones"></param>
    /// <param name="awardgold"></param>
    /// <param name="dropgoodslist"></param>
    /// <param name="exploredNum"></param>
    /// <param name="c_LbsPosLevel"></param>
    /// <param name="sessionID"></param>
    public void On_MS2C_LbsAddrExploreOK(int lbsAddrID, int userdogid, byte canUseCash, byte consumedLbsAddrExploreTimes, byte leftLbsAddrExploreTimes, int consumedCash, int consumedbones, int awardgold, PtCntUserGoodsList dropgoodslist, int exploredNum, byte c_LbsPosLevel, int sessionID)
    {
        Debuger.Log("On_MS2C_LbsAddrExploreOK");

        // All drop handling is skipped when GetDropManager is absent, including the running goods
        // tally below.
        if (GetDropManager.instance != null)
        {
            // Spawns the gold reward at the currently selected pet before the goods are tallied
            // and dropped.
            GetDropManager.instance.CreateCoinOfDog(newGameMain.instance.selectPetControl, awardgold, "drop_coin_normal");
            // Adds each dropped item's count into the running per-goods totals kept in
            // Get_FurniCollect_AllGoods.
            foreach (PtCntUserGoodsInfo dropGoodsInfo in dropgoodslist)
            {
                // ContainsKey chooses between incrementing and adding, so an ID already present is
                // increased rather than inserted twice. For example, a stored 3 for a goods ID
                // plus a drop of 2 becomes 5. Two entries for the same ID in one list are summed.
                if (GetDropManager.instance.Get_FurniCollect_AllGoods.ContainsKey(dropGoodsInfo.GoodsID))
                {
                    GetDropManager.instance.Get_FurniCollect_AllGoods[dropGoodsInfo.GoodsID] += dropGoodsInfo.Num;
                }
                else
                {
                    GetDropManager.instance.Get_FurniCollect_AllGoods.Add(dropGoodsInfo.GoodsID, dropGoodsInfo.Num);
                }
            }

            // The visual drop runs on the whole list after the tally has been updated.
            GetDropManager.instance.NormalDropGoods(newGameMain.instance.selectPetControl, dropgoodslist);
        }
    }
    #endregion
    #region 请求随机挑战
    /// <summary>
    /// 请求随机挑战_请求响应
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="dstUserID">玩家ID</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_AskStreetFightFail(PtKeyValueInfo errinfo, int dstUserID, int sessionID)
    {
        Debuger.Log("On_LS2C_AskStreetFightFail");
        // With no UIHouse, neither the waiting overlay nor the error popup is handled here.
        if (UIHouse.instance != null)
        {
            // The connecting-waiting overlay is closed first, then the parsed error is shown.
            UIHouse.instance.OPCloseConectingWaiting(false, false);
            UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
        }
    }
    /// <summary>
    /// 请求随机挑战_请求响应成功
    /// </summary>
    /// <param name="srcUserDogList">玩家宠物列表</param>
    /// <param name="dstUserRole">对方角色信息(不包含金豆信息)</param>
    /// <param name="dstUserDogList">对方的宠物信息</param>
    /// <param name="premierID">决赛ID，服务器根据这个ID把门战斗校验，结果只能用一次，这次服务器下发，客户端再把这个ID传过去,全局唯一</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_AskStreetFightOK(PtIntList srcUserDogList, PtCntUserRoleInfo dstUserRole, PtCntUserDogList dstUserDogList, long premierID, int sessionID)
    {
        Debuger.Log("On_LS2C_AskStreetFightOK");
        // A fresh CTBattleInfo replaces any previous contest battle data, so nothing from an
        // earlier fight carries over.
        GameData.instance.ContestBattleInfo = new CTBattleInfo();
        // The record pairs premierID with both sides' dog lists and the opponent's ID, level,
        // gender, icon and name. It is filled before StartChallengeStreetDog is invoked below.
        GameData.instance.ContestBattleInfo.Init(premierID,dstUserRole.UserID,srcUserDogList, dstUserDogList,dstUserRole.Level,dstUserRole.Gender,dstUserRole.Icon,dstUserRole.RoleName);
        if (UIHouse.instance != null)
        {
            // The waiting overlay closes on success as well, matching the failure path.
            UIHouse.instance.OPCloseConectingWaiting(false, false);
        }
        if (StreetManager.instance != null)
        {
            // Starts the challenge only when StreetManager is loaded; otherwise the battle info
            // stays in GameData with no fight started.
            StreetManager.instance.StartChallengeStreetDog();
        }
    }
    #endregion
    #region 上传一对一宠物战斗结果
    /// <summary>
    /// 上传一对一宠物战斗结果_请求响应成功
    /// </summary>
    /// <param name="premierID">争霸赛ID</param>
    /// <param name="premierResult">战斗结果:0:输；1:赢</param>
    /// <param name="fightEvaluate">战斗评价:0:不佳；1:一般；2:良好；3:优秀；4:完美</param>
    /// <param name="luckyDrawGroupID">抽奖抽库ID，如果客户端可以抽奖,则有效，否则为0</param>
    /// <param name="awardScore">积分奖励</param>
    /// <param name="awardmaturitylist">玩家获得熟度，0为没有获得，否则为获得量</param>
    /// <param name="awardgold">玩家获得的金豆数量，0表示没获得</param>
    /// <param name="awardexp">玩家的宠物获得的经验数量，0表示没获得</param>
    /// <param name="dropgoodslist">掉落道具</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_StreetFightOverOK(long premierID, byte premierResult, byte fightEvaluate, int luckyDrawGroupID, int awardScore, PtIntKeyValueList awardmaturitylist, int awardgold, int awardexp, PtCntUserGoodsList dropgoodslist, int sessionID)
    {
        Debuger.Log("On_LS2C_StreetFightOverOK");
        // Cleared before the UIContest check, so the sending flag resets even when the contest UI
        // is gone.
        NetPremier.instance.PremierResultIsSending = false;
        if (UIContest.instance != null)
        {
            UIContest.instance.ObtainScore = awardScore;
            UIContest.instance.ObtainGoldNum = awardgold;
            UIContest.instance.ObtainHeartExp = awardexp;
            // Only the first entry's Value is shown as maturity, and further entries are ignored.
            // An empty list leaves ObtainMaturityNum as it was.
            if (awardmaturitylist.Count > 0)
            {
                UIContest.instance.ObtainMaturityNum = ((PtIntKeyValueInfo)awardmaturitylist[0]).Value;
            }

            UIContest.instance.ReturnSceneType = 2;
            UIContest.instance.StartCheck = false;
            // Exactly 1 counts as a win and goes to BONUS; 0 or any other value goes to FAIL.
            if (premierResult == 1)
            {
                UIContest.instance.ChangeState(UIContest.CONTEST_ROUND.BONUS);
            }
            else
            {
                UIContest.instance.ChangeState(UIContest.CONTEST_ROUND.FAIL);
            }
            // A group ID of 0 or less means no lucky draw; a positive ID opens the wheel after the
            // win or fail state has been set.
            if (luckyDrawGroupID > 0)
            {
                UIContest.instance.OpenTurnplate(luckyDrawGroupID);
            }
        }
    }

    #endregion

    #region 幸运轮盘
    /// <summary>
    /// 转盘摇奖_请求响应
    /// </summary>
    public void On_LS2C_LuckyDrawFail(PtKeyValueInfo errinfo, int groupID, int sessionID)
    {
        // Logged only; the wheel is not told the draw failed.
        Debuger.Log("On_LS2C_LuckyDrawFail");
    }
    /// <summary>
    /// 转盘摇奖_请求响应成功
    /// </summary>
    public void On_LS2C_LuckyDrawOK(int groupID, int drawedid, int awardItemID, int awardNum, int sessionID)
    {
        Debuger.Log("On_LS2C_LuckyDrawOK   " + drawedid);
        if (TurnplateGameManager.instance != null)
        {
            // Stores the drawn slot id and sets WaitForServer to true. The award item ID and count
            // are not passed on from here.
            TurnplateGameManager.instance.TurnplateGameID = drawedid;
            TurnplateGameManager.instance.WaitForServer = true;
        }
    }
    #endregion
}
