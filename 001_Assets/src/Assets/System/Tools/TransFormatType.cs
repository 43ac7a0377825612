/// <summary>
/// 时间格式化的类型
/// </summary>
public enum TransFormatType
{
    Event = 0,      //活动时间
}
