/*
 * Connects Unity to a payment channel on the Android side. PayByMode packs a PayInfo, plus any
 * RequestTransactionOrder set earlier through SetRequestOrderMethod, into a string dictionary and
 * hands it to the activity's payForProduct. Replies arrive as strings at OnPayResult and
 * OnRequestOrderResult, which raise OnPayResultEvent and the static
 * OnRequestOrderHasCompletedEvent. On other platforms PayByMode reports Failed at once through the
 * same OnPayResult path, and the remaining calls do nothing.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using CalneTia;

/*
 * 内购: 支付由Java端的支付渠道完成, 结果回调 OnPayResult / OnRequestOrderResult.
 * 没有支付渠道的平台上支付一律失败(未支付).
 */
public class PurchaseManager : MonoBehaviour
{
    public delegate void PayResult(PayResultCode result, string msg);
    public event PayResult OnPayResultEvent;

    public delegate void RequestOrderResult(bool requestOK);
    /// <summary>
    /// Static, so it can be subscribed without going through Instance.
    /// </summary>
    public static event RequestOrderResult OnRequestOrderHasCompletedEvent;

    private static PurchaseManager s_Instance;
    /// <summary>
    /// Stays in use for every later PayByMode call until replaced; while null, only the PayInfo
    /// fields are sent.
    /// </summary>
    private RequestTransactionOrder requestOrder;

    public static PurchaseManager Instance
    {
        get
        {
            if (s_Instance == null)
            {
                GameObject obj = new GameObject("PurchaseManager");
                GameObject.DontDestroyOnLoad(obj);
                s_Instance = obj.AddComponent<PurchaseManager>();
            }

            return s_Instance;
        }
    }

    public void LoadIAPPlugin()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            PluginUtils.UnityActivity.Call("initIAP", name);
        }
    }

    /*
     * 需要先向支付服务器请求订单的渠道设置订单参数, 苹果支付为null
     */
    public void SetRequestOrderMethod(RequestTransactionOrder order)
    {
        requestOrder = order;
    }

    public void PayByMode(PayInfo info, PayMode mode)
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            // Builds for example "1;can't pay, no pay channel on WindowsEditor", which OnPayResult
            // parses into Failed plus the text.
            OnPayResult((int)PayResultCode.Failed + ";can't pay, no pay channel on " + Application.platform);
            return;
        }

        Dictionary<string, string> payInfo = new Dictionary<string, string>();
        payInfo["productID"] = info.productID;
        payInfo["productName"] = info.productName;
        payInfo["productPrice"] = info.productPrice;
        payInfo["gameID"] = info.gameID;
        payInfo["zoneID"] = info.zoneID;
        payInfo["gameAccount"] = info.gameAccount;
        payInfo["gameUserID"] = info.gameUserID;
        // Only userName, price, feedbackUrl and extra come from the order. The gameID, zoneID and
        // productID sent are always the PayInfo values.
        if (requestOrder != null)
        {
            payInfo["userName"] = requestOrder.userName;
            payInfo["price"] = requestOrder.price;
            payInfo["feedbackUrl"] = requestOrder.feedbackUrl;
            payInfo["extra"] = requestOrder.extra;
        }
        // The channel is named by mode.ToString(), for example "PM_Google".
        PluginUtils.UnityActivity.Call("payForProduct", mode.ToString(), PluginUtils.CreateJavaDictionaryObject(payInfo));
    }

    /*
     * 服务器已验证订单, 通知支付渠道结束这笔交易
     */
    public void ValidateOrderOK(PayMode mode, string productID)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            PluginUtils.UnityActivity.Call("validateOrderOK", mode.ToString(), productID);
        }
    }

    /*
     * 处理未完成的订单
     */
    public void ProcessMissedOrder(PayMode mode)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            PluginUtils.UnityActivity.Call("processMissedOrder", mode.ToString());
        }
    }

    public void GooglePayProcessMissedOrder(string verifyUrl)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Calls the same Java method as ProcessMissedOrder, but with the Google channel fixed
            // and the verify URL as an extra argument.
            PluginUtils.UnityActivity.Call("processMissedOrder", PayMode.PM_Google.ToString(), verifyUrl);
        }
    }

    /*
     * 支付结果回调 "结果码;信息"
     */
    public void OnPayResult(string msg)
    {
        Debuger.Log("OnPayResult : " + msg);

        try
        {
            // Splitting into at most two parts keeps any ';' inside the message: "2;a;b" gives
            // Cancel and "a;b". A message with no ';' gets an empty text.
            string[] str_arr = msg.Split(new char[] { ';' }, 2);
            // The number is cast without a range check, so "7" yields an unnamed code instead of
            // an exception. A non-numeric code throws; it is logged and no event is raised.
            PayResultCode result = (PayResultCode)int.Parse(str_arr[0]);
            if (OnPayResultEvent != null)
            {
                OnPayResultEvent(result, str_arr.Length > 1 ? str_arr[1] : string.Empty);
            }
        }
        catch (Exception ex)
        {
            Debuger.LogWarning("OnPayResult Exception : " + ex.Message);
            Debuger.LogWarning(ex.StackTrace);
        }
    }

    /*
     * 请求订单结果回调 "1" 成功, 其他失败
     */
    public void OnRequestOrderResult(string msg)
    {
        Debuger.Log("OnRequestOrderResult : " + msg);
        if (OnRequestOrderHasCompletedEvent != null)
        {
            // Only the exact string "1" counts as success.
            OnRequestOrderHasCompletedEvent(msg == "1");
        }
    }
}
