/// <summary>
/// 货币类型
/// </summary>
public static class FundsType
{
    public const int GoldCoin = 0;  //金币
}
