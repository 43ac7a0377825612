/// <summary>
/// 返回栈的记录类
/// </summary>
public class BackInfo
{
    //区分界面，做不同的处理
    public int BackID;
}
