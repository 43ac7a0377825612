/*
 * Serves as a persistent bridge between the game and the native plugin managers. Start loads the
 * share, purchase, ads and more-game plugins and subscribes to their result events. GoPay routes a
 * purchase by platform and language, either directly or through a native channel dialog that calls
 * back into OnSelectPayView. The result handlers turn outcomes into on-screen messages and server
 * calls, and close the UI's connecting wait. It also handles banner ads, push tokens, local
 * notifications and the Android back key.
 */
using CalneTia;
using System;
using System.Collections.Generic;
using UnityEngine;

public class PluginAgent : MonoBehaviour
{
    static PluginAgent instance;
    public static PluginAgent Instance
    {
        // If no instance is cached, a new GameObject named PluginAgent is created and kept across
        // scene loads. AddComponent runs Awake at once, so the plugin system is set up before the
        // instance is returned.
        get
        {
            if (instance == null)
            {
                GameObject obj = new GameObject("PluginAgent");
                instance = obj.AddComponent<PluginAgent>();
                DontDestroyOnLoad(obj);
            }

            return instance;
        }
    }

	/// <summary>
	/// Holds the item from GoPay so OnSelectPayView, called later by the native dialog, knows what
	/// to buy.
	/// </summary>
	DiamondInfo mDiamond;

	void Awake()
	{
        // Runs before Start, so the plugin system is ready when the individual plugins load.
        PluginUtils.InitPluginSystem();
	}

    void Start ()
    {
		ShareManager.Instance.LoadSharePlugin();
		PurchaseManager.Instance.LoadIAPPlugin();
        UnityAdsAgent.Instance.Init();
		AdsManager.Instance.LoadAdsPlugin();
        MoreGameApi.Instance.Init();
        // Handlers are attached only here, so results that arrive before this object's Start has
        // run are not handled.
        NetControl.instance.netbase.EnterGameOKEvent += HandleEnterGameOKEvent;

        PurchaseManager.Instance.OnPayResultEvent += ProcessPayResult;
        PurchaseManager.OnRequestOrderHasCompletedEvent += OnRequestOrderHasCompleted;

        ShareManager.Instance.OnShareResultEvent += ProcessShareResult;

        AdsManager.Instance.OnPlayerGetPointsResultEvent += ProcessPlayerGetPointsResult;
        AdsManager.Instance.RequestAdsContentResultEvent += ProcessRequestAdsContentResult;

        NotificationSetup();
    }

    void HandleEnterGameOKEvent()
    {
        // Registers for remote notifications once the server confirms entry into the game.
        VersionInterface.RegisterRemoteNotification();
    }

