/*
 * Wraps four native iOS functions, each behind a check for the iPhone player, so on any other
 * platform every call returns without effect. Functions imported from __Internal are linked into
 * the iOS app itself, so they exist only there.
 */
using System.Runtime.InteropServices;
using UnityEngine;

/*
 * iOS原生接口: 发邮件, 去评分, 退出游戏, 注册远程推送(推送token回调 PluginAgent.SendNoticationToken)
 * 其他平台上没有这些原生接口.
 */
public static class VersionInterface
{
    [DllImport("__Internal")]
    private static extern void _SendEmail(string address);
    [DllImport("__Internal")]
    private static extern void _Mark(string url);
    [DllImport("__Internal")]
    private static extern void _Exit();
    [DllImport("__Internal")]
    private static extern void _RegisterRemoteNotification();

    public static void SendEmail(string address)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _SendEmail(address);
        }
    }

    public static void Mark(string url)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _Mark(url);
        }
    }

    /// <summary>
    /// Only acts on iPhone; other platforms keep running after this call.
    /// </summary>
    public static void Exit()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _Exit();
        }
    }

    public static void RegisterRemoteNotification()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _RegisterRemoteNotification();
        }
    }
}
