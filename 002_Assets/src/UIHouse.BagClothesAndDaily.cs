/*
 * Builds and drives the clothes and daily-goods pages of the house bag UI. A category radio button
 * drops the first six characters of its name to get a category and maps it to a state, then clears
 * good_list and rebuilds it. Clothes come from the selected dog's equipment plus the bag, are
 * sorted, and are shown in pages of ten through Cloth_Index. Daily goods are built in one pass.
 * Clicks either sell the item (when RecycleFlag is set), equip it, or pass it to a use handler
 * picked first by goods id and then by ItemType. Food and water run a 0.1-second repeating timer
 * that fills a care bar and adds up maturity and exp until CommitCareGoodsProcess sends the total.
 */
using System;
using System.Collections;
using protocol;
using UnityEngine;

public partial class UIHouse : UIBase
{
    /// <summary>
    /// The value-changed delegate also fires when a button is deselected, so returning on false
    /// means the list is rebuilt once per switch, for the newly selected button only.
    /// </summary>
    private void ClothesRadioButtonSelected(IUIObject obj)
    {
        UIRadioBtn rbtn = (UIRadioBtn)obj;
        if (!rbtn.Value)
            return;
        // Leaving recycle mode here means clicks on the rebuilt list equip or use items instead of
        // selling them, since ClothesClick and DailyItemClick both check RecycleFlag first.
        RecycleFlag = false;
        cur_showname = rbtn.name;
        // Substring(6) removes a six-character prefix, so a button named "Label_Head" gives
        // "Head". A name of exactly six characters gives an empty string, and a shorter one
        // throws.
        cur_showname = cur_showname.Substring(6);
        // The state must be set before CreateClothesItem runs, because its filter checks
        // clothes_state for All_State.
        ChangeClothesState(GetClothesByName(cur_showname));
        // The UI list, the backing Cloth_List and the paging cursor are reset together. Without
        // this, AddSomeClothItem would continue from a stale index or add duplicate entries.
        good_list.ClearList(true);
        Cloth_List.Clear();
        Cloth_Index = 0;
        CreateClothesItem();
    }
    
    /// <summary>
    /// An unmatched name falls back to Body_State, but CreateClothesItem still filters by comparing
    /// BagClass with cur_showname, so the fallback does not switch the filter to body items.
    /// </summary>
    private CLOTHES_STATE GetClothesByName(string name)
    {
        switch (name)
        {
            case "Clothes":
                return CLOTHES_STATE.All_State;
            case "Body":
                return CLOTHES_STATE.Body_State;
            case "Eye":
                return CLOTHES_STATE.Eye_State;
            case "Head":
                return CLOTHES_STATE.Head_State;
            case "Neck":
                return CLOTHES_STATE.Neck_State;
            case "Foot":
                return CLOTHES_STATE.Foot_State;
            default:
                return CLOTHES_STATE.Body_State;
        }
    }

