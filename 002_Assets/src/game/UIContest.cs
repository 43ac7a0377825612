/*
 * Awake publishes the component as the static instance, and OnDestroy clears it. OpenTurnplate
 * stores the prize group in GameData and builds the turnplate window under this object. The two
 * private handlers then either ask the server for the draw result or load the street scene.
 * ChangeState only logs the reward fields, which must be filled before it runs.
 */
using UnityEngine;

/// <summary>
/// 比赛场景(_GAMECONTEST)的界面控制: 回合状态和比赛结束后服务器给的奖励
/// 只在比赛场景中存在, 其他场景 instance 为 null
/// </summary>
public class UIContest : MonoBehaviour
{
    public enum CONTEST_ROUND
    {
        BONUS = 0,      //胜利, 显示奖励
        FAIL,           //失败
    }

    public static UIContest instance;

    public bool StartCheck = false;     //已发出比赛结果, 等待服务器确认
    public int ObtainGoldNum;           //获得金币
    public int ObtainHeartExp;          //获得经验
    public int ObtainMaturityNum;       //获得成熟度
    public int ObtainScore;             //获得积分(街道挑战)
    public int ObtainTrophyNum;         //奖杯变化
    public int ReturnSceneType;         //比赛后返回的场景: 1 挑战赛(家), 2 街道, 3 抢劫(家)

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        // Clears the reference only if no newer UIContest has replaced it.
        if (instance == this)
            instance = null;
    }

    /// <summary>  街道挑战后服务器给了抽奖库: 打开幸运转盘, 转盘的开始和返回向上发消息到这里 </summary>
    public void OpenTurnplate(int groupID)
    {
        // Set before the window is built, because ApplyTurnplateToServer reads it back from
        // GameData.
        GameData.instance.TurnplateGroupID = groupID;
        GameObject turnplate = HelperTool.NewGameObject("New Prefab/MainHouseUI/Turnplate Window");
        turnplate.transform.parent = transform;
        // GetOrAddComponent adds no second manager if the prefab already has one.
        turnplate.GetOrAddComponent<TurnplateGameManager>();
    }

    /// <summary>  转盘开始转: 向服务器要这个抽奖库的结果 (NetStreet.On_LS2C_LuckyDrawOK 让转盘停下) </summary>
    void ApplyTurnplateToServer()
    {
        NetControl.instance.netbase.LuckyDraw(GameData.instance.TurnplateGroupID);
    }

    /// <summary>  转盘返回: 回到街道, 从挑战前的房子开始 (StreetManager.StartChallengeStreetDog) </summary>
    void ExitSceneForStreet()
    {
        // The loading screen starts before the scene change is requested.
        LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMESTREET);
    }

    public void ChangeState(CONTEST_ROUND round)
    {
        switch (round)
        {
            case CONTEST_ROUND.BONUS:
                Debuger.Log("Contest win, gold:" + ObtainGoldNum + " exp:" + ObtainHeartExp + " maturity:" + ObtainMaturityNum
                    + " score:" + ObtainScore + " trophy:" + ObtainTrophyNum);
                break;
            case CONTEST_ROUND.FAIL:
                Debuger.Log("Contest fail, gold:" + ObtainGoldNum + " exp:" + ObtainHeartExp);
                break;
        }
    }
}
