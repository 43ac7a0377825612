/*
 * Receives server replies for role, dog, room, furniture and invite features through one shared
 * handler object, reached through the static instance property. Each On_LS2C_ method handles one
 * reply or server notice. A handler typically updates the cached data held by GameData.instance,
 * then refreshes the scene through newGameMain.instance and whichever UI singletons exist. Many
 * handlers also report the outcome to MyRequestChecker, passing the error value on failure and
 * null or a payload on success. The shared state is the lazily created instance and two static
 * callbacks that screens subscribe to for invite refreshes and restore-goods results. UI
 * singletons are null-checked in most places because the matching window may not be open when a
 * reply arrives.
 */
using UnityEngine;
using LitJson;
using System;

using protocol;
public class NetBehavior:protocol.BehaviorProto.ClientRequest.IReceiveRequest {

    /// <summary>
    /// Backing field for the shared handler; it stays null until the instance property is first
    /// read.
    /// </summary>
    private static NetBehavior sInstance = null;
    /// <summary>
    /// Creates the handler on the first read and returns that same object on every later read, so
    /// all replies go through one object.
    /// </summary>
    public static NetBehavior instance{
        get{
            if(sInstance == null){
                sInstance = new NetBehavior();
            }
            return sInstance;
        }
    }

    #region 请求回调

    #region 邀请码系统  11400

    /// <summary>
    /// The delegate takes no arguments; listeners must re-read whatever state they need when it
    /// fires.
    /// </summary>
    public delegate void RefreshInviteWindowDelegate();            //填写成功或点击领取成功时刷新界面
    /// <summary>
    /// Static so a screen can subscribe without holding the handler object. It is null while nobody
    /// subscribes, so the only call site checks it before invoking.
    /// </summary>
    public static RefreshInviteWindowDelegate RefreshInviteWindowEvent;

    public void On_LS2C_SetInviteCodeFail(PtKeyValueInfo errinfo, string invitecode, int sessionID)
    {
        // Everything here depends on UIHouse. Without it, neither the parsed error text is shown
        // nor the connecting overlay closed.
        if (UIHouse.instance != null)
        {
            // ParseInfo turns the server's error value into display text, and the true flag is
            // passed on unchanged to the exception window.
            UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
            UIHouse.instance.OPCloseConectingWaiting(false, false);
        }

    }

    public void On_LS2C_NotifyRecvInviteAward(int inviteduserid, string invitedrolename, int awardcash, int awardgold, PtCntUserGoodsList awardgoodslist, int sessionID)
    {
        // Builds one note window that lists every reward. Cash is always added under item id 1 and
        // gold under id 2, even when the amount is 0, followed by one line per awarded goods
        // entry.
        UINoteWindow lWindow = new UINoteWindow();
        lWindow.AddAnItemToNoteList(1, awardcash);
        lWindow.AddAnItemToNoteList(2, awardgold);

        // Each goods entry is added by its GoodsID and Num in the order the server sent them. An
        // empty list leaves only the cash and gold lines.
        foreach (PtCntUserGoodsInfo goodsinfo in awardgoodslist)
        {
            lWindow.AddAnItemToNoteList(goodsinfo.GoodsID, goodsinfo.Num);
        }

        // The callback is set before queuing so it is in place when the note is finally shown.
        // Queuing lets several reward notes display one after another instead of overlapping.
        lWindow.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
        UINoteWindow.instance.AddOneShowToNoteList(lWindow);
    }

    #endregion

