/*
 * Sends share and logout requests from game code to per-network share plugins and turns their
 * result messages back into a C# event. Callers go through the lazily created Instance and call
 * LoadSharePlugin to load and configure the Weibo and WeiXin plugins. After that, ShareByMode or
 * LogoutByMode take a ShareMode that picks which stored plugin gets the request. Results arrive as
 * strings in OnShareResult, which parses a code and raises OnShareResultEvent for subscribers.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using CalneTia;

public class ShareManager : MonoBehaviour
{
    public delegate void ShareResult(ShareResultCode result);
    /// <summary>
    /// Raised only from OnShareResult, and only when the message parses.
    /// </summary>
    public event ShareResult OnShareResultEvent;

    private static ShareManager s_Instance;
    private ProtocolShare weibo;
    private ProtocolShare twitter;
    private ProtocolShare weixin;
    private ProtocolShare facebook;

    private static bool bDebug = false;

    public static ShareManager Instance
    {
        get
        {
            // Created on first access on a new GameObject kept across scene loads, so the created
            // instance and the plugins it holds persist between scenes.
            if (s_Instance == null)
            {
                GameObject obj = new GameObject("ShareManager");
                GameObject.DontDestroyOnLoad(obj);
                s_Instance = obj.AddComponent<ShareManager>();

            }

            return s_Instance;
        }

    }

    public void LoadSharePlugin()
    {
        // The plugin is looked up by the enum's name. A null result leaves that network
        // unconfigured, and later share or logout calls for it do nothing.
        this.weibo = (ProtocolShare)PluginManager.Instance.LoadPlugin(ShareMode.ShareWeibo.ToString());
        if (this.weibo != null)
        {
            Dictionary<string, string> developerInfo = new Dictionary<string, string>();

            developerInfo["WeiboAppKey"] = "YOUR_WEIBO_APP_KEY";
            developerInfo["WeiboRedirectUrl"] = "http://redirect.example/weibo";
            weibo.SetDebugMode(bDebug);
            weibo.ConfigDeveloperInfo(developerInfo);
        }

        this.weixin = (ProtocolShare)PluginManager.Instance.LoadPlugin(ShareMode.ShareWeiXin.ToString());
        if (weixin != null)
        {
            Dictionary<string, string> developerInfo = new Dictionary<string, string>();

            developerInfo["WeiXinAppID"] = "YOUR_WEIXIN_APP_ID";
            weixin.SetDebugMode(bDebug);
            weixin.ConfigDeveloperInfo(developerInfo);
        }
    }

    public void ShareByMode(ShareInfo info, ShareMode mode)
    {
        // Rejected only when both text and image path are empty; either one alone is enough to go
        // on.
        if (string.IsNullOrEmpty(info.msg) && string.IsNullOrEmpty(info.imagePath))
        {
            PluginUtils.OutputLog("ShareManager", "share info is wrong.");
            return;
        }

        ProtocolShare curProtocol = null;
        switch (mode)
        {
            case ShareMode.ShareWeibo:
                curProtocol = weibo;
                break;
            case ShareMode.ShareWeiXin:
                curProtocol = weixin;
                break;
            case ShareMode.ShareTwitter:
                curProtocol = twitter;
                break;
            case ShareMode.ShareFacebook:
                curProtocol = facebook;
                break;
            default:
                break;
        }

        Dictionary<string, string> shareInfo = new Dictionary<string, string>();
        shareInfo["SharedText"] = info.msg;
        shareInfo["SharedImagePath"] = info.imagePath;
        // Modes whose plugin field is null, such as ones LoadSharePlugin never sets, are dropped
        // here without a log.
        if (curProtocol != null)
        {
            curProtocol.Share(shareInfo);
        }
    }

    public void LogoutByMode(ShareMode mode)
    {

        ProtocolShare curProtocol = null;
        switch (mode)
        {
            case ShareMode.ShareWeibo:
                curProtocol = weibo;
                break;
            case ShareMode.ShareWeiXin:
                curProtocol = weixin;
                break;
            case ShareMode.ShareFacebook:
                curProtocol = facebook;
                break;
            case ShareMode.ShareTwitter:
                curProtocol = twitter;
                break;
            default:
                break;
        }

        if (curProtocol != null)
        {
            curProtocol.Logout();
        }
    }

    /*
     * 分享结果回调
     */
    public void OnShareResult(string msg)
    {
        Debuger.Log("OnShareResult : " + msg);

        try
        {
            // The message is read as semicolon-separated fields with the result code second, e.g.
            // "share;1" gives code 1. A missing second field, a non-number or a null message
            // throws and is logged below instead of raising the event.
            string[] str_arr = msg.Split(';');
            ShareResultCode result = (ShareResultCode)int.Parse(str_arr[1]);
            if (OnShareResultEvent != null)
            {
                OnShareResultEvent(result);
            }
        }
        catch (Exception ex)
        {
            Debuger.LogWarning("OnShareResult Exception : " + ex.Message);
            Debuger.LogWarning(ex.StackTrace);
        }
    }
}
