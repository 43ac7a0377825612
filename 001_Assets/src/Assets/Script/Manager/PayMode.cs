// 支付渠道
public enum PayMode
{
    PM_Apple,
    PM_Google,
    PM_Alipay,
    PM_Aibei,

    /// <summary>
    /// Alias with the same value as PM_Apple, so ToString may return either name.
    /// </summary>
    ApplePayMode = PM_Apple
}
