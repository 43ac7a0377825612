/*
 * Handles the server's replies and notices about dog proposals, marriage, mating, pregnancy, birth
 * and baby-dog adoption, through one lazily created object that implements the protocol's receive
 * interface. Each handler does one or more of three things: it shows text through UIHouse or
 * MyExceptionManager, it settles a pending request through MyRequestChecker, or it updates the
 * cached dog records in GameData and the scene dogs in newGameMain. Handlers that change a dog
 * record write it back into the list slot it was read from. Server error text is made readable
 * with ServerLanguageInfoConfig.ParseInfo. Many handlers only act while UIHouse.instance exists,
 * so the notice is dropped when that window is absent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Receives the protocol's marriage and breeding callbacks; it holds no state apart from the shared
/// instance.
/// </summary>
public class NetMarry : protocol.MarryProto.ClientRequest.IReceiveRequest
{
    /// <summary>
    /// Stays null until the instance getter is first read.
    /// </summary>
    private static NetMarry sInstance = null;

    /// <summary>
    /// Returns the one shared handler. It is created on first access, and every later read returns
    /// that same object.
    /// </summary>
    public static NetMarry instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetMarry();
            }
            return sInstance;
        }
    }
    /// <summary>
    /// A failed proposal shows the server's error text in the house window. Nothing happens when
    /// that window is not open.
    /// </summary>
    public void On_LS2C_DogMakeProposalFail(protocol.PtKeyValueInfo errinfo, int myuserdogid, int targetuserid, int targetuserdogid, int sessionID)
    {
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
        }
    }

    /**
    *	提交求婚请求分派服务器操作成功
    *	@param	myuserdogid	玩家自己小狗ID
    *	@param	targetuserid	目标人物ID
    *	@param	targetuserdogid	目标人物小狗ID
    *	@param	sessionID	会话ID
    */
    public void On_LS2C_DogMakeProposalOK(int myuserdogid, int targetuserid, int targetuserdogid, int sessionID)
    {
        // A successful proposal request shows a fixed text. None of the IDs are used.
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ExceptionWindowShow(DogsGameDefines.PROPOSE_REQUEST_SUCCESS, true);
        }
    }

    /**
    *	接受/拒绝对方求婚分派服务器操作失败
    *	@param	errinfo	错误信息
    *	@param	myuserdogid	玩家自己小狗ID
    *	@param	applyuserid	提交服务器用户ID
    *	@param	applyuserdogid	提交服务器小狗ID
    *	@param	auditresult	审核结果，O:拒绝;1:同意
    *	@param	sessionID	会话ID
    */
    public void On_LS2C_AuditMakeProposalFail(protocol.PtKeyValueInfo errinfo, int myuserdogid, int applyuserid, int applyuserdogid, byte auditresult, int sessionID)
    {
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
        }
    }

    /**
    *	接受/拒绝对方求婚分派服务器操作成功
    *	@param	myuserdogid	玩家自己小狗ID
    *	@param	applyuserid	提交求婚操作用户ID
    *	@param	applyuserdogid	提交求婚操作小狗ID
    *	@param	auditresult	审核结果，O:拒绝;1:同意，2:中立
    *	@param	sessionID	会话ID
    */ 
    public void On_LS2C_AuditMakeProposalOK(int myuserdogid, int applyuserid, int applyuserdogid, byte auditresult, int sessionID)
    {
        // Matches are gathered first and the message list is changed afterwards, because a
        // Dictionary cannot be modified while a foreach walks its Keys.
        Dictionary<int, protocol.PtCntUserGameLogInfo> HandleMessageList = new Dictionary<int, protocol.PtCntUserGameLogInfo>();
        foreach (int index in ClientMessageManager.instance.mate_message.message_list.Keys)
        {
            protocol.PtCntUserGameLogInfo _loginfo = ClientMessageManager.instance.mate_message.message_list[index];
            // An entry matches only if it is a proposal log from the applicant, still unaudited
            // (FriendAudited 0), and its CommentMsg is "<myuserdogid>|<applyuserdogid>". For
            // example, my dog 12 and applicant dog 34 give "12|34".
            if (_loginfo.LogContext == protocol.EnumGameLogContext.EGLC_MakeProposal &&
                _loginfo.RelatedUserID == applyuserid && _loginfo.CommentMsg == (myuserdogid + "|" + applyuserdogid) && _loginfo.FriendAudited == (byte)0)
            {
                // The server's audit result is stored on the matched entry before the entry is put
                // back into the list.
                _loginfo.FriendAudited = auditresult;
                HandleMessageList.Add(index, _loginfo);
            }
        }

        // Second pass: each matched entry is removed and added again under the same key, so the
        // updated record is the one held in mate_message.
        foreach (int index in HandleMessageList.Keys)
        {
            protocol.PtCntUserGameLogInfo _pt = HandleMessageList[index];
            ClientMessageManager.instance.mate_message.message_list.Remove(index);
            ClientMessageManager.instance.mate_message.message_list.Add(index, HandleMessageList[index]);
        }
    }

    /**
    *	通知被求婚用户(当前用户)上线后，数据库发生了改变，服务器端给客户端传回新的唯一的小狗（详细）信息
    *	@param	myuserdogid	玩家自己小狗ID
    *	@param	mateuserdog	玩家伴侣详细信息
    *	@param	marriedfor	对于指定小狗婚配关系类型，1：被人求婚，2：通知求婚人
    *	@param	sessionID	会话ID
    */
    public void On_LS2C_NotifyDogMarried(int myuserdogid, protocol.PtCntUserDogInfo mateuserdog, byte marriedfor, int sessionID)
    {
        // The same success text is shown for both values of marriedfor. The mate record that is
        // passed in is not stored here.
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ExceptionWindowShow(DogsGameDefines.PROPOSE_SUCCESS, true);
        }
    }

    /**
    *	获取玩家伴侣详细信息失败
    *	@param	errinfo	错误信息
    *	@param	myuserdogid	玩家自己小狗ID
    *	@param	sessionID	会话ID
    */
    public void On_LS2C_GetMateInfoFail(protocol.PtKeyValueInfo errinfo, int myuserdogid, int sessionID)
    {
        // When fetching the mate's details fails, the error is shown in the house window if that
        // window is open.
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
        }
    }

    /**
    *	获取玩家伴侣详细信息成功
    *	@param	myuserdogid	玩家自己小狗ID
    *	@param	mateUserDog	伴侣小狗详细信息
    *	@param	sessionID	会话ID
    */
    public void On_LS2C_GetMateInfoOK(int myuserdogid, protocol.PtCntUserDogInfo mateUserDog, int sessionID)
    {
        Debuger.Log("On_LS2C_GetMateInfoOK");
        // The mate's record is handed to the pending request checker as a successful answer.
        MyRequestChecker.OnAnswer(true, mateUserDog);
    }

    /**
    *	获取其他人小狗详细信息失败
    *	@param	errinfo	错误信息
    *	@param	targetuserid	目标人物用户ID
    *	@param	targetuserdogid	目标人物小狗ID
    *	@param	forwhat			"GetPet"
    *	@param	sessionID	会话ID
    */

    public void On_LS2C_GetOthersDogInfoFail(protocol.PtKeyValueInfo errinfo, int targetuserid, int targetuserdogid, string forwhat, int sessionID)
    {
        Debug.Log("On_LS2C_GetOthersDogInfoFail");
        // A failure for the "GetFetationHealth" purpose stays silent. Failures for any other
        // purpose show the error in the house window.
        if (forwhat == "GetFetationHealth")
        {

        }
        else if (UIHouse.instance != null)
        {
            UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
        }

    }

    /**
    *	获取其他人小狗详细信息成功
    *	@param	targetuserid	目标人物用户ID
    *	@param	targetuserdogid	目标人物小狗ID
    *	@param	forwhat			"GetPet"
    *	@param	targetUserDog	目标人物小狗详细信息
    *	@param	sessionID	会话ID
    */
    public void On_LS2C_GetOthersDogInfoOK(int targetuserid, int targetuserdogid, string forwhat, protocol.PtCntUserDogInfo targetUserDog, int sessionID)
    {
        Debuger.Log("On_LS2C_GetOthersDogInfoOK");
        // The "GetFetationHealth" purpose refreshes the pregnancy health of the player's own dog
        // from its mate's record. Any other purpose settles the pending request instead.
        if (forwhat == "GetFetationHealth")
        {
            // The update only runs if the target dog has MarryState 3 and Gender 2, its mate user
            // is the current player, and the player's dog list is loaded.
            if (targetUserDog.MarryState == 3 && targetUserDog.Gender == 2 && targetUserDog.MateUserID == GameData.instance.RoleInfo.UserID
                && GameData.instance.RoleInfo.DogList != null)
            {
                protocol.PtCntUserDogInfo tempDogInfo;
                for (int i = 0; i < GameData.instance.RoleInfo.DogList.Count; i++)
                {
                    tempDogInfo = ((protocol.PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[i]);
                    // The player's dog is the one whose ID equals the target's MateUserDogID. Only
                    // FetationHealth is copied across, and the loop stops at the first match.
                    if (tempDogInfo.UserDogID == targetUserDog.MateUserDogID)
                    {
                        tempDogInfo.FetationHealth = targetUserDog.FetationHealth;
                        GameData.instance.RoleInfo.DogList[i] = tempDogInfo;
                        break;
                    }
                }
            }
        }
        else
        {
            // The fetched dog is passed to the pending request checker as a successful answer.
            MyRequestChecker.OnAnswer(true, targetUserDog);
        }
    }

    /**
    *	分派服务器消除婚姻关系失败
    *	@param	errinfo	错误信息
    *	@param	myuserdogid	玩家自己小狗ID
    *	@param	targetuserid	目标人物ID
    *	@param	targetuserdogid	目标人物小狗ID
    *	@param	sessionID	会话ID
    */
    public void On_LS2C_DogBreakMarriageFail(protocol.PtKeyValueInfo errinfo, int myuserdogid, int targetuserid, int targetuserdogid, int sessionID)
    {
        // A divorce failure goes through MyExceptionManager, not the house window, and it is shown
        // with no null check on either one.
        Debuger.Log("On_LS2C_DogBreakMarriageFail" + errinfo.Value);

        MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
    }

    /**
    *	对方消除婚姻关系,通知上线后，数据库发生了改变，服务器端给客户端传回新的小狗作用后信息；
    *	@param	myuserdogid	玩家自己小狗ID
    *	@param	mateuserid	婚姻对象用户ID
    *	@param	materolename	婚姻对象角色名
    *	@param	mateuserdogid	婚姻对象小狗ID
    *	@param	matedognickname	婚姻对象小狗昵称
    *	@param	sessionID	会话ID
    */
    public void On_LS2C_NotifyDogBreakMarriage(int myuserdogid, int mateuserid, string materolename, int mateuserdogid, string matedognickname, int sessionID)
    {
        // When the mate ends the marriage, a fixed text is shown. The player's dog records are not
        // changed here.
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ExceptionWindowShow(DogsGameDefines.Divorce_OTHER_SUCCESS, true);
        }
    }

    /**
    *	分派服务器消除婚姻关系成功
    *	@param	myuserdogid	玩家自己小狗ID
    *	@param	targetuserid	目标人物ID
    *	@param	targetuserdogid	目标人物小狗ID
    *	@param	sessionID	会话ID
    */
    public void On_LS2C_DogBreakMarriageOK(int myuserdogid, int targetuserid, int targetuserdogid, int sessionID)
    {
        // A successful divorce request shows a fixed text in the house window.
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ExceptionWindowShow(DogsGameDefines.Divorce_REQUEST_SUCCESS, true);
        }
    }

    /**
	*	自己交配或者对方交配，通知上线后，数据库发生了改变，服务器端给客户端传回小狗怀孕信息；
	*	@param	myuserdogid	玩家自己小狗ID
	*	@param	mateuserid	婚姻对象用户ID
	*	@param	materolename	婚姻对象角色名
	*	@param	mateuserdogid	婚姻对象小狗ID
	*	@param	matedognickname	婚姻对象小狗昵称
	*	@param	fetationresult	怀孕结果,0：未怀孕，1：已经怀孕
	*	@param	copulationTimesDayLimit	每日最大交配次数
	* 	@param	sessionID	会话ID
	*/
    public void On_LS2C_NotifyDogCopulation(int myuserdogid, int mateuserid, string materolename, int mateuserdogid, string matedognickname, byte fetationresult, byte copulationTimesDayLimit, int sessionID)
    {
        // The remaining mating count and the pregnancy display are updated below, and all of it
        // depends on the house window being open.
        Debuger.Log("On_LS2C_NotifyDogCopulation, myuserdogid : " + myuserdogid + ", mateuserid : " + mateuserid);

        //扣减交配次数
        if (UIHouse.instance != null)
        {
            // First, today's remaining mating count is lowered for the house's current main dog in
            // the player's own list.
            if (GameData.instance.RoleInfo.DogList != null)
            {
                for (int i = 0; i < GameData.instance.RoleInfo.DogList.Count; i++)
                {
                    protocol.PtCntUserDogInfo myDogInfo = ((protocol.PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[i]);
                    if (myDogInfo.UserDogID == UIHouse.instance.curMainDogInfo.UserDogID)
                    {
                        // Daily reset: if the stored last mating date is not the local game date,
                        // this mating counts as the day's first. The time is stamped and the count
                        // becomes limit − 1. Example: with a limit of 3 and a last mating
                        // yesterday, 2 remain; a second mating on the same day leaves 1.
                        if (DateTime.Parse(myDogInfo.LastCopulationTime).Date != GameTimeManager.instance.Local_Time.Date)
                        {
                            myDogInfo.LastCopulationTime = GameTimeManager.instance.Local_Time.ToString();
                            // The arithmetic is on bytes, so in the default unchecked context a
                            // limit of 0 gives 255, and decrementing 0 also gives 255.
                            myDogInfo.C_TodayLeftCopulationNum = (byte)(copulationTimesDayLimit - 1);
                        }
                        else
                            myDogInfo.C_TodayLeftCopulationNum--;

                        // The record is written back. curMainDogInfo is always replaced, and
                        // curSelectDogInfo is replaced too when it is the same dog, so the UI's
                        // copies agree with the list.
                        GameData.instance.RoleInfo.DogList[i] = myDogInfo;
                        if (UIHouse.instance.curSelectDogInfo.UserDogID == myDogInfo.UserDogID)
                            UIHouse.instance.curSelectDogInfo = myDogInfo;
                        UIHouse.instance.curMainDogInfo = myDogInfo;
                    }
                }
            }

            // Next, the same deduction is made for the visited user's dog that matches the
            // selected dog, which is the partner on the other side.
            if (GameData.instance.VisitUserRoleInfo.DogList != null)
            {
                for (int i = 0; i < GameData.instance.VisitUserRoleInfo.DogList.Count; i++)
                {
                    protocol.PtCntUserDogInfo visitDogInfo = ((protocol.PtCntUserDogInfo)GameData.instance.VisitUserRoleInfo.DogList[i]);
                    // The comparison uses curSelectDogInfo, which the loop above may have just
                    // replaced.
                    if (visitDogInfo.UserDogID == UIHouse.instance.curSelectDogInfo.UserDogID)
                    {
                        if (DateTime.Parse(visitDogInfo.LastCopulationTime).Date != GameTimeManager.instance.Local_Time.Date)
                        {
                            visitDogInfo.LastCopulationTime = GameTimeManager.instance.Local_Time.ToString();
                            visitDogInfo.C_TodayLeftCopulationNum = (byte)(copulationTimesDayLimit - 1);
                        }
                        else
                            visitDogInfo.C_TodayLeftCopulationNum--;

                        GameData.instance.VisitUserRoleInfo.DogList[i] = visitDogInfo;
                        UIHouse.instance.curSelectDogInfo = visitDogInfo;
                    }
                }
            }

            //检测有没有怀孕
            byte gender = 2;
            foreach (protocol.PtCntUserDogInfo dog in GameData.instance.RoleInfo.DogList)
            {
                if (dog.UserDogID == myuserdogid)
                {
                    gender = (byte)dog.Gender;
					break;
                }    
            }

            // A fetation result of 1 means pregnant. Both the player's dog and the mate's dog in
            // the scene get the pregnant state, built from the player's dog's gender.
            if (fetationresult == 1)
            {
                UIHouse.instance.ExceptionWindowShow(DogsGameDefines.COMPULATION_SUCCESS, true);

                if (newGameMain.instance.dogList != null)
                {
                    foreach (newGameMain.SceneDogs dog in newGameMain.instance.dogList)
                    {
                        // A scene dog matches if it is the player's dog under the player's user
                        // ID, or the mate's dog under the mate's user ID.
                        if ((dog.user_ID == GameData.instance.RoleInfo.UserID && dog.dog_ID == myuserdogid) ||
                            (dog.user_ID == mateuserid && dog.dog_ID == mateuserdogid))
                        {
                            AllPetManager petmgr = dog.petManager;
                            if (petmgr != null)
                            {
                                petmgr.CreatePregnantState((int)gender);
                            }
                        }
                    }
                }
            }
            else
            {
                // Any other result shows the failure text, and the scene dogs are left unchanged.
                UIHouse.instance.ExceptionWindowShow(DogsGameDefines.COMPULATION_FAIL, true);
            }
        }


    }

    /**
    *	交配操作成功
    *	@param	myuserdogid	玩家自己小狗ID
    *	@param	targetuserid	目标人物ID
    *	@param	targetuserdogid	目标人物小狗ID
    *	@param	philtregoodsid	催情剂ID
    *	@param	canusecash	是否可以使用Cash，0：不可用，1：可用
    *	@param	consumedCash	实际消费的Cash
    *	@param	fetationresult	怀孕结果,0：未怀孕，1：已经怀孕
    *	@param	fetationlosstimes	怀孕损耗次数
    *	@param	sessionID	会话ID
    */
    public void On_LS2C_DogCopulationOK(int myuserdogid, int targetuserid, int targetuserdogid, int philtregoodsid, byte canusecash, int consumedCash, byte fetationresult, int fetationlosstimes, int sessionID)
    {
        // The loss count is written to Num_1 before OnAnswer, so whoever handles the answer can
        // read it. If no request is pending, the reply is ignored.
        Debuger.Log("On_LS2C_DogCopulationOK-------Times: " + fetationlosstimes);
        if (MyRequestChecker.CurRChecker != null)
        {
            MyRequestChecker.CurRChecker.Num_1 = fetationlosstimes;
            MyRequestChecker.OnAnswer(true, fetationresult);
        }
    }

    /**
    *	交配操作失败
    *	@param	errinfo	错误信息
    *	@param	myuserdogid	玩家自己小狗ID
    *	@param	targetuserid	目标人物ID
    *	@param	targetuserdogid	目标人物小狗ID
    *	@param	philtregoodsid	催情剂ID
    *	@param	canusecash	是否可以使用Cash，可用：1，不可用：0
    *	@param	sessionID	会话ID
    */
    public void On_LS2C_DogCopulationFail(protocol.PtKeyValueInfo errinfo, int myuserdogid, int targetuserid, int targetuserdogid, int philtregoodsid, byte canusecash, int sessionID)
    {
        // A failure passes the raw errinfo.Value to the checker, not the text from ParseInfo.
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    /**
    *	通知小狗流产
    *	@param	myuserdogid	玩家自己小狗ID
    *	@param	sessionID	会话ID
    */
    public void On_LS2C_NotifyDogAbortion(int myuserdogid, int sessionID)
    {
        // An abortion notice removes the object named "FetationInteract", then clears the pregnant
        // state on the scene dog with this ID that belongs to the selected dog's user.
        if (UIHouse.instance != null)
        {
            UnityEngine.Object.Destroy(GameObject.Find("FetationInteract"));
            foreach (newGameMain.SceneDogs dog in newGameMain.instance.dogList)
            {
                if (dog.dog_ID == myuserdogid && dog.user_ID == newGameMain.instance.selectDogManager.user_id)
                {
                    dog.petModel.GetComponent<AllPetManager>().DestroyPregnantState();
                    break;
                }
            }

            // The player's own record is looked up only to build the message. The search stops at
            // the dog with this ID.
            foreach (protocol.PtCntUserDogInfo dog in GameData.instance.RoleInfo.DogList)
            {
                if (dog.UserDogID == myuserdogid)
                {
                    // A text is shown only when the dog's Gender is 2, with the dog's nickname in
                    // place of "{0}".
                    if (dog.Gender == 2)
                    {
                        if (MyExceptionManager.instance != null)
                        {
                            string text = DogsGameDefines.DOG_ME_Abortion.Replace("{0}", dog.NickName.ToString());
                            MyExceptionManager.instance.ShowOneMessageToScreen(text);
                        }
                        else if (MyExceptionManager.instance != null)
                        {
                            string text = DogsGameDefines.DOG_MATE_Abortion.Replace("{0}", dog.NickName.ToString()); ;
                            MyExceptionManager.instance.ShowOneMessageToScreen(text);
                        }
                    }
                    break;
                }
            }
        }
    }

    /**
    *	通知小狗生产
    *	@param	myuserdogid	玩家自己小狗ID
    *	@param	getbabydog	是否获得婴幼儿犬类，0：未获得任何犬类 ;1：获得犬类
    *	@param	sessionID	会话ID
    */
    public void On_LS2C_NotifyDogChildBirth(int myuserdogid, byte getbabydog, int sessionID)
    {
        // A birth notice removes the "FetationInteract" object and clears the pregnant state.
        // Which dog is cleared depends on the current scene.
        if (UIHouse.instance != null && GameData.instance != null)
        {
            UnityEngine.Object.Destroy(GameObject.Find("FetationInteract"));
            //自己的房间
            if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
            {
                foreach (newGameMain.SceneDogs dog in newGameMain.instance.dogList)
                {
                    if (dog.dog_ID == myuserdogid && dog.user_ID == GameData.instance.RoleInfo.UserID)
                    {
                        dog.petModel.GetComponent<AllPetManager>().DestroyPregnantState();
                        break;
                    }
                }
            }

            // In a friend's house, the mate's user and dog IDs are read from the player's record.
            // −1 stays in both if the dog is not found.
            if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
            {
                int fatherid = -1;
                int fatherDogId = -1;

                bool IsMotherDog = false;
                foreach (protocol.PtCntUserDogInfo dog in GameData.instance.RoleInfo.DogList)
                {
                    if (dog.UserDogID == myuserdogid)
                    {
                        fatherDogId = dog.MateUserDogID;
                        fatherid = dog.MateUserID;
						
                        // If the player's dog has Gender 2 and is the selected dog, its state is
                        // cleared through selectDogManager, and the later step that clears the
                        // mate is skipped.
                        if (dog.Gender == 2)
                        {
                            if(dog.UserDogID == newGameMain.instance.selectDogManager.dog_id)
                            {
                                newGameMain.instance.selectDogManager.DestroyPregnantState();
                            }
                            IsMotherDog = true;
                        }
                        break;
                    }
                }

                //明确还没有删除母狗添加的怀孕状态过程
                if (!IsMotherDog && fatherDogId != -1 && fatherid != -1 && fatherid == GameData.instance.VisitUserRoleInfo.UserID)
                {
                    foreach (newGameMain.SceneDogs dog in newGameMain.instance.dogList)
                    {
                        if (dog.dog_ID == fatherDogId && dog.user_ID == fatherid)
                        {
                            dog.petModel.GetComponent<AllPetManager>().DestroyPregnantState();
                            break;
                        }
                    }
                }
            }
        }
    }

    #region 婴幼儿犬类通知功能

    /**
    *	通知婴幼儿犬类丢失
    *	@param	missbabydog	丢失婴幼儿犬类
    *	@param	sessionID	会话ID
    */
    public void On_MS2C_NotifyBabyDogMiss(protocol.PtUserBabyDogInfo missbabydog, int sessionID)
    {

    }

    /**
    *	15分钟未做任何领养选择的操作服务器分派操作失败
    *	@param	errinfo	错误信息
    *	@param	sessionID	会话ID
    */
    public void On_MS2C_TakeInBabyDogFail(protocol.PtKeyValueInfo errinfo, long babyDogID, int sessionID)
    {
        // When taking in a baby dog fails, the server's text is shown if the message manager
        // exists.
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
        }
    }

    /**
    *	15分钟未做任何领养选择的操作服务器分派操作成功
    *	@param	sessionID	会话ID
    */
    public void On_MS2C_TakeInBabyDogOK(long babyDogID, protocol.PtCntUserDogInfo userdog, string onceHasDogBreeds, byte C_HasDogTitle, int sessionID)
    {
        // A successful take-in shows a fixed text. If the nursery is open, the baby is removed and
        // the new dog is added to the player's list.
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.TAKEIN_DOG_SUCCESS);
        }
        if (UINursery.instance != null)
        {
            UINursery.instance.DestroyBaby();
            GameData.instance.RoleInfo.DogList.Add(userdog);
            // Only a dog with State 0 goes into the scene list.
            if (userdog.State == 0)
            {
                // Outside the player's house, only a SceneDogs entry is appended and no model is
                // created here. Inside the house, AddDogInScene is called with the same IDs.
                if (newGameMain.instance.curScene != newGameMain.GameScene._GAMEHOUSE)
                {
                    newGameMain.SceneDogs scene_Dog = new newGameMain.SceneDogs();
                    scene_Dog.dogItemID = userdog.DogItemID;
                    scene_Dog.dog_ID = userdog.UserDogID;
                    scene_Dog.user_ID = GameData.instance.RoleInfo.UserID;
                    scene_Dog.isSelected = false;
                    newGameMain.instance.dogList.Add(scene_Dog);
                }
                else
                {
                    newGameMain.instance.AddDogInScene(userdog.DogItemID, userdog.UserDogID, GameData.instance.RoleInfo.UserID);
                }
            }
        }
        // The refresh runs after every successful take-in, even when the nursery window is absent.
        UINursery.ReFreshAfterTakeInFunction();
    }

    /**
	*	兑换婴幼儿犬类操作失败
	*	@param	errinfo	错误信息
	*	@param	exchangeCode	婴幼儿犬类兑换码
	*	@param	sessionID	会话ID
	*/
    public void On_MS2C_ExchangeBabyDogFail(protocol.PtKeyValueInfo errinfo, string exchangeCode, int sessionID)
    {
        // Failures are logged with both the key and the value before the parsed text is shown.
        Debug.Log("On_MS2C_ExchangeBabyDogFail: " + errinfo.Key + "||: " + errinfo.Value);
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
        }

        // Error key "6" is followed by an offer to buy goods 99009 with gold. The offer text has
        // that item's price in place of "XX".
        if (errinfo.Key == "6")
        {
            //购买道具
            string content = DogsGameDefines.AdoptCat_NoAdoptingCard.Replace("XX", UseORBuyGoodsByID.GetPriceByID(99009));
            UseORBuyGoodsByID.BuyGoodsByID(99009, content, protocol.EnumMoneyType.EMT_Gold);
        }
    }

    /**
	*	兑换婴幼儿犬类操作服务器分派操作成功
	*	@param	exchangeCode	婴幼儿犬类兑换码
	*	@param	userdog			新获得小狗详细信息
	*	@param	sessionID		会话ID
	*/
    public void On_MS2C_ExchangeBabyDogOK(string exchangeCode, protocol.PtCntUserDogInfo userdog, string onceHasDogBreeds, byte C_HasDogTitle, int sessionID)
    {
        // Same steps as a successful take-in, except there is no nursery check, no baby removal
        // and no refresh afterwards.
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.TAKEIN_DOG_SUCCESS);
        }
        GameData.instance.RoleInfo.DogList.Add(userdog);
        if (userdog.State == 0)
        {
            if (newGameMain.instance.curScene != newGameMain.GameScene._GAMEHOUSE)
            {
                newGameMain.SceneDogs scene_Dog = new newGameMain.SceneDogs();
                scene_Dog.dogItemID = userdog.DogItemID;
                scene_Dog.dog_ID = userdog.UserDogID;
                scene_Dog.user_ID = GameData.instance.RoleInfo.UserID;
                scene_Dog.isSelected = false;
                newGameMain.instance.dogList.Add(scene_Dog);
            }
            else
            {
                newGameMain.instance.AddDogInScene(userdog.DogItemID, userdog.UserDogID, GameData.instance.RoleInfo.UserID);
            }
        }
    }

    /**
    *	分派服务器流产操作失败
    *	@param	errinfo	错误信息
    *	@param	myuserdogid	玩家自己小狗ID
    *	@param	targetuserid	目标人物ID
    *	@param	targetuserdogid	目标人物小狗ID
    *	@param	medicinegoodsid	药剂ID
    *	@param	sessionID	会话ID
    */
    public void On_LS2C_DogMedicineAbortionFail(protocol.PtKeyValueInfo errinfo, int myuserdogid, int targetuserid, int targetuserdogid, int medicinegoodsid, int sessionID)
    {
        // A failed abortion-medicine request is only logged, and nothing is shown to the player.
        Debuger.Log("On_LS2C_DogMedicineAbortionFail");
    }

    /**
    *	分派服务器流产操作成功
    *	@param	myuserdogid		玩家自己小狗ID
    *	@param	targetuserid	目标人物ID
    *	@param	targetuserdogid	目标人物小狗ID
    *	@param	medicinegoodsid	药剂ID
    *	@param	sessionID		会话ID
    */
    public void On_LS2C_DogMedicineAbortionOK(int myuserdogid, int targetuserid, int targetuserdogid, int medicinegoodsid, int sessionID)
    {
        // Follows the abortion notice handler, but without the house-window guard and without
        // removing "FetationInteract".
        Debuger.Log("On_LS2C_DogMedicineAbortionOK");
        foreach (newGameMain.SceneDogs dog in newGameMain.instance.dogList)
        {
            if (dog.dog_ID == myuserdogid && dog.user_ID == newGameMain.instance.selectDogManager.user_id)
            {
                dog.petModel.GetComponent<AllPetManager>().DestroyPregnantState();
                break;
            }
        }

        // The message is shown only for the player's dog with this ID and Gender 2, with the
        // nickname in place of "{0}".
        foreach (protocol.PtCntUserDogInfo dog in GameData.instance.RoleInfo.DogList)
        {
            if (dog.UserDogID == myuserdogid)
            {
                if (dog.Gender == 2)
                {
                    if (MyExceptionManager.instance != null)
                    {
                        string text = DogsGameDefines.DOG_ME_Abortion.Replace("{0}", dog.NickName.ToString());
                        MyExceptionManager.instance.ShowOneMessageToScreen(text);
                    }
                    else if (MyExceptionManager.instance != null)
                    {
                        string text = DogsGameDefines.DOG_MATE_Abortion.Replace("{0}", dog.NickName.ToString());
                        MyExceptionManager.instance.ShowOneMessageToScreen(text);
                    }
                }
                break;
            }
        }
    }

    /**
    *	获取婴幼儿犬类列表操作成功
    *	@param	babydoglist		婴幼儿犬类列表
    *	@param	sessionID		会话ID
    */
    public void On_MS2C_GetBabyDogResult(byte hasbabydog, protocol.PtUserBabyDogList babydoglist, int sessionID)
    {
        // The whole list is stored. An empty list sets the current baby ID to −1; otherwise the
        // first entry becomes the current baby.
        Debug.Log("On_MS2C_GetBabyDogResult");
        GameData.instance.BabyDogList = babydoglist;
        if (babydoglist.Count == 0)
        {
            GameData.instance.BabyDogInfo.BabyDogID = -1;
        }
        else
        {
            GameData.instance.BabyDogInfo = ((protocol.PtUserBabyDogInfo)babydoglist[0]);
        }

        // The hint callback runs only if it has been set. The scene changes to the nursery only
        // while UINursery.CanChangeScene is true.
        if (UINursery.HintNotTakeInBabyFunction != null)
            UINursery.HintNotTakeInBabyFunction();
        if (UINursery.CanChangeScene)
        {
            newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMENURSERY);
        }
    }

    #endregion

    #region 春节活动

    /// <summary>
    /// 15分钟未做任何领养选择的操作服务器分派操作失败
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="babyDogID">婴幼儿犬类ID</param>
    /// <param name="sessionID">会话ID</param>
    public void On_MS2C_TakeInDogSoulFail(protocol.PtKeyValueInfo errinfo, long babyDogID, int sessionID)
    {
    }

    /// <summary>
    /// 15分钟未做任何领养选择的操作服务器分派操作成功
    /// </summary>
    /// <param name="babyDogID">婴幼儿犬类ID</param>
    /// <param name="sessionID">会话ID</param>
    public void On_MS2C_TakeInDogSoulOK(long babyDogID, int addDogSoul, int sessionID)
    {
    }

    /// <summary>
    /// 兑换犬魂操作失败
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="exchangeCode">犬魂兑换码</param>
    /// <param name="sessionID">会话ID</param>
    public void On_MS2C_ExchangeDogSoulFail(protocol.PtKeyValueInfo errinfo, string exchangeCode, int sessionID)
    {
    }

    /// <summary>
    /// 兑换犬魂操作服务器分派操作成功
    /// </summary>
    /// <param name="exchangeCode">犬魂兑换码</param>
    /// <param name="sessionID">会话ID</param>
    public void On_MS2C_ExchangeDogSoulOK(string exchangeCode, int addDogSoul, int sessionID)
    {
    }

    #endregion

}
