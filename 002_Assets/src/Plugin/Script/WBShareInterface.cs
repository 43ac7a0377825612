/*
 * Passes the SMS content to the native iOS function only when running on iPhone; on other
 * platforms SendSMS returns without sending anything.
 */
using System.Runtime.InteropServices;
using UnityEngine;

/*
 * iOS原生接口: 发短信, 结果回调 InviteSendMsgSuccess / SendMsgNotSupport
 * 其他平台上没有这个原生接口.
 */
public static class WBShareInterface
{
    [DllImport("__Internal")]
    private static extern void _SendSMS(string content);

    public static void SendSMS(string content)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _SendSMS(content);
        }
    }
}
