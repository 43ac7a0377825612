/*
 * 1： 异常管理器，用于sdk反馈的网络异常数据加以解析、弹框提示等
 * 2:  屏幕信息输出管理
 */
using UnityEngine;
using System.Collections;
using System;
using protocol;
using Object = UnityEngine.Object;

/// <summary>
/// Serves as one shared helper, kept alive across scenes and reached through the lazily found
/// singleton, for player-facing prompts, purchase affordability checks and a network waiting
/// overlay. Start keeps the parent object alive across scene loads, loads the two text prefabs and
/// calls MyRefresh. OnLevelWasLoaded repeats MyRefresh so that the GUI camera reference, the
/// horizontal offset offect and the registered buy callbacks are renewed for each scene. The price
/// checks read prices from the GameData mall lists, fall back to config tables, and report a
/// shortfall by queueing a window on UINoteWindow.instance. That window's confirm action is
/// whatever callback was registered through SetEmptyAccountBuyGoldDel or
/// SetEmptyAccountBuyDiamondDel. Short screen messages, the resizable info box, attribute change
/// effects, a repeat-press guard and the connection overlay each keep their own object or flag
/// here, and several use coroutines started by name so that a later call can stop the pending one.
/// </summary>
public class MyExceptionManager : MPackMonoBehaviour
{
    #region  singlton
    /// <summary>
    /// Cache for the singleton, filled only the first time the instance getter runs; methods that
    /// use sInstance directly rely on that getter having been called.
    /// </summary>
    static MyExceptionManager sInstance = null;
    public static MyExceptionManager instance
    {
        get
        {
            if (sInstance == null)
            {
                // FindObjectOfType searches the loaded scene, so this only succeeds once a
                // MyExceptionManager component exists; later calls return the cached reference
                // without searching again.
                sInstance = GameObject.FindObjectOfType(typeof(MyExceptionManager)) as MyExceptionManager;
            }
            return sInstance;
        }
    }
    #endregion

    /// <summary>
    /// Becomes true only at the end of Start, after the prefabs are loaded and the first refresh
    /// has run.
    /// </summary>
    public bool IsStart;

    //屏幕上显示的语句，主要是报错信息
    SpriteText Message;//屏幕上显示信息
    /// <summary>
    /// Single instance of the info box prefab; ShowingCubeMessageToScreen creates it once and
    /// reuses it until CloseCubeMessage destroys it.
    /// </summary>
    GameObject NoteMessage;//屏幕上的提示
    GameObject EZ_GUICamera;
    /// <summary>
    /// Holds the object most recently found by the name-based UIAutoAdaption overload.
    /// </summary>
    GameObject T_go;

    /// <summary>
    /// Prefab for the short screen message, instantiated into Message on first use.
    /// </summary>
    Object OneText;//Message的文字预制件
    Object NoteText;
    string MessageObjName = "ScreenMessageNote";      //信息的名称

    /// <summary>
    /// Local positions relative to the GUI camera: the default spot for short messages and the
    /// starting spot for the info box.
    /// </summary>
    Vector3 Message_Posi = new Vector3(0, -120f, 10f);
    Vector3 NoteMessage_Posi = new Vector3(-350, 0, 600f);

    /// <summary>
    /// Horizontal distance in world units from the GUI camera's centre to the left edge of its
    /// view, recomputed by MyRefresh and used by AdaptionCalAndPosi.
    /// </summary>
    int offect=0;

    /// <summary>
    /// Confirm callbacks for the not-enough-gold and not-enough-diamond windows; they are set by
    /// the SetEmptyAccount methods and cleared on each scene load.
    /// </summary>
    UINoteWindow.UINoteDelegate BuyGoldDel;
    UINoteWindow.UINoteDelegate BuyDiamondDel;

    void Start()
    {
        // Marks the parent object rather than this object, so this object survives scene loads
        // together with its siblings; DelCommonUI destroys that same parent.
        Object.DontDestroyOnLoad(transform.parent);

        OneText = Resources.Load("New Prefab/public/MessageNoteText");
        NoteText = Resources.Load("New Prefab/public/CubeNoteObj");
        
        // Flags and the spinner reference must exist before MyRefresh, because MyRefresh calls
        // OPCloseConectingWaiting.
        LoadConectWaiting();
        MyRefresh();

        IsStart = true;
    }

    #region  自定义信息的处理 
    void OnLevelWasLoaded()
    {
        MyRefresh();
    }

    void MyRefresh()
    {
        // The camera is looked up again on every scene load because the previous scene's camera
        // object is gone; a scene without an object named EZGUI_Camera makes the next line throw.
        EZ_GUICamera = GameObject.Find("EZGUI_Camera");
        // ScreenToWorldPoint(Vector3.zero) gives the world position of the screen's bottom-left
        // corner, so with the camera at x 0 and that corner at -480, offect becomes 480.
        offect = (int)(EZ_GUICamera.transform.position.x - EZ_GUICamera.camera.ScreenToWorldPoint(Vector3.zero).x);
        // Buy callbacks registered by the previous scene are dropped here, so each scene must
        // register its own after it loads.
        BuyGoldDel = null;
        BuyDiamondDel = null;
        // Hides any waiting overlay, short message and info box left over from the previous scene.
        OPCloseConectingWaiting(false);
        CancelShowingMessageToScreen();
        CloseCubeMessage();
    }
    #endregion

