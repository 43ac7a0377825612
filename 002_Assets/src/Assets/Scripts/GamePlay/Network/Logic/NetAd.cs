/*
 * Lazily created singleton whose handler for the ad list result only logs the provider, index,
 * success byte and list count.
 */
using protocol;
using UnityEngine;

/// <summary>
/// 广告列表的回复（AdProto，NetBase.GetAdList 的结果）
/// </summary>
public class NetAd : protocol.AdProto.ClientRequest.IReceiveRequest
{
    private static NetAd sInstance;
    public static NetAd instance
    {
        get
        {
            if (sInstance == null)
            {
                // Created on first access and never replaced afterwards.
                sInstance = new NetAd();
            }
            return sInstance;
        }
    }

    public void On_ADS2C_GetAdListResult(string adProvider, byte idx, byte success, PtAdList result, int sessionID)
    {
        Debuger.Log("On_ADS2C_GetAdListResult " + adProvider + " " + idx + " " + success + " " + result.Count);
    }
}