    #region//1540
    public void On_LS2C_ChangeRoleNameFail(PtKeyValueInfo errinfo, string newrolename, int sessionID)
    {
        Debuger.Log("On_LS2C_ChangeRoleNameFail");
        // Only reports failure with the raw error value; the cached role name is left as it was.
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }
    public void On_LS2C_ChangeRoleNameOK(string newrolename, int sessionID)
    {
        Debuger.Log("On_LS2C_ChangeRoleNameOK");
        // The cache is updated before answering, so anything the answer triggers already reads the
        // new name.
        GameData.instance.RoleInfo.RoleName = newrolename;
        MyRequestChecker.OnAnswer(true, null);
    }
    #endregion
    #region//1560
    public void On_LS2C_ModifyRoleInfoFail(PtKeyValueInfo errinfo, PtUserRoleModifyInfo rolemodify, int sessionID)
    {
        Debuger.Log("On_LS2C_ModifyRoleInfoFail");
        // Reports failure with the raw error value; the cached role data is left unchanged.
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }
    public void On_LS2C_ModifyRoleInfoOK(PtCntUserRoleInfo userrole, int sessionID)
    {
        Debuger.Log("On_LS2C_ModifyRoleInfoOK" + userrole.Birthday);
        // ModifyRoleInfo copies the server's role record into the cache before the success answer,
        // so screens refreshed by the answer show the new values.
        GameData.instance.ModifyRoleInfo(userrole);
        MyRequestChecker.OnAnswer(true, null);
    }
    #endregion
    #region//1570 绑定账号
    public void On_LS2C_BindGameAccountFail(PtKeyValueInfo errinfo, string bindaccount, string bindpass, int sessionID)
    {
        // Unlike most failure handlers here, this one only logs and shows the parsed error; it
        // does not answer MyRequestChecker.
        Debuger.Log("On_LS2C_BindGameAccountFail" + ServerLanguageInfoConfig.ParseInfo( errinfo.Value));
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo( errinfo.Value), true);
        }
    }

    /// <summary>
    /// 当绑定账号成功之后，对本机一些数据的修改，防止重启游戏之后再登录，还是游客帐号，这样数据会造成本地和服务器数据有区别
    /// </summary>
    /// <param name="bindaccount"></param>
    /// <param name="bindpass"></param>
    /// <param name="sessionID"></param>
    public void On_LS2C_BindGameAccountOK(string bindaccount, string bindpass, int sessionID)
    {
        Debuger.Log("On_LS2C_BindGameAccountOK");
        // Records the bound account name first. The next call stores the account and password the
        // server accepted as the last successful login.
        GameData.instance.SetBindAcc(bindaccount);
        GameData.instance.SetLastSucessAccount(bindaccount, bindpass);   //传进来的已经是服务器端进过了  服务器帐号主键限制的检查
        // The current role's UserID is stored next to those credentials so that both refer to the
        // same role.
        GameData.instance.LastSucessID = GameData.instance.RoleInfo.UserID;
        if (UIHouse.instance != null)
        {
            // The success text is shown only when UIHouse exists; the stored credentials are
            // updated either way.
            UIHouse.instance.ExceptionWindowShow(DogsGameDefines.TieAccountSucessText, true);
        }
    }
    #endregion
    #region//1580
    public void On_LS2C_ChangeDogNameFail(PtKeyValueInfo errinfo, int userdogid, string newdogname, int sessionID)
    {
        Debuger.Log("On_LS2C_ChangeDogNameFail");
        // Reports failure with the raw error value; the cached dog name is left as it was.
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }
    public void On_LS2C_ChangeDogNameOK(int userdogid, string newdogname, int sessionID)
    {
        Debuger.Log("On_LS2C_ChangeDogNameOK");
        // The cache is updated by dog id. SetDogsInfo then refreshes the displayed dog info, and
        // the answer comes last so its callback sees the renamed dog.
        GameData.instance.UpdateDogName(userdogid, newdogname);
        InfoExChange.instance.SetDogsInfo();
        MyRequestChecker.OnAnswer(true, null);
    }
    public void On_LS2C_ChangeDogGenderFail(PtKeyValueInfo errinfo, int userdogid, byte newgender, int sessionID)
    {
        Debuger.Log("On_LS2C_ChangeDogGenderFail");
        // The failure is answered first. Any follow-up below only adds a purchase prompt on top of
        // that.
        MyRequestChecker.OnAnswer(false, errinfo.Value);
        // For the error value "10546" nothing more happens. For any other error, the player is
        // offered the gender card only when none is in the package.
        if (errinfo.Value != "10546")
        {
            if (!MyExceptionManager.instance.HasToolInPackage(SpecialTool.DogGenderCard))
            {
                // The prompt text is built by replacing "XX" with the price of goods 99013. The
                // same goods id is then opened in the buy flow, paid in cash.
                string lString = DogsGameDefines.ChangeCatContent_NoChangeGenderCard.Replace("XX", UseORBuyGoodsByID.GetPriceByID(99013));
                UseORBuyGoodsByID.BuyGoodsByID(99013, lString, EnumMoneyType.EMT_Cash);
                // The on-screen message is shown after the buy flow is started, so both appear
                // together.
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ChangeGenderNeedCard);
            }
        }
        
        
        
    }
    public void On_LS2C_ChangeDogGenderOK(int userdogid, byte newgender, int sessionID)
    {
        Debuger.Log("On_LS2C_ChangeDogGenderOK");
        // Gender is written by dog id. The dog info display is refreshed before the success
        // answer.
        GameData.instance.UpdateDogGender(userdogid, newgender);
        InfoExChange.instance.SetDogsInfo();
        MyRequestChecker.OnAnswer(true, null);
    }
    #endregion
    #region//1590
    /// <summary>
    /// These comment and score handlers have empty bodies, so their replies are accepted and
    /// ignored.
    /// </summary>
    public void On_LS2C_GiveCommentFail(PtKeyValueInfo errinfo, int visiteduserid, short commentid, string commentmsg, int sessionID)
    {
    }
    public void On_LS2C_GiveCommentOK(int visiteduserid, short commentid, string commentmsg, int sessionID)
    {
    }

    //1600 房屋的评分不能够修改
    public void On_LS2C_GiveHouseScoreFail(PtKeyValueInfo errinfo, int visiteduserid, int givescore, int sessionID)
    {
    }
    public void On_LS2C_GiveHouseScoreOK(int visiteduserid, int givescore, int housescore, int sessionID)
    {
    }
    public void On_LS2C_MyHouseScoreChanged(int housescore, int sessionID)
    {
    }
    //点赞和房屋评分动画暂时在这被处理
    public void On_LS2C_PraiseHouseFail(PtKeyValueInfo errinfo, int visiteduserid, int sessionID)
    {
        Debuger.Log("On_LS2C_PraiseHouseFail");
        // Shows the parsed error only when UIHouse is present; nothing else is changed.
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
        }
    }
    public void On_LS2C_PraiseHouseOK(int visiteduserid, int praisedtimes, int awardgold, int awardexp, int sessionID)
    {
        Debuger.Log("On_LS2C_PraiseHouseOK" + praisedtimes);
        // The count is stored on VisitUserRoleInfo, the cached data of the house being visited,
        // not on the player's own role.
        GameData.instance.VisitUserRoleInfo.HousePraisedTimes = praisedtimes;

        // Refreshes the player info display before UIHouse closes its waiting overlay and updates
        // the praise count with the gold award.
        InfoExChange.instance.SetPlayerInfo();

        if (UIHouse.instance != null)
        {
            UIHouse.instance.OPCloseConectingWaiting(false, true);
            UIHouse.instance.PraiseFriendHouseCountUpdate(awardgold);
        }
    }
    public void On_LS2C_MyHousePraisedTimesChanged(int praisedtimes, int sessionID)
    {
        // Only logged; the new praised count is not stored anywhere in the cache.
        Debuger.Log("On_LS2C_MyHousePraisedTimesChanged");

    }
    //宠物评分不存在
    public void On_LS2C_GiveDogScoreFail(PtKeyValueInfo errinfo, int visiteduserid, int giveduserdogid, int givescore, int sessionID)
    {
    }
    /// <summary>
    /// Dog score and dog praise replies all have empty bodies and are ignored.
    /// </summary>
    public void On_LS2C_GiveDogScoreOK(int visiteduserid, int giveduserdogid, int givescore, int dogscore, int sessionID)
    {
    }
    public void On_LS2C_MyDogScoreChanged(int userdogid, int dogscore, int sessionID)
    {
    }
    public void On_LS2C_PraiseDogFail(PtKeyValueInfo errinfo, int visiteduserid, int praiseduserdogid, int sessionID)
    {
    }
    public void On_LS2C_PraiseDogOK(int visiteduserid, int praiseduserdogid, int praisedtimes, int sessionID)
    {
    }
    public void On_LS2C_MyDogPraisedTimesChanged(int userdogid, int praisedtimes, int sessionID)
    {
    }


    //互动宠物暂时在这里处理
    public void On_LS2C_DogInteractiveFail(PtKeyValueInfo errinfo, int myuserdogid, int visiteduserid, int visiteduserdogid, byte canUseCash, int sessionID)
    {
        // All UI changes depend on UIHouse. Without it the failure is only logged.
        Debuger.Log("On_LS2C_DogInteractiveFail");
        if (UIHouse.instance != null)
        {
            // The check uses errinfo.Key, not Value. Only key "20" hands the dog ids and the
            // parsed message to GetCostDiamondDogIteractPara.
            if (errinfo.Key == "20")
            {
                UIHouse.instance.GetCostDiamondDogIteractPara(myuserdogid, visiteduserid, visiteduserdogid, ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
            }
            // Every failure, whatever its key, clears the flag, so further friend interaction
            // stays blocked until an OK reply sets it again.
            UIHouse.instance.mIsCanFriednInteract = false;
        }
    }

    public void On_LS2C_DogInteractiveOK(int myuserdogid, int visiteduserid, int visiteduserdogid, byte canUseCash, int consumedCash, int consumedbones, int awardmaturity, int awardexp, PtCntUserGoodsList dropgoodslist, int sessionID)
    {
        Debuger.Log("On_LS2C_DogInteractiveOK"+awardexp);
        if (UIHouse.instance != null)
        {
            // The flag and the rewards are stored on UIHouse for it to use later; this handler
            // does not display them itself.
            UIHouse.instance.mIsCanFriednInteract = true;
            UIHouse.instance.mFriendDogawardexp = awardexp;
            UIHouse.instance.mFriendDogawardmaturity = awardmaturity;
            UIHouse.instance.Interactdropgoodslist = dropgoodslist;

            // Drops are accumulated per goods id into the collect dictionary. Example: goods 5
            // already holds 2 and a drop of 3 gives 5, while a new id 7 with Num 1 is inserted as
            // 7:1. This only runs when UIHouse exists.
            foreach (PtCntUserGoodsInfo goodsinfo in dropgoodslist)
            {
                if (GetDropManager.instance.Get_FurniCollect_AllGoods.ContainsKey(goodsinfo.GoodsID))
                {
                    GetDropManager.instance.Get_FurniCollect_AllGoods[goodsinfo.GoodsID] += goodsinfo.Num;
                }
                else
                {
                    GetDropManager.instance.Get_FurniCollect_AllGoods.Add(goodsinfo.GoodsID, goodsinfo.Num);
                }
            }
        }
    }

    public void On_LS2C_TieAndUntieDogFail(PtKeyValueInfo errinfo, PtIntList tieduserdogidlist, PtIntList untieduserdogidlist, int sessionID)
    {
        // Reports failure only; no dog state is changed.
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }
    public void On_LS2C_TieAndUntieDogOK(PtIntKeyValueList userdogstatechangelist, int sessionID)//拴开小狼
    {
        Debuger.Log("On_LS2C_TieAndUntieDogOK");
        // The success answer is sent before the cache and scene are changed, so its callback still
        // sees the old dog states.
        MyRequestChecker.OnAnswer(true, null);
        // The selected dog's id is read once before any dog is added or removed, so the later
        // check compares against the selection as it stood when the reply arrived.
        int lDogID = newGameMain.instance.selectDogManager.dog_id;
        bool is_selected = false;
        // For each cached dog, the change list is searched for an entry whose Key equals that
        // dog's UserDogID. The entry's Value becomes the dog's State.
        for (int i = 0, imax = GameData.instance.RoleInfo.DogList.Count; i < imax; i++)
        {
            PtCntUserDogInfo mainpetInfo = (PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[i];
            foreach (PtIntKeyValueInfo item in userdogstatechangelist)
            {
                if (item.Key == mainpetInfo.UserDogID)
                {
                    if (item.Key == lDogID)
                    {
                        is_selected = true;
                    }
                    mainpetInfo.State = (byte)item.Value;
                    // A non-zero value clears FightOrd to 0. Example: dog 12 with value 1 gets
                    // State 1 and FightOrd 0 and is removed from the scene, while value 0 adds it
                    // back with its DogItemID.
                    if (item.Value != 0)//被拴起
                    {
                        //宠物出击顺序都改成0
                        mainpetInfo.FightOrd = 0;
                    }
                    // The modified entry is written back into the list at the same index, so the
                    // cache holds the new state and order.
                    GameData.instance.RoleInfo.DogList[i] = mainpetInfo;

                    if (item.Value == 0)//放开被拴的宠物
                    {
                        newGameMain.instance.AddDogInScene(mainpetInfo.DogItemID, item.Key, GameData.instance.RoleInfo.UserID);
                    }
                    else//被拴起到房间
                    {
                        newGameMain.instance.RemoveDogInScene(item.Key, GameData.instance.RoleInfo.UserID);
                    }
                    // Each cached dog uses at most the first matching change entry.
                    break;
                }
            }

        }
        // If the selected dog was in the change list, tied or untied, the selection moves to the
        // first scene dog. The camera is switched to its change-dog state and the info panel shows
        // that dog.
        if (is_selected)
        {
            newGameMain.SceneDogs petselect = (newGameMain.SceneDogs)newGameMain.instance.dogList[0];
            newGameMain.instance.SetSelectPet(petselect.dog_ID, GameData.instance.RoleInfo.UserID);
            if (DogsCameraContorl.instance != null)
            {
                DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.ChangeDog_State);
            }
            InfoExChange.instance.SetDogsInfo(petselect.dog_ID);
        }
        // The attribute panel and player info are refreshed in every case, even when the selected
        // dog was untouched.
        if (UIDogsMainAttribute.instance != null)
        {
            UIDogsMainAttribute.instance.UpdateChangeDogsFunction();
        }
        InfoExChange.instance.SetPlayerInfo();
    }

    //宠物安抚
    public void On_LS2C_CaressDogFail(PtKeyValueInfo errinfo, int targetuserid, int targetuserdogid, byte caresstimes, int sessionID)
    {
    }
    public void On_LS2C_CaressDogOK(int targetuserid, PtCntUserDogInfo targetuserdog, PtDogPropChangeList dogpropchanglist, int sessionID)
    {
    }
    //宠物安抚升积极值成功
    public void On_LS2C_CaressUpgradeDogPropFail(PtKeyValueInfo errinfo, int targetuserid, int targetuserdogid, int addedintimacy, int addedmaturity, int addedgold, int addedexp, int sessionID)
    {
        // The four amounts are only logged; none are applied on failure.
        Debuger.Log("On_LS2C_CaressUpgradeDogPropFail  " + addedintimacy + " " + addedmaturity + " " + addedgold + " " + addedexp);
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
        }

        // Both this failure path and the OK path call PutOnOffSendToServer(true), so sending is
        // turned back on whatever the outcome.
        if (GetDropManager.instance != null)
        {
            GetDropManager.instance.PutOnOffSendToServer(true);
        }
    }
    public void On_LS2C_CaressUpgradeDogPropOK(int targetuserid, PtCntUserDogInfo targetuserdog, int addedintimacy, int addedgold, int addedexp, int realaddedintimacy, int realaddedgold, int realaddedexp, PtCntUserGoodsList dropgoodslist, int sessionID)
    {
        Debuger.Log("On_LS2C_CaressUpgradeDogPropOK"+targetuserdog.Intimacy);
        // The server's dog record replaces the cached one first, and the drop check then runs
        // against that same server copy.
        GameData.instance.UpdataDogsInfo(targetuserdog);
        GameData.instance.CheckForDogDrop(targetuserdog);
        if (GetDropManager.instance != null)
        {
            GetDropManager.instance.PutOnOffSendToServer(true);
        }
    }

    /// <summary>
    /// Food, water and wash replies have empty bodies and are ignored.
    /// </summary>
    public void On_LS2C_UserFoodDogFail(PtKeyValueInfo errinfo, int userdogid, int sessionID)
    {
    }
    public void On_LS2C_UserFoodDogOK(int userdogid, int addgold, int addexp, PtCntUserGoodsList dropgoodslist, int sessionID)
    {
    }
    public void On_LS2C_UserWaterDogFail(PtKeyValueInfo errinfo, int userdogid, int sessionID)
    {
    }
    public void On_LS2C_UserWaterDogOK(int userdogid, int addgold, int addexp, PtCntUserGoodsList dropgoodslist, int sessionID)
    {
    }
    public void On_LS2C_UserWashDogFail(PtKeyValueInfo errinfo, int userdogid, int sessionID)
    {
    }
    public void On_LS2C_UserWashDogOK(int userdogid, int addgold, int addexp, PtCntUserGoodsList dropgoodslist, int sessionID)
    {
    }
    /// <summary>
    /// Static result callback. It is invoked with false by the failure handler and with true at the
    /// end of the success handler, after all cache and UI updates.
    /// </summary>
    public delegate void UseDogRestoreGoodsResultDelegate(bool result);
    public static UseDogRestoreGoodsResultDelegate UseDogRestoreGoodsResultEvent;

    public void On_LS2C_UseDogRestoreGoodsFail(PtKeyValueInfo errinfo, int targetuserid, int targetuserdogid, int dogrestoregoodsid, string dogrestoregoodsuniqueid, int acttimelen, int addedmaturity, int addedgold, int addedexp, int sessionID)
    {
        Debuger.Log("On_LS2C_UseDogRestoreGoodsFail");
        // Sending is turned back on before the error is shown and the result callback fires.
        if (GetDropManager.instance != null)
        {
            GetDropManager.instance.PutOnOffSendToServer(true);
        }
        MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
        if (UseDogRestoreGoodsResultEvent != null)
        {
            UseDogRestoreGoodsResultEvent(false);
        }
    }
    public void On_LS2C_UseDogRestoreGoodsOK(int targetuserid, PtCntUserDogInfo targetuserdog, int dogrestoregoodsid, PtDogPropChangeList dogpropchanglist, int addedmaturity, int addedgold, int addedexp, int realaddedmaturity, byte addedhealth, PtCntUserGoodsList dropgoodslist, int sessionID)
    {
        // UseDogGoodsSuccess updates the cache from the server's dog record before the goods data
        // is read.
        GameData.instance.UseDogGoodsSuccess(targetuserdog);
        string lInfoDogProp = GoodsManager.instance.Good_GetDictInfo(dogrestoregoodsid).Data03;
        // Data03 of the used goods is parsed by DataAnalysis_1 and its dog_prop is taken as an
        // integer. Values 21 through 24 inclusive trigger the drop check, so 22 checks and 25 does
        // not.
        Int32 lProp4Attribute = (Int32)DataAnalysis.DataAnalysis_1(lInfoDogProp).dog_prop;
        if(lProp4Attribute >= 21 && lProp4Attribute <= 24)
        {
            GameData.instance.CheckForDogDrop(targetuserdog);
        }

        // Each property change is handled by its DogProp. Bones and intimacy show their note only
        // for a positive AddedVal, while RobFatigue shows its note for any value. Other properties
        // are skipped.
        foreach (PtDogPropChangeInfo item in dogpropchanglist)//这样只有一个疲劳度
        {
            switch (item.DogProp)
            {
                case EnumDogProp.EDP_Bones:
                    if (item.AddedVal > 0 && UIHouse.instance != null)
                    {
                        UIHouse.instance.EnergyAddAfterUseGoodNote();
                    }
                    break;
                case EnumDogProp.EDP_Intimacy:
                    if (item.AddedVal > 0 && UIHouse.instance != null)
                    {
                        UIHouse.instance.MoodAddAfterUseGoodNote();
                    }
                    break;
                case EnumDogProp.EDP_RobFatigue:
                    if (UIHouse.instance != null)
                    {
                        UIHouse.instance.RobFatigueAddAfterUseGoodNote();
                    }
                    break;
            }
        }
        Debuger.Log("On_LS2C_UseDogRestoreGoodsOK");
        // Sending is turned back on only after the notes are queued.
        if (GetDropManager.instance != null)
        {
            GetDropManager.instance.PutOnOffSendToServer(true);
        }

        //使用补药加宠物体力
        if (dogrestoregoodsid == 1011)
        {
            newGameMain.instance.selectDogManager.EatTonic();
        }

        // Dog info is refreshed before the result callback, so subscribers see the updated dog.
        InfoExChange.instance.SetDogsInfo();
        if (UseDogRestoreGoodsResultEvent != null)
        {
            UseDogRestoreGoodsResultEvent(true);
        }
    }
    public void On_LS2C_TreatDogIllnessFail(PtKeyValueInfo errinfo, int targetuserid, int targetuserdogid, int dogmedicgoodsid, string dogmedicgoodsuniqueid, int sessionID)
    {
        // Only logged; the cached dog and the scene are left unchanged.
        Debuger.Log("On_LS2C_TreatDogIllnessFail");
    }
    public void On_LS2C_TreatDogIllnessOK(int targetuserid, PtCntUserDogInfo targetuserdog, int treatedillnessid, byte addedhealth, int addedgold, int addedexp, PtCntUserGoodsList dropgoodslist, int sessionID)
    {
        Debuger.Log("On_LS2C_TreatDogIllnessOK");
        // Finds the cached dog by UserDogID. If the dog is not cached, nothing changes and no
        // message appears.
        for (int i = 0, imax = GameData.instance.RoleInfo.DogList.Count; i < imax; i++)
        {
            PtCntUserDogInfo mypetInfo = (PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[i];
            if (mypetInfo.UserDogID == targetuserdog.UserDogID)
            {
                // The server record takes the cached PatternList, EquipList and MotionList before
                // it replaces the entry, so those lists carry over into the new record.
                targetuserdog.PatternList = mypetInfo.PatternList;
                targetuserdog.EquipList = mypetInfo.EquipList;
                targetuserdog.MotionList = mypetInfo.MotionList;
                GameData.instance.RoleInfo.DogList[i] = targetuserdog;

                foreach (newGameMain.SceneDogs item in newGameMain.instance.dogList)
                {
                    // Scene dogs must match both the owner id and the dog id. A match gets
                    // IllnessFlag 0 and returns to AI state, and only the selected one refreshes
                    // the dog info panel.
                    if (item.user_ID == targetuserid && item.dog_ID == targetuserdog.UserDogID)
                    {
                        item.petManager.IllnessFlag = 0;
						item.petManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);
						if (item.isSelected)
						{
							InfoExChange.instance.ModifyDogInfo();
						}
					}
				}
				if (UIHouse.instance != null) {
					UIHouse.instance.ExceptionWindowShow(DogsGameDefines.DOG_NO_ILLNESS, true);

				}
				// Stops after the first cached match, so the message is shown at most once.
				break;
			}
		}
	}
    public void On_LS2C_DogColorRandomFail(PtKeyValueInfo errinfo, int userdogid, int sessionID)
    {
        // Only logged; the dog's color is left unchanged.
        Debuger.Log("On_LS2C_DogColorRandomFail");
    }
    public void On_LS2C_DogColorRandomOK(int userdogid, int randomgoodsid, string randomgoodsuniqueid, int currColor, int sessionID)
    {
        Debuger.Log("On_LS2C_DogColorRandomOK userdogid:"+userdogid+"  randomgoodsid:"+randomgoodsid+"    randomgoodsuniqueid:"+randomgoodsuniqueid+"   currcolor:"+currColor);

        // Every scene dog whose dog_ID matches gets the new color. The owner is not compared and
        // the cached dog record is not updated.
        for (int i = 0; i < newGameMain.instance.dogList.Count; i++)
        {
            newGameMain.SceneDogs details = newGameMain.instance.dogList[i] as newGameMain.SceneDogs;
            if (userdogid == details.dog_ID)
            {
                details.petManager.ChangeDogColor(currColor);
            }
        }
    }

    //通知宠物生病
    public void On_LS2C_NotifyDogGetIllness(int userdogid, int illnessID, string getIllnessTime, int sessionID)
    {
        // The illness id and time are written into the cache first, and the write-back stores them
        // at the same index.
        for (int i = 0, imax = GameData.instance.RoleInfo.DogList.Count; i < imax; i++)
        {
            PtCntUserDogInfo mypetInfo = (PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[i];
            if (mypetInfo.UserDogID == userdogid)
            {
                mypetInfo.GetIllnessTime = getIllnessTime;
                mypetInfo.Illness = illnessID;
                GameData.instance.RoleInfo.DogList[i] = mypetInfo;
                break;
            }
        }
        // The scene dog is switched to illness state only while the player's own house is the
        // current scene. Elsewhere only the cache changes.
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
        {
            foreach (newGameMain.SceneDogs item in newGameMain.instance.dogList)
            {
                if (item.dog_ID == userdogid)
                {
                    item.petManager.IllnessFlag = illnessID;
                    item.petManager.ChangePetState(AllPetManager._PET_STATE.PET_ILLNESS);
                    break;
                }
            }
        }
    }

    //通知宠物成熟度满的奖励
    public void On_LS2C_NotifyMaturityFullAward(int userdogid, int awardexp, PtCntUserGoodsList awardgoodslist, int sessionID)
    {
        // awardexp is only logged; the note lists just the awarded goods, so an empty list queues
        // an empty note.
        Debuger.Log("On_LS2C_NotifyMaturityFullAward " + userdogid + " " + awardexp);
        UINoteWindow lWindow = new UINoteWindow();
        foreach (PtCntUserGoodsInfo goodsinfo in awardgoodslist)
        {
            lWindow.AddAnItemToNoteList(goodsinfo.GoodsID, goodsinfo.Num);
        }

        lWindow.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
        UINoteWindow.instance.AddOneShowToNoteList(lWindow);
    }

    public void On_LS2C_UseDogUpgradeGoodsFail(PtKeyValueInfo errinfo, int targetuserid, int targetuserdogid, int dogupgradegoodsid, string dogupgradegoodsuniqueid, int sessionID)
    {
        // Only logged; the cache is left unchanged.
        Debuger.Log("On_LS2C_UseDogUpgradeGoodsFail");
    }
    public void On_LS2C_UseDogUpgradeGoodsOK(int targetuserid, PtCntUserDogInfo targetuserdog, int dogupgradegoodsid, string dogupgradegoodsuniqueid, PtDogPropChangeList dogpropchanglist, int sessionID)
    {
        // The cache is updated only when the target dog belongs to the player; a visited user's
        // dog is not written.
        if (targetuserid == GameData.instance.RoleInfo.UserID)
        {
            GameData.instance.UseDogGoodsSuccess(targetuserdog);
        }
        // Only goods id 2001 takes this path, which shows a success message and may update
        // pregnancy state.
        if (dogupgradegoodsid == 2001)
        {
            if (MyExceptionManager.instance != null)
            {
                MyExceptionManager.instance.ExceptWindowShow(DogsGameDefines.TAKE_CARE_SUCCESS);
            }
            // Requires MarryState 3 and a change entry for EDP_FetationHealth. The threshold then
            // uses the target dog's FetationHealth, not the change amount: 60 passes, while
            // exactly 50 does not.
            if (targetuserdog.MarryState == 3)
            {
                int FetationHealth = (int)targetuserdog.FetationHealth;
                foreach (PtDogPropChangeInfo item in dogpropchanglist)
                {
                    if (item.DogProp == EnumDogProp.EDP_FetationHealth)
                    {
                        if (FetationHealth > 50)
                        {
                            // When the target is the player's own dog, it is updated using the
                            // Gender from the player's own list.
                            if (targetuserid == GameData.instance.RoleInfo.UserID)
                            {
                                foreach (PtCntUserDogInfo item2 in GameData.instance.RoleInfo.DogList)
                                {
                                    if (item2.UserDogID == targetuserdog.UserDogID)
                                    {
                                        newGameMain.instance.ChangeDogFetationState(targetuserid, targetuserdog.UserDogID, item2.Gender);
                                        break;
                                    }
                                }
                                // The mate is updated as well only in a friend's house, and only
                                // when the mate belongs to the visited user.
                                if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE && targetuserdog.MateUserID == GameData.instance.VisitUserRoleInfo.UserID)
                                {
                                    foreach (PtCntUserDogInfo item2 in GameData.instance.VisitUserRoleInfo.DogList)
                                    {
                                        if (item2.UserDogID == targetuserdog.MateUserDogID)
                                        {
                                            newGameMain.instance.ChangeDogFetationState(targetuserdog.MateUserID, targetuserdog.MateUserDogID, item2.Gender);
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (targetuserid == GameData.instance.VisitUserRoleInfo.UserID)
                            {
                                foreach (PtCntUserDogInfo item2 in GameData.instance.VisitUserRoleInfo.DogList)
                                {
                                    if (item2.UserDogID == targetuserdog.UserDogID)
                                    {
                                        newGameMain.instance.ChangeDogFetationState(targetuserid, targetuserdog.UserDogID, item2.Gender);
                                        break;
                                    }
                                }
                                if (targetuserdog.MateUserID == GameData.instance.RoleInfo.UserID)
                                {
                                    foreach (PtCntUserDogInfo item2 in GameData.instance.RoleInfo.DogList)
                                    {
                                        if (item2.UserDogID == targetuserdog.MateUserDogID)
                                        {
                                            newGameMain.instance.ChangeDogFetationState(targetuserdog.MateUserID, targetuserdog.MateUserDogID, item2.Gender);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // Only the first EDP_FetationHealth entry is considered, whether or not
                        // the threshold passed.
                        break;
                    }
                }
            }
        }
        Debuger.Log("On_LS2C_UseDogUpgradeGoodsOK");
    }
    public void On_LS2C_HasOneTakeCareMyDog(int byuserid, string byrolename, int targetuserdogid, byte caretype, int usegoodsid, int sessionID)
    {
        // Care by another user is only logged; nothing is shown or stored.
        Debuger.Log("On_LS2C_HasOneTakeCareMyDog");
    }
    public void On_LS2C_UseRoleUpgradeGoodsFail(PtKeyValueInfo errinfo, int roleupgradegoodsid, string roleupgradegoodsuniqueid, int sessionID)
    {
        // Role upgrade and buff goods replies below only log, except the role buff success
        // handler.
        Debuger.Log("On_LS2C_UseRoleUpgradeGoodsFail");
    }
    public void On_LS2C_UseRoleUpgradeGoodsOK(PtRolePropChangeList rolepropchanglist, int sessionID)
    {
        Debuger.Log("On_LS2C_UseRoleUpgradeGoodsOK");
    }
    public void On_LS2C_UseDogBuffGoodsFail(PtKeyValueInfo errinfo, int userdogid, int dogbuffgoodsid, string dogbuffgoodsuniqueid, int sessionID)
    {
        Debuger.Log("On_LS2C_UseDogBuffGoodsFail");
    }
    public void On_LS2C_UseDogBuffGoodsOK(PtCntUserAddBuffList getedaddbufflist, int sessionID)
    {
        Debuger.Log("On_LS2C_UseDogBuffGoodsOK");
    }
    public void On_LS2C_UseRoleBuffGoodsFail(PtKeyValueInfo errinfo, int rolebuffgoodsid, string rolebuffgoodsuniqueid, int sessionID)
    {
        Debuger.Log("On_LS2C_UseRoleBuffGoodsFail");
    }
    public void On_LS2C_UseRoleBuffGoodsOK(PtCntUserAddBuffList getedaddbufflist, int sessionID)
    {
        Debuger.Log("On_LS2C_UseRoleBuffGoodsOK");
        // Buffs are merged by AddBuffType. An entry of a type already present replaces the first
        // one of that type, and an entry of a new type is appended.
        PtCntUserAddBuffList userbuffList = GameData.instance.RoleInfo.AddBuffList;
        foreach (PtCntUserAddBuffInfo addBuffinfo in getedaddbufflist)
        {
            bool isnotHasTheBuffCategoryType = true;//是否有相同buff类型的道具
            // The count is re-read for each incoming buff, so an earlier append is visible.
            // Example: with [type1, type2], incoming type2 replaces the second entry, and two
            // incoming type3 buffs leave only the later one.
            for (int i = 0, imax = userbuffList.Count; i < imax; i++)
            {
                if (addBuffinfo.AddBuffType == ((PtCntUserAddBuffInfo)userbuffList[i]).AddBuffType)
                {
                    userbuffList[i] = addBuffinfo;
                    isnotHasTheBuffCategoryType = false;
                    break;
                }
            }
            if (isnotHasTheBuffCategoryType)//如果是不同的buff类型的道具
            {
                userbuffList.Add(addBuffinfo);
            }
        }
        //提示
        if (UINoteWindow.instance != null)
        {
            UINoteWindow lUINoteWindowBuffTip = new UINoteWindow();
            lUINoteWindowBuffTip.note1 = DogsGameDefines.UseGoodsOkNote;
            lUINoteWindowBuffTip.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
            UINoteWindow.instance.AddOneShowToNoteList(lUINoteWindowBuffTip);
        }
    }
    public void On_LS2C_UseDogCareGoodsFail(PtKeyValueInfo errinfo, int targetuserid, int targetuserdogid, int dogcaregoodsid, string dogcaregoodsuniqueid, int acttimelen, int addedmaturity, int addedgold, int addedexp, int sessionID)
    {
        Debuger.Log("On_LS2C_UseDogCareGoodsFail"+ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
        if (GetDropManager.instance != null)
        {
            // Sending is turned back on before failure is reported to the request checker.
            GetDropManager.instance.PutOnOffSendToServer(true);
        }
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }
    public void On_LS2C_UseDogCareGoodsOK(int targetuserid, PtCntUserDogInfo targetuserdog, int dogcaregoodsid, PtDogPropChangeList dogpropchanglist, int addedmaturity, int addedgold, int addedexp, int realaddedmaturity, byte addedhealth, PtCntUserGoodsList dropgoodslist, int sessionID)
    {
        Debuger.Log("On_LS2C_UseDogCareGoodsOK addedexp "+addedexp);
        // Same flow as restore goods: the cache is updated first, and dog_prop 21 through 24 from
        // Data03 triggers the drop check.
        GameData.instance.UseDogGoodsSuccess(targetuserdog);
        string lInfoDogProp = GoodsManager.instance.Good_GetDictInfo(dogcaregoodsid).Data03;
        Int32 lProp4Attribute = (Int32)DataAnalysis.DataAnalysis_1(lInfoDogProp).dog_prop;
        if (lProp4Attribute >= 21 && lProp4Attribute <= 24)
        {
            GameData.instance.CheckForDogDrop(targetuserdog);
        }
        if (GetDropManager.instance != null)
        {
            GetDropManager.instance.PutOnOffSendToServer(true);
        }
        
        // The used goods are deducted locally. Success is answered before any toy game starts, so
        // its callback runs first.
        GameData.instance.ConsumeUserGoodsNum(dogcaregoodsid);
        MyRequestChecker.OnAnswer(true, null);
        // The goods' ItemType decides which toy game, if any, starts.
        PlayToyGame(GoodsManager.instance.Good_GetDictInfo(dogcaregoodsid).ItemType);
    }

    //背包里用了玩具(UIHouse.PlayToy): 玩具摆到狗那里, 名字是它的小游戏管理器找的名字, 管理器开始游戏; 游戏结束时管理器的退出删掉它
    private void PlayToyGame(string itemtype)
    {
        // Each known type spawns its toy prefab and attaches its manager with GetOrAddComponent.
        // Example: "ball" creates object_toy_ball with a HeadBallManager.
        switch (itemtype)
        {
            case "rope":
                NewToy("object_toy_rope").GetOrAddComponent<RopeSkipManager>();
                break;
            case "toycookie":
                NewToy("object_toy_cookie").GetOrAddComponent<ThrowCookiesManager>();
                break;
            case "ball":
                NewToy("object_toy_ball").GetOrAddComponent<HeadBallManager>();
                break;
            case "pushball":
                NewToy("object_toy_pushball").GetOrAddComponent<PushBallManager>();
                break;
            case "bowl":
                NewToy("object_toy_bowl").GetOrAddComponent<GuessCupManager>();
                break;
            default:
                // Unknown types return before the lock-down steps below, so care goods that are
                // not toys leave the dog and UI untouched.
                return;
        }
        //游戏中狗不自由行动, 不能叫狗和出门 (管理器的退出再打开)
        newGameMain.instance.selectDogManager.ChangePetState(AllPetManager._PET_STATE.PET_STAND);
        PracticeManager.instance.Call_Dog_State = CallDogState.UnStart;
        MouseBehaviourManager.instance.PutOnOffMouseBehaviour(false);
        UIHouse.instance.ChangeOpenTheDoorFlag(false);
    }

    /// <summary>
    /// Prefixes the path. Example: "object_toy_rope" loads
    /// "01_GameObject/Object/Toy/object_toy_rope" at the selected pet's position and rotation, and
    /// the object is then named exactly the given name.
    /// </summary>
    private GameObject NewToy(string name)
    {
        Transform dog = newGameMain.instance.selectPetControl.transform;
        GameObject toy = HelperTool.NewGameObject("01_GameObject/Object/Toy/" + name, dog.position, dog.rotation);
        toy.name = name;
        return toy;
    }
    public void On_LS2C_DogWearUpFail(PtKeyValueInfo errinfo, int userdogid, int weargoodsid, string weargoodsuniqueid, int sessionID)
    {
        // Only logged; the worn items are left unchanged.
        Debuger.Log("On_LS2C_DogWearUpFail");
    }
    public void On_LS2C_DogWearUpOK(int userdogid, PtCntUserDogEquipInfo dogequip, int sessionID)
    {
        if (UIHouse.instance != null)
        {
            // The UI marks the item as used by equip id and unique id before the cached list
            // changes.
            UIHouse.instance.SetUsedOrNotUse(true, dogequip.EquipID, dogequip.UniqueID);
        }

        PtCntUserDogInfo lDogInfo;
        // The dog record comes through the out parameter, and the new equip is appended to its
        // EquipList.
        GameData.instance.GetCntDogInfoByDogID(userdogid, out lDogInfo);
        lDogInfo.EquipList.Add(dogequip);

        // The mesh is rebuilt on the selected dog's avatar, whichever dog the reply names.
        newGameMain.instance.selectDogManager.alteravatar.CombineMesh();
        Debuger.Log("On_LS2C_DogWearUpOK");
    }
    public void On_LS2C_DogWearDownFail(PtKeyValueInfo errinfo, int userdogid, int weargoodsid, string weargoodsuniqueid, int sessionID)
    {
        // Only logged; the item stays worn.
        Debuger.Log("On_LS2C_DogWearDownFail");
    }

    /*正常的卸下狗狗饰品需要服务器响应成功 否则显示还在*/
    public void On_LS2C_DogWearDownOK(int userdogid, int weargoodsid, string weargoodsuniqueid, int sessionID)
    {
        Debuger.Log("On_LS2C_DogWearDownOK");

        if (UIHouse.instance != null)
        {
            UIHouse.instance.SetUsedOrNotUse(false,weargoodsid,weargoodsuniqueid) ;
        }

        // The first equip whose UniqueID equals the removed unique id is taken out. Matching is by
        // unique id, so two copies of the same goods stay distinct.
        PtCntUserDogInfo lDogInfo = GameData.instance.GetCntDogInfoByDogID(userdogid);
        for (int i = 0, imax = lDogInfo.EquipList.Count; i < imax; i++)
        {
            if (weargoodsuniqueid == ((PtCntUserDogEquipInfo)lDogInfo.EquipList[i]).UniqueID)
            {
                lDogInfo.EquipList.RemoveAt(i);
                break;
            }
        }

        // Rebuilding the selected dog's mesh makes the removed item disappear from view.
        newGameMain.instance.selectDogManager.alteravatar.CombineMesh();

    }

    public void On_LS2C_DogDrawPatternFail(PtKeyValueInfo errinfo, int userdogid, int drawgoodsid, string drawgoodsunique, byte resetAll, int patternid, string patternpos, int sessionID)
    {
        // Only logged; the patterns are left unchanged.
        Debuger.Log("On_LS2C_DogDrawPatternFail");
    }
    public void On_LS2C_DogDrawPatternOK(int userdogid, int drawgoodsid, string drawgoodsunique, byte resetAll, int patternid, string patternpos, int consumedCash, int consumedGold, PtKeyValueList removeddogpatternlist, int sessionID)
    {
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ExceptionWindowShow(DogsGameDefines.BUY_DIAMOND_SUCCESS, true);
        }
        // A positive patternid adds that pattern at patternpos. With 0 or a negative id, only the
        // removals below apply.
        if (patternid > 0)
        {
            //先响应成功广播消息
            GameData.instance.AddOrRemovePartternInfo(userdogid, patternid, patternpos, true);
        }
        // Each removed entry's Key is parsed as the pattern id and its Value is used as the
        // position. int.Parse throws if a key is not numeric.
        foreach (PtKeyValueInfo item in removeddogpatternlist)
        {
            GameData.instance.AddOrRemovePartternInfo(userdogid, int.Parse(item.Key), item.Value, false);
        }
        Debuger.Log("On_LS2C_DogDrawPatternOK" + patternid);
    }
    public void On_LS2C_RoomSetSaveAllFail(PtKeyValueInfo errinfo, short roomid, int sessionID)
    {
        // Only logged; the cached room is left unchanged.
        Debuger.Log("On_LS2C_RoomSetSaveAllFail");
    }
    public void On_LS2C_RoomSetSaveAllOK(short roomid, PtCntUserRoomSetList removedroomsetlist, PtCntUserRoomSetList removefailroomsetlist, PtCntUserRoomSetList movedroomsetlist, PtCntUserRoomSetList addedroomsetlist, PtRoomSetChangeList addfailroomsetchangelist, int sessionID)
    {
        Debuger.Log("On_LS2C_RoomSetSaveAllOK");
        // Only the first room in RoomList is updated, whatever roomid the reply carries.
        PtCntUserRoomInfo lRoomInfo = (PtCntUserRoomInfo)GameData.instance.RoleInfo.RoomList[0];
        // Moved entries replace the cached entry with the same UniqueID. Entries whose class is
        // not furniture are skipped in all three passes.
        foreach (PtCntUserRoomSetInfo item in movedroomsetlist)
        {
            if (item.C_GoodsClass != EnumGoodsClass.EGC_Furniture) {continue;}
            for (int i = 0, imax = lRoomInfo.RoomSet.Count; i < imax; i++)
            {
                PtCntUserRoomSetInfo less = (PtCntUserRoomSetInfo)lRoomInfo.RoomSet[i];
                if (less.UniqueID == item.UniqueID)
                {
                    lRoomInfo.RoomSet[i] = item;
                    break;
                }
            }
        }
        // Removals delete the first entry with a matching UniqueID. They run after moves and
        // before additions, so a moved entry that is also removed ends up removed.
        foreach (PtCntUserRoomSetInfo item in removedroomsetlist)
        {
            if (item.C_GoodsClass != EnumGoodsClass.EGC_Furniture) { continue; }
            for (int i = 0, imax = lRoomInfo.RoomSet.Count; i < imax; i++)
            {
                PtCntUserRoomSetInfo less = (PtCntUserRoomSetInfo)lRoomInfo.RoomSet[i];
                if (less.UniqueID == item.UniqueID)
                {
                    lRoomInfo.RoomSet.RemoveAt(i);
                    break;
                }
            }
        }
        // Added furniture is appended without a duplicate check.
        foreach (PtCntUserRoomSetInfo item in addedroomsetlist)
        {
            if (item.C_GoodsClass != EnumGoodsClass.EGC_Furniture) { continue; }
            lRoomInfo.RoomSet.Add(item);
        }
        // The furniture scene is resynced from the cache only after all three passes have
        // finished.
        if (FurniControlManager.instance != null)
        {
            FurniControlManager.instance.UpdateFurniDataForServerSaveAll();
        }
    }

    public void On_LS2C_RoomSetUpFail(PtKeyValueInfo errinfo, short roomid, int furnitureid, string furnitureuniqueid, int posx, int posy, int posz, byte posforward, int sessionID)
    {
    }
    public void On_LS2C_RoomSetUpOK(int roomid, byte consumenewgoods, PtCntUserRoomSetInfo roomset, int sessionID)
    {
    }
    public void On_LS2C_RoomSetMoveFail(PtKeyValueInfo errinfo, short roomid, int furnitureid, string furnitureuniqueid, int posx, int posy, int posz, byte posforward, int sessionID)
    {
    }
    public void On_LS2C_RoomSetMoveOK(int roomid, PtCntUserRoomSetInfo roomset, int sessionID)
    {
    }
    public void On_LS2C_RoomSetDownFail(PtKeyValueInfo errinfo, short roomid, int furnitureid, string furnitureuniqueid, int sessionID)
    {
    }
    public void On_LS2C_RoomSetDownOK(int roomid, int furnitureid, string furnitureuniqueid, int sessionID)
    {
    }
    public void On_LS2C_RoomChangeWallpaperFail(PtKeyValueInfo errinfo, short roomid, int wallpaperid, string wallpaperuniqueid, int sessionID)
    {
        Debuger.Log("On_LS2C_RoomChangeWallpaperFail");
    }
    public void On_LS2C_RoomChangeWallpaperOK(int roomid, PtCntUserRoomSetInfo roomwallpaper, int sessionID)
    {
        // Only the first room's single wallpaper entry is managed here.
        Debuger.Log("On_LS2C_RoomChangeWallpaperOK");
        PtCntUserRoomInfo lRoomInfo = (PtCntUserRoomInfo)GameData.instance.RoleInfo.RoomList[0];
        for (int i = 0, imax = lRoomInfo.RoomSet.Count; i < imax; i++)
        {
            if (((PtCntUserRoomSetInfo)lRoomInfo.RoomSet[i]).C_GoodsClass == EnumGoodsClass.EGC_Wallpaper)
            {
                // A FurnitureID of 0 removes the existing wallpaper entry; any other id replaces
                // it. The method returns after the first wallpaper entry.
                if (roomwallpaper.FurnitureID == 0)
                {
                    lRoomInfo.RoomSet.RemoveAt(i);
                }
                else
                {
                    lRoomInfo.RoomSet[i] = roomwallpaper;
                }
                return;
            }
        }
        // If no wallpaper entry exists, the server entry is appended even when its FurnitureID is
        // 0.
        lRoomInfo.RoomSet.Add(roomwallpaper);

    }
    public void On_LS2C_RoomChangeCarpetFail(PtKeyValueInfo errinfo, short roomid, int carpetid, string carpetuniqueid, int sessionID)
    {
        Debuger.Log("On_LS2C_RoomChangeCarpetFail");
    }
    public void On_LS2C_RoomChangeCarpetOK(int roomid, PtCntUserRoomSetInfo roomcarpet, int sessionID)
    {
        Debuger.Log("On_LS2C_RoomChangeCarpetOK");
        // Same rule as the wallpaper handler, applied to the single carpet entry of the first
        // room.
        PtCntUserRoomInfo lRoomInfo = (PtCntUserRoomInfo)GameData.instance.RoleInfo.RoomList[0];

        for (int i = 0, imax = lRoomInfo.RoomSet.Count; i < imax; i++)
        {
            if (((PtCntUserRoomSetInfo)lRoomInfo.RoomSet[i]).C_GoodsClass == EnumGoodsClass.EGC_Carpet)
            {
                if (roomcarpet.FurnitureID == 0)
                {
                    lRoomInfo.RoomSet.RemoveAt(i);
                }
                else
                {
                    lRoomInfo.RoomSet[i] = roomcarpet;
                }
                return;
            }
        }
        lRoomInfo.RoomSet.Add(roomcarpet);
    }
    public void On_LS2C_RoomChangeFloorFail(PtKeyValueInfo errinfo, short roomid, int floorid, string flooruniqueid, int sessionID)
    {
        Debuger.Log("On_LS2C_RoomChangeFloorFail");
    }
    public void On_LS2C_RoomChangeFloorOK(int roomid, PtCntUserRoomSetInfo roomfloor, int sessionID)
    {
        Debuger.Log("On_LS2C_RoomChangeFloorOK");
        // Same rule as the wallpaper handler, applied to the single floor entry of the first room.
        PtCntUserRoomInfo lRoomInfo = (PtCntUserRoomInfo)GameData.instance.RoleInfo.RoomList[0];
        for (int i = 0, imax = lRoomInfo.RoomSet.Count; i < imax; i++)
        {
            if (((PtCntUserRoomSetInfo)lRoomInfo.RoomSet[i]).C_GoodsClass == EnumGoodsClass.EGC_Floor)
            {
                if (roomfloor.FurnitureID == 0)
                {
                    lRoomInfo.RoomSet.RemoveAt(i);
                }
                else
                {
                    lRoomInfo.RoomSet[i] = roomfloor;
                }
                return;
            }
        }
        lRoomInfo.RoomSet.Add(roomfloor);

    }
    public void On_LS2C_ChangeHouseFail(PtKeyValueInfo errinfo, int houseid, string houseuniqueid, int sessionID)
    {
        Debuger.Log("On_LS2C_ChangeHouseFail");

        if (FurniControlManager.instance != null)
        {
            // The failed house ids go to FurniControlManager, which handles the failure on its
            // side.
            FurniControlManager.instance.ChangeHouseFale(houseid, houseuniqueid);
        }
    }
    public void On_LS2C_ChangeHouseOK(int houseid, string houseuniqueid, string houseexpiretime, int sessionID)
    {
        Debuger.Log("On_LS2C_ChangeHouseOK");
        // House id, unique id and the expiry string are stored exactly as the server sent them,
        // then player and dog info are refreshed.
        GameData.instance.RoleInfo.HouseID = houseid;
        GameData.instance.RoleInfo.HouseUniqueID = houseuniqueid;
        GameData.instance.RoleInfo.HouseExpireTime = houseexpiretime;
        InfoExChange.instance.SetPlayerInfo();
        InfoExChange.instance.SetDogsInfo();
    }
    //狗狗技能升级
    public void On_LS2C_DogMotionLevelUpFail(PtKeyValueInfo errinfo, int userdogid, short motionid, byte targetlevel, int sessionID)
    {
        Debuger.Log("On_LS2C_DogMotionLevelUpFail");
        // Reports failure with the raw error value; the skill level is not changed.
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    public void On_LS2C_DogMotionLevelUpOK(int userdogid, short motionid, byte targetlevel, int consumedmaturity, int sessionID)
    {
        // Answers success without changing the cached skill level or the maturity spent.
        MyRequestChecker.OnAnswer(true, null);
        Debuger.Log("On_LS2C_DogMotionLevelUpOK");
    }
    public void On_LS2C_DogMotionTrainFail(PtKeyValueInfo errinfo, int userdogid, short motionid, int traingoodsid, byte canUseCash, int sessionID)
    {
        if (UIHouse.instance != null)
        {
            // UIHouse gets the raw error value rather than the parsed text, and the request
            // checker is answered after it.
            UIHouse.instance.MotionFail(errinfo.Value);
        }
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }
    public void On_LS2C_DogMotionTrainOK(int userdogid, short motionid, int traingoodsid, byte trainsucc, int consumedbones, int addedSkillExp, int awardmaturity, byte addedhealth, int awardexp, int sessionID)
    {
        Debuger.Log("---On_LS2C_DogMotionTrainOK---" + addedSkillExp + "................");
        if (UIHouse.instance != null)
        {
            // Only the skill UI is updated with the gained amounts; the request checker is not
            // answered.
            UIHouse.instance.UpdateMotionSkillInfo(addedSkillExp, awardmaturity, awardexp);
        }
    }
    public void On_LS2C_AwardForFullStateDogFail(PtKeyValueInfo errinfo, int awardgold, int sessionID)
    {
        // The full-state award and furniture interact replies below only log.
        Debuger.Log("On_LS2C_AwardForFullStateDogFail    " + awardgold);
    }
    public void On_LS2C_AwardForFullStateDogOK(int awardgold, int sessionID)
    {
        Debuger.Log("On_LS2C_AwardForFullStateDogOK");
    }
    public void On_LS2C_FurnitureInteractFail(PtKeyValueInfo errinfo, int userdogid, short roomid, int furnitureID, string uniqueID, string furnitureInteractType, byte canUseCash, int sessionID)
    {
        Debuger.Log("furniinteract fail");
    }
    public void On_LS2C_FurnitureInteractOK(int userdogid, short roomid, int furnitureID, string uniqueID, string furnitureInteractType, byte canUseCash, int consumedCash, int consumedbones, int awardmaturity, int awardexp, PtCntUserGoodsList dropgoodslist, int sessionID)
    {
        Debuger.Log("furniinteract ok");
    }
    public void On_LS2C_FurnitureDropFail(PtKeyValueInfo errinfo, int userdogid, short roomid, int furnitureID, string uniqueID, byte canUseCash, byte ignoreCoolTime, int sessionID)
    {
        Debuger.Log(sessionID + "On_LS2C_FurnitureDropFail");
        if (FurniControlManager.instance != null)
        {
            // The collecting state is closed for that furniture before the error is shown.
            FurniControlManager.instance.CloseFurniDropConnecting(uniqueID);
        }
        MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo( errinfo.Value));
    }

    /// <summary>
    /// 收取家具的物品
    /// </summary>
    /// <param name="userdogid"></param>
    /// <param name="roomid"></param>
    /// <param name="furnitureID"></param>
    /// <param name="uniqueID"></param>
    /// <param name="canUseCash"></param>
    /// <param name="ignoreCoolTime"></param>
    /// <param name="nextFurnitureDroptime"></param>
    /// <param name="consumedCash"></param>
    /// <param name="addedGainFatigue"></param>
    /// <param name="consumedbones"></param>
    /// <param name="awardmaturity"></param>
    /// <param name="awardgold"></param>
    /// <param name="awardexp"></param>
    /// <param name="dropgoodslist"></param>
    /// <param name="sessionID"></param>
    public void On_LS2C_FurnitureDropOK(int userdogid, short roomid, int furnitureID, string uniqueID, byte canUseCash, byte ignoreCoolTime, string nextFurnitureDroptime, int consumedCash, short addedGainFatigue, int consumedbones, int awardmaturity, int awardgold, int awardexp, PtCntUserGoodsList dropgoodslist, int sessionID)
    {
        Debuger.Log("On_LS2C_FurnitureDropOK");
        if (FurniControlManager.instance != null)
        {
            // The collecting state is closed first, whatever the current scene is.
            FurniControlManager.instance.CloseFurniDropConnecting(uniqueID);
        }
        //疲劳度
        GameData.instance.RoleSelfInfo.GainFatigue = (short)(GameData.instance.RoleSelfInfo.GainFatigue + addedGainFatigue);
        // Drops are counted and furniture rewards are set only in the player's own house and while
        // the loading level is not loaded. The cached room below is updated in every case.
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE && Application.loadedLevelName != "LoadingLevel")
        {
            foreach (PtCntUserGoodsInfo goodsinfo in dropgoodslist)
            {
                if (GetDropManager.instance != null)
                {
                    if (GetDropManager.instance.Get_FurniCollect_AllGoods.ContainsKey(goodsinfo.GoodsID))
                    {
                        GetDropManager.instance.Get_FurniCollect_AllGoods[goodsinfo.GoodsID] += goodsinfo.Num;
                    }
                    else
                    {
                        GetDropManager.instance.Get_FurniCollect_AllGoods.Add(goodsinfo.GoodsID, goodsinfo.Num);
                    }
                }
            }


            if (FurniControlManager.instance != null)
            {
                foreach (SCENE_FURNI item in FurniControlManager.instance.furni_list)
                {
                    if (item.furni_unique == uniqueID)
                    {
                        // The next drop time is parsed from the server string; DateTime.Parse
                        // throws if that string is not a valid date.
                        item.furni_drop_time = System.DateTime.Parse(nextFurnitureDroptime);
                        // Marks the furniture as waiting and stores the gold, exp, maturity and
                        // goods for it to hand out later.
                        item.furni_control.WaiteForServerCommit = true;
                        item.furni_control.GetCoinValue = awardgold;
                        item.furni_control.GetExpValue = awardexp;
                        item.furni_control.GetMaturityValue = awardmaturity;
                        item.furni_control.GetGoodsList = dropgoodslist;
                        break;
                    }
                }
            }
        }
        // The matching entry in the first room gets the next drop time string and its stolen flag
        // reset to 0. Both the entry and the room are written back.
        PtCntUserRoomInfo lRoomInfo = (PtCntUserRoomInfo)GameData.instance.RoleInfo.RoomList[0];
        for (int i = 0, imax = lRoomInfo.RoomSet.Count; i < imax; i++)
        {
            PtCntUserRoomSetInfo lRoomSet = (PtCntUserRoomSetInfo)lRoomInfo.RoomSet[i];
            if (lRoomSet.UniqueID == uniqueID)
            {
                lRoomSet.C_NextFurnitureDropTime = nextFurnitureDroptime;
                lRoomSet.C_HasBeenStolen = 0;
                lRoomInfo.RoomSet[i] = lRoomSet;
                break;
            }
        }
        GameData.instance.RoleInfo.RoomList[0] = lRoomInfo;
    }
    /// <summary>
    /// 偷取掉落值失败
    /// </summary>
    /// <param name="errinfo"></param>
    /// <param name="frienduserid"></param>
    /// <param name="userdogid"></param>
    /// <param name="roomid"></param>
    /// <param name="furnitureID"></param>
    /// <param name="uniqueID"></param>
    /// <param name="nextFurnitureDroptime"></param>
    /// <param name="hasBeenStolen"></param>
    /// <param name="sessionID"></param>
    public void On_LS2C_StealFurnitureDropFail(PtKeyValueInfo errinfo, int frienduserid, int userdogid, short roomid, int furnitureID, string uniqueID, string nextFurnitureDroptime, byte hasBeenStolen, int sessionID)
    {
        // The key, not the value, is logged and checked below.
        Debuger.Log("On_LS2C_StealFurnitureDropFail" + errinfo.Key);
        if (FurniControlManager.instance != null)
        {
            // The collecting state is closed for every failure key.
            FurniControlManager.instance.CloseFurniDropConnecting(uniqueID);
        }
        // Only key "10" updates the scene furniture and the visited user's cached room with the
        // server's drop time and stolen flag, and then shows the message. Other keys change
        // nothing more.
        if (errinfo.Key == "10")
        {
            if (FurniControlManager.instance != null)
            {
                foreach (SCENE_FURNI item in FurniControlManager.instance.furni_list)
                {
                    if (item.furni_unique == uniqueID)
                    {
                        item.furni_drop_time = System.DateTime.Parse(nextFurnitureDroptime);
                        item.HasBeenStolen = hasBeenStolen;
                        item.furni_control.hasbeenstolen = hasBeenStolen;
                        break;
                    }
                }
            }
            PtCntUserRoomInfo lRoomInfo = (PtCntUserRoomInfo)GameData.instance.VisitUserRoleInfo.RoomList[0];
            for (int i = 0, imax = lRoomInfo.RoomSet.Count; i < imax; i++)
            {
                PtCntUserRoomSetInfo lRoomSet = (PtCntUserRoomSetInfo)lRoomInfo.RoomSet[i];
                if (lRoomSet.UniqueID == uniqueID)
                {
                    lRoomSet.C_NextFurnitureDropTime = nextFurnitureDroptime;
                    lRoomSet.C_HasBeenStolen = hasBeenStolen;
                    lRoomInfo.RoomSet[i] = lRoomSet;
                    break;
                }
            }
            GameData.instance.VisitUserRoleInfo.RoomList[0] = lRoomInfo;
            if (MyExceptionManager.instance != null)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.StealFurnitureDropFailProp);
            }
        }
    }
    public void On_LS2C_StealFurnitureDropOK(int frienduserid, int userdogid, short roomid, int furnitureID, string uniqueID, int stealgold, string nextFurnitureDroptime, byte hasBeenStolen, int sessionID)
    {
        Debuger.Log("On_LS2C_StealFurnitureDropOK");
        if (FurniControlManager.instance != null)
        {
            FurniControlManager.instance.CloseFurniDropConnecting(uniqueID);
        }
        // The scene furniture is given a fixed constant time instead of the server's time, is
        // marked stolen, and receives stealgold with zero exp and maturity. Its goods list is not
        // set.
        if (FurniControlManager.instance != null)
        {
            foreach (SCENE_FURNI item in FurniControlManager.instance.furni_list)
            {
                if (item.furni_unique == uniqueID)
                {
                    item.furni_drop_time = new System.DateTime(2099, 12, 31);
                    item.HasBeenStolen = 1;
                    item.furni_control.hasbeenstolen = 1;
                    item.furni_control.WaiteForServerCommit = true;
                    item.furni_control.GetCoinValue = stealgold;
                    item.furni_control.GetExpValue = 0;
                    item.furni_control.GetMaturityValue = 0;
                    break;
                }
            }
        }

        // The visited user's cached room still stores the server's time string and hasBeenStolen
        // value, so the cache and the scene may hold different times.
        PtCntUserRoomInfo lRoomInfo = (PtCntUserRoomInfo)GameData.instance.VisitUserRoleInfo.RoomList[0];
        for (int i = 0, imax = lRoomInfo.RoomSet.Count; i < imax; i++)
        {
            PtCntUserRoomSetInfo lRoomSet = (PtCntUserRoomSetInfo)lRoomInfo.RoomSet[i];
            if (lRoomSet.UniqueID == uniqueID)
            {
                lRoomSet.C_NextFurnitureDropTime = nextFurnitureDroptime;
                lRoomSet.C_HasBeenStolen = hasBeenStolen;
                lRoomInfo.RoomSet[i] = lRoomSet;
                break;
            }
        }
        GameData.instance.VisitUserRoleInfo.RoomList[0] = lRoomInfo;
    }
    public void On_LS2C_ShakeDogDropFail(PtKeyValueInfo errinfo, int userdogid, int sessionID)
    {
        // Only logs the parsed error; no coin is created.
        Debuger.Log("On_LS2C_ShakeDogDropFail " + ServerLanguageInfoConfig.ParseInfo( errinfo.Value));
    }
    public void On_LS2C_ShakeDogDropOK(int userdogid, int dropgold, int sessionID)
    {
        Debuger.Log("On_LS2C_ShakeDogDropOK");
        if (GetDropManager.instance != null)
        {
            // The server amount is stored first; the coin itself is spawned only when a selected
            // dog manager exists.
            GetDropManager.instance.ShakeDogSpecial = dropgold;

            //因为Update里面有一段判断存在3D币，所以服务器端发过来值，会创建一个
            if (newGameMain.instance.selectDogManager != null)
            {
                // The coin is spawned at the selected dog's shadow object using the
                // "drop_coin_normal" variant and the server's gold amount.
                GetDropManager.instance.CreateCoinOfDog(newGameMain.instance.selectDogManager.mShadowGameobject, dropgold, "drop_coin_normal");
            }

        }
    }
    public void On_LS2C_PickDropedGoldFail(PtKeyValueInfo errinfo, int homeuserid, int pickedgold, int fullstategold, int pickedroleexp, int sessionID)
    {
        // All amounts are only logged; the pending counters keep their values.
        Debuger.Log("On_LS2C_PickDropedGoldFail  " + pickedgold + "  " + fullstategold + "  " + pickedroleexp + ServerLanguageInfoConfig.ParseInfo( errinfo.Value)+"..houseuserid"+homeuserid);

    }
    public void On_LS2C_PickDropedGoldOK(int homeuserid, int pickedgold, int fullstategold, int totaladdgold, int pickedroleexp, int sessionID)
    {

        // Pending counters are reduced only in the player's own house or a friend's house and
        // while the loading level is not loaded.
        if (Application.loadedLevelName != "LoadingLevel")
        {
            if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE || newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
            {
                if (GetDropManager.instance != null)
                {
                    // Confirmed amounts are removed from the pending totals. Example: 120 pending
                    // coin minus pickedgold 80 and fullstategold 20 leaves 20.
                    GetDropManager.instance.Had_SendToServerForCoin -= (pickedgold + fullstategold);
                    GetDropManager.instance.Had_SendToServerForExp -= pickedroleexp;
                }
            }
        }
        Debuger.Log("On_LS2C_PickDropedGoldOK");
    }
    #endregion

    #region//推送
    /// <summary>
    /// The iOS push replies have empty bodies.
    /// </summary>
    public void On_LS2C_SetIosNotifyPushFail(PtKeyValueInfo errinfo, byte openit, string deviceToken, string lang, int sessionID)
    {
    }
    public void On_LS2C_SetIosNotifyPushOK(byte openit, string deviceToken, string lang, int sessionID)
    {
    }
    #endregion

    #region 购买钱包
    /// <summary>
    /// 只有钱包使用之后才再次显示花费点击钻石
    /// </summary>
    /// <param name="errinfo"></param>
    /// <param name="sessionID"></param>
    public void On_LS2C_GoldBagLvlUpFail(PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("On_LS2C_GoldBagLvlUpFail");
        // Reports failure only; the bag level is not changed.
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    public void On_LS2C_GoldBagLvlUpOK(int consumedGold, byte goldBagLvl, int c_GoldBagMax, int c_GoldBagUpdNeed, int sessionID)
    {
        Debuger.Log("On_LS2C_GoldBagLvlUpOK");
        // Success is answered before the level, max and upgrade cost are stored, so the answer's
        // callback still reads the old values.
        MyRequestChecker.OnAnswer(true, null);
        GameData.instance.RoleInfo.GoldBagLvl = goldBagLvl;
        GameData.instance.RoleInfo.C_GoldBagMax = c_GoldBagMax;
        GameData.instance.RoleInfo.C_GoldBagUpdNeed = c_GoldBagUpdNeed;

        if (MyExceptionManager.instance != null)
        {
            // "XX" in the message becomes the new max, so 5000 gives "5000".
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.UseGoldBagSucess.Replace("XX",c_GoldBagMax.ToString()));
        }
        InfoExChange.instance.SetPlayerInfo();
    }
    #endregion
    #region //狗狗升星
    public void On_LS2C_DogQualityUpgradeFail(PtKeyValueInfo errinfo, int userdogid, int upgradegoodsid, string upgradegoodsuniqueid, int sessionID)
    {
        // Only logged; the dog's quality is not changed.
        Debuger.Log("On_LS2C_DogQualityUpgradeFail");
    }
    public void On_LS2C_DogQualityUpgradeOK(int userdogid, int upgradegoodsid, string upgradegoodsuniqueid, byte currDogQuality, int sessionID)
    {
        if (UIHouse.instance != null)
        {
            // The UI shows the new star level for that dog id; the cached dog is not updated here.
            UIHouse.instance.DogsStarUp(currDogQuality, userdogid);
        }
        Debuger.Log("On_LS2C_DogQualityUpgradeOK");
    }
    public void On_LS2C_DogQualityMixFail(PtKeyValueInfo errinfo, int userdogid, int mixeduserdogid, int sessionID)
    {
        Debuger.Log("On_LS2C_DogQualityMixFail" + errinfo.Value);
        // Reports failure with the raw error value.
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }
    //Int32 ConsumedGold 合成消费的金币数量
    public void On_LS2C_DogQualityMixOK(int userdogid, int mixeduserdogid, int consumedGold, byte currDogQuality, int sessionID)
    {
        Debuger.Log("On_LS2C_DogQualityMixOK");
        // Answers first, then queues the success note and removes the consumed dog.
        MyRequestChecker.OnAnswer(true, null);
        if (UINoteWindow.instance != null)
        {
            UINoteWindow lUINoteWindowBuffTip = new UINoteWindow();
            lUINoteWindowBuffTip.note1 = DogsGameDefines.StarDogSucess;
            lUINoteWindowBuffTip.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
            UINoteWindow.instance.AddOneShowToNoteList(lUINoteWindowBuffTip);
        }
                // The consumed dog is deleted from the cache. The loop then finds it in the scene
                // and stops right after the first RemoveDogInScene call.
                GameData.instance.DeleteDog(mixeduserdogid);
                foreach (newGameMain.SceneDogs details in newGameMain.instance.dogList)
                {
                    if (details.dog_ID != mixeduserdogid)
                        continue;
                    newGameMain.instance.RemoveDogInScene(mixeduserdogid, GameData.instance.RoleInfo.UserID);
                    break;
                }
    }
    public void On_LS2C_QueryDogQualityMixConsumeFail(PtKeyValueInfo errinfo, int userdogid, int mixeduserdogid, int sessionID)
    {
        Debuger.Log("On_LS2C_QueryDogQualityMixConsumeFail"+errinfo.Value);
        // Reports failure with the raw error value.
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }
    public void On_LS2C_QueryDogQualityMixConsumeOK(int userdogid, int mixeduserdogid, int consumedGold, byte targetDogQuality, int sessionID)
    {
        Debuger.Log("On_LS2C_QueryDogQualityMixConsumeOK");
        // consumedGold is passed as the success payload so the caller can show the cost.
        MyRequestChecker.OnAnswer(true, consumedGold);
    }
    #endregion

    #region//狗狗的双亲继承基因转换之类的功能//Server是11580
    public void On_LS2C_DogBornMotionChangeFail(PtKeyValueInfo errinfo, int userdogid, int cardgoodsid, string cardgoodsuniqueid, int sessionID)
    {
        Debuger.Log("On_LS2C_DogBornMotionChangeFail" + errinfo.Value);
        // Shows the parsed error; the request checker is not answered.
        MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
    }
    public void On_LS2C_DogBornMotionChangeOK(int userdogid, int cardgoodsid, string cardgoodsuniqueid, short newBornMotion, int sessionID)
    {
        Debuger.Log("On_LS2C_DogBornMotionChangeOK");
        // The new motion is applied to the dog returned by ViewSelectDogInfo, not looked up by
        // userdogid, before the cache and display are updated.
        PtCntUserDogInfo lPetInfo = GameData.instance.ViewSelectDogInfo();
        lPetInfo.BornMotion = newBornMotion;
        GameData.instance.UpdataDogsInfo(lPetInfo);
        InfoExChange.instance.SetDogsInfo();

        if (UINoteWindow.instance != null)
        {
            UINoteWindow lUINoteWindowBuffTip = new UINoteWindow();
            // Replaces the single "X" placeholder with the motion's description.
            lUINoteWindowBuffTip.note1 = DogsGameDefines.SpecialSkillChangeSucess.Replace("X", PtDogMotionInfoConfig.GetMotionDescribe(newBornMotion));
            lUINoteWindowBuffTip.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
            UINoteWindow.instance.AddOneShowToNoteList(lUINoteWindowBuffTip);
        }
    }
    public void On_LS2C_DogInheritFail(PtKeyValueInfo errinfo, int userdogid, int posterityuserdogid, int sessionID)
    {
        Debuger.Log("On_LS2C_DogInheritFail");
        // Reports failure with the raw error value.
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }
    public void On_LS2C_DogInheritOK(int userdogid, int posterityuserdogid, int consumedGold, int currGenerations, int sessionID)
    {
        Debuger.Log("On_LS2C_DogInheritOK");
        MyRequestChecker.OnAnswer(true, null);
        if (UINoteWindow.instance != null)
        {
            UINoteWindow lUINoteWindowBuffTip = new UINoteWindow();
            lUINoteWindowBuffTip.note1 = DogsGameDefines.InheritSucess;
            lUINoteWindowBuffTip.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
            UINoteWindow.instance.AddOneShowToNoteList(lUINoteWindowBuffTip);
        }

        // The posterity dog is deleted from the cache and removed from the scene at most once, as
        // in the mix handler.
        GameData.instance.DeleteDog(posterityuserdogid);
        foreach (newGameMain.SceneDogs details in newGameMain.instance.dogList)
        {
            if (details.dog_ID != posterityuserdogid)
                continue;
            newGameMain.instance.RemoveDogInScene(posterityuserdogid, GameData.instance.RoleInfo.UserID);
            break;
        }
    }
    public void On_LS2C_AdvanceDogShiftFail(PtKeyValueInfo errinfo, int userdogid, int shifteduserdogid, int sessionID)
    {
        Debuger.Log("On_LS2C_AdvanceDogShiftFail" + errinfo.Value);
        // Reports failure with the raw error value.
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }
    public void On_LS2C_AdvanceDogShiftOK(int userdogid, int shifteduserdogid, int consumedGold, int currCharm, int sessionID)
    {
        Debuger.Log("On_LS2C_AdvanceDogShiftOK");
        MyRequestChecker.OnAnswer(true, null);
        if (UINoteWindow.instance != null)
        {
            UINoteWindow lUINoteWindowBuffTip = new UINoteWindow();
            lUINoteWindowBuffTip.note1 = DogsGameDefines.ChangeDogSucess;
            lUINoteWindowBuffTip.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
            UINoteWindow.instance.AddOneShowToNoteList(lUINoteWindowBuffTip);
        }

        // The shifted dog is deleted from the cache and removed from the scene at most once.
        GameData.instance.DeleteDog(shifteduserdogid);
        foreach (newGameMain.SceneDogs details in newGameMain.instance.dogList)
        {
            if (details.dog_ID != shifteduserdogid)
                continue;
            newGameMain.instance.RemoveDogInScene(shifteduserdogid, GameData.instance.RoleInfo.UserID);
            break;
        }
    }
    public void On_LS2C_QueryAdvanceDogShiftConsumeFail(PtKeyValueInfo errinfo, int userdogid, int shifteduserdogid, int sessionID)
    {
        Debuger.Log("On_LS2C_QueryAdvanceDogShiftConsumeFail" + errinfo.Value);
        // Reports failure with the raw error value.
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }
    public void On_LS2C_QueryAdvanceDogShiftConsumeOK(int userdogid, int shifteduserdogid, int consumedGold, int addCharm, int sessionID)
    {
        Debuger.Log("On_LS2C_QueryAdvanceDogShiftConsumeOK"+consumedGold);
        // consumedGold is the success payload; addCharm is not passed on.
        MyRequestChecker.OnAnswer(true, consumedGold);
    }
    //狗血统随机
    public void On_LS2C_DogFullBloodRandomFail(PtKeyValueInfo errinfo, int userdogid, int randomgoodsid, string randomgoodsuniqueid, int sessionID)
    {
        // Only logged; nothing is shown or stored.
        Debuger.Log("On_LS2C_DogFullBloodRandomFail");
    }
    public void On_LS2C_DogFullBloodRandomOK(int userdogid, int randomgoodsid, string randomgoodsuniqueid, byte currNoFullBlood, int sessionID)
    {
        // Only a note is queued, with "XX" replaced by the blood name; the cached dog is not
        // updated.
        Debuger.Log("On_LS2C_DogFullBloodRandomOK");
        if (UINoteWindow.instance != null)
        {
            UINoteWindow lUINoteWindowBuffTip = new UINoteWindow();
            lUINoteWindowBuffTip.note1 = DogsGameDefines.ChangeBloodSucess.Replace("XX", DogsShowInfo.GetDogsBlood(currNoFullBlood));
            lUINoteWindowBuffTip.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
            UINoteWindow.instance.AddOneShowToNoteList(lUINoteWindowBuffTip);
        }
        
    }
    //狗性格随机
    public void On_LS2C_DogTraitsRandomFail(PtKeyValueInfo errinfo, int userdogid, int randomgoodsid, string randomgoodsuniqueid, int sessionID)
    {
        // Only logged; nothing is shown or stored.
        Debuger.Log("On_LS2C_DogTraitsRandomFail");
    }
    public void On_LS2C_DogTraitsRandomOK(int userdogid, int randomgoodsid, string randomgoodsuniqueid, byte currTraits1, int sessionID)
    {
        // Only a note is queued, with "XX" replaced by the trait name; the cached dog is not
        // updated.
        Debuger.Log("On_LS2C_DogTraitsRandomOK");
        if (UINoteWindow.instance != null)
        {
            UINoteWindow lUINoteWindowBuffTip = new UINoteWindow();
            lUINoteWindowBuffTip.note1 = DogsGameDefines.ChangeCharacterSucess.Replace("XX", DogsShowInfo.GetDogCharacterName(currTraits1));
            lUINoteWindowBuffTip.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
            UINoteWindow.instance.AddOneShowToNoteList(lUINoteWindowBuffTip);
        }
        
    }
    #endregion
    #region 狗狗出击顺序、简易3D视图和听歌相关
    public void On_LS2C_SetDogFightOrdFail(PtKeyValueInfo errinfo, PtIntKeyValueList fightordlist, int sessionID)
    {
        // Reports failure with the raw error value; the fight order is not changed.
        Debuger.Log("On_LS2C_SetDogFightOrdFail" + errinfo.Value);
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }
    public void On_LS2C_SetDogFightOrdOK(PtIntKeyValueList fightordlist, int sessionID)
    {
        Debuger.Log("On_LS2C_SetDogFightOrdOK");
        // The cached order is updated before the answer, so its callback sees the new order.
        GameData.instance.UpdateDogFightOrder(fightordlist);

        MyRequestChecker.OnAnswer(true, null);
    }
    #endregion 狗狗出击顺序、简易3D视图和听歌相关
    #region 邀请码系统
    public void On_LS2C_GetInviteCodeUsedNumFail(PtKeyValueInfo errinfo, int sessionID){
        Debuger.Log("On_LS2C_GetInviteCodeUsedNumFail");
        // Reports failure with the raw error value.
        MyRequestChecker.OnAnswer(false,errinfo.Value);
    }
    public void On_LS2C_GetInviteCodeUserNumOK(int userid, int invitecodeusednum, PtInviteValueList receveawardlist, int sessionID){
        Debuger.Log("On_LS2C_GetInviteCodeUserNumOK" + invitecodeusednum+" ..");
        // Without a current checker the reply is dropped. With one, Num_1 is set before answering
        // so the callback can read the count next to the award list.
        if (MyRequestChecker.CurRChecker != null)
        {
            MyRequestChecker.CurRChecker.Num_1 = invitecodeusednum;
            MyRequestChecker.OnAnswer(true, receveawardlist);
        }
    }
    public void On_LS2C_ClickReceiveInviteAwardFail(PtKeyValueInfo errinfo, int invitecodeusednum, int sessionID)
    {
        Debuger.Log("On_LS2C_ClickReceiveInviteAwardFail" + errinfo.Value);
        // Reports failure with the raw error value.
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }
    public void On_LS2C_ClickReceiveInviteAwardOK(int userid, int invitecodeusednum, string awardgoodsinfo, int sessionID)
    {
        Debuger.Log("On_LS2C_ClickReceiveInviteAwardOK" + invitecodeusednum+" "+awardgoodsinfo);
        MyRequestChecker.OnAnswer(true, null);
        // The award string is split on '=', and at least three parts are needed. Example:
        // "a=1001=3" shows item 1001 with count 3, while fewer parts show nothing.
        string[] lItemAward = awardgoodsinfo.Split(new char[] { '=' });
        if(lItemAward.Length>2){
            int lAwardItemID = int.Parse(lItemAward[1]);
            int lAwardItemNum = int.Parse(lItemAward[2]);
            if (MyExceptionManager.instance != null)
            {
                MyExceptionManager.instance.ShowAwardNote(lAwardItemID, lAwardItemNum);
            }
        }
    }
    public void On_LS2C_NotifyInviteCodeUsed(int inviteduserid, int invitecodeusednum, int sessionID){
        // Only logged; nothing is stored.
        Debuger.Log("On_LS2C_NotifyInviteCodeUsed");
    }

    //1600
    public void On_LS2C_GetContinuousLoginNumFail(PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("On_LS2C_GetContinuousLoginNumFail");
        // Reports failure with the raw error value.
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    public void On_LS2C_GetContinuousLoginNumOK(int userid, int continuousloginnum, PtLoginValueList awardlist, int sessionID)
    {
        Debuger.Log("On_LS2C_GetContinuousLoginNumOK" + awardlist.Count);
        // Same pattern as the invite count: Num_1 holds the login streak and the award list is the
        // payload, and nothing happens without a current checker.
        if (MyRequestChecker.CurRChecker != null)
        {
            MyRequestChecker.CurRChecker.Num_1 = continuousloginnum;
            MyRequestChecker.OnAnswer(true, awardlist);
        }
    }

    public void On_LS2C_GetContinuousLoginAwardFail(PtKeyValueInfo errinfo, int continuousloginnum, int sessionID)
    {
        Debuger.Log("On_LS2C_GetContinuousLoginAwardFail");
        // Reports failure with the raw error value.
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    /// <summary>
    /// 领取某天的连续登录的奖励【需要先领取前面天数的奖励】
    /// </summary>
    /// <param name="userid"></param>
    /// <param name="continuousloginnum"></param>
    /// <param name="awarditemid"></param>
    /// <param name="awardnum"></param>
    /// <param name="sessionID"></param>
    public void On_LS2C_GetContinuousLoginAwardOK(int userid, int continuousloginnum, int awarditemid, int awardnum, int sessionID)
    {
        Debuger.Log("On_LS2C_GetContinuousLoginAwardOK");
        // Answers first, then shows the single awarded item and count.
        MyRequestChecker.OnAnswer(true, null);
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowAwardNote(awarditemid, awardnum);
        }
    }


    //1630
    public void On_LS2C_GetDogCanBuyInfoListFail(PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("On_LS2C_GetDogCanBuyInfoListFail");
        // Reports failure with the raw error value.
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }
    //花费点击钻石开启神秘宠物狗成功用来刷新
    public void On_LS2C_GetDogCanBuyListInfoOK(PtIntKeyValueList doglist, int sessionID)
    {
        Debuger.Log("On_LS2C_GetDogCanBuyListInfoOK" + doglist.Count);
        // The dog list itself is the success payload.
        MyRequestChecker.OnAnswer(true, doglist);
    }
    #endregion

    #region 孵化疲劳度

    public void On_LS2C_UseFurnitureDropCardFail(PtKeyValueInfo errinfo, int usedgoodsid, string goodsuniqueid, short roomid, int sessionID)
    {
        // Logs through UnityEngine.Debug directly rather than Debuger.
        UnityEngine.Debug.Log("On_LS2C_UseFurnitureDropCardFail: " + errinfo.Value);
        // Error value "10751" also shows the no-gold message, and every failure is answered after
        // it.
        if (errinfo.Value == "10751")
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.NogoldCanCollect);
        }
        
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    /// <summary>
    /// 使用戈壳道具，而一次性领取所有家具的奖励【孵化疲劳度】
    /// </summary>
    /// <param name="usedgoodsid"></param>
    /// <param name="goodsuniqueid"></param>
    /// <param name="roomid"></param>
    /// <param name="nextFurnitureDroptimeList"></param>
    /// <param name="addedGainFatigue"></param>
    /// <param name="awardgold"></param>
    /// <param name="awardexp"></param>
    /// <param name="dropgoodslist"></param>
    /// <param name="sessionID"></param>
    public void On_LS2C_UseFurnitureDropCardOK(int usedgoodsid, string goodsuniqueid, short roomid, PtThreeElementList nextFurnitureDroptimeList, short addedGainFatigue, int awardgold, int addGoldBag, int awardexp, PtCntUserGoodsList dropgoodslist, int sessionID)
    {
        UnityEngine.Debug.Log("On_LS2C_UseFurnitureDropCardOK");

        // UIHouse is called before anything else, with the gold bag amount added.
        UIHouse.instance.UseCollectMoneyCardSuccess(addGoldBag);

        //家具
        if (FurniControlManager.instance != null)
        {
            // Each element holds the furniture id in Element1, the unique id in Element2 and the
            // next drop time in Element3. This whole block runs only when FurniControlManager
            // exists.
            foreach (PtThreeElementInfo item in nextFurnitureDroptimeList)//一个三个值的对象
            {
                foreach (SCENE_FURNI furnitem in FurniControlManager.instance.furni_list)
                {
                    // Each matched scene furniture receives the same whole awardgold, awardexp and
                    // dropgoodslist, and its maturity value is not set.
                    if (furnitem.furni_unique == item.Element2)
                    {
                        furnitem.furni_drop_time = System.DateTime.Parse(item.Element3);
                        furnitem.furni_control.WaiteForServerCommit = true;
                        furnitem.furni_control.GetCoinValue = awardgold;
                        furnitem.furni_control.GetExpValue = awardexp;
                        furnitem.furni_control.GetGoodsList = dropgoodslist;
                        break;
                    }
                }

                PtCntUserRoomInfo lRoomInfo = (PtCntUserRoomInfo)GameData.instance.RoleInfo.RoomList[0];
                for (int i = 0, imax = lRoomInfo.RoomSet.Count; i < imax; i++)
                {
                    PtCntUserRoomSetInfo lRoomSet = (PtCntUserRoomSetInfo)lRoomInfo.RoomSet[i];
                    // The cached entry must match both the parsed furniture id and the unique id;
                    // Element1 is parsed with int.Parse.
                    if (lRoomSet.FurnitureID == int.Parse(item.Element1) && lRoomSet.UniqueID == item.Element2)
                    {
                        lRoomSet.C_NextFurnitureDropTime = item.Element3;
                        lRoomInfo.RoomSet[i] = lRoomSet;
                        break;
                    }
                }
                GameData.instance.RoleInfo.RoomList[0] = lRoomInfo;
            }
        }
        //疲劳度
        GameData.instance.RoleSelfInfo.GainFatigue = (short)(GameData.instance.RoleSelfInfo.GainFatigue + addedGainFatigue);
    }
    #endregion

    #region 导入邀请码//16308
    public void On_LS2C_SetInviteCodeOK(string invitecode, int inviteuserid, int awardcash, int awardgold, PtCntUserGoodsList awardgoodslist, int sessionID)
    {
        UnityEngine.Debug.Log("On_LS2C_SetInviteCodeOK");
        UINoteWindow lWindow = new UINoteWindow();
        // Unlike the award notice, only gold is listed, under id 2; awardcash is not added.
        lWindow.AddAnItemToNoteList(2, awardgold);

        foreach (PtCntUserGoodsInfo goodsinfo in awardgoodslist)
        {
            lWindow.AddAnItemToNoteList(goodsinfo.GoodsID, goodsinfo.Num);
        }

        lWindow.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
        UINoteWindow.instance.AddOneShowToNoteList(lWindow);

        if (UIHouse.instance != null)
        {
            UIHouse.instance.OPCloseConectingWaiting(false, false);
        }

        // The inviter id is stored before the refresh callback, so listeners read the new value.
        GameData.instance.RoleInfo.C_InviteUserID = inviteuserid;

        if (RefreshInviteWindowEvent != null)
        {
            // Fires last, after the note, overlay and cache updates are done.
            RefreshInviteWindowEvent.Invoke();
        }
    }
    #endregion

    /// <summary>
    /// The skill strength replies have empty bodies.
    /// </summary>
    public void On_LS2C_DogMotionStrengthFail(PtKeyValueInfo errinfo, int userdogid, short motionid, byte targetStrengthLevel, int sessionID)
    {
    }

    public void On_LS2C_DogMotionStrengthOK(int userdogid, short motionid, byte targetStrengthLevel, int consumedDogSoul, byte strengthResult, int sessionID)
    {
    }
    #endregion
}
