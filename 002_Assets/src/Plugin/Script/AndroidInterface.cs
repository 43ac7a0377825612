/*
 * Calls the Android activity's makeNotification method with the text and delay, only when running
 * on Android; elsewhere MakeNotification does nothing.
 */
using CalneTia;
using UnityEngine;

/*
 * Android原生接口: 本地通知
 */
public static class AndroidInterface
{
    /*
     * delay 秒后发出一条内容为 text 的本地通知
     */
    public static void MakeNotification(string text, int delay)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            PluginUtils.UnityActivity.Call("makeNotification", text, delay);
        }
    }
}
