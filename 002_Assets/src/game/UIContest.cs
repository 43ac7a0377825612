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
        if (instance == this)
            instance = null;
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