    /// <summary>
    /// Collects clothes in two passes. Items equipped on the selected dog get used = 1, then bag
    /// items that are clothing get used = 0. Both passes share one category filter.
    /// </summary>
    private void CreateClothesItem()
    {
        GoodsManager.ClothItem good;
        // DogList is scanned in order to find the selected dog, and the loop breaks after the
        // first match, so only one dog's equipment is added.
        for (int i = 0; i < GameData.instance.RoleInfo.DogList.Count; i++)
        {
            PtCntUserDogInfo dog = (PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[i];
            if(newGameMain.instance.selectDogManager.dog_id==dog.UserDogID)
            {
                foreach (PtCntUserDogEquipInfo item in dog.EquipList)
                {
                    good = GoodsManager.instance.Cloth_GetDictInfo(item.EquipID);
                    // The comparison ignores case on both sides, so cur_showname "Head" matches
                    // BagClass "head".
                    if (clothes_state == CLOTHES_STATE.All_State ||
                        good.BagClass.ToLower() == cur_showname.ToLower())
                    {
                        ClothCompareItem cloth = new ClothCompareItem();
                        cloth.iteminfo = good;
                        // DateTime.Parse throws a FormatException if ExpireTime cannot be parsed,
                        // which stops the whole rebuild.
                        cloth.expiretime = DateTime.Parse(item.ExpireTime);
                        cloth.good_id = good.GoodsID;
                        cloth.unique = item.UniqueID;
                        cloth.used = 1;
                        Cloth_List.Add(cloth);
                    }
                }
                break;
            }
        }

        foreach (PtCntUserGoodsInfo item in GameData.instance.RoleInfo.GoodsBag)
        {
            // The bag holds every kind of goods, so the out-parameter lookup returning false is
            // what skips anything that is not clothing.
            if (!GoodsManager.instance.Cloth_GetDictInfo(item.GoodsID, out good))
                continue;
            if (clothes_state == CLOTHES_STATE.All_State ||
                good.BagClass.ToLower() == cur_showname.ToLower())
            {
                ClothCompareItem cloth = new ClothCompareItem();
                cloth.iteminfo = good;
                cloth.expiretime = DateTime.Parse(item.ExpireTime);
                cloth.good_id = good.GoodsID;
                cloth.unique = item.UniqueID;
                cloth.used = 0;
                Cloth_List.Add(cloth);
            }
        }

        // The whole list is sorted before any item is built, so the first page already follows the
        // sorted order. Daily goods use mode 0 for the same call.
        DataAnalysis.ListSort(Cloth_List, 1);
        // Only the first ten entries get UI objects now. The rest stay in Cloth_List, with
        // Cloth_Index pointing at the next one to build.
        AddSomeClothItem(10);
    }
    
    /// <summary>
    /// Builds at most num entries starting at Cloth_Index and returns how many it used up. For
    /// example, with 23 entries, Cloth_Index 20 and num 10, it runs three times, returns 3 and
    /// leaves Cloth_Index at 23. Entries that produce a null item still count.
    /// </summary>
    private int AddSomeClothItem(int num)
    {
        int i = 0;
        while (i < num && Cloth_Index < Cloth_List.Count)
        {
            UIListItemContainer item;
            ClothCompareItem cloth = (ClothCompareItem)Cloth_List[Cloth_Index];
            item = null;
            item = CreateAvaterOfGoodsBag(cloth);
            if (item != null)
                good_list.AddItem(item);
            i++;
            Cloth_Index++;
        }
        return i;
    }

    /// <summary>
    /// Creates one list cell from the Good_BG2 template, puts the clothing icon inside it, wires
    /// its buttons and sets the expiry bar and the equipped marker.
    /// </summary>
    private UIListItemContainer CreateAvaterOfGoodsBag(ClothCompareItem goods)
    {
        GoodsManager.ClothItem good = goods.iteminfo;
        string icon_path = "New Prefab/clothes/"+ good.Icon.ToLower();
        UIButton goodObj = HelperTool.NewGameObject(icon_path).GetComponent<UIButton>();
        GameObject goodbg = (GameObject)Instantiate(Good_BG2);
        // The instance name carries the unique ID. ClothesClick and SetUsedOrNotUse read it back
        // to find which owned item a cell stands for, so it must not be renamed.
        goodbg.name = goods.unique;

        UIListItemContainer item = goodbg.GetComponent<UIListItemContainer>();
        // The container's Data keeps the equipped state as a bool, taken from the 0/1 used field.
        item.Data = goods.used == 0 ? false : true;
        // The background button and the clear button both call ClothesClick by method name with
        // GoodsID as Data. Only the background sets whenToInvoke explicitly.
        UIButton clothBtn = HelperTool.FindChildTransform(goodbg, "Good_Bg").GetComponent<UIButton>();
        clothBtn.scriptWithMethodToInvoke = this;
        clothBtn.methodToInvoke = "ClothesClick";
        clothBtn.Data = good.GoodsID;
        clothBtn.whenToInvoke = POINTER_INFO.INPUT_EVENT.TAP;
        UIButton clearBtn = HelperTool.FindChildTransform(goodbg, "GoodClear_Btn").GetComponent<UIButton>();
        clearBtn.scriptWithMethodToInvoke = this;
        clearBtn.methodToInvoke = "ClothesClick";
        clearBtn.Data = good.GoodsID;

        goodObj.transform.parent = goodbg.transform;
        // A negative z places the icon in front of the cell background.
        goodObj.transform.localPosition = new Vector3(0, 20, -15);

        // Seconds left until expiry, clamped to zero, so an expired item gets an empty bar instead
        // of a negative value.
        int seconds = GetDiffSecOfTwoDate(GameTimeManager.instance.Local_Time, goods.expiretime);
        if (seconds < 0)
            seconds = 0;
        HelperTool.FindChildTransform(goodbg, "Good_TimeLimit").localPosition = new Vector3(0, 0, -1000);
        // Bar value is remaining seconds divided by Data02. For example, 43200 seconds left with
        // Data02 86400 gives 0.5. ClothesClick later reads this value to decide whether the item
        // has expired.
        HelperTool.FindChildTransform(goodbg, "Good_TimeLimit").GetComponent<UIProgressBar>().Value =
         seconds * 1f / Convert.ToInt32(good.Data02);
        BufferSetting(good.Data03, "CareBufferIcon", "GoodBuffer_1", goodbg);

        // Equipped items get the Good_Used marker pulled forward to z -5, the same value
        // SetUsedOrNotUse uses to show it.
        if (goods.used == 1)
        {
            GameObject goodused = HelperTool.FindChildGameObject(goodbg, "Good_Used");
            Vector3 temppos = goodused.transform.localPosition;
            temppos.z = -5;
            goodused.transform.localPosition = temppos;
        }
        return item;
    }
    
    /// <summary>
    /// Steps, in order: a class check for the dog breed, then the expiry value read from the cell,
    /// then the item ids saved for any prompt, then the repair price, then a sale in recycle mode,
    /// and finally either equip or an expiry prompt.
    /// </summary>
    public void ClothesClick(UIButton btn)
    {
        // When the selected dog's config has ClothFlag false, only goods whose BagClass is exactly
        // "body" are refused. Other categories go through.
        if (DogsInfoConfig.instance.DogDict[newGameMain.instance.selectDogManager.dog_itemid].ClothFlag == false
            && GoodsManager.instance.Cloth_GetDictInfo((int)btn.Data).BagClass == "body")
        {
            ExceptionWindowShow(DogsGameDefines.DOG_CLASS_NO_CLOTH, false);
            return;
        }

        GameObject parentObj = btn.transform.parent.gameObject;
        float timePercent = HelperTool.FindChildTransform(parentObj, "Good_TimeLimit").GetComponent<UIProgressBar>().Value;
        GoodsManager.ClothItem good = GoodsManager.instance.Cloth_GetDictInfo((int)btn.Data);
        // OutOfDateGoodID and OutOfDateUnique record which owned item the sell or out-of-date
        // prompt refers to. The parent cell's name is the unique ID.
        OutOfDateGoodID = good.GoodsID;
        OutOfDateUnique = btn.transform.parent.name;
        bool needGold = good.GoldPrice == 0 ? false : true;
        // Repair price is (CashPrice + GoldPrice) × RepairPriceRate / 100, rounded half up by
        // adding 0.5 before the int cast. For example, 155 × 30 / 100 = 46.5, plus 0.5 gives 47.
        int repairPrice = (int)((good.CashPrice + good.GoldPrice) * good.RepairPriceRate / 100d + 0.5);
        if (RecycleFlag)
        {
            SellMyGoods(true, good.SellPrice, 1);
            return;
        }
        string uniqueid = btn.transform.parent.name;
        // A positive bar value means time is left, so the avatar change gets both the goods id and
        // the unique ID of the chosen item.
        if (timePercent > 0)
        {
            newGameMain.instance.selectDogManager.alteravatar.ChangeAvatar((int)btn.Data, uniqueid);
        }
        else if (timePercent <= 0)
        {
            PromptGoodsOutOfDate(DogsGameDefines.CLOTH_OUTOFDATE_INFO, repairPrice, needGold, good.SellPrice);
        }
    }

    /// <summary>
    /// Shows or hides the equipped marker on a visible cell and keeps the used flag in Cloth_List
    /// in step. It does nothing unless the clothes page is showing.
    /// </summary>
    public void SetUsedOrNotUse(bool used, int good_id, string unique)
    {
        if (cur_showstate != SHOW_STATE.Clothes_State)
            return;
        GoodsManager.ClothItem good = GoodsManager.instance.Cloth_GetDictInfo(good_id);
        // The category is lowercased here but BagClass is compared as stored, unlike the
        // case-insensitive filter used when building the list.
        if (clothes_state == CLOTHES_STATE.All_State || cur_showname.ToLower() == good.BagClass)
        {
            for (int i = 0; i < good_list.Count; i++)
            {
                IUIListObject item = good_list.GetItem(i);
                if (item.name == unique)
                {
                    Transform temp_used = HelperTool.FindChildTransform(item.gameObject,"Good_Used");
                    Vector3 temp_pos = temp_used.localPosition;
                    // z -5 brings the marker to the front and 2000 pushes it out of view behind
                    // the cell.
                    temp_pos.z = used?-5:2000;
                    temp_used.localPosition = temp_pos;
                    // When used is false and the cell was found, the method returns here, so
                    // Cloth_List is only updated when used is true or the cell is not in
                    // good_list.
                    if (!used)
                        return;
                }
            }
        }
        
        for (int i = 0; i < Cloth_List.Count; i++)
        {
            if (((ClothCompareItem)Cloth_List[i]).unique == unique)
            {
                ((ClothCompareItem)Cloth_List[i]).used = used ? 1 : 0;
                return;
            }
        }
    }

    /// <summary>
    /// The tutorial is told about the current show state and the new daily state before daily_state
    /// changes.
    /// </summary>
    private void ChangeDailyState(DAILY_STATE state)
    {
        UITutorial.instance.TutorialTrigger((int)cur_showstate, (int)state);
        daily_state = state;
    }

    /// <summary>
    /// Resets every care-use field to its idle value (-1, 0, null or empty) so the timer logic
    /// starts fresh. It also finds the seven category radio buttons and hooks them to one handler.
    /// </summary>
    private void ShowDailyWindowInit()
    {
        daily_state = DAILY_STATE.Empty_State;
        StartToDogsFood = false;
        use_caregoods_id = -1;
        usecaregoodtime = 0f;
        Max_usecaregoodtime = -1;
        usecare_good_changevalue = -1f;
        usecaregoodbar = null;
        dailydog_state_str = string.Empty;
        // Wires the return button shown during eating or drinking to DogFoodReturn, which ends the
        // care process early.
        SetButtonMedthod(ChangeStateWindow.gameObject, "DogFoodReturnBtn", "DogFoodReturn");
        go = DailyWindow.gameObject;
        daily_all = HelperTool.FindChildTransform(go, "Label_Daily").GetComponent<UIRadioBtn>();
        food_rb = HelperTool.FindChildTransform(go, "Label_Food").GetComponent<UIRadioBtn>();
        wash_rb = HelperTool.FindChildTransform(go, "Label_Clean").GetComponent<UIRadioBtn>();
        treat_rb = HelperTool.FindChildTransform(go, "Label_Medical").GetComponent<UIRadioBtn>();
        toy_rb = HelperTool.FindChildTransform(go, "Label_Toy").GetComponent<UIRadioBtn>();
        other_rb = HelperTool.FindChildTransform(go, "Label_Other").GetComponent<UIRadioBtn>();
        chest_rb = HelperTool.FindChildTransform(go, "Label_Chest").GetComponent<UIRadioBtn>();
        // All seven buttons share one handler. Their names lose the six-character prefix before
        // GetDailyByName, so "Label_Daily" becomes "Daily", which maps to All_State.
        daily_all.SetValueChangedDelegate(DailyRadioButtonSelected);
        food_rb.SetValueChangedDelegate(DailyRadioButtonSelected);
        wash_rb.SetValueChangedDelegate(DailyRadioButtonSelected);
        treat_rb.SetValueChangedDelegate(DailyRadioButtonSelected);
        toy_rb.SetValueChangedDelegate(DailyRadioButtonSelected);
        other_rb.SetValueChangedDelegate(DailyRadioButtonSelected);
        chest_rb.SetValueChangedDelegate(DailyRadioButtonSelected);
        Tool_Limit_Time = DateTime.Parse("1900-10-9 8:0:0");
    }

    /// <summary>
    /// Same pattern as the clothes handler, but with no cursor or backing list, because daily goods
    /// are built in a single pass.
    /// </summary>
    private void DailyRadioButtonSelected(IUIObject obj)
    {
        UIRadioBtn rbtn = (UIRadioBtn)obj;
        if (!rbtn.Value)
            return;
        RecycleFlag = false;
        cur_showname = rbtn.name;
        cur_showname = cur_showname.Substring(6);
        ChangeDailyState(GetDailyByName(cur_showname));
        good_list.ClearList(true);
        CreateDailyItem();
    }

    /// <summary>
    /// An unmatched name falls back to Food_State, while filtering still compares BagClass with
    /// cur_showname.
    /// </summary>
    private DAILY_STATE GetDailyByName(string name)
    {
        switch (name)
        {
            case "Daily":
                return DAILY_STATE.All_State;
            case "Food":
                return DAILY_STATE.Food_State;
            case "Clean":
                return DAILY_STATE.Clean_State;
            case "Medical":
                return DAILY_STATE.Medical_State;
            case "Toy":
                return DAILY_STATE.Toy_State;
            case "Other":
                return DAILY_STATE.Other_State;
            case "Chest":
                return DAILY_STATE.Chest_State;
            default:
                return DAILY_STATE.Food_State;
        }
    }

    /// <summary>
    /// Keeps only bag entries that the goods dictionary knows, sorts them with mode 0 and builds
    /// them all. Category filtering happens inside CreateGoodOfGoodsBag, which returns null for
    /// goods outside the category.
    /// </summary>
    private void CreateDailyItem()
    {
        ArrayList List = new ArrayList();
        foreach (PtCntUserGoodsInfo item in GameData.instance.RoleInfo.GoodsBag)
        {
            if (!GoodsManager.instance.Good_IsExistDictInfo(item.GoodsID))
                continue;
            List.Add(item);
        }
		
		DataAnalysis.ListSort(List,0);
		
        foreach (PtCntUserGoodsInfo good in List)
        {
            UIListItemContainer item = CreateGoodOfGoodsBag(good);
            if (item != null)
                good_list.AddItem(item);
        }
    }

    private UIListItemContainer CreateGoodOfGoodsBag(PtCntUserGoodsInfo goods)
    {
        GoodsManager.GoodItem good = GoodsManager.instance.Good_GetDictInfo(goods.GoodsID);
        // The filter runs before anything is instantiated, so goods outside the category never
        // create objects.
        if (daily_state != DAILY_STATE.All_State && good.BagClass.ToLower() != cur_showname.ToLower())
            return null;
        string icon_path = "New Prefab/Goods/" + good.Icon.ToLower();
        GameObject goodbg = (GameObject)Instantiate(Good_BG1);
        goodbg.name = goods.UniqueID;
        UIListItemContainer item = goodbg.GetComponent<UIListItemContainer>();
        GameObject goodsicon = HelperTool.NewGameObject(icon_path);
        // If no icon prefab loads, the cell is still built, just without an icon.
        if(goodsicon!=null)
        {
            UIButton goodsbtn = HelperTool.GetOrAddComponent<UIButton>(goodsicon);
            goodsbtn.transform.parent = goodbg.transform;
            goodsbtn.transform.localPosition = new Vector3(0, 20, -15);
            goodsbtn.transform.gameObject.layer = 8;
        }
        
        UIButton GoodsBtn = HelperTool.FindChildGameObject(goodbg, "Good_Bg").GetComponent<UIButton>();
        GoodsBtn.scriptWithMethodToInvoke = this;
        GoodsBtn.methodToInvoke = "DailyItemClick";
        GoodsBtn.Data = good.GoodsID;

        UIButton clearBtn = HelperTool.FindChildGameObject(goodbg, "GoodClear_Btn").GetComponent<UIButton>();
        clearBtn.scriptWithMethodToInvoke = this;
        clearBtn.methodToInvoke = "DailyItemClick";
        clearBtn.Data = good.GoodsID;

        // DailyItemClick parses this count label back into a number to sell the whole stack in
        // recycle mode.
        HelperTool.FindChildGameObject(goodbg, "GoodCount").GetComponent<SpriteText>().Text = goods.Num.ToString();
        HelperTool.FindChildGameObject(goodbg, "GoodName").GetComponent<SpriteText>().Text = good.Describe;

        // && binds tighter than ||, so buffer icons show when the class is not other, toy or
        // chest, or when ItemType is "item". A "toy" good whose ItemType is "item" still gets
        // icons.
        if (good.BagClass != "other" && good.BagClass != "toy" && good.BagClass != "chest" || good.ItemType =="item")
        {
            BufferSetting(good.Data03, "CareBufferIcon", "GoodBuffer_1", goodbg);
        }

        return item;
    }

    /// <summary>
    /// Sells in recycle mode. Otherwise it toggles the state button and then sends the good to a
    /// handler. Goods-id checks come before the ItemType switch, so a listed id never reaches the
    /// type-based handlers, apart from the one branch that does not return.
    /// </summary>
    public void DailyItemClick(UIButton btn)
    {
        GoodsManager.GoodItem good = GoodsManager.instance.Good_GetDictInfo((int)btn.Data);
        if (good == null)
            return;
        if (RecycleFlag)
        {
            OutOfDateGoodID = good.GoodsID;
            OutOfDateUnique = btn.transform.parent.name;
            // The sale count is the number shown on the cell, so the whole stack is sold at
            // SellPrice each.
            int count = Convert.ToInt32(HelperTool.FindChildGameObject(btn.transform.parent.gameObject, "GoodCount").GetComponent<SpriteText>().Text);
            SellMyGoods(true, good.SellPrice, count);
            return;
        }

        // The state toggle button for the current page is flipped before any use handler runs.
        UIStateToggleBtn clickbtn = GetStateToggleBtnByState(cur_showstate); 
        if (clickbtn != null)
        {
            clickbtn.ToggleState();
        }
        
        //use dogs up goods
        if (good.ItemType.Contains("dogup"))
        {
            UseDogsUpCard(good, btn.transform.parent.name);
            return;
        }
        // use dogs medicine of abortifacient
        else if (good.GoodsID == 99020)
        {
            DogMedicineAbortion(good, btn.transform.parent.name);
            return;
        }
        // use spCard of dogs' gene copy.
        else if (good.GoodsID == 99021)
        {
            MyDogFullBloodRandom(good, btn.transform.parent.name);
            return;
        }
        // use spCard of traits re-construct.
        else if (good.GoodsID == 99022)
        {
            DogChangeTraits(good, btn.transform.parent.name);
            return;
        }
        // use goods to add dog show num.
        else if (good.GoodsID == 99002)
        {
            UseOpenDogShowNum(good, btn.transform.parent.name);
            return;
        }
        else if (good.GoodsID == 99018)
        {
            UseDogChangeMotionCard(good, btn.transform.parent.name);
            return;
        }
        else if(good.GoodsID == 99016)
        {
            UseGlodBagSpeedUpCard();
            return;
        }
        else if (good.GoodsID == 99015 ||
                 good.GoodsID == 99017)
        {
            UseGlodBagProtectCard(good, btn.transform.parent.name);
            return;
        }
        else if (good.GoodsID == 99011)
        {
            // This branch has no return, so after UseTempDiscountCard the ItemType switch below
            // also runs for this good.
            UseTempDiscountCard(good, btn.transform.parent.name);
        }
        else if (good.GoodsID == 2001)
        {
            // Checks the selected dog before use. Gender 1 is refused, gender 2 is refused unless
            // MarryState is 3 and FetationHealth is under 100. If the selected dog is not in
            // DogList, the use goes ahead.
            if (GameData.instance.RoleInfo.DogList == null)
                return;
            foreach (PtCntUserDogInfo dog in GameData.instance.RoleInfo.DogList)
            {
                if (newGameMain.instance.selectDogManager == null)
                    return;
                if (dog.UserDogID == newGameMain.instance.selectDogManager.dog_id)
                {
                    if (dog.Gender == 1)
                    {
                        ExceptionWindowShow(DogsGameDefines.Nutrition_Male, true);
                        return;
                    }
                    else if (dog.Gender == 2 && dog.MarryState != 3)
                    {
                        ExceptionWindowShow(DogsGameDefines.Nutrition_FeMale, true);
                        return;
                    }
                    else if (dog.Gender == 2 && dog.FetationHealth >= 100)
                    {
                        ExceptionWindowShow(DogsGameDefines.Nutrition_Full, true);
                        return;
                    }
                }
            }
            UseDogsAntiAbortifacient(good, btn.transform.parent.name);
            return;
        }
        else if (good.GoodsID == 99001 || good.GoodsID == 5001 
             || good.GoodsID == 59001 || good.GoodsID == 7001
             || good.GoodsID == 99006)
        {
            // These goods ids only show a note that they cannot be used directly.
            ExceptionWindowShow(DogsGameDefines.Cannot_Use_imedially_NOTE, true);
            return;
        }
        else if (good.GoodsID == 99023)
        {
            instance.UseCollectMoneyCardFun();
            return;
        }
        //deal with all above ,then deal with the goods' itemtype.
        switch (good.ItemType)
        {
            case "food":
                DogsFood(good);
                break;
            case "water":
                DogsFood(good);
                break;
            case "clean":
                DogsClean(good);
                break;
            case "medical":
                UseMedical(good, btn.transform.parent.name);
                break;
            case "item":
                UseItem(good);
                break;
            case "rope":
            case "toycookie":
            case "ball":
            case "pushball":
            case "bowl":
                PlayToy(good, btn.transform.parent.name);
                break;
            case "pencil":
                break;
            case "chest":
                UseChest(good, btn.transform.parent.name);
                break;
            case "buffer":
                AskUseRoleBuffer(good, btn.transform.parent.name);
                break;
            case "picture":
                UseARImage();
                break;
            case "Skin":
                UseDogColorChangeCard(good, btn.transform.parent.name);
                break;
            case "dogname":
            case "doggender":
                // The page switch and detail-window selection happen only when a subscriber
                // exists. Otherwise an error is logged and the UI stays as it is.
                if (ReturnDogsChangeInfoEvnet != null)
                {
                    CheckUIFocus();
                    ChangeShowState(SHOW_STATE.Dogs_State);
                    BaseUIContent.SelectOne("UIDogsDetail", 0);
                    ReturnDogsChangeInfoEvnet();
                }
                else
                {
                    Debug.LogError("i suggest you go to 'UIDogsDetail'-Start() to see the event isn't added!");
                }
                break;
            case "playername":
                if (ReturnPlayerChangeInfoEvent != null)
                {
                    CheckUIFocus();
                    ChangeShowState(SHOW_STATE.Player_State);
                    BaseUIContent.SelectOne("UIPlayerDetail", 0);
                    ReturnPlayerChangeInfoEvent();
                }
                else
                {
                    Debug.LogError("i suggest you go to 'UIPlayerDetail'-Start() to see the event isn't added!");
                }
                break;
            default:
                ExceptionWindowShow(DogsGameDefines.Cannot_Use_imedially_NOTE, true);
                break; 
        }
    }

    /// <summary>
    /// Starts eating or drinking. The scene-object check and care-bar setup run before the
    /// full-stat test, so a refused use has already made those calls.
    /// </summary>
    private void DogsFood(GoodsManager.GoodItem part_good)
    {
        protocol.PtCntUserDogInfo curdoginfo = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);

        MouseBehaviourManager.instance.PutOnOffSceneObjCheck(false);
        SetChangeStateCareBarStart();
        switch (part_good.ItemType)
        {
            case "food":
                // A stat at 100 or more refuses the good and returns before any timer starts.
                if (curdoginfo.Food >= 100)
                {
                    CanNotUseGoods(DogsGameDefines.HUNGER_FULL_INFO);
                    return;
                }
                caredogitemtypeformaturity = "drop_maturity_dogfood";
                EatFood(); usecaregoodbar = CarePetFoodBar;
                dailydog_state_str = "eat";                
                break;
            case "water":
                if (curdoginfo.Water >= 100)
                {
                    CanNotUseGoods(DogsGameDefines.THIRST_FULL_INFO);
                    return;
                }
                caredogitemtypeformaturity = "drop_maturity_dogwater";
                DrinkWater();
                dailydog_state_str = "drink";
                usecaregoodbar = CarePetThistyBar;
                break;
        }
        // The running total starts from the bar's current value, so drops stop once the bar would
        // go past 1.
        totalcaredogvalue = usecaregoodbar.Value;
        // use_caregoods_id and StartToDogsFood are what CommitCareGoodsProcess later sends and
        // checks.
        use_caregoods_id = part_good.GoodsID;
        StartToDogsFood = true;
        // no tutorial,can return if you want
        if (!UITutorial.instance.CheckCurTaskAndUnFinished(1003) &&
             !UITutorial.instance.CheckCurTaskAndUnFinished(1004))
            ShowHideChangeStateBtn(true, DogFoodReturnBtn);
        PracticeManager.instance.Call_Dog_State = CallDogState.UnStart;
        ChangeOpenTheDoorFlag(false);
        ShowHideAllWindow(false);
        ChangeShowState(SHOW_STATE.EatDrink_State);
        UseCareGoodsProcessHelper(part_good);
    }