    void Update()
    {
        // On Android, Escape is the back key; it asks the Android activity to exit the game.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            PluginUtils.UnityActivity.Call("exitGame");
        }
    }

    public void Init()
    {
    }

	/// <summary>
	/// Only Android starts a payment here: with Chinese as the language, the user picks a channel
	/// in a native dialog; otherwise PM_Google is used directly.
	/// </summary>
	public void GoPay(DiamondInfo info)
	{
		Debuger.Log("GoPay");
		mDiamond = info;
		if (Application.platform == RuntimePlatform.Android)
		{
			if (LocalizationManager.LanguageSign == LocalizationManager.LanguageType.Chinese)
			{
				ShowSelectPayChannelView();
			}
			else
			{
				StartPay(PayMode.PM_Google, info);
			}
		}
	}

	private void ShowSelectPayChannelView()
	{
        // The dialog receives this object's name and the method name, so the chosen mode comes
        // back as a string to OnSelectPayView.
        PluginUtils.UnityActivity.Call("showSelectPayChannelDialog", name, "OnSelectPayView");
	}

    public void ProcessMissedOrder()
    {
        
        // Skipped in the editor. On Android only non-Chinese languages recover PM_Google orders,
        // and on iPhone the PM_Apple orders are recovered.
        if (Application.isEditor)
            return;
        if (Application.platform == RuntimePlatform.Android)
        {
            if (LocalizationManager.LanguageSign != LocalizationManager.LanguageType.Chinese)
            {
                PurchaseManager.Instance.GooglePayProcessMissedOrder(DogsGameDefines.GOOGLE_PAY_VERIFY_URL);
            }
        }
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            PurchaseManager.Instance.ProcessMissedOrder(PayMode.PM_Apple);
    }

    public void OnSelectPayView(string mode)
    {
        // Unrecognised strings are ignored; "Cancel" closes the connecting wait only on Android or
        // in the editor.
        switch (mode)
        {
            case "Ali":
                StartPay(PayMode.PM_Alipay, mDiamond);
                break;
            case "Aibei":
                StartPay(PayMode.PM_Aibei, mDiamond);
                break;
            case "Cancel":
                CloseConnectingView(RuntimePlatform.Android);
                break;
        }
        
    }

	private void StartPay(PayMode mode, DiamondInfo info)
	{
		string productID = string.Empty;
		string feedbackUrl = string.Empty;
		CalneTia.RequestTransactionOrder requestOrderParams = null;
		// The order request uses the tied account name if one exists, while PayInfo.gameAccount
		// below always uses the login name.
		string userName = GameData.instance.HasTieAccount ? GameData.instance.ViewTieAccount() : GameData.instance.AccountInfo.LoginName;


		// PM_Apple sends no order request; each other mode takes its own product ID and feedback
		// URL. A mode not listed leaves the product ID empty and the request null.
		switch (mode)
		{
			case PayMode.PM_Apple:
				productID = info.ProductID;
		        requestOrderParams = null;
				break;
			case PayMode.PM_Alipay:
				productID = info.ProductID_Ali;
				feedbackUrl = DogsGameDefines.ALI_PAY_URL;
				requestOrderParams = new CalneTia.RequestTransactionOrder(NetControl.instance.netbase.Dog_gameID, NetControl.instance.netbase.Dog_zoneID, productID, userName, info.Price.ToString(), feedbackUrl, "2");
				break;
			case PayMode.PM_Google:
				productID = info.ProductID;
				feedbackUrl = DogsGameDefines.GOOGLE_PAY_URL;
				requestOrderParams = new CalneTia.RequestTransactionOrder(NetControl.instance.netbase.Dog_gameID, NetControl.instance.netbase.Dog_zoneID, productID, userName, info.Price.ToString(), feedbackUrl, null);
				break;
			case PayMode.PM_Aibei:
				productID = info.ProductID_Aibei;
				feedbackUrl = DogsGameDefines.AIBEI_PAY_URL;
				requestOrderParams = new CalneTia.RequestTransactionOrder(NetControl.instance.netbase.Dog_gameID, NetControl.instance.netbase.Dog_zoneID, productID, userName, info.Price.ToString(), feedbackUrl, null);
				break;
		}

		PayInfo tempInfo = new PayInfo();
		tempInfo.productID = productID;
		tempInfo.zoneID = NetControl.instance.netbase.Dog_zoneID;
		tempInfo.gameAccount = GameData.instance.AccountInfo.LoginName;
		tempInfo.gameID = NetControl.instance.netbase.Dog_gameID;
		tempInfo.gameUserID = GameData.instance.RoleInfo.UserID.ToString();
		tempInfo.productName = string.Empty;
		tempInfo.productPrice = info.Price.ToString();
		// The order request (null for PM_Apple) is handed over before the payment starts.
		PurchaseManager.Instance.SetRequestOrderMethod(requestOrderParams);
		PurchaseManager.Instance.PayByMode(tempInfo, mode);
	}

	private void CloseConnectingView(RuntimePlatform platform)
	{
		// The wait is closed only in the editor or on the given platform, and on both the house
		// and kennel UIs when they exist.
		if (Application.isEditor || Application.platform == platform)
		{
			if (UIHouse.instance != null)
				UIHouse.instance.OPCloseConectingWaiting();
			if (UIKennel.instance != null)
				UIKennel.instance.OPCloseConectingWaiting();
		}
	}

    void OnRequestOrderHasCompleted(bool requestOK)
    {
        Debuger.Log("OnRequestOrderHasCompleted");
        // A failed order request shows an error and closes the wait on Android.
        if (!requestOK)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.REQUEST_ORDER_FAILED);
            CloseConnectingView(RuntimePlatform.Android);
        }
    }

	void ProcessPayResult(CalneTia.PayResultCode result, string msg)
	{
		Debuger.Log("ProcessPayResult, msg : " + msg + ", result : " + result.ToString());
		switch (result)
		{
			case CalneTia.PayResultCode.Success:
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    // On iPhone a successful msg is expected to be "id,data"; the server purchase
                    // call is made only when both parts are non-empty.
                    string[] parseResult = msg.Split(',');
                    Debuger.Log("id is " + parseResult[0] + ", data is " + parseResult[1]);
                    if (!string.IsNullOrEmpty(parseResult[0]) && !string.IsNullOrEmpty(parseResult[1]))
                    {
                        NetControl.instance.netbase.BuyCashOnApple(parseResult[0], parseResult[1]);
                    }
                }
                if (Application.platform == RuntimePlatform.Android)
                {
                    MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.BUY_DIAMOND_SUCCESS);
                }
                // After success, cancel or failure, the connecting wait is closed for the current
                // platform.
                CloseConnectingView(Application.platform);
              							
				break;
			case CalneTia.PayResultCode.Cancel:
			    CloseConnectingView(Application.platform);
				break;
			case CalneTia.PayResultCode.Failed:
			    // Known failure texts are matched by substring to specific messages; other
			    // failures show nothing but still close the wait.
			    if (msg.Contains("can't pay"))
			    {
			        MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.CANNOT_BUY);
			    }
			    else if(msg.Contains("billing setup failed"))
			    {
			        MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.GOOGLEPLAY_SETUP_FAILED);
			    }
				else if (msg.Contains("Cannot connect to iTunes Store"))
				{
				    MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.CANNOT_CONNECT_TO_ITUNES_STORE);
				}
				else if (msg.Contains("get product info fail") || msg.Contains("request product info failed"))
				{
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.GET_PRODCUT_INFO_FAIL);
				}
 			    CloseConnectingView(Application.platform);
				break;
			case CalneTia.PayResultCode.ConsumeSuccess:
				break;
			default:
				break;
		}
	}

	public void ShowBannerAds()
	{
        // No banner is shown when MemberExpireTime is set and either the VIP flag is positive or
        // the expiry is later than the local game time. Example: an empty expiry with C_IsVip 0
        // falls through to show the AdsAdmob banner.
        if (!string.IsNullOrEmpty(GameData.instance.RoleInfo.MemberExpireTime))
        {
            if (GameData.instance.RoleInfo.C_IsVip > 0 || DateTime.Parse(GameData.instance.RoleInfo.MemberExpireTime) > GameTimeManager.instance.Local_Time)
            {
                return;
            }
        }

		Dictionary<string, string> paramters = new Dictionary<string, string>();
		paramters["AdsType"] = "1";
		if (GameData.instance != null && GameData.instance.RoleInfo.C_IsVip == 0)
		{
			AdsManager.Instance.ShowAds(paramters, AdsMode.AdsAdmob);
		}
	}

	public void HideBannerAds()
	{
		Debuger.Log("HideBannerAds");
		// Sends the same AdsType parameter as ShowBannerAds, with no VIP check.
		Dictionary<string, string> paramters = new Dictionary<string, string>();
		paramters["AdsType"] = "1";
		AdsManager.Instance.HideAds(paramters, AdsMode.AdsAdmob);
	}

	void ProcessPlayerGetPointsResult(string adType, int points)
	{
		// Points earned from an ad are forwarded to the server together with the ad type.
		NetControl.instance.netbase.CntGiveAdScore(points, adType);
	}

	void ProcessRequestAdsContentResult(bool result)
	{
	    // A failed ad request shows a retry message when the exception manager exists; the wait
	    // closes either way.
	    if (!result && MyExceptionManager.instance != null)
	    {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.RetryWhenAdsNotShow);
	    }
	    CloseConnectingView(Application.platform);
	}

	void ProcessShareResult(ShareResultCode result)
	{
		switch (result)
		{
			// A successful share shows a message and reports the shared photo to the server; the
			// invite results only show messages, and the other results are silent.
			case ShareResultCode.Success:
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.SHARE_PIC_SUCCESS);
				NetControl.instance.netbase.SharePhoto();
				break;
			case ShareResultCode.Failed:
				break;
			case ShareResultCode.Cancel:
				break;
			case ShareResultCode.ShareoNotExist:
				break;
			case ShareResultCode.NoFriends:
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.INVITE_NO_FRIENDS_FAIL);
				break;
			case ShareResultCode.NoUninstalledApp:
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.INVITE_NO_UNINSTALL_APP_FRIENDS_FAIL);
				break;
			case ShareResultCode.SendSuccessfully:
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.Friend_Invite_Send_Show_Note);
				break;
            case ShareResultCode.SendRequestNumMore:
                break;
			default:
				break;
		}
	}

	public void SendNoticationToken(string token)
	{
		// Sends the push token to the server together with the current language text.
		NetControl.instance.netbase.SetIosNotifyPush(token, LocalizationManager.GetLanguageTypeText());
	}

	public void CloseNoticationToken(string token)
	{
		// Turns off push notifications on the server.
		NetControl.instance.netbase.CloseIosNotifyPush();
	}

    private void NotificationSetup()
    {
        Dictionary<string, int> notifcation = GameData.instance.Notification;
        // Each entry in GameData's Notification becomes a local notification from its key and
        // value, on Android only; on other platforms the loop does nothing.
        foreach (KeyValuePair<string, int> kvp in notifcation)
        {
            if (UnityEngine.Application.platform == RuntimePlatform.Android)
            {
                AndroidInterface.MakeNotification(kvp.Key, kvp.Value);
            }
        }
    }

    public void Report()
    {

    }
}
