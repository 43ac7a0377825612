/// <summary>
/// 钱袋的保护状态
/// </summary>
public enum WallectProtectState
{
    outProtect = 0,     //不在保护中
    inProtect = 1,      //保护中
}
