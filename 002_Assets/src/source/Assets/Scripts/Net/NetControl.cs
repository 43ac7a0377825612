/*
 * Keeps one long-lived network controller alive across scenes: it owns the NetBase connection,
 * services it every frame, and fetches the game server address over HTTP before a connection is
 * allowed. On phones, startup waits for network reachability and then requests a default-server
 * index, followed by the server list. Each outcome is recorded in GetNewServerIP, which
 * ConnectAgent and FindMyPassWord read before doing anything. Boolean flags such as
 * Check_NetworkIP, Check_GameNotice, Check_GameHelp and FindPassWord are cleared while a request
 * is in flight and set again on failure, so polling in Update retries. Start must run before
 * Update, because Init creates netbase.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CalneTia.MiniJSON;
using protocol;


public class NetControl : MonoBehaviour
{

    
    /// <summary>
    /// Replaced by Init on every Start and by ReStartGame, so other code should read it through
    /// this component rather than keep its own reference.
    /// </summary>
    public NetBase netbase;
    public bool Check_GameHelp = true;

    public PtCntUserRoleInfo RoleInfo;
    public PtCntUserInfo AccountInfo;


    public bool choosedog = false;

   
    /// <summary>
    /// Address state read by ConnectAgent and FindMyPassWord: 0 means nothing has been fetched, 1
    /// means a fetch is pending or must be retried, 2 means the version was rejected, and 3 means
    /// LAST_GAME_NETWORK_IP is ready to connect to.
    /// </summary>
    private byte GetNewServerIP;
    private string GamePhoneType;
    private byte GameLanguage;
    /// <summary>
    /// While true, CheckNetworkSituation polls reachability once a second; the fetch and failure
    /// paths set it again to force a retry.
    /// </summary>
    private bool mCheck_NetworkSituation;
    private float checktime;

    /// <summary>
    /// Allows GetSeverIP_Port to start a server-list fetch. It is cleared while the list request
    /// runs, so a second request cannot overlap it.
    /// </summary>
    private bool Check_NetworkIP;
    private bool Check_GameNotice;
    /// <summary>
    /// Platform tag that selects the server-list URL in GetServerListInfo and is posted as CntType.
    /// </summary>
    String GAME_APPLY_NEW_LAP_TYPE = String.Empty;
    private bool FindPassWord = true;
    /// <summary>
    /// Set by ConnectAgent when the address is still being fetched; Update connects as soon as
    /// GetNewServerIP reaches 3.
    /// </summary>
    private bool AutoLink = false;
    public bool StartCheckNI = false;

    private static NetControl sInstance = null;
    public static NetControl instance
    {
        get
        {
            // Found lazily by the object name "Net_Control". If no such object exists, this
            // returns null and the lookup is repeated on the next access.
            if (sInstance == null)
            {
                GameObject netObject = GameObject.Find("Net_Control");
                if (netObject != null)
                {
                    sInstance = netObject.GetComponent<NetControl>();
                }
            }
            return sInstance;
        }
    }
    
    void Start()
    {
        // Only fills the singleton when the lazy lookup has not already done so; an existing
        // instance is left in place.
        if (sInstance == null)
        {
            sInstance = this.gameObject.GetComponent<NetControl>();
        }
        // Order matters: Init creates netbase, which StartCheckNIInit writes to, and
        // NetworkSituationInit arms the polling that Update relies on.
        Init();
        NetworkSituationInit();
        StartCheckNIInit();
    }
    void Update()
    {
        // Messages are processed only while connected, but checkUpdate runs every frame regardless
        // of the connection state.
        if (netbase.netstate == NetState.Connect)
        {
            netbase.update();
        }
        netbase.checkUpdate();

        CheckNetworkSituation();

        CheckNIForStartUpdate();

        CheckSleepToConnectAgent();

        // Completes a deferred ConnectAgent request once the address fetch has stored a usable IP,
        // and then clears the request so the connection is attempted only once.
        if (AutoLink && GetNewServerIP == 3)
        {
            this.netbase.ConnectPolicy(DogsGameDefines.LAST_GAME_NETWORK_IP,843);
            AutoLink = false;
        }
    }
    void Init()
    {
        choosedog = false;
        netbase = new NetBase();       
        RoleInfo = new PtCntUserRoleInfo();       
        AccountInfo = new PtCntUserInfo();
        // Keeps this object, and therefore the connection, alive across scene loads.
        GameObject.DontDestroyOnLoad(this.gameObject);
    }

    #region 网络通讯

    public void ConnectAgent()
    {
        // Nothing is connected unless the state is 3. In states 0 and 2 the user sees a message;
        // in state 1 a reachable network queues AutoLink and an unreachable one shows the link
        // message.
        switch (GetNewServerIP)
        {
            case 0:
                Debuger.Log("ConnectAgent : 0");
                //线路正在获取中 
                UILogin.instance.OpenCloseReturnInfoWindow(true, false, DogsGameDefines.LOGIN_CHECK_NETWORK_LINK);
                break;
            case 1:
                Debuger.Log("ConnectAgent : 1");
                if (Application.internetReachability == NetworkReachability.NotReachable)
                {
                    UILogin.instance.OpenCloseReturnInfoWindow(true, false, DogsGameDefines.LOGIN_CHECK_NETWORK_LINK);
                }
                else
                {
                    AutoLink = true;
                }
                //线路正在获取中 或 网络检测有问题
                break;
            case 2:
                //版本错误
                Debuger.Log("ConnectAgent : 2");
                UILogin.instance.OpenCloseReturnInfoWindow(true, false, DogsGameDefines.NETWORK_RETURN_WRONG_VERSION);
                break;
            case 3:
                //使用调度器
			Debuger.Log("ConnectAgent : 3, IP : "+DogsGameDefines.LAST_GAME_NETWORK_IP + ", Port : " + DogsGameDefines.GamePort);
                this.netbase.ConnectPolicy(DogsGameDefines.LAST_GAME_NETWORK_IP, 843);

                break;
        }

    }
    private void CheckSleepToConnectAgent()
    {
		// The flag is consumed before the coroutine starts, so one flag set by netbase schedules
		// exactly one delayed reconnect.
		if (this.netbase.SleepToConnectFlag)
		{
			this.netbase.SleepToConnectFlag = false;
			StartCoroutine(WaiteConnectAgent());
		}
    }

    private IEnumerator WaiteConnectAgent()
    {
        // Waits three seconds before netbase reconnects.
        yield return new WaitForSeconds(3);
        this.netbase.SleepToConnectAgent();
    }
    #endregion

    #region 服务器网络状况检测  &&  代理服务器信息获取


    private bool Check_NetworkSituation
    {
        get
        {
            return mCheck_NetworkSituation;
        }

        set
        {
            mCheck_NetworkSituation = value;
        }

    }
    
    private void NetworkSituationInit()
    {

        // Maps the UI language to the code posted with notice and help requests: English sends 1,
        // Other_Language sends 3, and every other language sends 2.
        if (LocalizationManager.LanguageSign == LocalizationManager.LanguageType.English)
        {
            GameLanguage = 1;
        }
        else if (LocalizationManager.LanguageSign == LocalizationManager.LanguageType.Other_Language)
        {
            GameLanguage = 3;
        }
        else
        {
            GameLanguage = 2;
        }
        // Phones start in state 0 and have to fetch their address. Every other platform goes
        // straight to state 3 with the built-in GAME_NETWORK_PATH.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            this.GetNewServerIP = 0;
            this.Check_NetworkIP = true;
            this.GamePhoneType = "DogCartoon";
            GAME_APPLY_NEW_LAP_TYPE = "IosDogCartoon";
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            this.GetNewServerIP = 0;
            this.Check_NetworkIP = true;
            this.GamePhoneType = "DogCartoon";
            GAME_APPLY_NEW_LAP_TYPE = "AndDogCartoon";
        }
        else
        {
            this.GamePhoneType = "DogCartoon";

            GAME_APPLY_NEW_LAP_TYPE = "AndDogCartoon";

            this.Check_NetworkIP = true;
            this.GetNewServerIP = 3;

            SetIPPath(DogsGameDefines.GAME_NETWORK_PATH, DogsGameDefines.GamePort);
        }
        // In the scene named "LoadingLevel" the method returns here, so reachability polling and
        // the notice fetch are not armed.
        if (Application.loadedLevelName == "LoadingLevel")
        {
            return;
        }
        AutoLink = false;
        this.Check_NetworkSituation = true;
        this.Check_GameNotice = true;
        // Starting at 1.0 lets the first CheckNetworkSituation pass the one-second threshold on
        // its first frame instead of waiting a full second.
        this.checktime = 1.0f;
    }

    public void SetIPPath(String serverpath, Int16 port)
    {
        // Stores the address that ConnectPolicy and the URL rewriting both use.
        DogsGameDefines.LAST_GAME_NETWORK_IP = serverpath;
        DogsGameDefines.LAST_GAME_PORT = port;
        ServerAddAdptionSetting(serverpath);
    }

    private void ServerAddAdptionSetting(String serverpath)
    {
        // Each URL contains "XXXX" as a placeholder for the server path. After the first call
        // replaces it, later calls find no placeholder and leave these URLs unchanged.
        DogsGameDefines.LAST_GAME_FINDPASSWORD_PATH = DogsGameDefines.LAST_GAME_FINDPASSWORD_PATH.Replace("XXXX", serverpath);
        DogsGameDefines.GAME_PAYPAL_BUY_URL = DogsGameDefines.GAME_PAYPAL_BUY_URL.Replace("XXXX", serverpath);
        DogsGameDefines.GOOGLE_PAY_VERIFY_URL = DogsGameDefines.GOOGLE_PAY_VERIFY_URL.Replace("XXXX", serverpath);
        DogsGameDefines.GOOGLE_PAY_URL = DogsGameDefines.GOOGLE_PAY_URL.Replace("XXXX", serverpath);
        DogsGameDefines.ALI_PAY_URL = DogsGameDefines.ALI_PAY_URL.Replace("XXXX", serverpath);
        DogsGameDefines.AIBEI_PAY_URL = DogsGameDefines.AIBEI_PAY_URL.Replace("XXXX", serverpath);
     }

    /// <summary>
    /// Accumulates frame time and acts at most once per second. While the network is unreachable
    /// the flag stays set, so the check repeats every second until a connection appears.
    /// </summary>
    private void CheckNetworkSituation()
    {
        if (Check_NetworkSituation)
        {
            checktime += Time.deltaTime;
            if (checktime > 1.0f)
            {
                checktime = 0.0f;
                if (Application.internetReachability != NetworkReachability.NotReachable)
                {
                    // Address and notice fetches start only in the InitGame scene. In any other
                    // scene the check is still consumed without fetching anything.
                    switch (newGameMain.instance.curScene)
                    {
                        case newGameMain.GameScene.InitGame: //初始化游戏
                                
                            GetSeverIP_Port();
                            GetGameNotice();
                            break;
                    }

                    Check_NetworkSituation = false;
                    checktime = 1.0f;
                }


            }
        }
    }

    private void GetSeverIP_Port()
    {
        // The fetch runs only in the editor and on phones. Because the editor also runs the
        // non-phone branch of NetworkSituationInit, the editor fetches the list even though it
        // already starts in state 3.
        if (Application.isEditor || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            if (Check_NetworkIP)
            {
                // Marks the fetch as pending, so a ConnectAgent call made in the meantime queues
                // AutoLink instead of failing.
                GetNewServerIP = 1;
                this.GetServerList();
            }
        }
    }

    /// <summary>
    /// 网络通信Serer
    /// </summary>
    public void GetServerList()
    {
        StartCoroutine(GetCurServerList());
    }
    /// <summary>
    /// 现获取更新Server地址再获取对应的聊天室默认Server以及Server列表
    /// </summary>
    /// <returns></returns>
    private IEnumerator GetCurServerList()
    {
        // Posts the literal body "server". The reply is URL-escaped JSON with a "Result" code and
        // a "DownAddr" value.
        WWW www = new WWW(DogsGameDefines.REQUEST_GAME_UPDATE_URL, ASCIIEncoding.UTF8.GetBytes("server"));
        yield return www;
        if(string.IsNullOrEmpty(www.error))
        {

            String response = WWW.UnEscapeURL(www.text);

            Dictionary<string, object> result = Json.Deserialize(response) as Dictionary<string, object>;
            if (result == null)
            {
                if (MyExceptionManager.instance != null)
                {
                    MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.GET_GAME_DEFAULT_SERVER_INDEX_FAIL);
                }
                // A reply that does not parse as a JSON object ends the coroutine after showing
                // the message, and no retry flags are set.
                yield break;
            }
            string resultCode = (string)result["Result"];

            Debuger.Log("response : " + response);
            if (resultCode.Equals("OK"))
            {
                // The default server has to be stored before the server list is fetched, because
                // the list handling selects its current item from that default.
                ChooseServerItem.SetGameServerDefaultSelectOptions((string)result["DownAddr"]);
                StartCoroutine(GetServerListInfo());
            } 
            else
            {
                // A non-"OK" result sets the same retry flags as a transport error, so the next
                // reachability poll fetches again.
                this.Check_NetworkIP = true;
                this.Check_NetworkSituation = true;
                GetNewServerIP = 1;
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.GET_GAME_DEFAULT_SERVER_INDEX_FAIL);
            }
        }
        else
        {
            this.Check_NetworkIP = true;
            this.Check_NetworkSituation = true;
            GetNewServerIP = 1;
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.GET_GAME_DEFAULT_SERVER_INDEX_FAIL);
        }
    }

    /// <summary>
    /// 直接获取需要的IP和端口
    /// </summary>
    /// <returns></returns>
    private IEnumerator GetServerListInfo()
    {
        String loginServerURL = String.Empty;

        // Only the two known platform tags pick a URL; any other tag leaves loginServerURL empty.
        switch (GAME_APPLY_NEW_LAP_TYPE)
        {
            //android  google play
            case "AndDogCartoon":
                loginServerURL = DogsGameDefines.Game_LOGIN_SERVER_LIST;
                break;

            //ios AppStore
            case "IosDogCartoon":
                loginServerURL = DogsGameDefines.Game_LOGIN_SERVER_LIST_CH;
                break;

        }

        
        WWWForm form = new WWWForm();
        form.AddField("CntType", GAME_APPLY_NEW_LAP_TYPE);
        // The client version is sent so the server can reject outdated clients with a reply of
        // "0".
        form.AddField("CntVersion", "1.5.2");

        
        WWW www = new WWW( loginServerURL, form);

        // Cleared before yielding, so a poll that runs while the request is in flight cannot start
        // a second fetch.
        this.Check_NetworkIP = false;
        yield return www;

        if (www.error == null)
        {
            // A reply of exactly "0" means the version was refused. State 2 is permanent because
            // this path sets no retry flags.
            if (www.text == "0")
            {
                //版本错误  
                this.GetNewServerIP = 2;
                MyRequestChecker.OnAnswer(false, null);
                if (UILogin.instance != null)
                {
                    UILogin.instance.OpenCloseReturnInfoWindow(true, false, DogsGameDefines.NETWORK_RETURN_WRONG_VERSION);
                }
            }
            else
            {
                MyRequestChecker.OnAnswer(true, WWW.UnEscapeURL(www.text));
                // Any other reply is taken as the unescaped server list. The list chooses the
                // current server, which is then pushed to the login UI if both exist.
                ChooseServerItem.SetNewerstServer(WWW.UnEscapeURL(www.text));

                if (ChooseServerItem.CurChooseServerItem != null && UILogin.instance != null)
                {
                    UILogin.instance.SetServerChoice(ChooseServerItem.CurChooseServerItem);
                }

                GetNewServerIP = 3;
            }
            
        }
        else
        {
            this.Check_NetworkIP = true;
            this.Check_NetworkSituation = true;
            // A transport error re-arms reachability polling and the fetch flag. The next
            // successful poll repeats the whole chain, starting with the default-server index.
            GetNewServerIP = 1;//获取失败 重新获取

			Debuger.Log(www.error);
            MyRequestChecker.OnAnswer(false, null);
        }
    }

    /// <summary>
    /// Fetches a single address whose reply text has the form "host:port". For example, "h:7000"
    /// stores LAST_GAME_NETWORK_IP = "h" and LAST_GAME_PORT = 7000, and then rewrites the service
    /// URLs with "h".
    /// </summary>
    private IEnumerator GetCurSeverInfo()
    {
        Debuger.Log("GetCurSeverInfo");
        WWWForm form = new WWWForm();
        form.AddField("CntType", GAME_APPLY_NEW_LAP_TYPE);
        form.AddField("CntVersion", "1.5.2");

        String urlforIP = String.Empty;

        // The tags checked here are the two "Cn" tags, so the platform tags set in
        // NetworkSituationInit lead to the EN address URL.
        if(GAME_APPLY_NEW_LAP_TYPE == "AndDogCn" || GAME_APPLY_NEW_LAP_TYPE == "IosDogCn")
        {
            urlforIP = DogsGameDefines.GAME_LOGIN_ADDR_PROT_CH;
        }
        else
        {
            urlforIP = DogsGameDefines.GAME_LOGIN_ADDR_PROT_EN;
        }

        WWW www = new WWW(urlforIP, form);

        this.Check_NetworkIP = false;
        yield return www;

        if (www.error == null)
        {
            if (www.text == "0")
            {
                //版本错误  
                this.GetNewServerIP = 2;
                UILogin.instance.OpenCloseReturnInfoWindow(true, false, DogsGameDefines.NETWORK_RETURN_WRONG_VERSION);
            }
            else
            {
                String[] iplist = WWW.UnEscapeURL(www.text).Split(':');
                DogsGameDefines.LAST_GAME_NETWORK_IP = iplist[0];
                DogsGameDefines.LAST_GAME_PORT = Convert.ToInt16(iplist[1]);

               
                GetNewServerIP = 3;

                ServerAddAdptionSetting(DogsGameDefines.LAST_GAME_NETWORK_IP);
            }
        }
        else
        {
            this.Check_NetworkIP = true;
            this.Check_NetworkSituation = true;
            GetNewServerIP = 1;//获取失败 重新获取
			
			Debuger.Log(www.error);
        }
    }
    #endregion

    #region 获取游戏公告
    
    private void GetGameNotice()
    {
         if (Check_GameNotice)
         {
             StartCoroutine(GetCurGameNotice());
         }
    }

    private IEnumerator GetCurGameNotice()
    {
        WWWForm form = new WWWForm();
        // The SvrIP and SvrPort form fields carry the platform name and the language code rather
        // than an address.
        form.AddField("SvrIP", GamePhoneType);
        form.AddField("SvrPort", GameLanguage);

        WWW www = new WWW(DogsGameDefines.GAME_BROAD_PATH, form);

        // Cleared before the request, so GetGameNotice starts the download at most once until this
        // flag is set again.
        this.Check_GameNotice = false;
        yield return www;
        if (www.error == null && www.text != null )
        {

            // An empty reply is ignored, and the broadcast content is set only when the login UI
            // exists.
            if (www.text.Length > 0 && UILogin.instance != null)
            {
                UILogin.instance.SetBroadContent(www.text);
            }
        }
        else
        {
            // A failed download re-arms reachability polling, which leads to another pass through
            // CheckNetworkSituation.
            this.Check_GameHelp = true;
            this.Check_NetworkSituation = true;
        }
    }
  

    #endregion

    #region 游戏帮助



    public void GetGameHelp()
    {
        if (Check_GameHelp)
        {
            StartCoroutine(GetCurGameHelp());
        }
    }

    private IEnumerator GetCurGameHelp()
    {
        WWWForm form = new WWWForm();
        form.AddField("SvrIP", GamePhoneType);
        form.AddField("SvrPort", GameLanguage);

        WWW www = new WWW(DogsGameDefines.GAME_HELP_ADDR_PROT_URL, form);

        // The false value blocks a second help request while this one is in flight. It is set back
        // to true after the reply whatever the outcome, so the user can ask again.
        this.Check_GameHelp = false;
        yield return www;
        if (www.error == null && www.text != null && www.text.Length > 0 && UIGameSupport.instance != null)
        {
            UIGameSupport.instance.HelpShow(www.text);
        }

        this.Check_GameHelp = true;

        if (UIHouse.instance != null)
        {
            // Closes the house screen's waiting indicator even when the help download failed.
            UIHouse.instance.OPCloseConectingWaiting(false, false);
        }

    }

    #endregion

    #region 密码找回

    public void FindMyPassWord(String acc)
    {
        if (FindPassWord)
        {
            // A recovery request is sent only once the address is known and no other recovery
            // request is pending; otherwise the user is told the link is not ready.
            if (this.GetNewServerIP == 3)
            {
                StartCoroutine(GetCurPassworde(acc));

                if (MyExceptionManager.instance != null)
                {
                    MyExceptionManager.instance.OPCloseConectingWaiting(true);
                }
            }
            else
            {
                if (UILogin.instance != null)
                {
                    UILogin.instance.OpenCloseReturnInfoWindow(true, false, DogsGameDefines.LOGIN_CHECK_NETWORK_LINK);
                }
            }
        }
    }
    private IEnumerator GetCurPassworde(String acc)
    {
        WWWForm form = new WWWForm();
        form.AddField("Account", acc);

        // This path has already had its "XXXX" placeholder replaced by ServerAddAdptionSetting
        // through SetIPPath or the address fetch.
        String path = DogsGameDefines.LAST_GAME_FINDPASSWORD_PATH;
        WWW www = new WWW(path, form);

        this.FindPassWord = false;
        yield return www;
        if (www.error == null && www.text != null)
        {


            if (www.text.Length > 0 && UILogin.instance != null)
            {
                // A reply of "1" means success. Any other text is unescaped and mapped to a
                // localized error message by ServerLanguageInfoConfig.
                if (www.text == "1")
                {
                    MyExceptionManager.instance.ExceptWindowShow(DogsGameDefines.FindPWSucessText);
                    MyExceptionManager.instance.OPCloseConectingWaiting(false);
                    // find pw
                    if (UILogin.instance != null)
                    {
                        UILogin.instance.ReponseServer_FindMyPassword();
                    }

                }
                else
                {
                    MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.GetWebErrParseText(WWW.UnEscapeURL(www.text)));
                    MyExceptionManager.instance.OPCloseConectingWaiting(false);
                }
            }
            // Recovery is allowed again after any response. Replies are shown only when the login
            // UI exists.
            this.FindPassWord = true;
        }
        else
        {
            this.FindPassWord = true;
            this.Check_NetworkSituation = true;
            MyExceptionManager.instance.OPCloseConectingWaiting(false);
        }
    }

    #endregion


    #region 网络超时处理

    /// <summary>
    /// 游戏运行中， 网络中断后的处理
    /// </summary>
    public void StartCheckNIInit()
    {
        this.StartCheckNI = false;
        // Resets the interrupt watch: checking is off and netbase's StartNIState is true, so no
        // interrupt is pending.
        this.netbase.StartNIState = true;//NI Network interrupt
    }

    public void BeginStartCheckNI()
    {
        this.StartCheckNI = true;

        // Arms the check. CheckNIForStartUpdate triggers once netbase sets StartNIState to false.
        this.netbase.StartNIState = true;
    }

    public void EndStartCheckNI()
    {
        this.StartCheckNI = false;
        this.netbase.StartNIState = true;
    }

    public void CheckNIForStartUpdate()
    {
        // Runs every frame from Update. The wait and restart calls happen once per arming, because
        // StartCheckNI is cleared straight afterwards.
        if (this.StartCheckNI && !this.netbase.StartNIState)
        {
            newGameMain.instance.NetworkInterruptForWaite();
            newGameMain.instance.NetworkInterruptForReStart();
            this.StartCheckNI = false;
        }
    }

    #endregion

    #region 游戏登录

    //登录
    public void ReturnInformation(bool issuccee, String returnInfo)
    {
         if (MyExceptionManager.instance != null)
         {
             // The waiting indicator is closed before the result is forwarded, so the login UI
             // receives the result with the overlay already down.
             MyExceptionManager.instance.OPCloseConectingWaiting(false);
         }

         if (UILogin.instance !=null)
         {
             UILogin.instance.ReturnInformation(issuccee, returnInfo);
         }
    }
    
    //只做角色命名记录
    public void CreateRoleFail(String ErrorMsg)
    {
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.OPCloseConectingWaiting(false);
        }

        if (UILogin.instance != null)
        {
            UILogin.instance.CreateRoleFail(ErrorMsg);
        }
    }

    #endregion

    #region 游戏购买 

    public void BuyDogFail(String ErrorMsg)
    {
        if (UIKennel.instance != null)
        {
            UIKennel.instance.BuyDogFail(ErrorMsg);
        }
    }

    #endregion

    #region 游戏聊天室

    /// <summary>
    /// 获取所有室内房间的在线用户
    /// </summary>
    public void GetOnlinePlayerList()
    {
        // Asks netbase for online players, passing 0 for both arguments.
        netbase.GetOnlinePlayerList(0, 0);
    }

    public void GetOnlineNonfriendsList(int id, byte flag)
    {
        // Passes id to netbase and always sends 0 in place of the flag parameter.
        this.netbase.GetOnlineNonfriendsList(id, 0);
    }

    /// <summary>
    /// 拜访
    /// </summary>
    public void VisitFriendUser(int followuserdogid, int visiteduserid, byte isreturnvisit, Int16 forcommentid)
    {
        netbase.VisitFriendUser(followuserdogid, visiteduserid, isreturnvisit, forcommentid);
    }

    #endregion


    public void DestoryForReStartGame()
    {
        // The connection is shut down before the object is destroyed immediately, so nothing uses
        // netbase after this point.
        this.netbase.Destroy();
        GameObject.DestroyImmediate(this.gameObject);
    }

    public void ReStartGame()
    {
        this.netbase.Destroy();
        // Start runs Init, which replaces netbase once more and also resets RoleInfo, AccountInfo,
        // choosedog and the address state.
        this.netbase = new NetBase();
        this.Start();
    }

}
