/// <summary>
/// 教程触发的类型
/// </summary>
public enum Enum_tutorial_type
{
    VISIT_CHANGE_CLEAN_AREA = 0,    //拜访时切换到清洁区
}