    #region 角色道具数据
    //抢夺和解除保护
    public void SetRobEndTime()
    {
        // Builds a record that holds only the current user's ID and hands it to SetPlayerData.
        MyNativeRoleData _newRole = new MyNativeRoleData();
        _newRole.id = GameData.instance.RoleInfo.UserID;
        _newRole.SetPlayerData(_newRole);
    }
    //是否能使用保护卡
    public bool CanUseProtectCard()
    {
        // Loads the stored record for the current user by ID, then judges the cooldown from its
        // LastRobTime.
        MyNativeRoleData _newRole = new MyNativeRoleData();
        _newRole.id = GameData.instance.RoleInfo.UserID;
        _newRole.GetPlayerData(_newRole);
        // With no stored rob time the card is always allowed; otherwise it is allowed once
        // PeaceCardCoolTime hours have passed since that time, as judged by IsTimeArrive.
        if (_newRole.LastRobTime != String.Empty)
        {
            TimeSpan _tspan = TimeSpan.FromHours(DogsGameDefines.PeaceCardCoolTime);
            return DataAnalysis.IsTimeArrive(_newRole.LastRobTime, _tspan);
        }
        else
        {
            return true;
        }
    }
    //背包中是否有该道具
    public bool HasToolInPackage(SpecialTool tool)
    {
        // Linear scan of the bag; the enum value is compared as its integer goods ID, and the
        // first match returns true.
        foreach (PtCntUserGoodsInfo t_info in GameData.instance.RoleInfo.GoodsBag)
        {
            if (t_info.GoodsID == (int)tool)
            {
                return true;
            }
        }
        return false;
    }
    //是否有小喇叭
    public int GetTrumpetnum()
    {
        // Returns the Num of the first bag entry with this goods ID, or 0 when no entry has it.
        int t_tableNum = 0;
        foreach (PtCntUserGoodsInfo item in GameData.instance.RoleInfo.GoodsBag)
        {
            if (item.GoodsID == 99001)
            {
                t_tableNum = item.Num;
                return t_tableNum;
            }
        }
        return 0;           //如果没有找到就是没有小喇叭了 
    }
    //是否有解锁道具
    public string GetAppleUni(int id)
    {
        // Returns the UniqueID of the first bag entry with the given goods ID, or String.Empty
        // when none matches, so callers can test for an empty string.
        foreach (PtCntUserGoodsInfo item in GameData.instance.RoleInfo.GoodsBag)
        {
            if (item.GoodsID == id)
            {
                return item.UniqueID;
            }
        }
        return String.Empty;
    }
    #endregion 


    #region 响应式布局
    /// <summary>
    /// Keeps the named object at the same distance from its nearer horizontal screen edge, measured
    /// against a 512 reference and re-applied against the current offect; the method returns
    /// quietly if no object has that name.
    /// </summary>
    public void UIAutoAdaption(string obj_name, float width)
    {
        T_go = null;
        T_go = GameObject.Find(obj_name);
        if (T_go == null) return;
        float distance = T_go.transform.localPosition.x;

        // A positive x is measured from the right edge and a zero or negative x from the left. For
        // x 300 with offect 480, distance is 212 and the new x is 480 - 212 = 268.
        if (distance > 0)
        {
            AdaptionCalAndPosi(false, 512 - distance, T_go.transform);
        }
        else
        {
            AdaptionCalAndPosi(true, 512 + distance, T_go.transform);
        }
    }

    /// <summary>
    /// Same edge-keeping rule as the name-based overload, but for a given transform, with no lookup
    /// and without touching T_go.
    /// </summary>
    public void UIAutoAdaption(Transform obj, float width)
    {
        if (obj == null) return;
        float distance = obj.transform.localPosition.x;

        if (distance > 0)
        {
            AdaptionCalAndPosi(false, 512 - distance, obj);
        }
        else
        {
            AdaptionCalAndPosi(true, 512 + distance, obj);
        }
    }

    /// <summary>
    /// When isleftorwidth is true, distance is taken from the left edge and x becomes distance -
    /// offect; otherwise x becomes offect - distance. For example, x -300 gives distance 212, and
    /// with offect 480 the result is -268. Only x is changed.
    /// </summary>
    void AdaptionCalAndPosi(bool isleftorwidth, float distance, Transform obj)
    {
        Vector3 vetor3 = obj.transform.localPosition;

        vetor3.x = isleftorwidth ? distance - offect : offect - distance;

        obj.transform.localPosition = vetor3;
    }

    #endregion

    #region Exception_Code

    #region  矫正账号输入信息
    ///<summary>
    ///登录专用，账号是否符合标准 和密码的检查
    ///</summary>
    ///<param name="acc">Acc.</param>
    ///<param name="pw">密码</param>
    public bool LoginCheck(string acc, string pw)
    {
        // The && stops after a bad account, so the player sees at most one message and the
        // password is checked only when the account passes.
        return LoginCheckAcc(acc) && LoginCheckPW(pw);
        }

