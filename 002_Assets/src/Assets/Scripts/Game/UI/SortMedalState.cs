/// <summary>
/// 排行奖牌的显示状态
/// </summary>
public enum SortMedalState
{
    My = 0,         //自己
    Friend = 1,     //好友
}