    /// <summary>
    /// Time limit is Data06 seconds, and each 0.1-second tick adds value / (limit / 0.1) / 100. For
    /// example, value 50 and limit 5 give 50 / 50 / 100 = 0.01 per tick, so 0.5 of the bar over
    /// five seconds.
    /// </summary>
    private void UseCareGoodsProcessHelper(GoodsManager.GoodItem goodsitem)
    {
        usecaregoodtime = 0;
        Max_usecaregoodtime = Convert.ToInt32(goodsitem.Data06);
        usecare_good_changevalue = CalRepeatingTime(goodsitem.Data03) / (Max_usecaregoodtime / 0.1f) / 100f;
        caredogaddexp = caredogaddmaturity =0;
        caredogvalueoffset = 0;
        GetDropManager.instance.PutOnOffSendToServer(false);

        // InvokeRepeating and CancelInvoke refer to the method by its string name, so renaming
        // CalculateGoodsUseTime breaks both.
        InvokeRepeating("CalculateGoodsUseTime", 0f, 0.1f);
       
    }

    /// <summary>
    /// Ends the care process, whether the timer ran out or DogFoodReturn was pressed. The timer is
    /// cancelled first so no more ticks run.
    /// </summary>
    private void CommitCareGoodsProcess()
    {
        CancelInvoke("CalculateGoodsUseTime");
        if (usecaregoodtime > 0)
        {
            // Usage is sent only if some time passed, and the int cast drops the fraction, so 2.9
            // seconds is sent as 2.
            GameData.instance.BagUseDogGoods(GameData.instance.RoleInfo.UserID, newGameMain.instance.selectDogManager.dog_id, use_caregoods_id, (int)usecaregoodtime, caredogaddmaturity, 0, caredogaddexp);
        }
        if(StartToDogsFood)
            DogFoodReturnFunction();
    }

