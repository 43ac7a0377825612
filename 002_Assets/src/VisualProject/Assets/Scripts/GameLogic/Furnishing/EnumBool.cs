/// <summary>
/// byte表示的bool
/// </summary>
public enum EnumBool
{
	IB_NO = 0,
	IB_YES = 1,
}
