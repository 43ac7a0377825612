/*
 * Runs the house screen's shop panels and the dog tattoo editor. Shop code maps button names to
 * sub-states, opens and closes panels through StartTransition, and on close tears down panel and
 * sub-state while shop_state still holds the open shop. The tattoo flow goes from Fun_Map_Beauty
 * to ShowPatternListUI, which builds the pattern list once over several frames. PatternItemClick
 * then repaints the selected pet's skinned meshes with a decal material, tuned by five sliders
 * that share a hit-test table built in ColorPaletteInit. Confirming sends the offset and colour to
 * the server before ClearTattoFun restores the scene; cancelling resets the dog colour first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf.Meta;
using TalkingDataGA;
using UnityEngine;
using ProtoBuf;
using protocol;

public partial class UIHouse : UIBase
{
    /// <summary>
    /// Turns a care-shop tab name into its sub-state; a name not listed falls to Empty_State, so a
    /// mistyped tab name gives an empty state rather than an error.
    /// </summary>
    UIHouse.SHOP_CARE_STATE GetShopCareStateByName(string name)
    {
        switch (name)
        {
            case "food":
                return UIHouse.SHOP_CARE_STATE.ShopCareFood_State;
            case "clean":
                return UIHouse.SHOP_CARE_STATE.ShopCareClean_State;
            case "medical":
                return UIHouse.SHOP_CARE_STATE.ShopCareMedical_State;
            case "toy":
                return UIHouse.SHOP_CARE_STATE.ShopCareToy_State;
            case "other":
                return UIHouse.SHOP_CARE_STATE.ShopCareOther_State;
            case "chest":
                return SHOP_CARE_STATE.ShopCareChest_State;
            default:
                return UIHouse.SHOP_CARE_STATE.Empty_State;
        }
    }

    /// <summary>
    /// Turns a diamond-shop tab name into its sub-state; "diamond" and "gold" both give
    /// ShopDiamondDiamond_State, and "_btn" gives the Mine state.
    /// </summary>
    UIHouse.SHOP_DIAMOND_STATE GetShopDiamondStateByName(string name)
    {
        switch (name)
        {
            case "diamond":
                return UIHouse.SHOP_DIAMOND_STATE.ShopDiamondDiamond_State;
            case "gold":
                return UIHouse.SHOP_DIAMOND_STATE.ShopDiamondDiamond_State;
            case "gift":
                return UIHouse.SHOP_DIAMOND_STATE.ShopDiamondGiftPack_State;
            case "right":
                return UIHouse.SHOP_DIAMOND_STATE.ShopDiamondRight_State;
            case "_btn":
                return UIHouse.SHOP_DIAMOND_STATE.ShopDiamodMine_State;
            case "freestrength":
                return UIHouse.SHOP_DIAMOND_STATE.ShopDiamondFreeStrength_State;
            default:
                return UIHouse.SHOP_DIAMOND_STATE.Empty_State;
        }
    }

    /// <summary>
    /// Showing queues QueryGoodsBuyTime on the request checker; hiding stops the countdown and
    /// blanks the label to a single space.
    /// </summary>
    void OpColseBuyCrownCountDown(bool isshow)
    {
        if (isshow)
        {
            MyRequestChecker.AddOneRequest(QueryGoodsBuyTime);
        }
        else
        {
            NextBuyCrownText.CountDownEnable = false;
            NextBuyCrownText.Text = " ";
        }
    }

    /// <summary>
    /// Request step driven by MyRequestChecker: it sends the query, yields false, and on resumption
    /// reads the reply from check before yielding true.
    /// </summary>
    IEnumerable<bool> QueryGoodsBuyTime(MyRequestChecker check)
    {
        NetControl.instance.netbase.QueryGoodsBuyTime(query_id);
        yield return false;
        // The reply is used only when the request succeeded and ReData is a string; any other
        // reply leaves the label untouched.
        if (check.ReData != null && check.IsSucess && check.ReData is string)
        {
            string dateTime = check.ReData as string;
            // A reply containing "1900-01-01", or query_id 91012, starts a countdown.
            if (dateTime.Contains("1900-01-01") || query_id == 91012)
            {
                NextBuyCrownText.Format = DogsGameDefines.NextBuyLimiteNote;
                // Remaining time is the parsed reply date plus BuyGiftBagDeltaDay days minus the
                // current game time, e.g. a date of day 10 plus 7 days, read on day 12, leaves 5
                // days.
                NextBuyCrownText.CountDownTime = DataAnalysis.ConvertDateTime((string)check.ReData) + TimeSpan.FromDays (DogsGameDefines.BuyGiftBagDeltaDay) - DataAnalysis.GetGameTime();
                NextBuyCrownText.CountDownEnable = true;
            }
            else if (query_id == 91011)
            {
                NextBuyCrownText.Format = DogsGameDefines.UNABLE_TO_CONTINUE_TO_BUY;
                NextBuyCrownText.CountDownEnable = false;
            }
        }
        yield return true;
    }
    /// <summary>
    /// The shop item list is hidden while the special-rights window shows, and shown again when it
    /// hides.
    /// </summary>
    void OpenCloseSpecialRightWidow(bool isshow)
    {
        ShowHideShopItemList(!isshow);
        SpecialRightWidow.StartTransition(isshow ? UIPanelManager.SHOW_MODE.SHOW : UIPanelManager.SHOW_MODE.HIDE);
    }
    void OpenCloseCareShopWindow(bool isshow)
    {
        CareShopWindow.uiPanelBase.StartTransition(isshow ? UIPanelManager.SHOW_MODE.SHOW : UIPanelManager.SHOW_MODE.HIDE);
    }

    void OpenCloseFurniShopWindow(bool isshow)
    {
    }

    void OpenCloseClothShopWindow(bool isshow)
    {
        ClothShopWindow.uiPanelBase.StartTransition(isshow ? UIPanelManager.SHOW_MODE.SHOW : UIPanelManager.SHOW_MODE.HIDE);
    }

    void OpenCloseDiamondShopWindow(bool isshow)
    {
        DiamondShopWindow.uiPanelBase.StartTransition(isshow ? UIPanelManager.SHOW_MODE.SHOW : UIPanelManager.SHOW_MODE.HIDE);
    }

    /// <summary>
    /// Order matters here: ClosePanelByShopState and CloseCurStateByShopState read shop_state
    /// before it is reset on the last line, so resetting it first would pass Empty_State and close
    /// nothing.
    /// </summary>
    public void ShopWindowCloseBtnClick(IUIObject btn)
    {
        // A pending purchase confirmation is cleared first so it does not outlive the shop it
        // belongs to.
        if (IsBuyComFirmShowFlag)
        {
            BuyComfirmInfoClear();
        }
        ShowHideShopSlider(true);
        shopitem_list.ClearList(false);
        shopshowname = string.Empty;
        OpenCloseSpecialRightWidow(false);
        OpCloseFreeDiamondShop(false);
        ClosePanelByShopState(shop_state);
        CloseCurStateByShopState(shop_state);
        ChangeShowState(UIHouse.SHOW_STATE.Empty_State);
        this.shop_state = SHOP_STATE.Empty_State;
    }

    /// <summary>
    /// Hides the panel matching the given top-level shop; Empty_State and any unlisted state match
    /// no case and do nothing.
    /// </summary>
    void ClosePanelByShopState(SHOP_STATE state)
    {
        switch (state)
        {
            case SHOP_STATE.Care_State:
                OpenCloseCareShopWindow(false);
                break;
            case SHOP_STATE.Cloth_State:
                OpenCloseClothShopWindow(false);
                break;
            case SHOP_STATE.Furni_State:
                OpenCloseFurniShopWindow(false);
                break;
            case SHOP_STATE.Diamond_State:
                OpenCloseDiamondShopWindow(false);
                break;
        }
    }

    /// <summary>
    /// Resets the sub-state of the given shop to its own Empty_State; states without a case are
    /// left alone.
    /// </summary>
    void CloseCurStateByShopState(SHOP_STATE state)
    {
        switch (state)
        {
            case SHOP_STATE.Care_State:
                this.ChangeShopCareState(SHOP_CARE_STATE.Empty_State);
                break;
            case SHOP_STATE.Cloth_State:
                this.ChangeShopClothState(SHOP_CLOTH_STATE.Empty_State);
                break;
            case SHOP_STATE.Furni_State:
                this.ChangeShopFurniState(SHOP_FURNI_STATE.Empty_State);
                break;
            case SHOP_STATE.Diamond_State:
                this.ChangeShopDiamondState(SHOP_DIAMOND_STATE.Empty_State);
                break;
        }
    }

    void OpenCloseShopWindow(bool isshow)
    {
        ShopWindow.uiPanelBase.StartTransition(isshow ? UIPanelManager.SHOW_MODE.SHOW : UIPanelManager.SHOW_MODE.HIDE);
    }

    /// <summary>
    /// Rebuilds every shop cache as ten empty page lists with their load markers reset, so the
    /// isload and pageindex arrays must hold at least ten entries or the loop throws.
    /// </summary>
    public void ClearAllShopData()
    {
        shopcare_list.Clear();
        shopfurni_list.Clear();
        shopcloth_list.Clear();
        shopdiamond_list.Clear();
        for (int i = 0; i < 10; i++)
        {
            shopcare_list.Add(new List<UIListItemContainer>());
            shopcare_isload[i] = 0;
            shopcare_pageindex[i] = 0;
            shopfurni_list.Add(new List<UIListItemContainer>());
            shopfurni_isload[i] = 0;
            shopcloth_list.Add(new List<UIListItemContainer>());
            shopcloth_isload[i] = 0;
            shopdiamond_list.Add(new List<UIListItemContainer>());
            shopdiamond_isload[i] = false;
        }
    }

    #region 刺青贴图
    /// <summary>
    /// Looks up the tattoo window by scene name and caches its five sliders; PatternItemListFlag
    /// set to true makes the next CreatePatternInstructItem build the pattern items from scratch.
    /// </summary>
    void LoadTattooPatternt()
    {
        TaTTooWindow = GameObject.Find("TaTToo Window").GetComponent<UIPanel>();
        PatternSlider_X = HelperTool.FindChildTransform(TaTTooWindow.gameObject, "Pattern_Slider_X").GetComponent<UISlider>();
        PatternSlider_Y = HelperTool.FindChildTransform(TaTTooWindow.gameObject, "Pattern_Slider_Y").GetComponent<UISlider>();
        PatternSlider_R = HelperTool.FindChildTransform(TaTTooWindow.gameObject, "Pattern_Slider_R").GetComponent<UISlider>();
        PatternSlider_G = HelperTool.FindChildTransform(TaTTooWindow.gameObject, "Pattern_Slider_G").GetComponent<UISlider>();
        PatternSlider_B = HelperTool.FindChildTransform(TaTTooWindow.gameObject, "Pattern_Slider_B").GetComponent<UISlider>();
        //清空图片选择项列表
        PatternItemListFlag = true;
        PatternItemList = new List<UIListItemContainer>();
    }

    /// <summary>
    /// Entry into tattoo mode: focuses on one dog and hides the other windows, removes other dogs
    /// only in the house scene, then opens the pattern list and shows the dog's body parts.
    /// </summary>
    void Fun_Map_Beauty()
    {
        OpCloseOneDogFocusMood(true);
        ShowHideAllWindow(false);
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
        {
            newGameMain.instance.RemoveORAddOhterDog(false);
        }

        ShowPatternListUI();
        ExceptionWindowShow(DogsGameDefines.TatooShop_NOTE,false);
        newGameMain.instance.selectDogManager.alteravatar.ShowPetPart();
    }

    //装载图片选择界面
    public void ShowPatternListUI()
    {
        // -1 marks no pattern chosen yet; ComfirmTattooFun treats any value not above 0 as the
        // no-pattern case.
        mCurrentPatternID = -1;//未选中"无"时图片
        PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW);
        CommonReturnBtnShow(ColseTattTooFun);
        ChangeShowState(UIHouse.SHOW_STATE.DogTattoo_State);
        ResetBottomFrameSideObj(true, true);
        SetBottomFrameSideMethod("CancelChoosenPattern", "PatternConfirmMaterial");
        SetBottomFrameShowText(DogsGameDefines.ResetClothBuyText, DogsGameDefines.BuyShowText);
        ShowHideBottomFrameObj(false);
        // The list is filled by a coroutine so building many prefab items is spread across frames
        // instead of stalling one frame.
        StartCoroutine("CreatePatternInstructItem");
        SkinnedMeshRenderer[] skinArr = newGameMain.instance.selectPetModel.GetComponentsInChildren<SkinnedMeshRenderer>();
        // The first skinned renderer's current material is kept before any pattern is applied.
        mPatternOldMaterial = skinArr[0].sharedMaterial;
    }

    //创建图片选择指令列表(唯一)
    IEnumerator CreatePatternInstructItem()
    {
        // Clothes are taken off first so the decal is visible on the bare body; ClearTattoFun puts
        // them back unless clothes are set invisible.
        newGameMain.instance.selectDogManager.alteravatar.PutOffAllClothForWashing();
        yield return 1;

        ShowHideBottomFrameObj(false);
        //未创建图片项列表
        if (PatternItemListFlag)
        {
            if (PatternItem == null)
            {
                PatternItem = Resources.Load("New Prefab/LittleSquareItem/pattern_item");      //图片子项的总体框架
            }
            yield return 1;
            GameObject pattern0 = HelperTool.NewGameObject("New Prefab/LittleSquareItem/pattern_0"); //唯一的"无"Prefab
            yield return 1;
            UIListItemContainer pattern0_item = pattern0.GetComponent<UIListItemContainer>();
            //pattern0_item."名称"
            HelperTool.FindChildGameObject(pattern0, "name").GetComponent<SpriteText>().Text = DogsGameDefines.NoTattoo_Btn_Show_Text;
            //pattern0_item."图标按钮"
            UIButton pattern0_button = HelperTool.FindChildGameObject(pattern0, "pic").GetComponent<UIButton>();
            pattern0_button.scriptWithMethodToInvoke = this;
            pattern0_button.methodToInvoke = "PatternItemClick";
            pattern0_button.data = "pattern_0";
            PatternItemList.Add(pattern0_item);//为下一次加载准备List
            // The list may have been left while this coroutine was waiting, so items go into
            // good_list only while the tattoo state is still current, but are cached either way.
            if (UIHouse.cur_showstate == UIHouse.SHOW_STATE.DogTattoo_State)
            {
                good_list.AddItem(pattern0_item);
            }
            yield return 1;

            //初始化列表 - 除"无"
            foreach (PtPatternInfoConfig.PatternInfo info in PtPatternInfoConfig.patternInfoList)
            {

                // Each item's preview is the pattern prefab of the same name, parented into a
                // fresh copy of the shared item frame.
                GameObject pattern = HelperTool.NewGameObject("New Prefab/pattern/" + info.PatternName);//对应动态加载的material
                yield return 1;
                GameObject PItem = GameObject.Instantiate(PatternItem) as GameObject;
                pattern.transform.parent = PItem.transform;
                yield return 1;
                UIListItemContainer item = PItem.GetComponent<UIListItemContainer>();
                pattern.transform.localPosition = new Vector3(0, 20, -15);                   //"物品"，"预览窗口"坐标
                Transform[] children = PItem.GetComponentsInChildren<Transform>();
                UIButton button = HelperTool.FindChildTransform(children, "pic").GetComponent<UIButton>();
                SpriteText txt_p = HelperTool.FindChildTransform(children, "price").GetComponent<SpriteText>();  //物品价格

                SpriteText txt_n = HelperTool.FindChildTransform(children, "name").GetComponent<SpriteText>();   //物品名称

                // The name label shows the charm bonus, e.g. an UpgradCharm of 5 reads " +5".
                txt_n.Text = " +" + info.UpgradCharm;

                // A cash price above 0 is shown with the icon toggled to state 1; otherwise the
                // gold price is shown, so an item with cash price 0 always reads as a gold item.
                if (GameData.instance.PatternMallList[info.PatternID].CurrCashPrice > 0)
                {
                    HelperTool.FindChildTransform(children, "Icon").GetComponent<UIStateToggleBtn>().SetState(1);
                    txt_p.Text = GameData.instance.PatternMallList[info.PatternID].CurrCashPrice.ToString();
                }
                else
                {
                    txt_p.Text = GameData.instance.PatternMallList[info.PatternID].CurrGoldPrice.ToString();
                }
                button.scriptWithMethodToInvoke = this;
                button.methodToInvoke = "PatternItemClick";
                // The pattern name travels as button data; PatternItemClick turns it back into an
                // ID and a texture path.
                button.data = info.PatternName;

                if (UIHouse.cur_showstate == UIHouse.SHOW_STATE.DogTattoo_State)
                {
                    good_list.AddItem(item);
                }
                yield return 1;
                PatternItemList.Add(item);
            }
            // Cleared only after the loop finishes; if this coroutine is stopped partway, the flag
            // stays true and the next run builds the whole list again into the same
            // PatternItemList.
            PatternItemListFlag = false;
        }
        else//已创建 直接加载item
        {
            foreach (UIListItemContainer lic in PatternItemList)
            {
                // Replay stops at the first item found after the tattoo state has been left.
                if (UIHouse.cur_showstate == UIHouse.SHOW_STATE.DogTattoo_State)
                {
                    good_list.AddItem(lic);
                }
                else
                {
                    break;
                }
                yield return 1;
            }
        }
    }

    //用于消除上次选中的stasetoggle的状态
    void ClearPatternBgState()
    {
        UIScrollList sc = PatternScrollList.GetComponent<UIScrollList>();
        for (int i = 0; i < sc.Count; i++)
        {
            IUIListObject item = sc.GetItem(i);
            if (item.transform.FindChild("pic").GetComponent<UIStateToggleBtn>().StateNum != 0)//只有选中才改变
            {
                item.gameObject.SetActiveRecursively(true);
                item.transform.FindChild("pic").GetComponent<UIStateToggleBtn>().SetToggleState(0);
            }
        }
    }
    #region 刺青确定取消修改
    //"确认 （配置完成）"
    public void PatternConfirmMaterial(UIButton Button)
    {
        // Confirming hands off to the purchase prompt; the bottom frame was bound to this method
        // by name in ShowPatternListUI.
        ComfirmTattooNote();
    }
    #endregion
    #endregion
    #region 
    /// <summary>
    /// Builds the screen-space hit boxes for the five sliders once; later calls only put every
    /// slider back to its middle value of 0.5.
    /// </summary>
    private void ColorPaletteInit()
    {
        if (ColorPaletteInitFlag)
        {
            PatternSlider_R.Value = 0.5f;
            PatternSlider_G.Value = 0.5f;
            PatternSlider_B.Value = 0.5f;

            PatternSlider_X.Value = 0.5f;
            PatternSlider_Y.Value = 0.5f;
            return;
        }
        ColorPaletteInitFlag = true;
        // Entries go in as R, G, B, X, Y, so indices 0 to 4 in cur_cpb_color follow that order.
        cpb_list = new List<ColorPaletteBorder>();

        int down, top;
        // Slider sizes are scaled by Screen.height / 768, e.g. a slider 200 wide on a 1536-high
        // screen spans 200 / 2 * 1536 / 768 = 200 pixels each side of its centre.
        int height = Screen.height;
        Vector3 o = EZGUI_Camera.WorldToScreenPoint(PatternSlider_R.transform.position);
        int o_center = (int)o.x;
        down = (int)(o.y + PatternSlider_R.height / 2f * height / 768f);
        // The vertical band is taken from the R slider and reused unchanged for G and B.
        top = (int)(o.y - PatternSlider_R.height / 2f * height / 768f - 35);
        int o_length = ((int)PatternSlider_R.width) / 2 * height / 768;
        // The inner span leaves out stopKnobFromEdge at each end, so a drag maps onto the travel
        // the knob can reach.
        int o_side_length = (int)((PatternSlider_R.width / 2f) - PatternSlider_R.stopKnobFromEdge) * height / 768;
        UIHouse.ColorPaletteBorder cpb_R = new UIHouse.ColorPaletteBorder(o_center - o_length, o_center + o_length,
            o_center - o_side_length, o_center + o_side_length,
            down, top, true, PatternSlider_R);
        cpb_list.Add(cpb_R);

        o = EZGUI_Camera.WorldToScreenPoint(PatternSlider_G.transform.position);
        o_center = (int)o.x;
        o_length = ((int)PatternSlider_G.width) / 2 * height / 768;
        o_side_length = (int)((PatternSlider_G.width / 2f) - PatternSlider_G.stopKnobFromEdge) * height / 768;
        UIHouse.ColorPaletteBorder cpb_G = new UIHouse.ColorPaletteBorder(o_center - o_length, o_center + o_length,
            o_center - o_side_length, o_center + o_side_length,
            down, top, true, PatternSlider_G);
        cpb_list.Add(cpb_G);
        o = EZGUI_Camera.WorldToScreenPoint(PatternSlider_B.transform.position);
        o_center = (int)o.x;
        o_length = ((int)PatternSlider_B.width) / 2 * height / 768;
        o_side_length = (int)((PatternSlider_B.width / 2f) - PatternSlider_B.stopKnobFromEdge) * height / 768;
        UIHouse.ColorPaletteBorder cpb_B = new UIHouse.ColorPaletteBorder(o_center - o_length, o_center + o_length,
            o_center - o_side_length, o_center + o_side_length,
            down, top, true, PatternSlider_B);
        cpb_list.Add(cpb_B);


        o = EZGUI_Camera.WorldToScreenPoint(PatternSlider_X.transform.position);
        o_center = (int)o.x;
        // X uses its own band with extra room above and below, and its inner span equals its full
        // span.
        down = (int)(o.y + PatternSlider_X.height / 2f * height / 768f + 10);
        top = (int)(o.y - PatternSlider_X.height / 2f * height / 768f- 40);
        o_length = (int)(PatternSlider_X.width) / 2 * height / 768;
        UIHouse.ColorPaletteBorder cpb_X = new UIHouse.ColorPaletteBorder(o_center - o_length, o_center + o_length,
            o_center - o_length, o_center + o_length,
            down, top, true, PatternSlider_X);
        cpb_list.Add(cpb_X);

        // Y is laid out on the other axis: its centre comes from screen y and its band from screen
        // x, and it is stored with direct false so hit-testing and dragging swap axes for it.
        o = EZGUI_Camera.WorldToScreenPoint(PatternSlider_Y.transform.position);
        o_center = (int)o.y;
        down = (int)(o.x + PatternSlider_Y.height / 2f * height / 768f+40);
        top = (int)(o.x - PatternSlider_Y.height / 2f * height / 768f)-10;
        o_length = (int)(PatternSlider_Y.width) / 2 * height / 768;
        UIHouse.ColorPaletteBorder cpb_Y = new UIHouse.ColorPaletteBorder(o_center - o_length, o_center + o_length,
            o_center - o_length, o_center + o_length,
            down, top, false, PatternSlider_Y);
        cpb_list.Add(cpb_Y);

    }
    /// <summary>
    /// Two-phase drag: while cpb_btn_flag is true it waits for a press on some palette, then each
    /// later call follows the pointer until the button is released. SetPaletteFlag true switches it
    /// off entirely.
    /// </summary>
    private void SetColorPaletteUpdate()
    {
        if (SetPaletteFlag)
        {
            return;
        }
        if (cpb_btn_flag)
        {
            if (GameInput.GetMouseButtonDown(0))
            {
                if (isRayColColorPalette())
                {
                    cpb_btn_flag = false;
                    SetColorPaletteColor(cur_cpb_color, GameInput.mousePosition);
                }
            }
        }
        else
        {
            if (GameInput.GetMouseButtonUp(0))
            {
                cpb_btn_flag = true;
            }
            else
            {
                SetColorPaletteColor(cur_cpb_color, GameInput.mousePosition);
            }
        }
    }
    /// <summary>
    /// Clamps the pointer coordinate on the palette's axis to [min, max] and maps it to the slider
    /// value, e.g. min 100, len 200 and pointer at 250 give 0.75; a pointer beyond max gives max.
    /// </summary>
    void SetColorPaletteColor(int cur_palette, Vector3 posi)
    {

        ColorPaletteBorder cpb = cpb_list[cur_palette];

        float pos = cpb.direct ? posi.x : posi.y;
        if (pos < cpb.min)
        {
            pos = cpb.min;
        }
        else if (pos > cpb.max)
        {
            pos = cpb.max;
        }
        cpb.colorpalette.Value = (pos - cpb.min) / cpb.len;
    }
    /// <summary>
    /// Returns true for the first palette whose box contains the pointer and records its index in
    /// cur_cpb_color; for the vertical slider down/top are tested against x and left/right against
    /// y.
    /// </summary>
    bool isRayColColorPalette()
    {
        Vector3 Pos = GameInput.mousePosition;
        for (int i = 0; i < cpb_list.Count; i++)
        {
            if (cpb_list[i].direct)
            {
                if (Pos.y > cpb_list[i].down && Pos.y < cpb_list[i].top
                    && Pos.x > cpb_list[i].left && Pos.x < cpb_list[i].right)
                {
                    cur_cpb_color = i;
                    return true;
                }
            }
            else
            {
                if (Pos.x > cpb_list[i].down && Pos.x < cpb_list[i].top
                    && Pos.y > cpb_list[i].left && Pos.y < cpb_list[i].right)
                {
                    cur_cpb_color = i;
                    return true;
                }
            }
        }
        return false;
    }
    #endregion
    #region 刺青界面 -- 多个接口为了能在外层通过传参调用
    #region timid

    //取消特定图片选择
    public void CancelChoosenPattern(UIButton button)
    {
        CheckIfSelect(button);

        DestroyPatternSlider();
        newGameMain.instance.selectDogManager.ResetOrignalDogColor();
        ShowHideCommonReturn(true);
    }

    //给UIButton回调用的方法
    public void PatternItemClick(UIButton button)
    {
        if (CheckIfSelect(button))
        {
            ComfirmTattooNote();
            return;
        }

        mCurrentPatternID = PtPatternInfoConfig.GetPatternItemID(button.data.ToString());

        DestroyPatternSlider();
        // The "none" item rebuilds the skin without a decal; any other item gets the decal shader
        // and the pattern texture.
        if ((string)button.data == "pattern_0")//NULL图片恢复
        {
            Shader shader = Shader.Find(DogsShowInfo.GetSkinShaderName(false, false, true));

            SkinnedMeshRenderer[] skinArr = newGameMain.instance.selectPetModel.GetComponentsInChildren<SkinnedMeshRenderer>();
            string currentpetname = newGameMain.instance.selectPetModel.name;

            // A new material copied from the first renderer and given the chosen shader is shared
            // by every body part it is assigned to.
            patternMaterial = new Material(skinArr[0].sharedMaterial);
            patternMaterial.shader = shader;

            for (int i = 0; i < skinArr.Length; i++)
            {
                string name = skinArr[i].gameObject.name;

                // Only the listed dog parts and a renderer named like the pet model itself are
                // repainted; any other mesh keeps its material.
                if (name != "dog_body" && name != "dog_chest" && name != "dog_ear" && name != "dog_eye" && name != "dog_foot" && name != "dog_head" && name != currentpetname)
                {
                    continue;
                }

                // Head and eye keep their own materials; the head alone is passed to
                // DogHeadProcess below.
                if (skinArr[i].gameObject.name != "dog_head" && skinArr[i].gameObject.name != "dog_eye")
                {
                    //增加对dog_tongue的处理


                    Texture t = skinArr[i].sharedMaterial.mainTexture;
                    skinArr[i].sharedMaterial = patternMaterial;
                    skinArr[i].sharedMaterial.SetTexture("_MainTex", t);

                    // A nonzero dog colour is applied as _Hue to every part but the tongue.
                    if (InfoExChange.instance.CurDogShowInfo.info.Color != 0 && skinArr[i].gameObject.name != "dog_tongue")
                    {
                        skinArr[i].sharedMaterial.SetFloat("_Hue", InfoExChange.instance.CurDogShowInfo.info.Color);
                    }
                    else
                    {
                        skinArr[0].sharedMaterial.SetFloat("_Hue", 0);
                    }


                }
                if (skinArr[i].gameObject.name == "dog_head")
                {
                    HelperTool.DogHeadProcess(skinArr[i], InfoExChange.instance.CurDogShowInfo.info.Color, false, patternMaterial);
                }
            }
            ShowHideCommonReturn(true);
            ShowHideComFirmCancelobj(true);
        }
        else
        {
            // The slider panel is shown before the material is built, since the offset and colour
            // below read the slider values.
            CreatePatternSlider();

            Shader shader = Shader.Find(DogsShowInfo.GetSkinShaderName(true, false, true));

            SkinnedMeshRenderer[] skinArr = newGameMain.instance.selectPetModel.GetComponentsInChildren<SkinnedMeshRenderer>();

            patternMaterial = new Material(skinArr[0].sharedMaterial);
            patternMaterial.shader = shader;

            // The decal texture path is the pattern folder plus the button's pattern name.
            Texture patternTex = HelperTool.NewTexture2DRes("01_Arts/pattern/" + button.data);


            for (int i = 0; i < skinArr.Length; i++)
            {
                if (skinArr[i].gameObject.name != "dog_head" && skinArr[i].gameObject.name != "dog_eye")
                {
                    Texture t = skinArr[i].sharedMaterial.mainTexture;
                    skinArr[i].sharedMaterial = patternMaterial;
                    skinArr[i].sharedMaterial.SetTexture("_MainTex", t);
                    skinArr[i].sharedMaterial.SetTexture("_DecalTex", patternTex);

                    if (InfoExChange.instance.CurDogShowInfo.info.Color != 0 && skinArr[i].gameObject.name != "dog_tongue")
                    {
                        skinArr[i].sharedMaterial.SetFloat("_Hue", InfoExChange.instance.CurDogShowInfo.info.Color);
                    }

                }
                if (skinArr[i].gameObject.name == "dog_head")
                {
                    // The head is processed with zero decal offset and the current colour; the
                    // offset set just after the loop then applies to the shared material.
                    patternMaterial.SetTextureOffset("_DecalTex", new Vector2(0, 0));
                    patternMaterial.SetVector("_Color", new Vector4(PatternSlider_R.Value, PatternSlider_G.Value, PatternSlider_B.Value, 1));
                    HelperTool.DogHeadProcess(skinArr[i], InfoExChange.instance.CurDogShowInfo.info.Color, true, patternMaterial);
                }

            }

            // Offset is measured from the sliders' middle, e.g. X 0.75 and Y 0.25 give (0.25,
            // 0.25), and both at 0.5 give no shift.
            patternMaterial.SetTextureOffset("_DecalTex", new Vector2((PatternSlider_X.Value - 0.5f), 0.5f - PatternSlider_Y.Value));
            patternMaterial.SetVector("_Color", new Vector4(PatternSlider_R.Value, PatternSlider_G.Value, PatternSlider_B.Value, 1));
        }
    }
    #endregion

    #region 刺青界面关闭方案
    //对应与外界的接口
    private void ClearTattoFun()
    {
        this.ChangeShowState(UIHouse.SHOW_STATE.Empty_State);
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
        {
            newGameMain.instance.RemoveORAddOhterDog(true);
        }
        PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.HIDE);

        ResetBottomFrameSideObj(false, true);

        if(LastCheckIfRb != null)
        {
            LastCheckIfRb.Value = false;
        }

        good_list.ClearList(false);

        if(GameData.instance.IsClothInVisable == false){
            newGameMain.instance.selectDogManager.alteravatar.PutOnAllClothForWashing();
        }

        // Meshes are combined again after the clothes change.
        newGameMain.instance.selectDogManager.alteravatar.CombineMesh();

        ShowHideAllWindow(true);

        DestroyPatternSlider();

        OpCloseOneDogFocusMood(false);

        Reset_CommonReturn();
    }

    //对应内部的接口
    private void ColseTattTooFun()
    {
        newGameMain.instance.selectDogManager.ResetOrignalDogColor();
        ClearTattoFun();
    }
    #endregion

    #region 刺青图片购买界面
    /// <summary>
    /// The control panel is hidden while the purchase prompt is open; cancelling shows it again.
    /// </summary>
    private void ComfirmTattooNote()
    {
        PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.HIDE);
        MyExceptionManager.instance.NoteAccountBuyPattern(mCurrentPatternID, ComfirmTattooFun, CancelTattooBuy);
    }
    private void CancelTattooBuy()
    {
        PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW);
    }
    /// <summary>
    /// Runs when the purchase prompt is accepted.
    /// </summary>
    private void ComfirmTattooFun()
    {
        // IDs above 0 are real patterns and must pass CheckPatternAcc; if the check fails, the
        // editor stays open and nothing is sent.
        if (mCurrentPatternID > 0)
        {
            if (MyExceptionManager.instance.CheckPatternAcc(mCurrentPatternID))
            {
                // Sends the decal offset and colour as five comma-joined numbers, e.g. X 0.75, Y
                // 0.25, R 1, G 0.5, B 0 give "0.25,0.25,1,0.5,0".
                string str = (PatternSlider_X.Value - 0.5f).ToString() + "," + (0.5f - PatternSlider_Y.Value).ToString() + "," + PatternSlider_R.Value.ToString()
                                + "," + PatternSlider_G.Value.ToString() + "," + PatternSlider_B.Value.ToString();
                NetControl.instance.netbase.DogDrawPattern(newGameMain.instance.selectDogManager.dog_id, 99004, " ", 1, mCurrentPatternID, str);

            }
            else
            {
                PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW);
                return;
            }

        }
        else
        {
            // With no pattern chosen, the draw request goes out with mCurrentPatternID as it
            // stands and blank parameters.
            NetControl.instance.netbase.DogDrawPattern(newGameMain.instance.selectDogManager.dog_id, 99004, " ", 1, mCurrentPatternID, " ");
        }

        ClearTattoFun();

    }
    #endregion

    /// <summary>
    /// SetPaletteFlag is cleared before ColorPaletteInit so pointer dragging starts working at
    /// once; X and Y feed the decal offset, R, G and B the decal colour.
    /// </summary>
    void CreatePatternSlider()
    {
        ShowHideCommonReturn(false);
        OpCloseTaTTooWindow(true);
        SetPaletteFlag = false;
        ColorPaletteInit();

        PatternSlider_X.SetValueChangedDelegate(PatternSlinderValueChange);
        PatternSlider_Y.SetValueChangedDelegate(PatternSlinderValueChange);

        PatternSlider_R.SetValueChangedDelegate(PatternSlinderColorChange);
        PatternSlider_G.SetValueChangedDelegate(PatternSlinderColorChange);
        PatternSlider_B.SetValueChangedDelegate(PatternSlinderColorChange);
    }

    /// <summary>
    /// Hides the slider panel and stops pointer dragging.
    /// </summary>
    void DestroyPatternSlider()
    {
        OpCloseTaTTooWindow(false);
        SetPaletteFlag = true;
    }


    /// <summary>
    /// Reapplies the slider offset to every material on every renderer of the selected pet.
    /// </summary>
    public void PatternSlinderValueChange(IUIObject obj)
    {
        SkinnedMeshRenderer[] bodys = newGameMain.instance.selectPetModel.GetComponentsInChildren<SkinnedMeshRenderer>();
        for (int i = 0, lengthi = bodys.Length; i < lengthi; i++)
        {
            for (int j = 0, lengthj = bodys[i].materials.Length; j < lengthj; j++)
            {
                bodys[i].materials[j].SetTextureOffset("_DecalTex", new Vector2(PatternSlider_X.Value - 0.5f, 0.5f - PatternSlider_Y.Value));
            }
        }
    }

    /// <summary>
    /// Reapplies the RGB sliders as the _Color tint on every material of the selected pet, with
    /// alpha fixed at 1.
    /// </summary>
    public void PatternSlinderColorChange(IUIObject obj)
    {
        SkinnedMeshRenderer[] bodys = newGameMain.instance.selectPetModel.GetComponentsInChildren<SkinnedMeshRenderer>();
        for (int i = 0, lengthi = bodys.Length; i < lengthi; i++)
        {
            for (int j = 0, lengthj = bodys[i].materials.Length; j < lengthj; j++)
            {
                bodys[i].materials[j].SetVector("_Color", new Vector4(PatternSlider_R.Value, PatternSlider_G.Value, PatternSlider_B.Value, 1));
            }
        }
    }

    void ShowHideComFirmCancelobj(bool isshow)
    {
        ShowHideBottomFrameObj(isshow);
    }

    /// <summary>
    /// The tattoo window is hidden by moving it 1000 units up rather than deactivating it, and
    /// moved back to the origin to show it.
    /// </summary>
    void OpCloseTaTTooWindow(bool isshow)
    {
        if (isshow)
        {
            ShowHideComFirmCancelobj(true);
            TaTTooWindow.transform.localPosition = Vector3.zero;
        }
        else
        {
            ShowHideComFirmCancelobj(false);
            TaTTooWindow.transform.localPosition = new Vector3(0, 1000, 0);
        }
    }

    #endregion

    /// <summary>
    /// The tutorial is told about the current show state and the new task state before task_state
    /// is updated.
    /// </summary>
    void ChangeTaskState(UIHouse.UI_TASK_STATE state)
    {
        UITutorial.instance.TutorialTrigger((int)cur_showstate, (int)state);
        task_state = state;
    }

}
