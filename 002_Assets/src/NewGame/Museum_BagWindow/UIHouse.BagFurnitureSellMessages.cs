/*
 * Runs the house bag's furniture list, its sell dialog and the message panel's tabs. Furniture
 * rows are copied from AllFurni_List into Furni_List and then into good_list. Each row is named by
 * the item's unique id, so later calls for placing, removing, selling and repairing can find it
 * again. A row's container Data and the z of its Good_Used child record whether the item is in
 * use. FurniBtnClick routes row clicks to the sell dialog, a drag, a house change or a
 * FurniControlManager removal. The steal tab pages through message ids using a stack of page start
 * ids.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using protocol;
public partial class UIHouse : UIBase
{
    /// <summary>
    /// Fills Furni_List from AllFurni_List and shows the first batch. In Furni_All state every item
    /// is kept. Otherwise only items whose BagClass equals cur_showname, ignoring case, are kept.
    /// Furni_List is appended to here and never cleared.
    /// </summary>
    private void CreateFurnitureItem()
    {
        for (int i = 0; i < AllFurni_List.Count; i++)
        {
            FurniCompareItem temp = (FurniCompareItem)AllFurni_List[i];
            if (furniture_state == FURNITURE_STATE.Furni_All || temp.iteminfo.BagClass.ToLower() == cur_showname.ToLower())
            {
                Furni_List.Add(temp);
            }
        }
        // Sorting happens before any row is built, so Furni_Index walks the list in sorted order.
        DataAnalysis.ListSort(Furni_List, 2);
        // Only the first 10 rows are built now; further AddSomeFurniItem calls continue from
        // Furni_Index.
        AddSomeFurniItem(10);
    }
    /// <summary>
    /// Builds up to num rows starting at the shared cursor Furni_Index and returns how many list
    /// entries it used. For example, with 23 entries and Furni_Index at 20, a call with num 10 adds
    /// 3 rows, leaves the cursor at 23 and returns 3.
    /// </summary>
    private int AddSomeFurniItem(int num)
    {
        int my_houseid = GameData.instance.RoleInfo.HouseID;
        int cur_num = 0;
        while (cur_num < num && Furni_Index < Furni_List.Count)
        {
            FurniCompareItem temp = Furni_List[Furni_Index] as FurniCompareItem;
            UIListItemContainer result = null;
            result = CreateFurniOfUserHouse(temp);

            if (result != null)
            {
                good_list.AddItem(result);
            }
            // The counters advance even when no container came back, so an entry that yields no
            // row still counts toward num.
            cur_num++;
            Furni_Index++;
        }
        return cur_num;
    }
    /// <summary>
    /// Builds one list row from a Good_BG2 copy plus the item's icon prefab. Its remaining-time
    /// bar, click wiring, in-use marker and drag flag are all set from the item's state.
    /// </summary>
    private UIListItemContainer CreateFurniOfUserHouse(FurniCompareItem furni_info)
    {
        GoodsManager.FurniItem furni_item = furni_info.iteminfo;
        string path = "New Prefab/furniture/" + furni_item.Icon;
        UIButton furni_icon = HelperTool.NewGameObject(path).GetComponent<UIButton>();
        GameObject storefurni_bg = Instantiate(Good_BG2) as GameObject;
        // The row is named by the unique id. Other methods look rows up by this name, and
        // FurniBtnClick reads it back through btn.transform.parent.name.
        storefurni_bg.name = furni_info.unique;
        UIListItemContainer item_container = storefurni_bg.GetComponent<UIListItemContainer>();
        // This is the seconds left until expiry, which is negative once the item has expired and
        // is then clamped to 0. A bar value of 0 is what FurniBtnClick treats as out of date.
        int realtimenum = GetDiffSecOfTwoDate(GameTimeManager.instance.Local_Time, furni_info.expiretime);
        if (realtimenum < 0)
        {
            realtimenum = 0;
        }
        HelperTool.FindChildTransform(storefurni_bg, "Good_TimeLimit").localPosition = new Vector3(0, 0, -1000);
        // Data02 is read as the full lifetime in seconds, so the bar shows the share left. For
        // example, 43200 seconds left of 86400 gives 0.5. The division is done in float, so a
        // Data02 of 0 yields infinity or NaN rather than an exception, while non-numeric text
        // makes Convert.ToInt32 throw.
        HelperTool.FindChildTransform(storefurni_bg, "Good_TimeLimit").GetComponent<UIProgressBar>().Value = (float)realtimenum / Convert.ToInt32(furni_item.Data02);
        UIButton GoodRepair_Btn = HelperTool.FindChildTransform(storefurni_bg, "GoodClear_Btn").GetComponent<UIButton>();
        // Both buttons call FurniBtnClick with the GoodsID in Data, so the handler cannot tell
        // which of the two was hit.
        GoodRepair_Btn.scriptWithMethodToInvoke = this;
        GoodRepair_Btn.methodToInvoke = "FurniBtnClick";
        GoodRepair_Btn.Data = furni_item.GoodsID;

        UIButton GoodClear_Btn = HelperTool.FindChildTransform(storefurni_bg, "Good_Bg").GetComponent<UIButton>();
        GoodClear_Btn.scriptWithMethodToInvoke = this;
        GoodClear_Btn.methodToInvoke = "FurniBtnClick";
        GoodClear_Btn.Data = furni_item.GoodsID;

        // The container's Data is false for a row that can be dragged or used from the list, and
        // true for an item already placed in the house. FurniBtnClick branches on this value.
        if (furni_item.ItemType == "house")
        {
            // House rows always keep Data false, so clicking one reaches the "house" case of
            // FurniBtnClick's first switch even while it is in use.
            item_container.Data = false;
            GoodClear_Btn.whenToInvoke = POINTER_INFO.INPUT_EVENT.TAP;
            if (furni_info.used == 1)
            {
                // A z of -5 on Good_Used marks the item as in use. FurniBtnClick compares against
                // exactly -5 for house items, and PutInOrPutOutFurni moves it to 2000 to clear the
                // mark.
                Transform g_used = HelperTool.FindChildTransform(storefurni_bg, "Good_Used");
                Vector3 temp = g_used.localPosition;
                temp.z = -5;
                g_used.localPosition = temp;
            }
        }
        else
        {
            if (furni_info.used == 1)
            {
                item_container.Data = true;
                Transform g_used = HelperTool.FindChildTransform(storefurni_bg, "Good_Used");
                Vector3 temp = g_used.localPosition;
                temp.z = -5;
                g_used.localPosition = temp;
            }
            else
            {
                item_container.Data = false;
                // An unexpired, unplaced item responds on PRESS and an expired one on TAP.
                // PutInOrPutOutFurni and RenewGoodsForRepair later switch these events again.
                GoodClear_Btn.whenToInvoke = (furni_info.expiretime > GameTimeManager.instance.Local_Time ? POINTER_INFO.INPUT_EVENT.PRESS : POINTER_INFO.INPUT_EVENT.TAP);
            }
        }
        if (furni_info.unique == GameData.instance.RoleInfo.HouseUniqueID)
        {
            //标记为不可拖拽。
            item_container.Data = false;
        }
        furni_icon.transform.parent = storefurni_bg.transform;
        furni_icon.transform.localPosition = new Vector3(0, 20, -15);
        // An empty Data07 falls back to the item's Describe text in the same label.
        if (!Buffer2Setting_Data7(furni_item.Data07, "GoodBuffer_1", storefurni_bg))
        {
            HelperTool.FindChildTransform(storefurni_bg, "GoodBuffer_1").GetComponent<SpriteText>().Text = furni_item.Describe;
        }
        return item_container;
    }
    /// <summary>
    /// Handles a click on a furniture row. The button's Data is the GoodsID, and its parent is the
    /// row container, whose name is the unique id. The handler records the chosen goods for a later
    /// sale, then either opens the sell dialog in recycle mode or acts on the item according to its
    /// type and whether it is placed.
    /// </summary>
    public void FurniBtnClick(UIButton btn)
    {
        int btn_id = (int)(btn.Data);
        UIListItemContainer btn_container = btn.transform.parent.GetComponent<UIListItemContainer>();
        UIProgressBar btn_bar = HelperTool.FindChildTransform(btn.transform.parent.gameObject, "Good_TimeLimit").GetComponent<UIProgressBar>();
        GoodsManager.FurniItem item = GoodsManager.instance.Furni_GetDictInfo(btn_id);
        // These two fields are what SellNoteComFirm sends when the sell dialog is confirmed, so
        // they must be set before SellMyGoods queues that dialog.
        OutOfDateGoodID = btn_id;
        OutOfDateUnique = btn.transform.parent.name;
        bool isgold = (item.GoldPrice == 0 ? false : true);
        // This is the repair price, a percentage of the combined price rounded half up by the +0.5
        // and the int cast. For example, a cash price of 0, a gold price of 125 and a rate of 30
        // give 37.5 + 0.5 = 38.
        int num = (int)((item.CashPrice + item.GoldPrice) * item.RepairPriceRate / 100.0 + 0.5);

        // In recycle mode only an item not in use can be sold, and at most one at a time, since
        // max_num is 1. House rows are judged by the Good_Used z because their Data is always
        // false; other rows are judged by Data.
        if (RecycleFlag)
        {
            if (item.ItemType == "house")
            {
                if (HelperTool.FindChildTransform(btn_container.gameObject, "Good_Used").transform.localPosition.z == -5)
                {
                    MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.SellAfterRecover);
                }
                else
                {
                    SellMyGoods(true, item.SellPrice, 1);
                }
            }
            else
            {
                if (!((bool)btn_container.Data))
                {
                    SellMyGoods(true, item.SellPrice, 1);
                }
                else
                {
                    MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.SellAfterRecover);
                }
            }
            return;
        }
        // This prompt is shown for an expired item and execution then falls through to the type
        // switch below.
        if (btn_bar.Value <= 0)
        {
            PromptGoodsOutOfDate(DogsGameDefines.FURNI_OUTOFDATE_INFO, num, isgold, item.SellPrice);
        }
        if (!((bool)btn_container.Data))
        {
            // The switch lowercases ItemType, while the "house" checks elsewhere compare it as
            // written. Types not listed here do nothing.
            switch (item.ItemType.ToLower())
            {
                case "ground":
                    // Floor-standing items begin a drag with isbuild false; wall, floor and rug
                    // items below set isbuild true instead.
                    MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.DragFurniShowText);				DragFurniId = btn_id;			DragFurniUnique = btn.transform.parent.name;			DragFurni = true;					isbuild = false;
                    break;
                case "device":
                    MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.DragFurniShowText);				DragFurniId = btn_id;			DragFurniUnique = btn.transform.parent.name;			DragFurni = true;					isbuild = false;
                    break;
                case "wall":
                case "floor":
                case "rug":
                    MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.DragFurniShowText);				DragFurniId = btn_id;			DragFurniUnique = btn.transform.parent.name;			DragFurni = true;					isbuild = true;
                    break;
                case "house":
                    DragFurni = false;
                    Furni_House(btn_id, btn.transform.parent.name);
                    break;
            }
        }
        else
        {
            // For a placed item, ground and device pieces are removed by the row's name, which is
            // the unique id. Wall, rug and floor items call the same FurniControlManager change
            // methods used to apply them.
            switch (item.ItemType.ToLower())
            {
                case "ground":
                case "device":
                    FurniControlManager.instance.RemoveFurni(btn_container.name);
                    break;
                case "wall":
                    FurniControlManager.instance.ChangeHouseWall(btn_id, btn.transform.parent.name);
                    break;
                case "rug":
                    FurniControlManager.instance.ChangeHouseCarpet(btn_id, btn.transform.parent.name);
                    break;
                case "floor":
                    FurniControlManager.instance.ChangeHouseFloor(btn_id, btn.transform.parent.name);
                    break;
            }
        }
    }
    /// <summary>
    /// Applies a wall, carpet or floor item chosen by its GoodsClass rather than by the ItemType
    /// string. Any other class does nothing.
    /// </summary>
    private void Furni_Build(int furni_id, string furni_unique)
    {
        GoodsManager.FurniItem info = GoodsManager.instance.Furni_GetDictInfo(furni_id);
        switch (info.GoodsClass)
        {
            case EnumGoodsClass.EGC_Wallpaper:
                FurniControlManager.instance.ChangeHouseWall(furni_id, furni_unique);
                break;
            case EnumGoodsClass.EGC_Carpet:
                FurniControlManager.instance.ChangeHouseCarpet(furni_id, furni_unique);
                break;
            case EnumGoodsClass.EGC_Floor:
                FurniControlManager.instance.ChangeHouseFloor(furni_id, furni_unique);
                break;
        }
    }
    private void Furni_House(int house_id, string house_unique)
    {
        FurniControlManager.instance.ChangeHouse(house_id, house_unique);
    }
    private void CreateAndMoveFurni(int furni_id, string furni_unique)
    {
        FurniControlManager.instance.CreateAndUse(furni_id, furni_unique);
    }
    /// <summary>
    /// Syncs a row with a placement change made in the house. It updates the row's Data (except for
    /// houses), moves the Good_Used marker, sets the click event, and then updates the matching
    /// Furni_List entry so the used flag stays consistent. Only the first row and the first entry
    /// with that unique id are changed.
    /// </summary>
    public void PutInOrPutOutFurni(bool isPutOn, string furni_unique)
    {
        for (int i = 0; i < good_list.Count; i++)
        {
            IUIListObject item = good_list.GetItem(i);
            if (item.name == furni_unique)
            {
                UIButton btn = HelperTool.FindChildTransform(item.gameObject, "Good_Bg").GetComponent<UIButton>();
                GoodsManager.FurniItem furniinfo = GoodsManager.instance.Furni_GetDictInfo((int)btn.Data);
                if (furniinfo.ItemType != "house")
                {
                    item.Data = isPutOn;
                }
                Transform g_used = HelperTool.FindChildTransform(item.gameObject, "Good_Used");
                Vector3 temp = g_used.localPosition;

                if (isPutOn)
                {
                    temp.z = -5;
                }
                else
                {
                    temp.z = 2000;
                }

                g_used.localPosition = temp;
                if (furniinfo.ItemType != "house")
                {
                    // Placed items respond on TAP and items back in the bag respond on PRESS,
                    // matching the Data value just set.
                    btn.whenToInvoke = (isPutOn ? POINTER_INFO.INPUT_EVENT.TAP : POINTER_INFO.INPUT_EVENT.PRESS);
                }
                break;
            }
        }
        for (int i = 0; i < Furni_List.Count; i++)
        {
            if (((FurniCompareItem)Furni_List[i]).unique == furni_unique)
            {
                ((FurniCompareItem)Furni_List[i]).used = (isPutOn ? 1 : 0);
                return;
            }
        }
    }
    /// <summary>
    /// Positions the control panel over a world object. The point is projected to the screen with
    /// the main camera, given a fixed depth of 400, and then projected back into world space
    /// through EZGUI_Camera.
    /// </summary>
    public void PlayerFurniControlWindowMoveTo(Vector3 targetPos)
    {
        Vector3 temp = Camera.main.WorldToScreenPoint(targetPos);
        temp.z = 400;
        temp = EZGUI_Camera.ScreenToWorldPoint(temp);
        PlayerFurniContorlWindow.transform.position = temp;
    }
    public void OpenClosePlayerFurniControlWindow(bool isshow)
    {
        PlayerFurniContorlWindow.uiPanelBase.StartTransition(isshow ? UIPanelManager.SHOW_MODE.FADE_IN_SHOW : UIPanelManager.SHOW_MODE.FADE_OUT_CLOSE);
    }
    /// <summary>
    /// Takes the currently selected piece back into the bag, hides the control panel and shows the
    /// furniture list again.
    /// </summary>
    public void FurniPutBack(UIButton btn)
    {
        FurniControlManager.instance.RemoveFurni(FurniControlManager.instance.Cur_Furni.furni_unique);
        OpenClosePlayerFurniControlWindow(false);
        FurniListShow = true;
        UITutorial.instance.ReCurStateTutorialTrigger();
    }
    public void FurniRoate(UIButton btn)
    {
        FurniListShow = true;
        OpenClosePlayerFurniControlWindow(false);
        UITutorial.instance.GoToAssignStepTutorial(5);
    }
    private void FurniWindowControl(bool isshow)
    {
        if (isshow)
        {
            UIPrimierShowHideDelegate.Invoke(true);
        }
        else
        {
            UIPrimierShowHideDelegate.Invoke(false);
        }
    }
    /// <summary>
    /// Returns the whole seconds from datetime_a to datetime_b, dropping milliseconds. The result
    /// is positive when b is later. For example, 1 day, 2 hours, 3 minutes and 4 seconds gives
    /// 86400 + 7200 + 180 + 4 = 93784. A b earlier than a makes every component negative, so the
    /// sum is negative too.
    /// </summary>
    private int GetDiffSecOfTwoDate(System.DateTime datetime_a, System.DateTime datetime_b)
    {
        System.TimeSpan span = datetime_b.Subtract(datetime_a);
        return span.Days * 3600 * 24 + span.Hours * 3600 + span.Minutes * 60 + span.Seconds;
    }
    /// <summary>
    /// Returns false without touching the label when data is empty, which lets the caller write its
    /// own fallback text.
    /// </summary>
    private bool Buffer2Setting_Data7(string data, string buffertext_name, GameObject parent)
    {
        if (data.Length == 0)
        {
            return false;
        }
        HelperTool.FindChildTransform(parent, buffertext_name).GetComponent<SpriteText>().Text = DataAnalysis.DataAnalysis_7(data);

        return true;
    }
    /// <summary>
    /// With empty data the icon is set to state 12, which is also the default from the string
    /// overload of GetIconStatenumByType. Otherwise the icon state comes from showclass and the
    /// label shows " + " followed by data.
    /// </summary>
    private void BufferSetting(string data, string iconbuttonname, string buffertext_name, GameObject parent, string showclass)
    {
        if (data.Length <= 0)
        {
            (HelperTool.FindChildGameObject(parent, iconbuttonname).GetComponent("UIStateToggleBtn") as UIStateToggleBtn).SetState(12);
            return;
        }
        (HelperTool.FindChildGameObject(parent, iconbuttonname).GetComponent("UIStateToggleBtn") as UIStateToggleBtn).SetState(GetIconStatenumByType(showclass));
        (HelperTool.FindChildGameObject(parent, buffertext_name).GetComponent("SpriteText") as SpriteText).Text = " + " + data;
    }
    /// <summary>
    /// Parses one dog-property bonus, places a matching icon prefab at the icon's position and
    /// writes the amount. Empty data and EDP_FetationHealth bonuses leave the row unchanged.
    /// </summary>
    private void BufferSetting(string data, string iconbuttonname, string buffertext_name, GameObject parent)
    {
        if (data.Length <= 0)
        {
            return;
        }
        AddDogsProp addprops = DataAnalysis.DataAnalysis_1(data);
        if (addprops.dog_prop == EnumDogProp.EDP_FetationHealth)
        {
            return;
        }
        GameObject temp_icon = HelperTool.FindChildGameObject(parent, iconbuttonname);
        GameObject temp_bg;
        // The three shop states use the property_shop prefab folder, and every other state uses
        // property_care.
        if (cur_showstate == SHOW_STATE.FurniShop_State || cur_showstate == SHOW_STATE.CareShop_State || cur_showstate == SHOW_STATE.DiamondShop_State)
        {
            // Substring(4) strips the first four characters of the enum name, for example EDP_Food
            // becomes Food. An enum name shorter than four characters would make Substring throw.
            temp_bg = HelperTool.NewGameObject("New Prefab/property_shop/" + addprops.dog_prop.ToString().Substring(4));
        }
        else
        {
            temp_bg = HelperTool.NewGameObject("New Prefab/property_care/" + addprops.dog_prop.ToString().Substring(4));
        }
        temp_bg.transform.parent = parent.transform;
        temp_bg.transform.localPosition = temp_icon.transform.localPosition;
        temp_bg.name = iconbuttonname + buffertext_name;
        // Positive amounts get a leading "+", while zero and negative amounts are shown as their
        // absolute value. For example, 5 gives "+5" and -3 gives "3".
        HelperTool.FindChildGameObject(parent, buffertext_name).GetComponent<SpriteText>().Text = (addprops.value > 0 ? "+" + (addprops.value).ToString() : Math.Abs(addprops.value).ToString());
    }
    /// <summary>
    /// Maps each listed property to a fixed icon state, and any other property to 12.
    /// </summary>
    private int GetIconStatenumByType(EnumDogProp usual_type)
    {
        switch (usual_type)
        {
            case EnumDogProp.EDP_Food:
                return 0;
            case EnumDogProp.EDP_Water:
                return 1;
            case EnumDogProp.EDP_Clean:
                return 2;
            case EnumDogProp.EDP_Bones:
                return 3;
            case EnumDogProp.EDP_Intimacy:
                return 4;
            case EnumDogProp.EDP_Charm:
                return 6;
            case EnumDogProp.EDP_Health:
                return 5;
            case EnumDogProp.EDP_Maturity:
                return 11;
            default:
                return 12;
        }
    }
    private int GetIconStatenumByType(string str)
    {
        switch (str)
        {
            case "furni":
                return 8;
            case "popularity":
                return 9;
            case "exp":
                return 10;
            default:
                return 12;
        }
    }
    /// <summary>
    /// Updates the row with the given unique id after a sale. Outside Daily_State the row is
    /// removed outright. In Daily_State backnum is subtracted from the GoodCount label, and the row
    /// is dropped when the count reaches 0 or below. For example, a count of 5 with backnum 2
    /// leaves 3. Only the first matching row is handled.
    /// </summary>
    public void ConsumeGoodsForSell(string unique, int backnum)
    {
        for (int i = 0; i < good_list.Count; i++)
        {
            IUIListObject tem_item = good_list.GetItem(i);
            if (tem_item.name == unique)
            {
                if (cur_showstate != SHOW_STATE.Daily_State)
                {
                    good_list.RemoveItem(i, true);
                }
                else
                {
                    // The count is read back from the label text, so non-numeric text makes
                    // Convert.ToInt32 throw.
                    int tem_num = Convert.ToInt32((HelperTool.FindChildGameObject(tem_item.gameObject, "GoodCount").GetComponent("SpriteText") as SpriteText).Text);
                    tem_num -= backnum;
                    if (tem_num <= 0)
                    {
                        good_list.RemoveItem(i, true);
                    }
                    else
                    {
                        (HelperTool.FindChildGameObject(tem_item.gameObject, "GoodCount").GetComponent("SpriteText") as SpriteText).Text = tem_num.ToString();
                    }
                }
                return;
            }
        }
    }
    /// <summary>
    /// Refills the time bar of every row with this unique id, since the loop does not stop at the
    /// first match. In Furniture_State outside Build_State the row goes back to responding on
    /// PRESS.
    /// </summary>
    public void RenewGoodsForRepair(string unique)
    {
        for (int i = 0; i < good_list.Count; i++)
        {
            IUIListObject tem_item = good_list.GetItem(i);
            if (tem_item.name == unique)
            {
                GameObject tem_limittime = HelperTool.FindChildGameObject(tem_item.gameObject, "Good_TimeLimit");
                (tem_limittime.GetComponent("UIProgressBar") as UIProgressBar).Value = 1;
                if (cur_showstate == SHOW_STATE.Furniture_State && furniture_state != FURNITURE_STATE.Build_State)
                {
                    UIButton tem_btn = HelperTool.FindChildGameObject(tem_item.gameObject, "Good_Bg").GetComponent("UIButton") as UIButton;
                    tem_btn.whenToInvoke = POINTER_INFO.INPUT_EVENT.PRESS;
                }
            }
        }
    }
    /// <summary>
    /// Caches the sell window's count field, cost label and pay-way toggle, which SellMyGoods and
    /// SellItemWindowClick use, so this must run before either. The count and pay-way controls are
    /// disabled so they change only through code and the two step buttons.
    /// </summary>
    private void LoadingGameInfoWindowInit()
    {
        SellItemWindow = FindPanel("SellItemWindow");
        sell_num = HelperTool.FindChildGameObject(SellItemWindow.gameObject, "SellNumText").GetComponent("UITextField") as UITextField;
        sell_item_cost = (HelperTool.FindChildGameObject(SellItemWindow.gameObject, "SellText_txt").GetComponent("SpriteText") as SpriteText);
        sell_item_pay_way = (HelperTool.FindChildGameObject(SellItemWindow.gameObject, "SellByGoldOrDiamond").GetComponent("UIStateToggleBtn") as UIStateToggleBtn);
        sell_num.controlIsEnabled = false;
        sell_item_pay_way.controlIsEnabled = false;
        SetButtonMedthod("SellItemWindow", "AddSellNum", "SellItemWindowClick");
        SetButtonMedthod("SellItemWindow", "PlusSellNum", "SellItemWindowClick");
        sellprice = sellnum = max_sellnum = 0;
    }

    /// <summary>
    /// Prepares the sell dialog and queues it as a two-button note window. Confirming it calls
    /// SellNoteComFirm. The count starts at 1 and can be stepped up to max_num.
    /// </summary>
    private void SellMyGoods(bool isgold, int SellPrice, int max_num)
    {
        // ToggleState is called once when isgold is true and the state is 0, or when isgold is
        // false and the state is 1.
        if ((isgold && sell_item_pay_way.StateNum == 0) || (!isgold && sell_item_pay_way.StateNum == 1))
        {
            sell_item_pay_way.ToggleState();
        }
        sell_item_cost.Text = SellPrice.ToString();
        sell_num.Text = 1 + string.Empty;
        sellprice = SellPrice;
        sellnum = 1;
        max_sellnum = max_num;
        UINoteWindow uinw = new UINoteWindow();
        uinw.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        uinw.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(SellNoteComFirm);
        uinw.Add_Panel_Name = SellItemWindow.gameObject.name;
        UINoteWindow.instance.AddOneShowToNoteList(uinw);
    }
    /// <summary>
    /// AddSellNum raises the count up to max_sellnum and PlusSellNum lowers it down to 1. The cost
    /// label shows count times unit price, for example 3 × 40 = 120.
    /// </summary>
    public void SellItemWindowClick(UIButton btn)
    {
        if (btn.name == "AddSellNum")
        {
            if (sellnum < max_sellnum)
                sellnum++;
            sell_num.Text = sellnum.ToString();
            sell_item_cost.Text = (sellnum * sellprice).ToString();
            return;
        }
        if (btn.name == "PlusSellNum")
        {
            if (sellnum > 1)
                sellnum--;
            sell_num.Text = sellnum.ToString();
            sell_item_cost.Text = (sellnum * sellprice).ToString();
            return;
        }
    }
    /// <summary>
    /// Sends the goods recorded by the last FurniBtnClick together with the chosen count.
    /// </summary>
    private void SellNoteComFirm()
    {
        NetControl.instance.netbase.RecoveryGoods(OutOfDateGoodID, OutOfDateUnique, sellnum);
    }
    private void CanNotUseGoods(string note)
    {
        ExceptionWindowShow(note, true);
    }
    /// <summary>
    /// The tutorial is notified with the current show state and the new message state before the
    /// new state is stored.
    /// </summary>
    private void ChangeMessageState(MESSAGE_STATE state)
    {
        UITutorial.instance.TutorialTrigger((int)cur_showstate, (int)state);
        message_state = state;
    }
    /// <summary>
    /// Loads the message panel, its row prefabs and the per-tab caches, and resets the paging
    /// state. The open toggle is wired only outside the friend's-house scene.
    /// </summary>
    private void LoadingMessageDetailWindow()
    {
        MessageDetailWindow = FindPanel("MessageDetail Window");
        MessageScrollList = GameObject.Find("MessageItem_List").GetComponent<UIScrollList>();
        if (newGameMain.instance.curScene != newGameMain.GameScene._FRIENDSHOUSE)
        {
            SetStateToggleMedthod("MessageWindowOpenBtn", new EZValueChangedDelegate(MessageWindowOpenWindowBtnFunc));
        }
        Message_BG_L1 = Resources.Load("New Prefab/Goods/Message_BG_L1") as GameObject;
        FriendRequest = Resources.Load("New Prefab/public/FriendRequest") as GameObject;
        ReturnVisit = Resources.Load("New Prefab/public/ReturnVisit") as GameObject;
        MessageList = new Dictionary<int, UIListItemContainer>();
        EventList = new Dictionary<int, UIListItemContainer>();
        RecordList = new Dictionary<int, UIListItemContainer>();
        ConsumeList = new Dictionary<int, UIListItemContainer>();
        MateList = new Dictionary<int, UIListItemContainer>();
        StoleList = new Dictionary<int, UIListItemContainer>();
        message_index = 0;
        event_index = 0;
        record_index = 0;
        consume_index = 0;
        mate_index = 0;
        stole_index = 0;

        addevent_page_count = 0;
        addevent_page = new Stack<int>();
        addmate_page = new Stack<int>();
        addconsume_page = new Stack<int>();
        addstole_page = new Stack<int>();

        // This holds one flag per message tab. MessageCreateMessage indexes it with
        // (int)message_state, so that value must stay below 6.
        MessageFlag = new bool[6];
        for (int i = 0; i < 6; i++)
        {
            MessageFlag[i] = false;
        }
        message_state = MESSAGE_STATE.Empty;
    }
    private void MessageSetUpL2()
    {
        UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.MessageTitile;
        UIL2TypeWindow.instance.CurShowWindow = MessageDetailWindow.gameObject.GetComponent<UIPanel>();
        UIL2TypeWindow.instance.ColseButtonActionDele += CloseMessageDetailBtnFunc;
        // The radio button order here decides the L2Type_rb indexes read just below: 0 is Event, 1
        // is Consume and 2 is Mate.
        UIL2TypeWindow.instance.SetUpRadioButton(MessageRadioButtonSelected, "Label_Event|Label_Consume|Label_Mate|Label_Steal",
                                                    DogsGameDefines.MessageLabelText);

        consume_rb = UIL2TypeWindow.instance.L2Type_rb[1];
        event_rb = UIL2TypeWindow.instance.L2Type_rb[0];
        mate_rb = UIL2TypeWindow.instance.L2Type_rb[2];
        UIL2TypeWindow.instance.L2WindowShow();
    }
    /// <summary>
    /// Opens the message panel on the Event tab. While MessageTbInitCount is negative, each call
    /// only raises it by one and returns. For example, a value of -1 ignores exactly one call.
    /// </summary>
    public void MessageWindowOpenWindowBtnFunc(IUIObject obj)
    {
        if (MessageTbInitCount < 0)
        {
            MessageTbInitCount++;
            return;
        }
        UIStateToggleBtn button = obj as UIStateToggleBtn;
        CheckUIFocus();
        MessageSetUpL2();
        ChangeShowState(SHOW_STATE.Message_State);
        cur_showname = event_rb.name;
        addevent_color = true;
        StartCoroutine(MessageStartSlowly());
    }
    /// <summary>
    /// Waits 0.5 seconds, then sets the Event radio off and back on. The change to true fires
    /// MessageRadioButtonSelected, which builds the Event tab.
    /// </summary>
    private IEnumerator MessageStartSlowly()
    {
        yield return new WaitForSeconds(0.5f);
        event_rb.Value = false;
        event_rb.Value = true;
    }
    /// <summary>
    /// Empties the list and stops photo loading for the current apply id before the states are
    /// reset.
    /// </summary>
    public void CloseMessageDetailBtnFunc(IUIObject btn)
    {
        MessageScrollList.ClearList(true);
        LoadPhotoManager.instance.OverTheEnumerator(message_photo_apply_id);
        ChangeMessageState(MESSAGE_STATE.Empty);
        ChangeShowState(SHOW_STATE.Empty_State);
        cur_showname = string.Empty;
    }
    private IEnumerator WaiteForClearMessagePhoto()
    {
        yield return new WaitForSeconds(0.6f);
    }
    /// <summary>
    /// Rebuilds the list for the selected tab. The deselect event of the old button is ignored
    /// because Value is false for it. Photo loading started by the previous tab is stopped and a
    /// new apply id is taken before any rows are created.
    /// </summary>
    private void MessageRadioButtonSelected(IUIObject obj)
    {
        UIRadioBtn button = (UIRadioBtn)obj;
        if (!button.Value)
        {
            return;
        }
        if(message_state!=MESSAGE_STATE.Empty)
        {
            LoadPhotoManager.instance.OverTheEnumerator(message_photo_apply_id);
        }
        message_photo_apply_id = LoadPhotoManager.instance.GetApplyEnumeratorID();
        MessageScrollList.ClearList(true);
        // Substring(6) drops the "Label_" prefix, so "Label_Event" selects MESSAGE_STATE.Event.
        // The parse is case-sensitive and throws if the rest is not a MESSAGE_STATE name.
        ChangeMessageState((MESSAGE_STATE)Enum.Parse(typeof(MESSAGE_STATE), button.name.Substring(6), false));
        cur_showname = obj.name;
        addevent_color = true;
        switch (message_state)
        {
            case MESSAGE_STATE.Message:
                MessageCreateMessage();
                break;
            case MESSAGE_STATE.Event:
                MessageCreateEvent();
                break;
            case MESSAGE_STATE.Record:
                MessageCreateRecord();
                break;
            case MESSAGE_STATE.Consume:
                MessageCreateConsume();
                break;
            case MESSAGE_STATE.Mate:
                MessageCreateMate();
                break;
            case MESSAGE_STATE.Steal:
                MessageCreateSteal();
                break;
        }
    }
    //*******************steal**********************
    private void MessageCreateSteal()
    {
        // Paging starts from the first steal id. The stack holds the start id of each page shown,
        // with the current page's start on top.
        stole_index = ClientMessageManager.instance.Steal_Message.start_id;
        addsteal_page_count = 0;
        addstole_page.Clear();
        addstole_page.Push(stole_index);
        CreateStealFunction(10);
    }
    /// <summary>
    /// Adds up to num steal rows starting at stole_index, with optional previous-page and next-page
    /// rows. Row colours alternate through addevent_color.
    /// </summary>
    private void CreateStealFunction(int num)
    {
        UIListItemContainer uilist;
        // A previous-page row is added only on the first call for a page and only when the page is
        // not the first one, meaning the stack holds more than one start id.
        if (addsteal_page_count == 0 && addstole_page.Count>1)
        {
            uilist = HelperTool.NewGameObject("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer>();
            HelperTool.FindChildTransform(uilist.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.PRE_PAGE_TEXT;

            UIButton addprev_btn = HelperTool.FindChildTransform(uilist.gameObject, "ChartMoverBG").GetComponent<UIButton>();
            addprev_btn.scriptWithMethodToInvoke = this;
            addprev_btn.methodToInvoke = "AddStealPrevNextPage";
            addprev_btn.Data = -1;

            MessageScrollList.AddItem(uilist);

            addevent_color = !addevent_color;
        }
        addsteal_page_count++;
        int i = 0;
        while (i < num)
        {
            // Ids missing from the message dictionary are skipped without counting toward num. The
            // loop ends once stole_index passes max_id.
            if (stole_index > ClientMessageManager.instance.Steal_Message.max_id)
            {
                break;
            }
            if (!ClientMessageManager.instance.Steal_IsExistDictInfo(stole_index))
            {
                stole_index++;
                continue;
            }
            PtCntUserGameLogInfo temp = ClientMessageManager.instance.Steal_Message.message_list[stole_index];
            uilist = CreateStealItem(temp);

            // Each row is named by its message id.
            uilist.name = (stole_index).ToString();
            SetMoverBGColorHelper(uilist.gameObject, "AddFriendMoverBG", addevent_color);
            MessageScrollList.AddItem(uilist);
            addevent_color = !addevent_color;
            i++;
            stole_index++;
        }
        // A next-page row is added only after three or more calls for this page, and while
        // stole_index is at most max_id + 1. The prefab choice follows addevent_color, so the row
        // continues the colour alternation.
        if (addsteal_page_count>= 3 && stole_index <= ClientMessageManager.instance.Steal_Message.max_id+1)
        {
            if (addevent_color)
            {
                uilist = HelperTool.NewGameObject("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer>();
                HelperTool.FindChildTransform(uilist.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
            }
            else
            {
                uilist = HelperTool.NewGameObject("New Prefab/Goods/HouseValue NextPage").GetComponent<UIListItemContainer>();
                HelperTool.FindChildTransform(uilist.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
            }
            UIButton nexpage_btn = HelperTool.FindChildTransform(uilist.gameObject, "ChartMoverBG").GetComponent<UIButton>();
            nexpage_btn.scriptWithMethodToInvoke = this;
            nexpage_btn.methodToInvoke = "AddStealPrevNextPage";
            nexpage_btn.Data = -2;
            MessageScrollList.AddItem(uilist);
            addevent_color = !addevent_color;
        }
    }
    /// <summary>
    /// Builds one steal log row. It uses the default boy image when RelatedGender is 1 and the girl
    /// image otherwise. Both are set up with the girl image's size. The level button carries the
    /// related user id for ViewRoleInfoClick.
    /// </summary>
    private UIListItemContainer CreateStealItem(PtCntUserGameLogInfo log_info)
    {
        go = (GameObject)Instantiate(Message_BG_L1);
        UIListItemContainer uilist = go.GetComponent<UIListItemContainer>();

        SimpleSprite message_photo = HelperTool.FindChildGameObject(go, "Message_PlayerImage").GetComponent<SimpleSprite>();
        message_photo.SetTexture(log_info.RelatedGender == 1 ? Default_Boy_Image : Default_Girl_Iamge);
        message_photo.Setup(92f, 92f, new Vector2(Default_Girl_Iamge.width, Default_Girl_Iamge.height), new Vector2(Default_Girl_Iamge.width, Default_Girl_Iamge.height));

        SpriteText message_time = HelperTool.FindChildGameObject(go, "Message_Time").GetComponent<SpriteText>();
        message_time.Text = DataAnalysis.GetMessageTime(log_info.LogTime);
        SpriteText go_level = HelperTool.FindChildGameObject(go, "Message_BG_L1_Text").GetComponent<SpriteText>();
        go_level.Text = log_info.RelatedLevel.ToString();
        SpriteText message_text = HelperTool.FindChildGameObject(go, "Message_Text").GetComponent<SpriteText>();

        UIButton look_friend = HelperTool.FindChildGameObject(go, "Message_BG_L1_Level").GetComponent<UIButton>();
        look_friend.scriptWithMethodToInvoke = this;
        look_friend.methodToInvoke = "ViewRoleInfoClick";
        look_friend.Data = log_info.RelatedUserID;
        look_friend.name = MessageDetailWindow.panelName;

        Debuger.Log("log_info..." + log_info.LogContext);
        // Only robbed and gold-taking logs get message text; any other context leaves the prefab's
        // text unchanged.
        switch (log_info.LogContext)
        {
            case EnumGameLogContext.EGLC_Robed:
                message_text.Text = DataAnalysis.GetMessageText(DogsGameDefines.Message_Rob, log_info.LogParam);
                break;
            case EnumGameLogContext.EGLC_TakeGold:
                message_text.Text = DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_Take_Gold, log_info.LogParam);
                break;
        }
        return uilist;
    }
    /// <summary>
    /// Rebuilds the steal list one page back (Data -1) or forward. For example, starting at 100, a
    /// first page of ids 100–109 leaves stole_index at 110. Next pushes 110, giving a stack of 100
    /// and 110. Previous then pops 110 and resumes from 100.
    /// </summary>
    public void AddStealPrevNextPage(UIButton btn)
    {
        MessageScrollList.ClearList(true);
        addsteal_page_count = 0;
        addevent_color = true;
        if ((int)(btn.Data) == -1)
        {
            addstole_page.Pop();
            stole_index = addstole_page.Peek();
        }
        else
        {
            addstole_page.Push(stole_index);
        }
        CreateStealFunction(10);
    }
    //-------------------------message--------------------------
    private void MessageCreateMessage()
    {
        // The first visit builds the rows and sets the tab's flag. Later visits re-add the cached
        // containers from MessageList for ids that still exist, capped at MESSAGE_UI_MAX_COUNT.
        if (!MessageFlag[(int)message_state])
        {
            message_index = ClientMessageManager.instance.Message_Message.start_id;
            CreateMessageFunction();
            MessageFlag[(int)message_state] = true;
        }
        else
        {
            int j = 0;
            for (int i = ClientMessageManager.instance.Message_Message.start_id; i <= ClientMessageManager.instance.Message_Message.max_id && j < DogsGameDefines.MESSAGE_UI_MAX_COUNT; i++)
            {
                if (!ClientMessageManager.instance.Message_IsExistDictInfo(i))
                {
                    continue;
                }
                MessageScrollList.AddItem(MessageList[i]);
                j++;
            }
        }
    }
}
