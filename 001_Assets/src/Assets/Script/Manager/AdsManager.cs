/*
 * Connects Unity to an ad channel on the Android side. On Android, calls go to the Unity activity
 * through PluginUtils, and replies come back as strings to the public On... methods, which raise
 * C# events. On other platforms ShowAds answers at once with "0", so RequestAdsContentResultEvent
 * listeners get false. Daily watch counts per channel come from the server: GetWatchADCount asks
 * for them, GetWatchADCountOK stores them, and WatchADOK reports a finished view. The
 * CntAddAdCountOK reply to that report triggers a fresh count query.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using CalneTia;

/*
 * 广告: 广告由Java端的广告渠道显示, 结果回调 OnRequestAdsContentResult / OnPlayerGetPointsResult.
 * 看广告的次数由服务器记录. 没有广告渠道的平台上广告一律没有准备好.
 */
public class AdsManager : MonoBehaviour
{
    public delegate void PlayerGetPointsResult(string adType, int points);
    public event PlayerGetPointsResult OnPlayerGetPointsResultEvent;

    public delegate void RequestAdsContentResult(bool result);
    public event RequestAdsContentResult RequestAdsContentResultEvent;

    //商城里各广告渠道的看广告条目
    public Dictionary<string, GameObject> FreeStrengthCollection = new Dictionary<string, GameObject>();

    //各广告渠道今天已看的次数和每天的上限
    private Dictionary<string, int> todayWatchCount = new Dictionary<string, int>();
    private Dictionary<string, int> dayWatchLimit = new Dictionary<string, int>();

    private static AdsManager s_Instance;

    /// <summary>
    /// Created on first access as a GameObject named "AdsManager" that survives scene loads;
    /// s_Instance is assigned only here.
    /// </summary>
    public static AdsManager Instance
    {
        get
        {
            if (s_Instance == null)
            {
                GameObject obj = new GameObject("AdsManager");
                GameObject.DontDestroyOnLoad(obj);
                s_Instance = obj.AddComponent<AdsManager>();
            }

            return s_Instance;
        }
    }

    public void LoadAdsPlugin()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Passes this GameObject's name, "AdsManager" when created by Instance, to the Java
            // initAds call.
            PluginUtils.UnityActivity.Call("initAds", name);
        }
    }

    public void ShowAds(AdsMode mode)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            ShowAds(new Dictionary<string, string>(), mode);
        }
        else
        {
            // Without an ad channel this reports "no ad" synchronously, so handlers must be
            // subscribed before ShowAds is called.
            OnRequestAdsContentResult("0");
        }
    }

    public void ShowAds(Dictionary<string, string> paramters, AdsMode mode)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            PluginUtils.UnityActivity.Call("showAds", mode.ToString(), PluginUtils.CreateJavaDictionaryObject(paramters));
        }
    }

    public void HideAds(Dictionary<string, string> paramters, AdsMode mode)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            PluginUtils.UnityActivity.Call("hideAds", mode.ToString(), PluginUtils.CreateJavaDictionaryObject(paramters));
        }
    }

    /*
     * 查询积分墙的积分, 结果回调 OnPlayerGetPointsResult
     */
    public void QueryPoints(AdsMode mode)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            PluginUtils.UnityActivity.Call("queryPoints", mode.ToString());
        }
    }

    public void GetWatchADCount(string channelType)
    {
        NetControl.instance.netbase.GetCntAdCount(channelType);
    }

    /// <summary>
    /// Only today's count and the daily limit are kept; totalAddCount is not stored.
    /// </summary>
    public void GetWatchADCountOK(string channelType, int totalAddCount, int todayAddCount, int dayTimesLimit)
    {
        todayWatchCount[channelType] = todayAddCount;
        dayWatchLimit[channelType] = dayTimesLimit;
    }

    public bool CanContinueToWatchAds(string channelType)
    {
        // A channel whose counts have not arrived yet is allowed. Otherwise, with today 3 and
        // limit 3 this returns false, and with today 2 it returns true.
        if (!todayWatchCount.ContainsKey(channelType))
        {
            return true;
        }
        return todayWatchCount[channelType] < dayWatchLimit[channelType];
    }

    /*
     * 广告看完, 向服务器记一次
     */
    public void WatchADOK(string channelType)
    {
        NetControl.instance.netbase.CntAddAdCount(channelType);
    }

    public void CntAddAdCountOK(string channelType, int awardCash)
    {
        Debuger.Log("CntAddAdCountOK : " + channelType + ", award cash : " + awardCash);
        // Queries the counts again after each recorded view, so CanContinueToWatchAds sees the new
        // number once GetWatchADCountOK runs.
        GetWatchADCount(channelType);
    }

    /*
     * 广告内容请求结果回调 "1" 有广告, 其他没有
     */
    public void OnRequestAdsContentResult(string msg)
    {
        if (RequestAdsContentResultEvent != null)
        {
            // Only the exact string "1" gives true; "true" or " 1" give false.
            RequestAdsContentResultEvent(msg == "1");
        }
    }

    /*
     * 积分回调 "广告类型;积分"
     */
    public void OnPlayerGetPointsResult(string msg)
    {
        Debuger.Log("OnPlayerGetPointsResult : " + msg);

        try
        {
            // For "video;50" the type is "video" and the points are 50. A message without ';' or
            // with a non-numeric second part throws, which is logged here, and no event fires.
            string[] str_arr = msg.Split(';');
            int points = int.Parse(str_arr[1]);
            if (OnPlayerGetPointsResultEvent != null)
            {
                OnPlayerGetPointsResultEvent(str_arr[0], points);
            }
        }
        catch (Exception ex)
        {
            Debuger.LogWarning("OnPlayerGetPointsResult Exception : " + ex.Message);
        }
    }
}
