/*
 * Payment result codes, numbered from 0 and read from the leading number of each OnPayResult
 * message.
 */
namespace CalneTia {
    // 支付结果码(与Java端回传的数字一致)
    public enum PayResultCode
    {
        Success,
        Failed,
        Cancel,
        ConsumeSuccess
    }
}