    /// <summary>
    /// Runs every 0.1 seconds. Time only advances while the dog's state-machine state equals
    /// dailydog_state_str ("eat" or "drink"), but the end check below runs on every tick.
    /// </summary>
    private void CalculateGoodsUseTime()
    {
        if (newGameMain.instance.selectDogManager != null && newGameMain.instance.selectDogManager.CurrentSMState == dailydog_state_str)
        {
            usecaregoodtime += 0.1f;
            if (usecaregoodtime > 0 && Max_usecaregoodtime >= usecaregoodtime)
            {
                usecaregoodbar.Value += usecare_good_changevalue;
                totalcaredogvalue += usecare_good_changevalue;
                caredogvalueoffset += usecare_good_changevalue;
                // Each 0.1 of accumulated change gives one maturity and exp drop, keeping the
                // remainder. At 0.01 per tick that is about one drop per ten ticks, and none once
                // the total passes 1.
                if (totalcaredogvalue <= 1f && caredogvalueoffset >= 0.1f)
                {
                    caredogvalueoffset -= 0.1f;
                    caredogaddmaturity += DogsGameDefines.DOG_EAT_FOR_MATURITY_DROP;
                    caredogaddexp += DogsGameDefines.DOG_EAT_FOR_EXP_DROP;
                    GetDropManager.instance.CreateExpForDog(newGameMain.instance.selectPetControl, DogsGameDefines.DOG_EAT_FOR_EXP_DROP, "drop_exp_normal");
                    GetDropManager.instance.Drop2DMaturity(newGameMain.instance.selectPetControl, DogsGameDefines.DOG_EAT_FOR_MATURITY_DROP, caredogitemtypeformaturity);
                }                
            }
        }
        if (usecaregoodtime >= Max_usecaregoodtime)
        {            
            CommitCareGoodsProcess();
        }    
    }

