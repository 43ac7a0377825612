/*
 * Runs the nursery screen, where the player views, adopts, exchanges and shares baby dogs. Init
 * finds scene objects by name, wires buttons to methods by string name, and shows the current baby
 * from GameData when one exists. CreateBabyDog spawns the pet, restarts its countdown and waits
 * frame by frame for its avatar before applying the pattern, while DestroyBaby removes it again.
 * BabyDogID, exchangeCode and hasBabyDog describe the baby on screen and gate the adopt, give and
 * share actions. Adopting and hinting store static callbacks and send network requests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Screen controller that is reached through the static instance; Init must run before any button
/// handler, because every cached object and panel is assigned there.
/// </summary>
public class UINursery : UIBase {
    private static UINursery sInstance;
    public static readonly int MAXCOUNT = 2;
    /// <summary>
    /// Looks up "UI Container" only while no instance is cached, and returns null when that object
    /// or its UINursery component is absent. Init also fills the cache.
    /// </summary>
    public static UINursery instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject obj = GameObject.Find("UI Container");
                if (obj != null)
                {
                    sInstance = obj.GetComponent<UINursery>();
                }
            }
            return UINursery.sInstance;
        }
    }
    private GameObject ReturnHouseBtn;
    private Camera EZGUI_Camera;
    /// <summary>
    /// -1 means no baby is shown. TakeInBabyDog checks for this value, and SwitchNextCatFun sets it
    /// on an empty room.
    /// </summary>
    private long BabyDogID = -1;
    private GameObject mBabyDog ;
    //双向按钮设计成两个弹窗，一个询问领取临时狗的一个输入密匙领取真正狗
    private string exchangeCode;
    private string ExchangeInviteNote;

    /// <summary>
    /// This class only assigns the static handlers of these delegate types and never invokes them
    /// itself.
    /// </summary>
    public delegate void HintNotTakeInBabyHandler();
    public delegate void ReFreshAfterTakeInHandler();

    //给医院nursery 监听事件
    public static HintNotTakeInBabyHandler HintNotTakeInBabyFunction;
    public static ReFreshAfterTakeInHandler ReFreshAfterTakeInFunction;

    public UIButton PhotoBG;

    public UIBase.Panel PhotoWindow ;
    public UIBase.Panel ProtectWindow ;
    private UIStateToggleBtn CameraBtn;
    private GameObject takeInObj;

    private GameObject giveObj;

    private GameObject timeObj;
    private GameObject photoClose;
    private GameObject gohomeBtn;

    private MyDogsShareItem DogsShareItem ;
    /// <summary>
    /// True only while a baby is loaded. The give, SMS and share actions refuse with a message when
    /// it is false.
    /// </summary>
    private bool hasBabyDog;

    /// <summary>
    /// Stays within 0 to MAXCOUNT-1 because SwitchNextCatFun wraps it with a modulo.
    /// </summary>
    public int currentRoomIndex;

    private GameObject UI_loadingroll;
    private UIPanel ConectingWaitingWindow;
    private UIPanel ConnectProtectWindow;
    /// <summary>
    /// Set to false after baby-list or take-in requests. Nothing in this class sets it back to
    /// true.
    /// </summary>
    public static bool CanChangeScene { get; set; }

    /// <summary>
    /// Hides objects by setting their localScale to zero rather than deactivating them, so
    /// GameObject.Find can still locate them by name later.
    /// </summary>
    public override void Init ()
    {
        if (sInstance == null)
        {
            sInstance = this.gameObject.GetComponent<UINursery>();
        }
        // sInstance is set before base.Init, so the static accessor already works while the base
        // setup runs.
        base.Init();
        PhotoWindow = FindPanel("Photo Window");
        PhotoBG = PhotoWindow.uiPanelBase.transform.Find("PhotoBG").GetComponent<UIButton>();
        CameraBtn = FindStateToggleBtn("CameraBtn");
        CameraBtn.SetValueChangedDelegate(TakePhoto);
        timeObj = GameObject.Find("BabyDogTime");
        timeObj.transform.localScale = new Vector3(0,0,0);
        newGameMain.instance.selectDogManager.transform.parent.position = new Vector3(1000,1000,1000);
        
        SetButtonMedthod("ChgSceneWindow","GoHome","GoHome");
        //TakeInButIn
        takeInObj = GameObject.Find("TakeInButton");
        UIButton takeInButton = takeInObj.GetComponent<UIButton>();
        // The button calls the method whose name is stored in methodToInvoke on this script, so
        // renaming TakeInBabyDog or any other target method silently breaks its button.
        takeInButton.scriptWithMethodToInvoke = this;
        takeInButton.methodToInvoke = "TakeInBabyDog";
        SpriteText takeInBtText = GameObject.Find("TakeInButtonTxt").GetComponent<SpriteText>();
        takeInBtText.Text = DogsGameDefines.AdoptDogShowText ;

        //兑换按钮
        GameObject exchangeDogBtObj = GameObject.Find("ExchangeDogBt");
        exchangeDogBtObj.GetComponentInChildren<SpriteText>().Text = DogsGameDefines.EXCHANGEDOG ;
        UIButton exchangeDogBt = exchangeDogBtObj.GetComponent<UIButton>();
        exchangeDogBt.scriptWithMethodToInvoke = this;
        exchangeDogBt.methodToInvoke = "ShowExChangeWindow";

        GameObject.Find("ExchangeDogConfigBtnTxt").GetComponent<SpriteText>().Text = DogsGameDefines.EXCHANGEDOG ;
        GameObject.Find("ExChangeTxtContex").GetComponent<SpriteText>().Text = DogsGameDefines.EXCHANGEDOGCODE ;
        UIButton exchangeDogConfigBt = GameObject.Find("ExchangeDogConfigBtn").GetComponent<UIButton>();
        exchangeDogConfigBt.scriptWithMethodToInvoke = this;
        exchangeDogConfigBt.methodToInvoke = "EChangeWindowServer";

        GameObject giveDogBt = GameObject.Find("GiveDogButton");
        UIButton giveButton = giveDogBt.GetComponent<UIButton>();
        SpriteText giveButtonTxt = GameObject.Find("GiveDogButtonTxt").GetComponent<SpriteText>();
        giveButtonTxt.Text = DogsGameDefines.BABYDOG_EXCHANGE ;
        giveButton.scriptWithMethodToInvoke = this;
        giveButton.methodToInvoke = "ShowGiveDogWindow";
        
        GameObject.Find("ExChangeCodeNoteTxt").GetComponent<SpriteText>().Text = DogsGameDefines.EXCHANGEDOCODEGNOTETXT;
        GameObject.Find("GiveDogCodeNoteTxt").GetComponent<SpriteText>().Text = DogsGameDefines.GIVEDOGNOTE;

        //拍照的Close Button
        photoClose = GameObject.Find("PhotoCloseBtn");
        photoClose.transform.localScale = new Vector3(0,0,0);
        UIButton photoCloseButton = photoClose.GetComponent<UIButton>();
        photoCloseButton.scriptWithMethodToInvoke = this;
        photoCloseButton.methodToInvoke = "PhotoWindowCloseBtnFuc";

        gohomeBtn = GameObject.Find("GoHome");
        gohomeBtn.transform.localScale = new Vector3(1f,1f,1f);
        // A non-negative BabyDogID marks a stored baby. When there is none, the countdown stays
        // hidden at zero scale.
        if (GameData.instance.BabyDogInfo.BabyDogID >= 0)
        {
            DogsShareItem = GameObject.Find("DogsShareItem").GetComponent<MyDogsShareItem>();
            DogsShareItem.ShareNote = DogsGameDefines.SENDDOGCODE_F + GameData.instance.BabyDogInfo.ExchangeCode + DogsGameDefines.SENDDOGCODE_B;
            CreateBabyDog(GameData.instance.BabyDogInfo);
            UrgeToGetDog();
            hasBabyDog = true;
        }
        else
        {
            hasBabyDog = false;
        }
        

        ProtectWindow = FindPanel("Protect Window");
        // ProtectWindow must be found before this coroutine registers ProtectWindowShow as a
        // callback.
        StartCoroutine(SetUpL2WindowRelateUIOp());

        //切换下一只猫
        GameObject switchNextBt = GameObject.Find("SwitchNextCat");
        switchNextBt.GetComponentInChildren<SpriteText>().Text = DogsGameDefines.SWITCHNEXTCAT;
        UIButton switchNextBtn = switchNextBt.GetComponent<UIButton>();
        switchNextBtn.scriptWithMethodToInvoke = this;
        switchNextBtn.methodToInvoke = "SwitchNextCat";            
        currentRoomIndex = 0;

        UI_loadingroll = GameObject.Find("UI_loadingroll");
        // Starts hidden. OPCloseConectingWaiting turns it on and off around room switches.
        UI_loadingroll.SetActive(false);

        ConectingWaitingWindow = GameObject.Find("WaitConectingWindow").GetComponent<UIPanel>();
        ConnectProtectWindow = GameObject.Find("ConnectProtect Window").GetComponent<UIPanel>();
    }

    private void UrgeToGetDog()
    {
        MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.UrgeToGetDog);
    }

    /// <summary>
    /// Polls every 0.2 s until the second-level window reports IsStart, starting a fresh coroutine
    /// for each retry, then registers ProtectWindowShow once as its close callback.
    /// </summary>
    private IEnumerator SetUpL2WindowRelateUIOp()
    {
        yield return new WaitForSeconds(0.2f);
        if (UIL2TypeWindow.instance.IsStart)
        {
            UIL2TypeWindow.instance.AddL2RelateUIOpCloseDele(ProtectWindowShow);
        }
        else
        {
            StartCoroutine(SetUpL2WindowRelateUIOp());
        }
    }

    /// <summary>
    /// True pushes the protect panel in place and false pops it out.
    /// </summary>
    public void ProtectWindowShow(bool isshow)
    {       
        if (isshow)
        {
            ProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.PUSH_IN_PLACE);
        }
        else
        {
            ProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.POP_OUT);
        }
    }

    public void PhotoWindowCloseBtnFuc(UIButton btn)
    {
        CameraBtn.ToggleState();    // photoClose use CameraBtn's Status config
    }
    
    /// <summary>
    /// StateNum 0 closes the photo panel and restores GoHome, while 1 shows the close button and
    /// hides GoHome. Both branches hide one button while showing the other, so the two are never
    /// visible together.
    /// </summary>
    public void TakePhoto(IUIObject obj)
    {
        UIStateToggleBtn stb = (UIStateToggleBtn)obj;
        switch(stb.StateNum)
        {
            case 0:
            {
                PhotoWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.POP_OUT);
                // SendMessage calls the method of this exact name on the components of this
                // GameObject, so the spelling must match the receiving method.
                SendMessage("DestoryPhoto");
                photoClose.transform.localScale = new Vector3(0,0,0);
                gohomeBtn.transform.localScale = new Vector3(1f,1f,1f);
            }break;
            case 1:
            {
                photoClose.transform.localScale = new Vector3(1,1,1);
                gohomeBtn.transform.localScale = new Vector3(0f,0f,0f);
                SendMessage("takePhoto");
            }break;
        }
    }

    public void GoHome(UIButton btn)
    {
        // The pet is destroyed before the scene change starts, so it does not carry over into the
        // house scene.
        DestroyBaby();
        LoadingLevelControl.instance.StartToLoading();
        
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
        GameData.instance.ReSetWhenQuitNursert();
    }

    /// <summary>
    /// Shows the adopt, give and timer controls, spawns the pet, and records its ID and exchange
    /// code for the other handlers.
    /// </summary>
    public void CreateBabyDog(protocol.PtUserBabyDogInfo doginfo)
    {
        takeInObj.transform.localScale = new Vector3(1f,1f,1f);
        GameObject.Find("GiveDogButton").transform.localScale = new Vector3(1f,1f,1f);
        timeObj.transform.localScale = new Vector3(1f,1f,1f);

        AllPetManager anm = newGameMain.instance.CreateNetPet(doginfo);
        BabyDogID = doginfo.BabyDogID;
        exchangeCode = doginfo.ExchangeCode;
        // The deadline is BirthTime plus HoldDays. For example, with HoldDays 3 the countdown
        // targets three days after the parsed birth time. A BirthTime string that cannot be parsed
        // throws here.
        DateTime time = DateTime.Parse(doginfo.BirthTime);
        time = time.AddDays(doginfo.HoldDays);
        GameObject babydogtime = GameObject.Find("TimeBabyDog");
        FetationTimeCount ftc = babydogtime.GetComponent<FetationTimeCount>();
        // Removes any countdown left by a previous baby before adding a new one, so switching
        // rooms does not stack timers.
        if (ftc)
        {
            Destroy(ftc);
        }
        ftc = babydogtime.AddComponent<FetationTimeCount>();
        ftc.CountTime(time.ToString());

        // Builds a one-entry pattern list from the baby's pattern ID, position and configured
        // name.
        protocol.PtCntUserDogPatternList patternlist = new protocol.PtCntUserDogPatternList();
        protocol.PtCntUserDogPatternInfo info;
        info = new protocol.PtCntUserDogPatternInfo();
        info.PatternID = doginfo.PatternID;
        info.C_PatternName = PtPatternInfoConfig.GetPatternInfoByID(doginfo.PatternID).PatternName;
        info.PatternPos = doginfo.PatternPos;
        patternlist.Add(info);
        // Cleared before PatternInit applies this pattern and colour itself.
        anm.IsNeedPatternAndColor = false;
        StartCoroutine(PatternInit(anm,patternlist,doginfo.Color));
    }

    /// <summary>
    /// Checks once per frame until alteravatar exists, applies the pattern once and ends. It keeps
    /// waiting for as long as alteravatar stays null.
    /// </summary>
    private IEnumerator PatternInit(AllPetManager petManager,protocol.PtCntUserDogPatternList list,int color)
    {
        while (true)
        {
            if (petManager.alteravatar != null)
            {
                petManager.alteravatar.PatternInit(list, color);
                break;
            }
            yield return null;
        }
    }
    public void DestroyBaby()
    {
        // The spawned pet lives under "PetControl_0_0". Its first child's AllPetManager is cleaned
        // up before the container is destroyed. Nothing happens when no pet exists.
        GameObject tt = GameObject.Find("PetControl_0_0");
        if (tt != null)
        {
            tt.transform.GetChild(0).GetComponent<AllPetManager>().DestoryPetObject();
            Destroy(GameObject.Find("PetControl_0_0"));
        }
    }

    /// <summary>
    /// With a baby present, queues a two-button confirmation whose confirm runs TakeInDogFun.
    /// Otherwise it only shows a message.
    /// </summary>
    public void TakeInBabyDog(UIButton btn)
    {
        if(BabyDogID != -1)
        {
            UINoteWindow nw = new UINoteWindow();
            nw.note1 = DogsGameDefines.ComfirmTakeDog;
            nw.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
            nw.UINoteWindowComFirmDele = TakeInDogFun ;

            UINoteWindow.instance.AddOneShowToNoteList(nw);

        }
        else
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.BABYHOUSENODOG);
        }
    }

    /// <summary>
    /// Scans the goods bag for goods ID 99009. On the first match, it stores a refresh callback and
    /// sends the take-in request. The callback is stored before the request, so it is set before
    /// any reply arrives.
    /// </summary>
    private void TakeInDogFun()
    {
        foreach (protocol.PtCntUserGoodsInfo pgI in GameData.instance.RoleInfo.GoodsBag)
        {
            if (pgI.GoodsID == 99009)
            {
                UINursery.ReFreshAfterTakeInFunction = ()=>{
                    NetControl.instance.netbase.GetBabyDog();
                  CanChangeScene = false;
                };
                NetControl.instance.netbase.TakeInBabyDog(BabyDogID);
                return;
            }
        }

        //没有领养卡
        string strUseMe = DogsGameDefines.AdoptCat_NoAdoptingCard.Replace("XX",UseORBuyGoodsByID.GetPriceByID(99009));
        UseORBuyGoodsByID.BuyGoodsByID(99009, strUseMe, protocol.EnumMoneyType.EMT_Gold);
    }

    public void EChangeWindowServer(UIButton button)
    {
        // The text field content is passed to ExchangeBabyDog as typed.
        string _className = GameObject.Find("ExchangeCodeTextField").GetComponent<UITextField>().Text;
        Debug.LogError("EChangeWindowServer");
        NetControl.instance.netbase.ExchangeBabyDog(_className);
    }

    /// <summary>
    /// The title, radio buttons and target panel are all set before L2WindowShow so the window
    /// opens with this content.
    /// </summary>
    public void ShowExChangeWindow(UIButton button)
    {
        UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.ExchangeTitile ;      
        UIL2TypeWindow.instance.SetUpRadioButton();
        UIL2TypeWindow.instance.CurShowWindow = GameObject.Find("ExchangeDogDetail Window").GetComponent<UIPanel>();
        UIL2TypeWindow.instance.L2WindowShow();       
    }

    public void ShowGiveDogWindow(UIButton button)
    {
        // Refuses to give when no baby is loaded or when the stored baby's DogItemID is rare.
        // Otherwise it fills the code text from exchangeCode and opens the give panel.
        if (!hasBabyDog)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.GIVEDOGNODOG);
            return ;
        }
        if (DataAnalysis.IsRareDog(GameData.instance.BabyDogInfo.DogItemID))
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.CanNotExchangeRareDog);
            return ;
        }
        GameObject.Find("GiveDogCodeSendTxt").GetComponent<SpriteText>().Text = DogsGameDefines.GIVEDOGHASDOG + exchangeCode + DogsGameDefines.GIVEDOGHASDOG_B;
        UIL2TypeWindow.instance.SetUpRadioButton();
        UIL2TypeWindow.instance.CurShowWindow = GameObject.Find("GiveDogDetail Window").GetComponent<UIPanel>();
        UIL2TypeWindow.instance.L2WindowShow();
    }

    public void InviteSendMsgSuccess(string note)
    {
        MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.SEND_NOTE_SUCCESS);
    }

    public void SendMsgNotSupport(string note)
    {
        MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.DEVICE_NOT_SUPPORT_MS);
    }

    public void InviteSendMsgCall(UIButton button)
    {
        if (hasBabyDog)
        {
            // The invite text wraps the exchange code between the front and back share strings.
            string InviteNote = DogsGameDefines.SENDDOGCODE_F + exchangeCode + DogsGameDefines.SENDDOGCODE_B;            
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                InviteNote = InviteNote +  "https://store.example/app/pet-app?mt=8";                
                WBShareInterface.SendSMS(InviteNote);
            }
            // Asks the current Unity Android activity to run its SendMessage method with the note
            // and update URL appended.
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                InviteNote = InviteNote + DogsGameDefines.GAME_VERSIN_UPDATE_URL;
                jo.Call("SendMessage",InviteNote);
            }
        }
        else
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.GIVEDOGNODOG);
        }
    }

    public void InviteSendWBCall(UIButton button)
    {
         if (hasBabyDog)
        {
            // Shares the invite text with the update URL appended and an empty image path.
            string InviteNote = DogsGameDefines.SENDDOGCODE_F + exchangeCode + DogsGameDefines.SENDDOGCODE_B;
            ShareInfo shareInfo;
            shareInfo.msg = InviteNote;            
            
            shareInfo.msg = InviteNote + DogsGameDefines.GAME_VERSIN_UPDATE_URL;
            shareInfo.imagePath = string.Empty;
            ShareManager.Instance.ShareByMode(shareInfo, ShareMode.WECHAT);
            
        }
        else
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.GIVEDOGNODOG);
        }
    }

    /// <summary>
    /// Starting the coroutine by its string name ties it to that exact method name.
    /// </summary>
    public void SwitchNextCat(UIButton btn)
    {
        //启动协程做动画效果
        StartCoroutine("SwitchNextCatFun");
    }

    //切换下一只猫
    private IEnumerator SwitchNextCatFun()
    {
        // Covers the switch with the waiting panel and protect panel for 0.5 s before and after,
        // so the pet swap is hidden and input is blocked.
        OPCloseConectingWaiting(true,true);

        yield return new WaitForSeconds(0.5f);

        DestroyBaby();
        // With MAXCOUNT 2, index 0 becomes 1 and index 1 becomes 0.
        currentRoomIndex = (++currentRoomIndex) % MAXCOUNT;

        // A room beyond the list is shown empty. For example, with one baby and index 1, Count 1 <
        // 2, so the controls are hidden and BabyDogID, exchangeCode and hasBabyDog are reset.
        if (GameData.instance.BabyDogList.Count < (currentRoomIndex + 1))
        {
            timeObj.transform.localScale = new Vector3(0, 0 , 0);
            takeInObj.transform.localScale = new Vector3(0, 0, 0);
            GameObject.Find("GiveDogButton").transform.localScale = new Vector3(0, 0, 0);
            BabyDogID = -1;
            exchangeCode = null;
            hasBabyDog = false;
        }
        else if (GameData.instance.GetNextBaby().BabyDogID >= 0)
        {
            DogsShareItem = GameObject.Find("DogsShareItem").GetComponent<MyDogsShareItem>();
            DogsShareItem.ShareNote = DogsGameDefines.SENDDOGCODE_F + GameData.instance.BabyDogInfo.ExchangeCode + DogsGameDefines.SENDDOGCODE_B;
            CreateBabyDog(GameData.instance.BabyDogInfo);
            hasBabyDog = true;
        }

        yield return new WaitForSeconds(0.5f);

        OPCloseConectingWaiting(false, false);
    }

    //opera: true is show false is close
    private void OPCloseConectingWaiting(bool isshow, bool isneedprotect)
    {
        if (isshow)
        {
            UI_loadingroll.gameObject.SetActive(true);
            ConectingWaitingWindow.StartTransition(UIPanelManager.SHOW_MODE.PUSH_IN_PLACE);
        }else{
            ConectingWaitingWindow.StartTransition(UIPanelManager.SHOW_MODE.POP_OUT);
            UI_loadingroll.gameObject.SetActive(false);
        }
        ConnectProtectWindowShow(isneedprotect);
    }

    private void ConnectProtectWindowShow(bool isshow)
    {
        if (isshow)
        {
            ConnectProtectWindow.StartTransition(UIPanelManager.SHOW_MODE.PUSH_IN_PLACE);
        }
        else
        {
            ConnectProtectWindow.StartTransition(UIPanelManager.SHOW_MODE.POP_OUT);
        }
    }

    /// <summary>
    /// Requests the baby list, blocks scene changes and stores a hint callback. The hint appears
    /// only when the list is non-empty and the "GetDog" preference is 1, and it resets that
    /// preference to 0, so it shows at most once per setting.
    /// </summary>
    public static void HintNotTakeInBaby()
    {
        NetControl.instance.netbase.GetBabyDog();

        CanChangeScene = false;
        HintNotTakeInBabyFunction = () =>
        {
            if (GameData.instance.BabyDogList.Count > 0 && PlayerPrefs.GetInt("GetDog") == 1)
            {
                PlayerPrefs.SetInt("GetDog", 0);
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.NotTakeInBabyInfo);
            }
        };
    }
}
