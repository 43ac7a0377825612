/*
 * Holds one challenge match's setup: the match ID, which of the player's own dogs fight, and the
 * opponent's ID, level, gender, icon, name and dog details.
 */
using protocol;

/// <summary>
/// 挑战赛(擂台/街道挑战)的对战信息: 由 AskPremierOK/AskRobOK/AskStreetFightOK 填写, 比赛场景和 PremierOver 读取
/// </summary>
public class CTBattleInfo
{
    public long PremierID;              //挑战赛ID
    public int DstUserID;               //对手用户ID
    public PtIntList SrcUserDogList;    //自己出战的小狗ID(0~3 顺序)
    public PtCntUserDogList DstUserDogList;  //对手小狗详细信息
    public int DstLevel;                //对手等级
    public int DstGender;               //对手性别
    public string DstIcon;              //对手头像
    public string DstRoleName;          //对手名字

    /// <summary>
    /// Sets all eight fields in one call, so a reused instance keeps nothing from an earlier match.
    /// </summary>
    public void Init(long premierID, int dstUserID, PtIntList srcUserDogList, PtCntUserDogList dstUserDogList, int dstLevel, int dstGender, string dstIcon, string dstRoleName)
    {
        PremierID = premierID;
        DstUserID = dstUserID;
        SrcUserDogList = srcUserDogList;
        DstUserDogList = dstUserDogList;
        DstLevel = dstLevel;
        DstGender = dstGender;
        DstIcon = dstIcon;
        DstRoleName = dstRoleName;
    }
}
