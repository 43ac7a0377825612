/// <summary>
/// 家具交互的数据类型
/// </summary>
public enum EnumDataType
{
	ENUM_DATATYPE_NULL = 0,
	ENUM_DATATYPE_FURNI_POINT = 1,	//家具上的点
}
