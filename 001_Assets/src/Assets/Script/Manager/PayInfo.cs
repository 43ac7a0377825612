// 一次支付的商品和玩家信息
public class PayInfo
{
    public string productID;
    public string productName;
    /// <summary>
    /// The price stays a string and is sent to the Java side unchanged.
    /// </summary>
    public string productPrice;
    public string gameID;
    public string zoneID;
    public string gameAccount;
    public string gameUserID;
}
