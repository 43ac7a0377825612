/// <summary>
/// 军械库签到的方式
/// </summary>
public enum ClanSignMOODType
{
    MOODTYPE_ACTIVITY = 0,  //免费签到
    MOOHTYPE_GOLD = 1,      //付费签到
}