    public bool LoginCheckAcc(string acc)
    {
        // Shows the account-format message on screen and returns false when CheackEmailFormat
        // rejects the input.
        if (!DataAnalysis.CheackEmailFormat(acc))
        {
            ShowOneMessageToScreen(DogsGameDefines.Register_Account_Check_Note);
            return false;
        }
        return true;
    }
    public bool LoginCheckPW(string pw)
    {
        if (!DataAnalysis.PasswordCheck(pw))
        {
            ShowOneMessageToScreen(DogsGameDefines.Register_PassWord_Check_Note);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Only an empty string fails, and then a one-button window is queued. A title shorter than two
    /// characters gets InputCannotBeEmpty appended, so "A" becomes "A" + InputCannotBeEmpty; a
    /// longer title is shown as it is.
    /// </summary>
    public bool CheckOutPut(string str, string show_title)
    {
        bool result = true;
        if (str.Length == 0)
        {
            if (show_title.Length < 2)
            {
                ExceptWindowShow(show_title + DogsGameDefines.InputCannotBeEmpty);
            }
            else
            {
                ExceptWindowShow(show_title);
            }
            result = false;
        }
        return result;

    }
    #endregion

    #region  账号是否缺少钻石和锁币
    /// <summary>
    /// Affordability check for a dog or goods item. It returns false and queues the matching
    /// shortfall window when gold or cash is short, and returns true when the ID is found in
    /// neither table.
    /// </summary>
    public bool CheckRoleAccount(int id)
    {
        bool result = true;
        // Dog IDs are checked first and return from inside this block, so the goods lookup below
        // runs only for IDs that are not dogs.
        if (DogsInfoConfig.instance.Dog_IsExistDictInfo(id))
        {
            DogsInfoConfig.DogInfo _t_one = DogsInfoConfig.instance.GetDogInfo(id);
            int t_dia;
            int t_gold;
            // A current mall price overrides the config price when the mall list has the ID.
            if (GameData.instance.DogMallList.ContainsKey(id))
            {
                t_dia = GameData.instance.DogMallList[id].CurrCashPrice;
                t_gold = GameData.instance.DogMallList[id].CurrGoldPrice;
            }
            else
            {
                t_dia = _t_one.CashPrice;
                t_gold = _t_one.GoldPrice;
            }
            // Gold is checked before cash with else-if, so only one shortfall window appears even
            // when both currencies are short.
            if (t_gold > GameData.instance.RoleInfo.Gold)
            {
                result = false;
                AccountEmptyNoteShow(DogsGameDefines.BuyDogNoMoney_INFO, true);
            }
            else if (t_dia > GameData.instance.AccountInfo.Cash)
            {
                result = false;
                AccountEmptyNoteShow(DogsGameDefines.BuyDogNoDiamond_INFO, false);
            }

            return result;
        }
        GoodsManager.DataItem _t_one_Item = GoodsManager.instance.AllType_GetDictInfo(id);

        if (_t_one_Item != null)
        {
            int t_dia, t_gold;
            if (GameData.instance.MallInfoList.ContainsKey(id))
            {
                t_dia = GameData.instance.MallInfoList[id].CurrCashPrice;
                t_gold = GameData.instance.MallInfoList[id].CurrGoldPrice;
            }
            else
            {
                t_dia = _t_one_Item.CashPrice;
                t_gold = _t_one_Item.GoldPrice;
            }

            //经过会员等级打折
            if (GameData.instance.CheckUserMember())
            {
                // Only the gold price is discounted for members, and the cast truncates: a factor
                // of 0.9 would turn 105 into 94 (94.5 truncated).
                t_gold = (int)(t_gold * DogsGameDefines.MEMBERSHIP_LEVEL_DISCOUNT);
            }

            if (t_gold > GameData.instance.RoleInfo.Gold)
            {
                result = false;
                AccountEmptyNoteShow(DogsGameDefines.BuyDogNoMoney_INFO, true);
            }
            else if (t_dia > GameData.instance.AccountInfo.Cash)
            {
                result = false;
                AccountEmptyNoteShow(DogsGameDefines.BuyDogNoDiamond_INFO, false);
            }
        }

        return result;

    }

    /// <summary>
    /// Price check for patterns: a mall price is used when listed, otherwise the config entry;
    /// there is no member discount here, unlike the goods branch of CheckRoleAccount.
    /// </summary>
    public bool CheckPatternAcc(int id)
    {
        bool result = true;

        int t_dia, t_gold;
        if (GameData.instance.PatternMallList.ContainsKey(id))
        {
            t_dia = GameData.instance.PatternMallList[id].CurrCashPrice;
            t_gold = GameData.instance.PatternMallList[id].CurrGoldPrice;
        }
        else
        {
            PtPatternInfoConfig.PatternInfo _t_one_Item = PtPatternInfoConfig.GetPatternInfoByID(id);
            t_dia = _t_one_Item.CashPrice;
            t_gold = _t_one_Item.GoldPrice;
        }

        if (t_gold > GameData.instance.RoleInfo.Gold)
        {
            result = false;
            AccountEmptyNoteShow(DogsGameDefines.BuyDogNoMoney_INFO, true);
        }
        else if (t_dia > GameData.instance.AccountInfo.Cash)
        {
            result = false;
            AccountEmptyNoteShow(DogsGameDefines.BuyDogNoDiamond_INFO, false);
        }

        return result;

    }
    //解锁产品，不管货币形式需要优先检查钻石的数量
    public bool CheckUnLockAcoount(int id)
    {
        // Unlocking compares only UnlockNeedCash with the account's cash, using the dog table
        // first and then goods entries with a positive GoodsID; any other ID passes.
        bool result = true;

        if (DogsInfoConfig.instance.Dog_IsExistDictInfo(id))
        {
            DogsInfoConfig.DogInfo _t_one = DogsInfoConfig.instance.GetDogInfo(id);

            if (_t_one.UnlockNeedCash > GameData.instance.AccountInfo.Cash)
            {
                result = false;
                AccountEmptyNoteShow(DogsGameDefines.BuyDogNoDiamond_INFO, false);
            }
            return result;
        }
        GoodsManager.DataItem _t_one_Item = GoodsManager.instance.AllType_GetDictInfo(id);
        if (_t_one_Item.GoodsID > 0)
        {
            if (_t_one_Item.UnlockNeedCash > GameData.instance.AccountInfo.Cash)
            {
                result = false;
                AccountEmptyNoteShow(DogsGameDefines.BuyDogNoDiamond_INFO, false);
            }
        }

        return result;

    }

    /// <summary>
    /// Looks for gold packages whose GoldNum equals the requested amount and fails when such a
    /// package costs more cash than the account holds. No matching package means true.
    /// </summary>
    public bool CheckBuyGoldAcount(int gold_num)
    {

        bool result = true;

        
        foreach(MallGoldInfoConfig.MallGoldInfo item in MallGoldInfoConfig.MallGoldInfoList){
        if (item.GoldNum == gold_num && item.GoldPrice>GameData.instance.AccountInfo.Cash)
        {
            result = false;
            // This uses the one-button ExceptWindowShow rather than AccountEmptyNoteShow, so no
            // buy-diamond callback is offered here.
            ExceptWindowShow(DogsGameDefines.BuyDogNoDiamond_INFO);
        }
        }

        return result;
    }
    #endregion

    #region 账号货币不足的提示
    /// <summary>
    /// Gold is tested before cash, so a shortage of both currencies reports only gold.
    /// </summary>
    public bool CheckAccountNum(int gold_num, int cash_num)
    {
        bool result = true;
        if (gold_num > GameData.instance.RoleInfo.Gold)
        {
            result = false;
            AccountEmptyNoteShow(DogsGameDefines.BuyDogNoMoney_INFO, true);
        }
        else if (cash_num > GameData.instance.AccountInfo.Cash)
        {
            result = false;
            AccountEmptyNoteShow(DogsGameDefines.BuyDogNoDiamond_INFO, false);
        }

        return result;
    }

    public bool CheckAccountNum(uint gold_num, int cash_num)
    {
        // The uint overload converts the gold amount to int and uses the same checks.
        return CheckAccountNum((int)gold_num, cash_num);
    }
    #endregion



    #region 各种回调注册

    //错误的检查等无需操作
    public void ExceptWindowShow(string str)
    {
        // Queues an informational window that carries only the text; the note window decides when
        // it actually appears.
        UINoteWindow t_str_note = new UINoteWindow();
        t_str_note.note1 = str;
        UINoteWindow.instance.AddOneShowToNoteList(t_str_note);
    }

    //检查角色的等级是否符合
    public bool CheckIfNeedUnLock(int id)
    {
        // Returns false when the required role level is higher than the player's level, and true
        // otherwise, including for IDs found in neither table.
        bool result = true;
        if (DogsInfoConfig.instance.Dog_IsExistDictInfo(id))
        {
            DogsInfoConfig.DogInfo _t_one = DogsInfoConfig.instance.GetDogInfo(id);
            if (_t_one.NeedRoleLevel > GameData.instance.RoleInfo.Level)
            {
                result = false;
            }
            return result;
        }
        GoodsManager.DataItem item = GoodsManager.instance.AllType_GetDictInfo(id);
        if (item.GoodsID > 0)
        {
            if (item.NeedRoleLevel > GameData.instance.RoleInfo.Level)
            {
                result = false;
            }
        }


        return result;

    }

    public void CommonNoteAccount(bool isdiamond, float num, UINoteWindow.UINoteDelegate del)
    {
    }
    //购买宠图
    public void NoteAccountBuyPattern(int id, UINoteWindow.UINoteDelegate del,UINoteWindow.UINoteDelegate c_del)
    {
        // Price comes from the pattern mall list, then from config, and is 0 for both currencies
        // when the ID is in neither.
        int dialond_num;
        int gold_num;
        if (GameData.instance.PatternMallList.ContainsKey(id))
        {
            dialond_num = GameData.instance.PatternMallList[id].CurrCashPrice;
            gold_num = GameData.instance.PatternMallList[id].CurrGoldPrice;
        }
        else
        {
            PtPatternInfoConfig.PatternInfo _t_goods_item = PtPatternInfoConfig.GetPatternInfoByID(id);
           

            if (_t_goods_item != null)
            {
                dialond_num = _t_goods_item.CashPrice;
                gold_num = _t_goods_item.GoldPrice;
            }
            else
            {
                dialond_num = 0;
                gold_num = 0;
            }
        }



        UINoteWindow t_dia = new UINoteWindow();
        // The gold icon wins whenever the gold price is positive; otherwise the diamond icon is
        // used. The shown amount is the sum of both prices, so gold 0 and cash 50 gives a diamond
        // icon and 50.
        if (gold_num > 0)
        {
            t_dia.IsGoldenShow = true;
        }
        else
        {
            t_dia.IsDiamondIconShow = true;
        }
        int t_show_num = dialond_num + gold_num;
        t_dia.note1 = DogsGameDefines.WannaBuyNow_Show_Text + "\n" + DogsGameDefines.Need_Cost_SHOW_Text + t_show_num;
        t_dia.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        // Plain assignment puts exactly the caller's confirm and cancel callbacks on this new
        // window.
        t_dia.UINoteWindowComFirmDele = del;
        t_dia.UINoteWindowCancelDele = c_del;
        UINoteWindow.instance.AddOneShowToNoteList(t_dia);

    }

    //购买宠物或物品
    public void NoteAccountRoleCommandBuy(int id, UINoteWindow.UINoteDelegate comfirm, UINoteWindow.UINoteDelegate cancel)
    {
        // Builds the two-button buy confirmation for a dog using its mall or config price; the
        // goods lookup after this block uses its own prices and member discount.
        if (DogsInfoConfig.instance.Dog_IsExistDictInfo(id))
        {
            DogsInfoConfig.DogInfo _t_goods_item = DogsInfoConfig.instance.GetDogInfo(id);


            int dialond_num ;
            int gold_num;
            if (GameData.instance.DogMallList.ContainsKey(id))
            {
                dialond_num = GameData.instance.DogMallList[id].CurrCashPrice;
                gold_num = GameData.instance.DogMallList[id].CurrGoldPrice;
            }
            else
            {
                dialond_num = _t_goods_item.CashPrice;
                gold_num = _t_goods_item.GoldPrice;
            }
          

            UINoteWindow t_dia = new UINoteWindow();
            if (gold_num > 0)
            {
                t_dia.IsGoldenShow = true;
            }
            else
            {
                t_dia.IsDiamondIconShow = true;
            }
            t_dia.note1 = DogsGameDefines.WannaBuyNow_Show_Text + "\n" + DogsGameDefines.Need_Cost_SHOW_Text + (gold_num + dialond_num).ToString();
            t_dia.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
            // Because t_dia is new, += leaves each delegate holding only the passed callback.
            t_dia.UINoteWindowComFirmDele += comfirm;
            t_dia.UINoteWindowCancelDele += cancel;
            UINoteWindow.instance.AddOneShowToNoteList(t_dia);


        }
        GoodsManager.DataItem _t_goods_standard_item = GoodsManager.instance.AllType_GetDictInfo(id);
        if (_t_goods_standard_item.GoodsID > 0)
        {


            int dialond_num;
            int gold_num;
            if (GameData.instance.MallInfoList.ContainsKey(id))
            {
                dialond_num = GameData.instance.MallInfoList[id].CurrCashPrice;
                gold_num = GameData.instance.MallInfoList[id].CurrGoldPrice;
            }
            else
            {
                dialond_num = _t_goods_standard_item.CashPrice;
                gold_num = _t_goods_standard_item.GoldPrice;
            }
            UINoteWindow t_dia = new UINoteWindow();
            if (gold_num > 0)
            {
                t_dia.IsGoldenShow = true;

                //经过会员等级打折
                if (GameData.instance.CheckUserMember())
                {
                    // The discount is applied after the gold icon is chosen and only when gold is
                    // positive, so the cost text shows the discounted gold plus any cash price.
                    gold_num = (int)(gold_num * DogsGameDefines.MEMBERSHIP_LEVEL_DISCOUNT);
                }
            }
            else
            {
                t_dia.IsDiamondIconShow = true;
            }
            t_dia.note1 = DogsGameDefines.WannaBuyNow_Show_Text + "\n" + DogsGameDefines.Need_Cost_SHOW_Text + (gold_num + dialond_num).ToString();
            t_dia.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
            t_dia.UINoteWindowComFirmDele = comfirm;
            t_dia.UINoteWindowCancelDele += cancel;
            UINoteWindow.instance.AddOneShowToNoteList(t_dia);
        }

    }

    public void NoteAccountCommandUnLock(int id, UINoteWindow.UINoteDelegate comfirm, UINoteWindow.UINoteDelegate cancel)
    {
        // Only goods entries with a positive GoodsID get an unlock window, which shows
        // UnlockNeedCash with the diamond icon.
        GoodsManager.DataItem temp_item = GoodsManager.instance.AllType_GetDictInfo(id);

        if (temp_item.GoodsID > 0)
        {
            string temp_res = temp_item.UnlockNeedCash.ToString();
            UINoteWindow _t_dia = new UINoteWindow();
            _t_dia.note1 = DogsGameDefines.UnlockGoods_INFO + temp_res;
            _t_dia.UINoteWindowComFirmDele = comfirm;
            _t_dia.UINoteWindowCancelDele += cancel;
            _t_dia.IsDiamondIconShow = true;
            _t_dia.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
            UINoteWindow.instance.AddOneShowToNoteList(_t_dia);
        }


    }


    //添加空提示框 
    public void SetEmptyAccountBuyGoldDel(UINoteWindow.UINoteDelegate Del)
    {
        // Replaces any earlier callback; MyRefresh clears it again on the next scene load.
        BuyGoldDel = null;
        BuyGoldDel = Del;
    }
    public void SetEmptyAccountBuyDiamondDel(UINoteWindow.UINoteDelegate Del)
    {
        BuyDiamondDel = null;
        BuyDiamondDel = Del;
    }

    #endregion



    #region 货币空缺的提示
    /// <summary>
    /// Queues a two-button window whose text is the shortfall message followed by
    /// WannaBuyNow_Show_Text. Its confirm action is the stored gold or diamond callback, which is
    /// null if the scene registered none.
    /// </summary>
    public void AccountEmptyNoteShow(string str, bool IsGold)
    {
        
        string _t_str = str + DogsGameDefines.WannaBuyNow_Show_Text;

        UINoteWindow _t_dialog = new UINoteWindow();
        _t_dialog.note1 = _t_str;
        _t_dialog.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        if (IsGold)
        {
            _t_dialog.UINoteWindowComFirmDele = BuyGoldDel;
        }
        else
        {
            _t_dialog.UINoteWindowComFirmDele = BuyDiamondDel;
        }
        UINoteWindow.instance.AddOneShowToNoteList(_t_dialog);


    }
  
    #endregion

    #region 通用的的简述点击说明
    /// <summary>
    /// Shows a description box for a dog (400 by 300, with its rare level), clothing or furniture
    /// (default 400 by 200); an ID in none of these tables shows nothing.
    /// </summary>
    public void NoteBuyItemDetail(int id)
    {
        if (DogsInfoConfig.instance.Dog_IsExistDictInfo(id))
        {
            DogsInfoConfig.DogInfo _t_one = DogsInfoConfig.instance.GetDogInfo(id);
            instance.ShowCubeMessageToScreen(_t_one.Describe + "(" + HelperTool.GetDogRareLevel(_t_one.RareLevel) + ")" + "\n" +_t_one.Introduce,400,300);
        }
        else if (GoodsManager.instance.Cloth_IsExistDictInfo(id))
        {
            GoodsManager.ClothItem _t = GoodsManager.instance.Cloth_GetDictInfo(id);
            instance.ShowCubeMessageToScreen(_t.Describe+"\n"+_t.CNdescribe);
        }
        else if (GoodsManager.instance.Furni_IsExistDictInfo(id))
        {
            GoodsManager.FurniItem temp_furni = GoodsManager.instance.Furni_GetDictInfo(id);

            instance.ShowCubeMessageToScreen(temp_furni.Describe + "\n" + temp_furni.CNdescribe);
        }

    }

    #endregion



    #region 通知消息相关

    //加载超时的请求 
    public void TimeLimitedRequestWait(bool op)
    {
        // Passing true shows the waiting overlay and starts the timeout; passing false stops the
        // timeout and hides the overlay.
        Debuger.Log("TimeLimitedRequestWait op "+op);
        
        if (op)
        {
            OPCloseConectingWaiting(true);
            // The coroutine is started by name so that StopCoroutine with the same name in the
            // false branch can cancel it.
            StartCoroutine("ColseRequeInTime");
        }
        else
        {
            StopCoroutine("ColseRequeInTime");
            OPCloseConectingWaiting(false);
        }

    }
    IEnumerator ColseRequeInTime()
    {
        // ConnectWaitingTime is an int number of seconds. If the overlay is still up when it runs
        // out, the pending requests are cleared through MyRequestChecker.
        yield return new WaitForSeconds(ConnectWaitingTime);
        // If OPCloseConectingWaiting deferred showing because a note window was open, ConectFlag
        // stays false and the timeout does nothing.
        if (ConectFlag)
        {
            MyRequestChecker.ClearReq();
        } 
        
    }


    /// <summary>
    /// x and y are the size of the box's background rather than a position; z is fixed at 0.
    /// </summary>
    public void ShowCubeMessageToScreen(string note, float x, float y)
    {
        ShowingCubeMessageToScreen(note, new Vector3(x, y, 0f));
    }
    public void ShowCubeMessageToScreen(string note)
    {
        ShowingCubeMessageToScreen(note, new Vector3(400f, 200f));
    }

    public void CloseCubeMessage()
    {
        if (NoteMessage == null)
            return;
        // Destroy takes effect at the end of the frame; after that NoteMessage compares equal to
        // null, so the next show creates a new box.
        Destroy(NoteMessage);
    }
    /// <summary>
    /// Creates the box only when none exists. When one is already shown, only its text is replaced
    /// and the new scale is ignored.
    /// </summary>
    private void ShowingCubeMessageToScreen(string note, Vector3 scale)
    {
        if (NoteMessage == null)
        {
            // Instantiate copies the NoteText prefab loaded in Start, so this relies on Start
            // having run.
            NoteMessage = (GameObject)Object.Instantiate(NoteText);

            if (NoteMessage == null) return;
            NoteMessage.transform.parent = EZ_GUICamera.transform;
            NoteMessage.transform.localPosition = NoteMessage_Posi;
            NoteMessage.transform.FindChild("CubeBG").localScale = scale;

            // For a width of 400 this gives 220, so with offect 480 the box's x becomes 220 - 480
            // = -260, which is 220 units right of the view's left edge.
            float t_distance = scale.x / 2 + 20f;
            AdaptionCalAndPosi(true, t_distance, NoteMessage.transform);
            SpriteText t_SpriteText = NoteMessage.transform.FindChild("CubeNoteWord").GetComponent<SpriteText>();
            // Text wraps 60 units inside the background width and starts near its top-left, at 45%
            // of the width left and 40% of the height up from the box's origin.
            t_SpriteText.maxWidth = scale.x - 60f;
            t_SpriteText.Text = note;
            t_SpriteText.transform.localPosition = new Vector3(-scale.x * 0.45f, scale.y * 0.4f, -1f);
        }
        else
        {
            NoteMessage.transform.FindChild("CubeNoteWord").GetComponent<SpriteText>().Text = note;
        }
    }

    /// <summary>
    ///屏幕上用的消息提示
    /// </summary>
    /// <param name="note"></param>
    public void ShowOneMessageToScreen(string note)
    {
        // Setting destroy_time before the shared method makes this message remove itself after 4
        // seconds.
        destroy_time = 4.0f;
        ShowingMessageToScreen(note, Message_Posi);
    }

    public void ShowOneMessageToScreenAtSceneStart(string note)
    {
        destroy_time = 4.0f;
        ShowingMessageToScreen(note, new Vector3(0, -210, 10f));
    }

    /// <summary>
    /// Shared lifetime for short messages: a positive value starts the removal timer, and 0 or less
    /// leaves the message up. It starts at -1, and an empty note resets it to 0.
    /// </summary>
    private float destroy_time = -1.0f;
    private void ShowingMessageToScreen(string note, Vector3 mesg_posi)
    {
        //安全判定
        if (note.Length < 1)
        {
            destroy_time = 0;
            return;
        }

        if (Message == null)//实例化
        {
            GameObject temp = (GameObject)Object.Instantiate(OneText);
            if (temp == null) return;
            Message = temp.GetComponent<SpriteText>();
            Message.name = MessageObjName;

            Message.Text = note;

            // The camera is found by name again here rather than through EZ_GUICamera.
            Message.transform.parent = GameObject.Find("EZGUI_Camera").transform;
            Message.transform.localPosition = mesg_posi;


            if (destroy_time > 0)
            {
                // The string form of StartCoroutine passes a single argument, which is why the
                // time and the object are wrapped in DestroyItem; it also lets StopCoroutine by
                // name cancel the timer.
                StartCoroutine("DelayDestroyMessage", new 
                    DestroyItem(destroy_time,Message.gameObject));
            }
        }
        else
        {
            // The old timer is stopped first, or it would remove the refreshed message before its
            // new 4 seconds end.
            StopCoroutine("DelayDestroyMessage");

            Message.Text = note;
            if (destroy_time > 0)
            {
                StartCoroutine("DelayDestroyMessage", new DestroyItem(destroy_time, Message.gameObject));
            }
        }
    }

    public void CancelShowingMessageToScreen()
    {
        // The timer is stopped before the destroy so a later message does not lose its own timer
        // to an old one.
        if (Message == null) return;
        StopCoroutine("DelayDestroyMessage");
        Destroy(Message.gameObject);
    }

    /// <summary>
    /// Bundles the delay and the target object into the one parameter that DelayDestroyMessage
    /// receives.
    /// </summary>
    class DestroyItem
    {
        public float time;
        public GameObject go;

        public DestroyItem(float t,GameObject g)
        {
            time = t;
            go = g;

           

        }
    }

    IEnumerator DelayDestroyMessage(DestroyItem di)
    {
        yield return new WaitForSeconds(di.time);
        // The object may already be gone through CancelShowingMessageToScreen or a scene change,
        // so it is checked before DestroyImmediate removes it at once.
        if (di.go != null)
        {
            DestroyImmediate(di.go);
        }
    }
    /// <summary>
    /// 屏幕打印信息
    /// </summary>
    /// <param name="note"></param>
    public void MyScreenDebug(string note)
    {
        // destroy_time is not set here, so the message stays until replaced or cancelled unless an
        // earlier call left it positive.
        ShowingMessageToScreen(note, Message_Posi);

    }
     
    #endregion




    ///<summary>
    ///收到通信层报错
    ///</summary>
    ///<param name="exception_id">Exception_id</param>
    public void MyNetException(int exception_id)
    {
    }
    #endregion


    #region  属性变化时的显示 
    void ShowAttributeValueChange(string attrubute, int valuechange)
    {
        // The icon prefab path is the attribute name appended to attrib_change_sign_path, so each
        // attribute needs a prefab of that name.
        GameObject AttributeObject = HelperTool.NewGameObject(attrib_change_sign_path + attrubute);
        GameObject Effect = HelperTool.NewGameObject("New Prefab/property_showsign/MoveAndDisappearEffect");

        UIPanel panel = Effect.transform.FindChild("Effect1").GetComponent<UIPanel>();

        // Negative values already carry their minus sign, and positive ones get a plus, so -5
        // shows "-5" and 5 shows "+5".
        if (valuechange < 0)
        {
            panel.transform.FindChild("text").GetComponent<SpriteText>().Text = valuechange.ToString();
        }
        else
        {
            panel.transform.FindChild("text").GetComponent<SpriteText>().Text = "+" + valuechange;
        }

        AttributeObject.transform.parent = panel.transform;
        AttributeObject.transform.localPosition = new Vector3(0, 0, 0);

        Effect.transform.parent = GameObject.Find("EZGUI_Camera").transform;
        Effect.transform.localPosition = new Vector3(0, 0, 10);

        panel.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);

        // The whole effect, including the icon parented under it, is destroyed after
        // attrib_change_sign_show_time seconds (3.5).
        Destroy(Effect, attrib_change_sign_show_time);
    }
    string attrib_change_sign_path = "New Prefab/property_showsign/";
    float attrib_change_sign_show_time = 3.5f;

    public void AttributeChange(string attri, int value)
    {
        // A zero change shows nothing.
        if (value != 0)
        {
            ShowAttributeValueChange(attri, value);
        }
    }
    #endregion


    #region 展厅奖励的显示和处理
    public void ShowAwardNote(int awardItemID, int awardNum)
    {


        // The award text is built twice, once for the length test and once for the window. Text of
        // one character or less, or a missing note window instance, shows nothing.
        if (DataAnalysis.GetAwrardNote(awardItemID, awardNum).Length > 1 && UINoteWindow.instance != null)
        {
            UINoteWindow ni = new UINoteWindow();
            ni.note1 = DataAnalysis.GetAwrardNote(awardItemID, awardNum);
            ni.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
            UINoteWindow.instance.AddOneShowToNoteList(ni);
        }
    }
    #endregion

    #region 按钮的保护  
    /// <summary>
    /// Name of the button last accepted while its protection timer is running; it is empty once
    /// RusumeBtnProtect clears it.
    /// </summary>
    string lastbtnname = "";
    /// <summary>
    /// DefaultProtectTime is static so that it can be used in this field initializer.
    /// </summary>
    float BtnProtectTime = DefaultProtectTime;

    public void DelCommonUI()
    {
       // Destroys the parent that Start kept across scenes, and with it this object and its
       // siblings.
       UnityEngine.Object.Destroy( transform.parent.gameObject);
    }

    
    static float DefaultProtectTime
    {
        get { return DogsGameDefines.DefaultBtnProtectTime; }
    }

    

    /// <summary>
    /// 用于判定是否 重复的按钮按下保护 返回值true重复 
    /// </summary>
    /// <param name="btn_name">Button_name</param>
    /// <param name="protecttime">Protect Time</param>
    /// <returns>is btn protecting</returns>
    public bool HasButtonProtecting(string btn_name, float protecttime = 0f)
    {
        // Returns true, meaning the press should be ignored, when the same name was accepted
        // within the protection time. For example, "Buy" then "Buy" again inside the window gives
        // false then true, and after ClearProtect runs "Buy" gives false again.
        if (btn_name == lastbtnname)
        {
            return true;
        }
        else
        {
            lastbtnname = btn_name;
            // A positive protecttime replaces the duration only until ClearProtect resets it to
            // the default.
            if (protecttime > 0)
            {
                BtnProtectTime = protecttime;
            }
            StartCoroutine("RusumeBtnProtect");
            return false;
           
        }
    }

    IEnumerator RusumeBtnProtect()
    {
        yield return new WaitForSeconds(BtnProtectTime);
        ClearProtect();
    }

    void ClearProtect()
    {
        BtnProtectTime = DefaultProtectTime;
        lastbtnname = string.Empty;
    }
    #endregion

    #region UI_BOX信息恢复
    /// <summary>
    /// 打开信息阻断相关
    /// </summary>
    /// <param name="obj">obj </param>
    /// <param name="ison">is open</param>
    /// <param name="TransitionTime">protect time</param>
    public  void UIBoxColiderHelper(GameObject obj, bool ison, float TransitionTime=0.6f)
    {
        // Passing true re-enables the object's box colliders after TransitionTime seconds (0.6 by
        // default); passing false disables them at once.
        if (ison)
        {
            StartCoroutine(AutoResumeBoxColider(TransitionTime, obj));
        }
        else
        {
            SolroTor.SolroTorTool.Dis_EnableBoxCollider(obj, false, false);
        }
    }

    /// <summary>
    /// 过渡时间后，恢复相关collider  属性 
    /// </summary>
    /// <param name="BreezeTime">时间</param>
    /// <param name="box">box</param>
    /// <returns>迭代</returns>
    IEnumerator AutoResumeBoxColider(float BreezeTime, GameObject box)
    {
        yield return new WaitForSeconds(BreezeTime);
        SolroTor.SolroTorTool.Dis_EnableBoxCollider(box, true, false);
    }
    #endregion


    #region 通过UI显示 遮罩来进行等待的UI的显示
    //等待
    GameObject UI_loadingroll;
    /// <summary>
    /// True while the waiting overlay is shown; OPCloseConectingWaiting sets and clears it, and the
    /// timeout coroutine and AutoDisableRollingAtFirst read it.
    /// </summary>
    public bool ConectFlag;
    bool ExcepShowFlag = false;
    bool ConnectProtectFlag =false;
    bool NeedConnectWaiting = false;
    /// <summary>
    /// Seconds the timeout in TimeLimitedRequestWait waits before clearing pending requests.
    /// </summary>
    int ConnectWaitingTime = DogsGameDefines.ConectRequestCheckingTime;
    void LoadConectWaiting()
    {
        ConectFlag = false;
        ExcepShowFlag = false;
        ConnectProtectFlag = false;

        NeedConnectWaiting = false;

        // The spinner is found by name once at Start and is not looked up again on later scene
        // loads.
        UI_loadingroll = GameObject.Find("ConnectRolling");
       
        // After one second the spinner is hidden unless waiting has begun by then.
        StartCoroutine(AutoDisableRollingAtFirst());
    }
    IEnumerator AutoDisableRollingAtFirst()
    {
        yield return new WaitForSeconds(1.0f);
        if (!ConectFlag)//临时加入
        {
            UI_loadingroll.SetActive(false);
        }
    }

    /// <summary>
    /// Passing true shows the overlay and passing false hides it; each does nothing when the
    /// overlay is already in that state. The overlay is moved in and out through the singleton's
    /// transform, so sInstance must already be set.
    /// </summary>
    public void OPCloseConectingWaiting(bool isshow = false)
    {
        if (isshow)
        {
            
            if (ConectFlag)
            {
                return;
            }
            else
            {
                // While a note window is open, showing is deferred: the need is recorded and
                // nothing is displayed, so ConectFlag stays false.
                if (MyNoteWindow.UINoteShowFlag)
                {
                    NeedConnectWaiting = true;
                    return;
                }
                ConectFlag = isshow;

                UI_loadingroll.gameObject.SetActive(true);
                // Moves this object to the front at the origin; hiding moves it to y 1000, out of
                // view.
                sInstance.transform.localPosition = new Vector3(0, 0, -200);
                ConnectProtectFlag = true;
            }
        }
        else//关闭
        {
            NeedConnectWaiting = false;

            if (!ConectFlag)
            {
                return;
            }
            else
            {
                // isshow is false in this branch, so this clears the flag.
                ConectFlag = isshow;
                sInstance.transform.localPosition = new Vector3(0, 1000, -200);
                UI_loadingroll.gameObject.SetActive(false);
                // ConnectProtectFlag is set whenever the overlay is shown and is never cleared
                // here, so this call runs on every hide and sets the same off-screen position
                // again.
                if (ConnectProtectFlag)
                {
                    ConnectProtectWindowShow(false);
                }
            }

        }
    }
    public void ConnectProtectWindowShow(bool isshow)
    {
        // Passing true brings the overlay into view with the spinner hidden if waiting is active;
        // passing false moves it back off screen without touching the flags.
        if (isshow)
        {
            if (ConectFlag)
            {
                UI_loadingroll.gameObject.SetActiveRecursively(false);
            }
            sInstance.transform.localPosition = new Vector3(0, 0, -200);
        }
        else
        {
            sInstance.transform.localPosition = new Vector3(0, 1000, -200);
        }
    }
    #endregion

  

}
