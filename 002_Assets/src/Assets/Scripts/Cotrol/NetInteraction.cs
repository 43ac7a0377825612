/*
 * Handles the server's replies and pushes for interaction requests: going to the park or home,
 * walking a dog, visiting another user's home and fetching another user's data. It is reached
 * through one shared instance that is created on first use. Most go, walk and end-visit handlers
 * only log. A visit arrives in steps: step 1 starts the loading screen and stores the visited role
 * in GameData, step 3 stores that user's dogs, and the final step picks the friend house or
 * backyard scene from GameData.Visit_Behaviour. Other-user data also comes in parts, and the final
 * packet routes it by its requestfor key.
 */
using UnityEngine;

public class NetInteraction : protocol.InteractionProto.ClientRequest.IReceiveRequest
{
    private static NetInteraction sInstance = null;

    /// <summary>
    /// Builds the instance on the first read and returns that same object on every later read.
    /// </summary>
    public static NetInteraction instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetInteraction();
            }
            return sInstance;
        }
    }

    public NetInteraction()
    {
    }

    /// <summary>
    /// Role info from RequestSomeUserDataOK_Send1. It is kept until SendOver, which attaches
    /// mTargetdoglist to it.
    /// </summary>
    protocol.PtCntUserRoleInfo mRoleInfo;

    /// <summary>
    /// Dog list from RequestSomeUserDataOK_Send3. It is held until SendOver joins it to mRoleInfo.
    /// </summary>
    protocol.PtCntUserDogList mTargetdoglist;

    #region IReceiveRequest 成员

    public void On_LS2C_GoParkFail(protocol.PtKeyValueInfo errinfo, int followuserdogid, int sessionID)
    {

    }

    public void On_LS2C_GoParkOK(protocol.EnumRoleActState actState, int currUserDogID, int visitedUserID, byte isReturnVisit, int sessionID)
    {

    }

    public void On_LS2C_GoHomeFail(protocol.PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("On_LS2C_GoHomeFail");
    }

    public void On_LS2C_GoHomeOK(protocol.EnumRoleActState actState, int currUserDogID, int visitedUserID, byte isReturnVisit, int sessionID)
    {
        Debuger.Log("On_LS2C_GoHomeOK");
    }

    public void On_LS2C_WalkDogFail(protocol.PtKeyValueInfo errinfo, int followuserdogid, int sessionID)
    {
        Debuger.Log("On_LS2C_WalkDogFail  ");
    }

    public void On_LS2C_WalkDogOK(protocol.EnumRoleActState actState, int currUserDogID, int visitedUserID, byte isReturnVisit, int sessionID)
    {
        Debuger.Log("On_LS2C_WalkDogOK");
    }
    /// <summary>
    /// 访问一个用户家园失败
    /// </summary>
    public void On_LS2C_VisitFriendFail(protocol.PtKeyValueInfo errinfo, int followuserdogid, int visiteduserid, byte isreturnvisit, short forcommentid, int sessionID)
    {
        Debuger.Log("On_LS2C_VisitFriendFail  " + ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
    }
    /// <summary>
    /// 结束访问一个用户家园失败
    /// </summary>
    public void On_LS2C_EndVisitFriendFail(protocol.PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("On_LS2C_EndVisitFriendFail");
    }
    /// <summary>
    /// 结束访问一个用户家园成功
    /// </summary>
    public void On_LS2C_EndVisitFriendOK(protocol.EnumRoleActState actState, int currUserDogID, int visitedUserID, byte isReturnVisit, int sessionID)
    {
        Debuger.Log("On_LS2C_EndVisitFriendOK");
    }
    /// <summary>
    /// 访问一个用户家园成功--服务器主动推送这个包（第1步）
    /// </summary>
    public void On_LS2C_VisitFriendOK_Send1(int visiteduserid, int loadguid, protocol.PtCntUserRoleInfo userrole, int sessionID)
    {
        // The loading controller is only present in some scenes, so the loading screen starts only
        // when it exists.
        if (LoadingLevelControl.instance != null)
        {
            LoadingLevelControl.instance.StartToLoading();
        }
        // Later steps and the visit scene read the visited user's role from GameData.
        GameData.instance.VisitUserRoleInfo = userrole;
    }
    /// <summary>
    /// 访问一个用户家园成功--服务器主动推送这个包（第3步）
    /// </summary>
    public void On_LS2C_VisitFriendOK_Send3(int visiteduserid, int loadguid, byte orderid, protocol.PtCntUserDogList doglist, int sessionID)
    {
        // GameData turns this part into the visited user's dog list; step 1 has already stored the
        // role.
        GameData.instance.GetVisitUserDogsList(doglist);
    }
    /// <summary>
    /// 访问一个用户家园成功--服务器主动推送这个包（第4步）
    /// </summary>
    public void On_LS2C_VisitFriendOK_SendOver(int followuserdogid, int visiteduserid, byte isreturnvisit, short forcommentid, int loadguid,
        byte todayCopulationTimes, byte todayMateCopulationTimes, int sessionID)
    {
        Debuger.Log("On_LS2C_VisitFriendUserOK_SendOver");
        // Runs only when the current level is friendshouse. If the selected dog's user_id equals
        // the player's own UserID, nothing is selected. Otherwise VisitFriendsDogID is selected.
        if(Application.loadedLevelName=="friendshouse")
        {
            //如果加载的时候是自己家则不作任何操作
            if (newGameMain.instance.selectDogManager.user_id == GameData.instance.RoleInfo.UserID) { }
            else
            {
                //选中被访问家狗
                newGameMain.instance.SetSelectPet(newGameMain.instance.VisitFriendsDogID, GameData.instance.RoleInfo.UserID);
            }
        }
        //如果进去了好友家屋，且处于通常状态
        if (GameData.instance.Visit_Behaviour == VISIT_BEHAVIOUR.nothing || GameData.instance.Visit_Behaviour == VISIT_BEHAVIOUR.NotFriend_House)
        {
            // The two house states clear winPremier before switching scenes. A Visit_Behaviour
            // value outside the four checked here leaves the scene unchanged.
            GameData.instance.winPremier = false;
            newGameMain.instance.ChangeGameScene(newGameMain.GameScene._FRIENDSHOUSE);
        }
        //如果进去了好友后院，且处于通常状态
        else if (GameData.instance.Visit_Behaviour == VISIT_BEHAVIOUR.Friend_BackYard
            || GameData.instance.Visit_Behaviour == VISIT_BEHAVIOUR.NotFriend_BackYard)
        {
            // Both backyard states switch scenes without touching winPremier.
            newGameMain.instance.ChangeGameScene(newGameMain.GameScene._FRIENDSBACKYARD);
        }
    }
    /// <summary>
    /// 有用户访问的推送
    /// </summary>
    /// <param name="visitedlog">访问记录</param>
    public void On_LS2C_HaveUserVisit(protocol.PtCntUserVisitedLogInfo visitedlog, int sessionID)
    {
    }

    #region 请求别人的部分数据回复 -4.6

    public void On_LS2C_RequestSomeUserDataFail(protocol.PtKeyValueInfo errinfo, string requestfor, protocol.PtIntList targetuserlist, int sessionID)
    {
        Debuger.Log("On_LS2C_RequestSomeUserDataFail");
        // The error text comes from errinfo.Value through ServerLanguageInfoConfig.ParseInfo and
        // is shown only while UIHouse exists; otherwise it is only logged.
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
        }
    }
    /// <summary>
    /// RequestSomeUserData后服务器推送
    /// </summary>
    public void On_LS2C_RequestSomeUserDataOK_Send1(int targetuserid, int loadguid, protocol.PtCntUserRoleInfo targetuserrole, int sessionID)
    {
        Debuger.Log("On_LS2C_RequestSomeUserDataOK_Send1");
        // It is not used here. SendOver reads it once the dog list has also arrived.
        mRoleInfo = targetuserrole;
    }
    /// <summary>
    /// RequestSomeUserData后服务器推送
    /// </summary>
    public void On_LS2C_RequestSomeUserDataOK_Send3(int targetuserid, int loadguid, byte orderid, protocol.PtCntUserDogList targetdoglist, int sessionID)
    {
        // The dog count is logged ahead of the tag, for example
        // "3On_LS2C_RequestSomeUserDataOK_Send3".
        Debuger.Log(targetdoglist.Count + "On_LS2C_RequestSomeUserDataOK_Send3");
        mTargetdoglist = targetdoglist;
    }
    /// <summary>
    /// RequestSomeUserData后服务器推送
    /// </summary>
    public void On_LS2C_RequestSomeUserDataOK_Send8(int targetuserid, int loadguid, byte orderid, protocol.PtCntUserVisitedLogList targetvisitedloglist, int sessionID)
    {
        // The visited log list is not stored, so no requestfor case can use it.
        Debuger.Log("On_LS2C_RequestSomeUserDataOK_Send8");
    }

    public void On_LS2C_RequestSomeUserDataOK_SendOver(int targetuserid, int loadguid, string requestfor, int sessionID)
    {
        Debuger.Log("...On_LS2C_RequestSomeUserDataOK_SendOver..."+requestfor);
        if (UIHouse.instance != null)
        {
            // The connecting wait is closed before the switch, so it closes for every requestfor
            // value, including unknown ones.
            UIHouse.instance.OPCloseConectingWaiting(false, true);
        }
        // requestfor names the consumer of the data. An unmatched key does nothing beyond closing
        // the wait. For example, "OtherVisitorInfo" puts the combined role into GameData and then
        // refreshes the player info.
        switch (requestfor)
        {
            case "TapPhotoViemInfo":
                if (UIHouse.instance != null)
                {
                    // This relies on Send1 and Send3 for this request having arrived first. The
                    // fields are never reset, so they hold whatever the last parts set.
                    mRoleInfo.DogList = mTargetdoglist;
                    UIHouse.instance.GetRoleInfoFromSever(mRoleInfo);
                }
                break;
            case "ChatOneNeedVipSign":
                    if (UIChatBroad.instance != null)
                    {
                        mRoleInfo.DogList = mTargetdoglist;
                        UIChatBroad.instance.SetIconSign(mRoleInfo);
                    }
                break;
            case "OtherVisitorInfo":
                {
                    mRoleInfo.DogList = mTargetdoglist;
                    // Must be stored before SetPlayerInfo, which reads the visitor from GameData.
                    GameData.instance.VisitUserRoleInfo = mRoleInfo;
                    InfoExChange.instance.SetPlayerInfo();
                    break;
                }
        }
    }
    #endregion
    #endregion
}