    /// <summary>
    /// Returns only the value field of the parsed Data03 string, which sets the per-tick change.
    /// </summary>
    private int CalRepeatingTime(string data)
    {
        AddDogsProp prop = DataAnalysis.DataAnalysis_1(data);
        return prop.value;
    }

    private void EatFood()
    {
        ShowHideChangeStateBtn(true, CarePetFoodBar.gameObject);
        gameMainScript.ProcessSelectPet().ChangePetState(AllPetManager._PET_STATE.PET_MOVETO_FOOD);
    }

    private void DrinkWater()
    {
        ShowHideChangeStateBtn(true, CarePetThistyBar.gameObject);
        gameMainScript.ProcessSelectPet().ChangePetState(AllPetManager._PET_STATE.PET_MOVETO_WATER);
    }

    /// <summary>
    /// Refuses if Clean is already 100 or more. Otherwise it records the shampoo and loads the
    /// bathroom scene behind a loading screen.
    /// </summary>
    private void DogsClean(GoodsManager.GoodItem good)
    {
        if (GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).Clean >= 100)
        {
            CanNotUseGoods(DogsGameDefines.CLEAN_FULL_INFO);
            return;
        }        
        GameData.instance.UseGoodsForShampoo(good.GoodsID);
        UseShampoo();
    }

    private void UseShampoo()
    {
        LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEBATHROOM);
    }

    /// <summary>
    /// Ending early still sends the time used so far through CommitCareGoodsProcess.
    /// </summary>
    public void DogFoodReturn(UIButton btn)
    {
        CommitCareGoodsProcess();
    }

    private void UseOpenDogShowNum(GoodsManager.GoodItem good, string good_unique)
    {
        // The request is allowed only while OpenedDogShowNum is 0 or 1, because the count plus one
        // must stay below 3.
        if (GameData.instance.RoleSelfInfo.OpenedDogShowNum + 1 < 3)
        {
            NetControl.instance.netbase.OpenDogShowNum(good.GoodsID, good_unique);
        }
        else
        {
            ExceptionWindowShow(DogsGameDefines.OpenDogNumMaxNote, true);
        }
    }

    /// <summary>
    /// Illness equal to 0 refuses the good. Otherwise treatment is requested with the unique ID of
    /// the owned item.
    /// </summary>
    private void UseMedical(GoodsManager.GoodItem good, string good_unique)
    {
        if (GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).Illness == 0)
        {
            CanNotUseGoods(DogsGameDefines.ILLNESS_NOT_INFO);
            return;
        }
        NetControl.instance.netbase.TreatDogIllness(GameData.instance.RoleInfo.UserID, newGameMain.instance.selectDogManager.dog_id,
            good.GoodsID,good_unique);
    }

    private void UseDogColorChangeCard(GoodsManager.GoodItem good, string unique)
    {
        NetControl.instance.netbase.UseDogColorChangeCard(
            newGameMain.instance.selectDogManager.dog_id);
    }

    /// <summary>
    /// Role-upgrade goods skip the dog checks. Other goods are refused when the property parsed
    /// from Data03 (maturity or bones) is already at the dog's maximum. Then one unit is used with
    /// zero maturity and exp.
    /// </summary>
    private void UseItem(GoodsManager.GoodItem good)
    {
        if (good.GoodsClass != EnumGoodsClass.EGC_RoleUpgrade)
        {
            PtCntUserDogInfo curdoginfo = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
            AddDogsProp need = DataAnalysis.DataAnalysis_1(good.Data03);
            switch (need.dog_prop)
            {
                case EnumDogProp.EDP_Maturity:
                    if (curdoginfo.Maturity >= curdoginfo.C_MaxMaturity)
                    {
                        CanNotUseGoods(DogsGameDefines.MATURITY_FULL_INFO);
                        return;
                    }
                    break;
                case EnumDogProp.EDP_Bones:
                    if (curdoginfo.Bones >= curdoginfo.C_MaxBones)
                    {
                        CanNotUseGoods(DogsGameDefines.BONES_FULL_INFO);
                        return;
                    }
                    break;

                default:
                    break;
            }
        }

        GameData.instance.BagUseDogGoods(GameData.instance.RoleInfo.UserID
            , newGameMain.instance.selectDogManager.dog_id
            , good.GoodsID
            , 1
            , 0
            , 0
            , 0);
    }

    /// <summary>
    /// Queues a two-button confirmation when the shown dog record has a pregnant dog, passing
    /// GoodsID through note.Data. Otherwise it shows one of two messages depending on whether
    /// DogsGender is 2.
    /// </summary>
    private void DogMedicineAbortion(GoodsManager.GoodItem good, string unique)
    {
        if (InfoExChange.instance.CurDogShowInfo.HasPregDog)
        {
            UINoteWindow note = new UINoteWindow();
            note.note1 = DogsGameDefines.USE_GOODS_PROMPT.Replace("XX", good.Describe);
            note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
            note.UINoteActionComFirmDele = MedicineAbortionComfirm;
            note.Data = good.GoodsID;
            UINoteWindow.instance.AddOneShowToNoteList(note);
        }
        else
        {
			if(InfoExChange.instance.CurDogShowInfo.DogsGender != 2)
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OnlyFemaleDogAbort);
			else
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.NoPreDogNote);
        }
    }

    /// <summary>
    /// With DogsGender 2, the target is the shown dog and the shown player. Otherwise the target is
    /// the mate's dog and user. The first request argument is always the shown dog's id.
    /// </summary>
    private void MedicineAbortionComfirm(UINoteWindow note)
    {
        if (InfoExChange.instance.CurDogShowInfo.DogsGender == 2)
        {
            tagetabortdog_id = InfoExChange.instance.CurDogShowInfo.DogsUseId;
            tagetabortuser_id = InfoExChange.instance.CurPlayerShowInfo.info.UserID;
        }
        else
        {
            tagetabortdog_id = InfoExChange.instance.CurDogShowInfo.info.MateUserDogID;
            tagetabortuser_id = InfoExChange.instance.CurDogShowInfo.info.MateUserID;
        }
        NetControl.instance.netbase.DogMedicineAbortion(
                        InfoExChange.instance.CurDogShowInfo.DogsUseId,
                        tagetabortuser_id,
                        tagetabortdog_id,
                        (int)note.Data);
    }

    /// <summary>
    /// The card id and unique ID are saved in spcard fields for the confirm callback. This note
    /// uses UINoteWindowComFirmDele, not the UINoteActionComFirmDele used for abortion.
    /// </summary>
    private void DogChangeTraits(GoodsManager.GoodItem good, string unique)
    {
        spcard_id = good.GoodsID;
        spcard_unique = unique;
        UINoteWindow note = new UINoteWindow();
        note.note1 = DogsGameDefines.USE_GOODS_PROMPT.Replace("XX", good.Describe);
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = MyDogTraitsRandomComfirm;
        note.Data = good.GoodsID;
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }
}
