/*
 * Builds and runs the shop pages of the house screen. Goods, diamond, gold and free-strength
 * offers are created as tiles and grouped eight to a page container (two rows of four), which is
 * pushed into shopitem_list and cached in per-state lists. The goods shop first loads a fixed
 * number of pages and records in shopcare_isload how far it has read; after that,
 * ShopListCheckUpdate appends one more page through AddOneCareItem whenever the list's
 * ScrollPosition goes beyond 1. Each tile's button is wired by method name to a handler here.
 * Goods go through ShopBuyGoods, which opens a confirm window backed by the shared buyinfo record
 * and is reset by BuyComfirmInfoClear. Diamond, gold and ad tiles go to payment, a confirm note or
 * an ad provider, and an unlock is finished by AfterRuqeustUnlockShopSuccess, which finds the lock
 * button by the name it was given when the tile was built.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using protocol;

public partial class UIHouse : UIBase{

    /// <summary>
    /// Grows the goods list lazily, and does nothing unless one of the three shop show states is
    /// active.
    /// </summary>
    void ShopListCheckUpdate() {

        if (cur_showstate != SHOW_STATE.CareShop_State && cur_showstate != SHOW_STATE.FurniShop_State&&cur_showstate!= SHOW_STATE.DiamondShop_State)
        {
            return;
        }

        // Another page is loaded only for the goods shop. Once shopcare_isload reaches the length
        // of Good_StortList, every entry has been read, so no further page is requested.
        if (shopitem_list.ScrollPosition > 1) {
            switch (shop_state)
            {
                case SHOP_STATE.Care_State:
                    //第一步判断是不是达到物品的最大数量
                    if (shopcare_isload[(int)shopcare_state] < GoodsManager.instance.Good_StortList.Length)
                    {
                        AddOneCareItem();
                    }
                    break;
                default:
                    break;
            }
        }
    }


    //创建商城物体
    void CreateCareShopItem() {
        int i = (int)shopcare_state;
        if (shopcare_isload[i] <= 0)
        {
            // The container array gets one slot per eight entries of Good_dictList plus one; for
            // example, 20 goods give 20/8+1 = 3 slots.
            int page_num = (GoodsManager.instance.Good_dictList.Count / 8) + 1;
         
            shopcare_pageindex[i] = 0;
            Vector3 t_vec = new Vector3(0, 0, 0);
            UIListItemContainer[] item_con = new UIListItemContainer[page_num];

            // Membership is read once here and applied to every tile's gold price below.
            bool isMemberInMall = GameData.instance.CheckUserMember();
            Dictionary<int, PtCntGoodsMallInfo> mallInfoList = GameData.instance.MallInfoList;
            int t_count;
            int load_page = 0;
            // t_count counts source entries scanned, not tiles placed. After the loop it is stored
            // in shopcare_isload, so AddOneCareItem resumes at the next unread entry.
            for (t_count = 0; t_count < GoodsManager.instance.Good_StortList.Length && load_page < DogsGameDefines.SHOP_REFLASH_PAGE; t_count++)
            {
                if(!mallInfoList.ContainsKey(GoodsManager.instance.Good_StortList[t_count]))
                {
                    continue;
                }
                
                GoodsManager.GoodItem goodItem = GoodsManager.instance.Good_GetDictInfo(GoodsManager.instance.Good_StortList[t_count]);
                if (goodItem.BagClass.ToLower() != shopshowname)
                {
                    continue;
                }

                GameObject shopitem = (GameObject)Instantiate(shopitembox);
                shopitem.name = goodItem.GoodsID.ToString();
                HelperTool.FindChildTransform(shopitem, "ShopItemName").GetComponent<SpriteText>().Text = goodItem.Describe;

                int diaCost, goldCost;
                // The mall record's current prices take priority over the goods table's default
                // prices.
                if (mallInfoList.ContainsKey(goodItem.GoodsID))
                {
                    diaCost = mallInfoList[goodItem.GoodsID].CurrCashPrice;
                    goldCost = mallInfoList[goodItem.GoodsID].CurrGoldPrice;
                }
                else
                {
                    diaCost = goodItem.CashPrice;
                    goldCost= goodItem.GoldPrice;
                }

                UIStateToggleBtn shopConsumeType = HelperTool.FindChildTransform(shopitem, "GoldOrDiamond").GetComponent<UIStateToggleBtn>();//购买类型切换按钮
                // A positive gold price flips the toggle to its gold face. The control is then
                // disabled, so the tile only displays the currency and cannot be switched by the
                // player.
                if (goldCost > 0)
                {
                    shopConsumeType.ToggleState();//切换状态到金币购买
                    if (isMemberInMall)
                    {
                        // The discounted price is truncated to an int and kept at least 1. With a
                        // factor of 0.5, a price of 1 becomes 0.5, truncates to 0 and is raised
                        // back to 1.
                        goldCost = (int)(goldCost * DogsGameDefines.MEMBERSHIP_LEVEL_DISCOUNT);
                        if (goldCost < 1)
                        {
                            goldCost = 1;//不足一个游戏币的按一个游戏币计
                        }
                    }
                }
                shopConsumeType.controlIsEnabled = false;
                
                // Cash and gold prices are added together, so the label shows whichever of them is
                // nonzero.
                HelperTool.FindChildTransform(shopitem, "Item_Cost").GetComponent<SpriteText>().Text = (diaCost + goldCost).ToString();

                //显示部分
                GameObject shopitem_model = HelperTool.NewGameObject("New Prefab/Goods/" + goodItem.Icon.ToLower());
                Transform shopitem_transform = HelperTool.FindChildTransform(shopitem, "ShopItemBuyBtn");
                // The goods model is parented under the buy button and placed on layer 8, in front
                // of the tile.
                shopitem_model.transform.parent = shopitem_transform;
                shopitem_model.transform.localPosition = new Vector3(0, 20, -15);
                shopitem_model.layer = 8;
                UIButton buy_btn = (UIButton)shopitem_transform.GetComponent<UIButton>();
                // The button carries the goods ID and, when pressed, calls ShopBuyGoods on this
                // object by name.
                buy_btn.Data = goodItem.GoodsID;
                buy_btn.scriptWithMethodToInvoke = this;
                buy_btn.methodToInvoke = "ShopBuyGoods";
                // The buffer line is filled for every category except other, toy and chest, unless
                // ItemType is item. ShopBuyGoods later reads the Item_Buffer_1 text and copies the
                // CareBufferIconItem_Buffer_1 icon from this tile.
                if ((goodItem.BagClass != "other" && goodItem.BagClass!="toy" && goodItem.BagClass!="chest" )|| goodItem.ItemType=="item") {
                    BufferSetting(goodItem.Data03, "CareBufferIcon", "Item_Buffer_1", shopitem);
                }

                //装备解锁===============
                UIButton unlock_gear_btn = (UIButton)HelperTool.FindChildTransform(shopitem, "Lock_Btn").GetComponent<UIButton>();
                // The lock button is set up only while the role level is below the required level
                // and the goods ID is not in UnlockGoods, which stores IDs as strings. The name
                // LockBtn plus the ID lets AfterRuqeustUnlockShopSuccess find it again.
                if (goodItem.NeedRoleLevel > GameData.instance.RoleInfo.Level && !GameData.instance.RoleSelfInfo.UnlockGoods.Contains(goodItem.GoodsID.ToString()))
                {
                    unlock_gear_btn.Data = goodItem.GoodsID;
                    unlock_gear_btn.scriptWithMethodToInvoke = this;
                    unlock_gear_btn.methodToInvoke = "UnlockShopClick";
                    unlock_gear_btn.Text = DogsGameDefines.Buy_Level_SHOW_Text + goodItem.NeedRoleLevel;
                    unlock_gear_btn.name = "LockBtn" + goodItem.GoodsID;
                    unlock_gear_btn.transform.localPosition = new Vector3(0, 20, -20);
                }

                // Tile n goes to container n/8. When n%8 == 0 a new container opens on the top row
                // (y 101); when n%8 == 4 the layout moves to the bottom row (y -101); each tile
                // shifts x by 175 from -264. For example, tile 5 lands at x -264+175 = -89 on the
                // bottom row of container 0, and tile 8 opens container 1.
                if (shopcare_pageindex[i] % 8 == 0)
                {
                    item_con[shopcare_pageindex[i] / 8] = (UIListItemContainer)Instantiate(shop_mover);
                    t_vec = new Vector3(-264, 101, -5);
                    item_con[shopcare_pageindex[i] / 8].name = shopcare_pageindex[i].ToString();
                }
                else if (shopcare_pageindex[i] % 4 == 0)
                {
                    t_vec = new Vector3(-264, -101, -5);
                }

                shopitem.transform.parent = item_con[shopcare_pageindex[i] / 8].transform;
                shopitem.transform.localPosition = t_vec;
                t_vec.x += 175;
                shopcare_pageindex[i]++;
                // A page is handed to the list and the cache only when its eighth tile is placed,
                // and only full pages count toward SHOP_REFLASH_PAGE.
                if (shopcare_pageindex[i] % 8 == 0)
                {
                    load_page++;
                    shopitem_list.AddItem(item_con[(shopcare_pageindex[i] - 1) / 8]);
                    shopcare_list[i].Add(item_con[(shopcare_pageindex[i] - 1) / 8]);
                }
            }//for

            // This branch runs only when the goods ran out before the page limit, so a last,
            // partly filled page may still need adding.
            if (load_page < DogsGameDefines.SHOP_REFLASH_PAGE)
            {//页面list大小
                // When the last page holds one to three tiles (only its top row), an empty item is
                // placed at x 264 on that row. Pages with four to seven tiles get none.
                if (shopcare_pageindex[i] % 8 != 0&&shopcare_pageindex[i] % 8 < 4) {
                    GameObject Empty_item = (GameObject)Instantiate(empty_item);
                    Empty_item.transform.parent = item_con[(shopcare_pageindex[i] -1)/ 8].transform;
                    t_vec.x = 264;
                    Empty_item.transform.localPosition = t_vec;
                }
                if (shopcare_pageindex[i] % 8 != 0)
                {
                    shopitem_list.AddItem(item_con[(shopcare_pageindex[i] - 1) / 8]);
                    shopcare_list[i].Add(item_con[(shopcare_pageindex[i] - 1) / 8]);
                }
            }

            shopcare_isload[i] = t_count;
        }
        else
        {
            // Later visits reuse the containers built earlier for this state, in their original
            // order.
            foreach(UIListItemContainer list_item in shopcare_list[i])
            { 
                shopitem_list.AddItem(list_item);
            }
        }

        //设置页面指派器
        SetPointPageSlider(ShopPointerBtnS);
    }

    /// <summary>
    /// Appends exactly one more page of goods tiles, starting at shopcare_isload for the current
    /// state, with the same filtering, pricing and layout as CreateCareShopItem. It relies on
    /// shopcare_pageindex being a multiple of eight on entry, which holds whenever the previous
    /// load stopped on a full page, so the first accepted entry opens a fresh container.
    /// </summary>
    void AddOneCareItem() {
        int i = (int)shopcare_state;
        int t_count = shopcare_isload[i];
        UIListItemContainer item_con = new UIListItemContainer();
        Vector3 t_vec = Vector3.zero;
        bool is_load = false;

        bool isMemberInMall = GameData.instance.CheckUserMember();
        Dictionary<int, PtCntGoodsMallInfo> mallInfoList = GameData.instance.MallInfoList;
        // is_load turns true when the page's eighth tile is placed. The loop's increment still
        // runs once more, so t_count ends just past the last entry read.
        for (; t_count < GoodsManager.instance.Good_StortList.Length && !is_load; t_count++)
        {
            if(!mallInfoList.ContainsKey(GoodsManager.instance.Good_StortList[t_count]))
            {
                continue;
            }

            GoodsManager.GoodItem goodItem = GoodsManager.instance.Good_GetDictInfo(GoodsManager.instance.Good_StortList[t_count]);
            if (goodItem.BagClass.ToLower() != shopshowname)
            {
                continue;
            }

            GameObject shopitem = (GameObject)Instantiate(shopitembox);
            shopitem.name = goodItem.GoodsID.ToString();
            HelperTool.FindChildTransform(shopitem, "ShopItemName").GetComponent<SpriteText>().Text = goodItem.Describe;

            int diaCost, goldCost;
            if (mallInfoList.ContainsKey(goodItem.GoodsID))
            {
                diaCost = mallInfoList[goodItem.GoodsID].CurrCashPrice;
                goldCost = mallInfoList[goodItem.GoodsID].CurrGoldPrice;
            }
            else
            {
                diaCost = goodItem.CashPrice;
                goldCost = goodItem.GoldPrice;
            }

            UIStateToggleBtn shopConsumeType = HelperTool.FindChildTransform(shopitem, "GoldOrDiamond").GetComponent<UIStateToggleBtn>();
            if (goldCost > 0)
            {
                shopConsumeType.ToggleState();
                if (isMemberInMall)
                {
                    goldCost = (int)(goldCost * DogsGameDefines.MEMBERSHIP_LEVEL_DISCOUNT);
                    if (goldCost < 1)
                    {
                        goldCost = 1;//不足一个游戏币的按一个游戏币计
                    }
                }
            }
            shopConsumeType.controlIsEnabled = false;

            HelperTool.FindChildTransform(shopitem, "Item_Cost").GetComponent<SpriteText>().Text = (diaCost + goldCost).ToString();
            //显示部分
            GameObject shopitem_model = HelperTool.NewGameObject("New Prefab/Goods/" + goodItem.Icon.ToLower());
            Transform shopitem_transform = HelperTool.FindChildTransform(shopitem, "ShopItemBuyBtn");
            shopitem_model.transform.parent = shopitem_transform;    
            shopitem_model.transform.localPosition = new Vector3(0, 20, -15);
            shopitem_model.layer = 8;
            UIButton buy_btn = (UIButton)shopitem_transform.GetComponent<UIButton>();
            buy_btn.Data = goodItem.GoodsID;
            buy_btn.scriptWithMethodToInvoke = this;
            buy_btn.methodToInvoke = "ShopBuyGoods";
            if ((goodItem.BagClass != "other" && goodItem.BagClass != "toy" && goodItem.BagClass != "chest") || goodItem.ItemType == "item")
            {
                BufferSetting(goodItem.Data03, "CareBufferIcon", "Item_Buffer_1", shopitem);
            }

            //装备解锁===============
            UIButton unlock_gear_btn = (UIButton)HelperTool.FindChildTransform(shopitem, "Lock_Btn").GetComponent<UIButton>();
            if (goodItem.NeedRoleLevel > GameData.instance.RoleInfo.Level && !GameData.instance.RoleSelfInfo.UnlockGoods.Contains(goodItem.GoodsID.ToString()) )
            {
                unlock_gear_btn.Data = goodItem.GoodsID;
                unlock_gear_btn.scriptWithMethodToInvoke = this;
                unlock_gear_btn.methodToInvoke = "UnlockShopClick";
                unlock_gear_btn.Text = DogsGameDefines.Buy_Level_SHOW_Text + goodItem.NeedRoleLevel;
                unlock_gear_btn.name = "LockBtn" + goodItem.GoodsID;
                unlock_gear_btn.transform.localPosition = new Vector3(0, 0, -20);
            }

            if (shopcare_pageindex[i] % 8 == 0)
            {
                item_con = (UIListItemContainer)Instantiate(shop_mover);
                t_vec = new Vector3(-264, 101, -5);
                item_con.name = shopcare_pageindex[i].ToString();
            }
            else if (shopcare_pageindex[i] % 4 == 0)
            {
                t_vec = new Vector3(-264, -101, -5);
            }
            shopitem.transform.parent = item_con.transform;
            shopitem.transform.localPosition = t_vec;

            t_vec.x += 175;
            shopcare_pageindex[i]++;
            if (shopcare_pageindex[i] % 8 == 0)
            { 
                shopitem_list.AddItem(item_con);
                shopcare_list[i].Add(item_con);
                is_load = true;
            }
        }
        // If the goods ran out before the page filled, the partial page is padded and added as in
        // the first build. When no entry passed the filters, nothing is placed and pageindex stays
        // a multiple of eight, so nothing is added.
        if (!is_load) {
            if (shopcare_pageindex[i] % 8 != 0&&shopcare_pageindex[i] % 8 < 4) {
                GameObject Empty_item = (GameObject)Instantiate(empty_item);
                Empty_item.transform.parent = item_con.transform;
                t_vec.x = 264;
                Empty_item.transform.localPosition = t_vec;
            }
            if (shopcare_pageindex[i] % 8 != 0)
            {
                shopitem_list.AddItem(item_con);
                shopcare_list[i].Add(item_con);
            }
        }

        // Saving t_count marks how far Good_StortList has been read, which ShopListCheckUpdate
        // compares with the list length.
        shopcare_isload[i] = t_count;
  
    }

    //---------------
    void CreateDiamondItem() {
        int page_num = 2;
        int count = 0;
        Vector3 t_pos = new Vector3(0, 0, 0);
        UIListItemContainer[] diamond_items = new UIListItemContainer[page_num];
        foreach (DiamondInfo diamond in DiamondInfoConfig.DiamondInfoList){
            GameObject diamond_item = (GameObject)Instantiate(Diamond_Item);
            diamond_item.name = diamond.ItemName;
            // Appending string.Empty turns the amount into its text form.
            HelperTool.FindChildTransform(diamond_item, "Diamod_Num").GetComponent<SpriteText>().Text = diamond.Num + string.Empty;

            // The currency sign depends on Attribute_IS_CHN_Version, and the price is always
            // printed with two decimals, so 6 shows as 6.00.
            if (DogsGameDefines.Attribute_IS_CHN_Version == -1)
            {
                HelperTool.FindChildTransform(diamond_item, "Diamond_Cost").GetComponent<SpriteText>().Text = DataAnalysis.GetMoneySign(EnumMoneySign.English) + " " + diamond.Price.ToString("F2");
            }
            else {
                HelperTool.FindChildTransform(diamond_item, "Diamond_Cost").GetComponent<SpriteText>().Text = DataAnalysis.GetMoneySign(EnumMoneySign.Chines) + " " + diamond.Price.ToString("F2");
            }

            GameObject diamond_shopitem = HelperTool.FindChildGameObject(diamond_item, "ShopItemBuyBtn");
            UIButton Diamod_Btn = (UIButton)diamond_shopitem.GetComponent("UIButton");
            // The whole DiamondInfo is stored on the button, so BuyDiamondCall can read its
            // ProductID and price.
            Diamod_Btn.Data = diamond;
            Diamod_Btn.scriptWithMethodToInvoke = this;
            Diamod_Btn.methodToInvoke = "BuyDiamondCall";

            if (count % 8 == 0)
            {
                diamond_items[count / 8] = (UIListItemContainer)Instantiate(shop_mover);
                t_pos = new Vector3(-264, 101, -5);
                diamond_items[count / 8].name = count.ToString();
            }
            else if (count % 4 == 0)
            {
                t_pos = new Vector3(-264, -101, -5);
            }

            diamond_item.transform.parent = diamond_items[count / 8].transform;
            diamond_item.transform.gameObject.layer = 8;
            diamond_item.transform.localPosition = t_pos;

            t_pos.x += 176;
            count++;
            if (count % 8 == 0)
            {
                shopitem_list.AddItem(diamond_items[(count - 1) / 8]);
                shopdiamond_list[(int)shopdiamond_state].Add(diamond_items[(count - 1) / 8]);
            }
        }
        //设置页面指派器      
        if (count % 8 != 0)
        {
            // Adds the last, partly filled page. An empty list leaves count at 0, which is a
            // multiple of eight, so nothing is added.
            shopitem_list.AddItem(diamond_items[(count - 1) / 8]);
            shopdiamond_list[(int)shopdiamond_state].Add(diamond_items[(count - 1) / 8]);
        }
        SetPointPageSlider(ShopPointerBtnS);
    }

    /// <summary>
    /// Builds the gold purchase pages from MallGoldInfoList with the same layout and the same
    /// two-slot limit of 16 entries as CreateDiamondItem. Its pages are also cached in
    /// shopdiamond_list under shopdiamond_state.
    /// </summary>
    void CreateGoldItem()
    {
        int page_num = 2;
        int count = 0;
        Vector3 t_pos = new Vector3(0, 0, 0);
        UIListItemContainer[] diamond_items = new UIListItemContainer[page_num];
        foreach (MallGoldInfoConfig.MallGoldInfo gold_in_info in MallGoldInfoConfig.MallGoldInfoList)
        {
            GameObject gold_model;
            // Amounts below 348000 get the bag model, and larger ones get the box model.
            if (gold_in_info.GoldNum < 348000)
            {

                gold_model = HelperTool.NewGameObject("New Prefab/diamond/Gold_bag");
            }
            else { 
                gold_model = HelperTool.NewGameObject("New Prefab/diamond/Gold_box");
            }

            // If the model cannot be created, the whole method returns at once. Tiles and full
            // pages already added stay, but a partly filled page is not added and
            // SetPointPageSlider is not called.
            if (gold_model == null) {
                Debuger.Log("AsK Morgan for gold icon ");
                return;            
            }
            GameObject gold_item = (GameObject)Instantiate(Gold_Item);
            // The price icon is set to state 1 on every gold tile.
            HelperTool.FindChildTransform(gold_item, "Price_Icon").GetComponent<UIStateToggleBtn>().SetState(1);
            HelperTool.FindChildTransform(gold_item, "Diamod_Num").GetComponent<SpriteText>().Text = gold_in_info.GoldNum + string.Empty;
            HelperTool.FindChildTransform(gold_item, "Diamond_Cost").GetComponent<SpriteText>().Text = gold_in_info.GoldPrice.ToString();

            GameObject diamond_shopitem = HelperTool.FindChildGameObject(gold_item, "ShopItemBuyBtn");
            gold_model.transform.parent = gold_item.transform;
            gold_model.transform.localPosition = new Vector3(0, 20, -5);
            gold_model.layer = 8;
            UIButton Diamod_Btn = (UIButton)diamond_shopitem.GetComponent("UIButton");
            // The button's Data carries the gold amount, which BuyGoldCall reads, and its name
            // carries the price as text.
            Diamod_Btn.Data = gold_in_info.GoldNum;
            Diamod_Btn.name = gold_in_info.GoldPrice.ToString();
            Diamod_Btn.scriptWithMethodToInvoke = this;
            Diamod_Btn.methodToInvoke = "BuyGoldCall";
            if (count % 8 == 0)
            {
                diamond_items[count / 8] = (UIListItemContainer)Instantiate(shop_mover);
                t_pos = new Vector3(-264, 101, -5);
                diamond_items[count / 8].name = count.ToString();
            }
            else if (count % 4 == 0)
            {
                t_pos = new Vector3(-264, -101, -5);
            }

            gold_item.transform.parent = diamond_items[count / 8].transform;
            gold_item.transform.gameObject.layer = 8;
            gold_item.transform.localPosition = t_pos;

            t_pos.x += 176;
            count++;
            if (count % 8 == 0)
            {
                shopitem_list.AddItem(diamond_items[(count - 1) / 8]);
                shopdiamond_list[(int)shopdiamond_state].Add(diamond_items[(count - 1) / 8]);
            }
        }
        //设置页面指派器      
        if (count % 8 != 0)
        {
            shopitem_list.AddItem(diamond_items[(count - 1) / 8]);
            shopdiamond_list[(int)shopdiamond_state].Add(diamond_items[(count - 1) / 8]);
        }
        SetPointPageSlider(ShopPointerBtnS);
    }

    /// <summary>
    /// Builds a single page of free-strength tiles, one per ad channel in FreeStrengthInfoList. The
    /// container array has one slot, so at most eight channels fit. AdsManager's
    /// FreeStrengthCollection is cleared first and then refilled with each channel's tile, keyed by
    /// the channel type text.
    /// </summary>
    void CreateFreeStrengthItem()
    {
        int page_num = 1;
        int count = 0;
        Vector3 t_pos = Vector3.zero;
        UIListItemContainer[] diamond_items = new UIListItemContainer[page_num];
        AdsManager.Instance.FreeStrengthCollection.Clear();

        foreach (FreeStrengthInfoConfig.ChannelInfo freeStrength in FreeStrengthInfoConfig.FreeStrengthInfoList)
        {
            GameObject diamond_item = (GameObject)Instantiate(FreeStrength_Item);
            GameObject itemModle = null;

            string ChannelType = freeStrength.ChannelType.ToString();
            AdsManager.Instance.FreeStrengthCollection.Add(ChannelType, diamond_item);

            AdsManager.Instance.GetWatchADCount(ChannelType);

            // AdsAddCountPer holds '|'-separated values per channel. Unity and YouMi show the
            // first and last values, Admob shows the first and second, and any other channel keeps
            // the tile's own Desc text and gets no model.
            String[] AddCount = DogsGameDefines.AdsAddCountPer[ChannelType].Split('|');
            switch (ChannelType)
            {
                case "Unity":
                case "YouMi":
                    itemModle = HelperTool.NewGameObject("New Prefab/diamond/Diamond_1");
                    HelperTool.FindChildTransform(diamond_item, "Desc").GetComponent<SpriteText>().text = string.Format(freeStrength.ChannelDesc, AddCount[0], AddCount[AddCount.Length - 1]);
                    break;
                case "Admob":
                    itemModle = HelperTool.NewGameObject("New Prefab/diamond/Strength");
                    HelperTool.FindChildTransform(diamond_item, "Desc").GetComponent<SpriteText>().text = string.Format(freeStrength.ChannelDesc, AddCount[0], AddCount[1]);
                    break;
            }

            if (itemModle != null)
            {
                itemModle.transform.parent = diamond_item.transform;
                itemModle.transform.localPosition = new Vector3(0, 20, -5);
                itemModle.layer = 8;
            }

            GameObject FreeStrengthShopItem = HelperTool.FindChildGameObject(diamond_item, "WatchAdsBtn");
            UIButton freeStrengthBtn = (UIButton)FreeStrengthShopItem.GetComponent("UIButton");
            // The channel type is stored both as Data and as the button name; WatchADCall reads it
            // back from Data.
            freeStrengthBtn.Data = ChannelType;
            freeStrengthBtn.name = ChannelType;
            freeStrengthBtn.scriptWithMethodToInvoke = this;
            freeStrengthBtn.methodToInvoke = "WatchADCall";

            if (count % 8 == 0)
            {
                diamond_items[count / 8] = (UIListItemContainer)Instantiate(shop_mover);
                t_pos = new Vector3(-264, 101, -5);
                diamond_items[count / 8].name = count.ToString();
            }
            else if (count % 4 == 0)
            {
                t_pos = new Vector3(-264, -101, -5);
            }

            diamond_item.transform.parent = diamond_items[count / 8].transform;
            diamond_item.transform.gameObject.layer = 8;
            diamond_item.transform.localPosition = t_pos;

            t_pos.x += 176;
            count++;
            // The container is added to the list as soon as its first tile is placed, so the page
            // shows even with fewer than eight channels.
            if (count % 8 == 0 || count == 1)
            {
                shopitem_list.AddItem(diamond_items[(count - 1) / 8]);
                shopdiamond_list[(int)shopdiamond_state].Add(diamond_items[(count - 1) / 8]);
            }
        }
        //设置页面指派器      
        SetPointPageSlider(ShopPointerBtnS);
    }

    public void BuyGiftItemCall(UIButton button)
    {
    }

    /// <summary>
    /// Starts a real-money diamond purchase for the DiamondInfo stored on the pressed button.
    /// </summary>
    public void BuyDiamondCall(UIButton button)
    {
        DiamondInfo diamond_info = (DiamondInfo)button.Data;
        // Only entries with a ProductID go through the spending limit. The config entry for that
        // ID is looked up, and if IsPGMoneySet is on and its price exceeds Big_Money_Limited, a
        // message is shown with '|' replaced by the button label text and the purchase stops.
        if (diamond_info.ProductID.Length > 0)
        {
            DiamondInfo di = DiamondInfoConfig.GetDiamondInfoByID(diamond_info.ProductID);
            if (GameData.instance.IsPGMoneySet && di.Price > DogsGameDefines.Big_Money_Limited)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OPenSettingFunctionText.Replace("|", DogsGameDefines.BigMoneyLimited_Btn_Show_Text));
                return;
            }
        }

        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {//安卓和iOS平台会打开联网菊花菊花(兼容不支持回调的支付sdk)
            OPCloseConectingWaiting(true,true);
        }

        // On other platforms the payment starts without the waiting indicator.
        PluginAgent.Instance.GoPay(diamond_info);
    }

    /// <summary>
    /// Asks for confirmation before buying gold; CheckBuyGoldAcount must pass first, or no note is
    /// shown. The amount is kept in the gold_num field because the confirm callback
    /// MallBuyGoldComFirm runs later and sends that field.
    /// </summary>
    public void BuyGoldCall(UIButton button)
    {
        gold_num = (int)button.Data;
        if (!MyExceptionManager.instance.CheckBuyGoldAcount(gold_num)) {
            return;
        }

        UINoteWindow tmp_window = new UINoteWindow();
        // Every X in the template is replaced by the amount.
        tmp_window.note1 = DogsGameDefines.ComFirmMallBuyGoldNum.Replace("X", gold_num.ToString());
        tmp_window.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        tmp_window.UINoteWindowComFirmDele = MallBuyGoldComFirm;
        UINoteWindow.instance.AddOneShowToNoteList(tmp_window);
    }

    /// <summary>
    /// Plays an ad for the channel stored in the button's Data, unless AdsManager reports the watch
    /// limit reached, in which case a warning is shown. A channel name not listed in the switch
    /// does nothing.
    /// </summary>
    public void WatchADCall(UIButton button)
    {
        string channel_type = button.Data.ToString();

        if (!AdsManager.Instance.CanContinueToWatchAds(channel_type))
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.WatchAdsLimitWarn);
            return;
        }

        switch (channel_type)
        {
            case "YouMi":
                AdsManager.Instance.ShowAds(AdsMode.AdsYouMi);
                break;
            case "Admob":
                AdsManager.Instance.ShowAds(AdsMode.AdsAdmob);
                break;
            case "Unity":
                UnityAdsAgent.Instance.ShowAds();
                break;
        }
    }

    /// <summary>
    /// Runs when the two-button note is confirmed and reads gold_num as last set by BuyGoldCall, so
    /// it sends the most recently requested amount.
    /// </summary>
    private void MallBuyGoldComFirm() {
        NetControl.instance.netbase.CashBuyMyGold(gold_num);    
    }

    //初始化购买失败
    public void SendBuyFailInfo()
    {
        // Shows the BUY_DIAMOND_FAIL message through the shared instance.
        instance.ExceptionWindowShow(DogsGameDefines.BUY_DIAMOND_FAIL, true);
    }

    //解锁装备
    public void UnlockShopClick(UIButton btn) {
        int goodid = (int)btn.Data;
        UNLockShopItemComfirm(goodid);
    }

    /// <summary>
    /// After the server confirms an unlock, the lock button named LockBtn plus the ID is found by
    /// name, its collider is disabled, its text is cleared and it is moved to z -1000, leaving the
    /// tile buyable. GameObject.Find returns null when no such active object exists, so the tile
    /// must still be in the scene.
    /// </summary>
    public void AfterRuqeustUnlockShopSuccess(int goodid)
    {
        ClothAndFuriShopUnLockSucess();
        UIButton btn = GameObject.Find("LockBtn" + goodid).GetComponent<UIButton>();
        btn.gameObject.collider.enabled = false;
        btn.Text = string.Empty;
        btn.transform.localPosition = new Vector3(0, 0, -1000);
    }


    //=======================================================
    private void ShowBuyNumInfo() {
        if (buy_num != null)
        {
            buy_num.Text = buyinfo.num.ToString();
        }
        if (buy_item_cost != null)
        {
            buy_item_cost.Text = (buyinfo.num * buyinfo.itemcost).ToString();
        }
    }

    /// <summary>
    /// Input callback for the count field. int.TryParse sets num to 0 when the text is not a
    /// number, so the total then shows 0; the text itself is returned unchanged.
    /// </summary>
    private string BuyNumInputDel(string num) {
        int.TryParse(num, out buyinfo.num);
        ShowBuyNumInfo();
        return num;
    }

    //商店——购买物品
    public void ShopBuyGoods(UIButton btn)
    {
        if (btn.name == "AddBuyNum") {
            // The count is re-read from the label before it changes, then raised by one up to 999.
            int.TryParse(buy_num.Text, out buyinfo.num);
            if (buyinfo.num < 999)
            {
                buyinfo.num++;
            }
            ShowBuyNumInfo();
            return;
        }

        if (btn.name == "PlusBuyNum") {
            // PlusBuyNum lowers the count by one, but never below 1.
            int.TryParse(buy_num.Text, out buyinfo.num);
            if (buyinfo.num > 1)
            {
                buyinfo.num--;
            }
            ShowBuyNumInfo();
            return;
        }

        if (btn.name == "BackToShopBtn") {
            BuyComfirmInfoClear();
            return;        
        }

        // Buying re-reads the typed count, sends the purchase only if CheckRoleAccount accepts the
        // goods ID, and closes the window either way.
        if (btn.name == "ComfitBuyBtn") {
             int.TryParse(buy_num.Text, out buyinfo.num);
             if (MyExceptionManager.instance.CheckRoleAccount(buyinfo.id)) {                
                 NetControl.instance.netbase.ShopBuyGoods(0, buyinfo.id, buyinfo.num, buyinfo.moneytype);
             }
             BuyComfirmInfoClear();
             return;
        }

        // Any other button is a tile's buy button: the list is hidden and the confirm window is
        // slid in.
        ShowHideShopItemList(false);
        BuyItemComfirmWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.MoveOnce);
        IsBuyComFirmShowFlag = true;

        int hit_goodid = (int)btn.Data;
        // For these two goods IDs the ID is kept in query_id and the countdown is turned on; every
        // other ID turns it off.
        if (hit_goodid == 91011 || hit_goodid == 91012)
        {//皇冠卖场中的购买，倒计时县城
            query_id = hit_goodid;
            OpColseBuyCrownCountDown(true);
        }
        else {
            OpColseBuyCrownCountDown(false);
        }

        // buyinfo is reset for the new item; itemcost stays 100 if the goods ID is not found in
        // GoodsManager.
        buyinfo.id = hit_goodid;
        buyinfo.num = 1;
        buy_num.Text = buyinfo.num.ToString();       
        buyinfo.itemcost = 100;

        BuyItemNeedLevel.Text = string.Empty;
        BuyItemName.Text = string.Empty;
        BuyItemDetail.Text = string.Empty;
        ShopBuyCrownSign.Hide( !GameData.instance.CheckUserMember());
        UIL2TypeWindow.instance.ShowHideBackBtn(true);
        UITutorial.instance.FinishCurTutorial();

        // The need-level text is taken from the tile's Item_Buffer_1 label, found under the
        // button's parent, so that child must exist on the tile.
        string t_lv_content = HelperTool.FindChildGameObject(btn.transform.parent.gameObject, "Item_Buffer_1").GetComponent<SpriteText>().Text;

        if (GoodsManager.instance.Good_IsExistDictInfo(hit_goodid))
        {
            GoodsManager.GoodItem good_item = GoodsManager.instance.Good_GetDictInfo(hit_goodid);
            int diaCost, goldCost; 
            if (GameData.instance.MallInfoList.ContainsKey(hit_goodid))
            {
                diaCost = GameData.instance.MallInfoList[hit_goodid].CurrCashPrice;
                goldCost = GameData.instance.MallInfoList[hit_goodid].CurrGoldPrice;
            }
            else
            {
                diaCost = good_item.CashPrice;
                goldCost = good_item.GoldPrice;
            }
        
            // A nonzero cash price makes this a cash purchase. Otherwise it is gold, discounted
            // for members, kept at least 1, and the pay-way toggle is flipped to its gold face.
            // BuyComfirmInfoClear flips it back when it is in state 1, so each opening starts from
            // the same state.
            if (diaCost > 0)
            {
                buyinfo.moneytype = EnumMoneyType.EMT_Cash;
                buyinfo.itemcost = diaCost;
            }
            else {
                buyinfo.moneytype = EnumMoneyType.EMT_Gold;
                if (GameData.instance.CheckUserMember())
                {
                    goldCost =(int)(goldCost * DogsGameDefines.MEMBERSHIP_LEVEL_DISCOUNT);
                }
                buyinfo.itemcost = Mathf.Max(1, goldCost);
                buy_item_pay_way.ToggleState();
            }

            buy_item_cost.Text = buyinfo.itemcost.ToString();   
            BuyItemNeedLevel.Text = t_lv_content;


            // The tile's buffer icon is copied beside the BuyItemIcon object. Unity names the copy
            // with a (Clone) suffix, which is the name BuyComfirmInfoClear destroys.
            GameObject item_state = HelperTool.FindChildGameObject(btn.transform.parent.gameObject, "CareBufferIconItem_Buffer_1");
            if (item_state != null)
            {
                GameObject item_care_model = (GameObject)Instantiate(item_state);
                item_state = GameObject.Find("BuyItemIcon");
                item_care_model.transform.parent = item_state.transform.parent;
                item_care_model.transform.localPosition = item_state.transform.localPosition;
            }

            BuyItemName.Text = good_item.Describe;
            BuyItemDetail.Text = good_item.CNdescribe;

            // The preview model gets a fixed name so BuyComfirmInfoClear can find and destroy it.
            GameObject model = HelperTool.NewGameObject("New Prefab/Goods/" + good_item.Icon.ToLower());
            model.transform.parent = BuyItemBoxBg.transform;
            model.transform.localPosition = new Vector3(0, 20, -15);
            model.name = "BuyItemComfirmObject";
            if (BuyItemDetail.Text == string.Empty) {
                BuyItemDetail.Text = DogsGameDefines.EDP_Null;
            }
        }


    }

    //清除物品购买缓存
    private void BuyComfirmInfoClear() {
        // Closes the confirm window and brings back the shop list, then restores buyinfo to its
        // idle values (id -1, count 1, cost 0, gold), so the next opening starts from known
        // values.
        UIL2TypeWindow.instance.ShowHideBackBtn(false);
        BuyItemComfirmWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.Reverse);
        ShowHideShopItemList(true);
        ShopBuyCrownSign.Hide(true);
        IsBuyComFirmShowFlag = false;
        buyinfo.id = -1;
        buyinfo.mallid = 0;
        buyinfo.num = 1;
        buyinfo.itemcost = 0;
        buyinfo.moneytype = EnumMoneyType.EMT_Gold;

        BuyItemNeedLevel.Text = string.Empty;
        BuyItemName.Text = string.Empty;
        BuyItemDetail.Text = string.Empty;

        //删除物件
        GameObject.Destroy(GameObject.Find("BuyItemComfirmObject"));
        // Both objects are looked up by the names ShopBuyGoods gave them or, for the icon, the
        // (Clone) name Unity gave the copy.
        GameObject.Destroy(GameObject.Find("CareBufferIconItem_Buffer_1(Clone)"));
        if (buy_item_pay_way.StateNum == 1) { buy_item_pay_way.ToggleState(); }
    }

    //文本框失去焦点
    private void LostFocusOnBuyNum(UITextField tf) {
        if (tf.Text.Length == 0)
        {
            tf.Data = -1;          
            tf.spriteText.Color = DogsGameDefines.WorldMesg_COLOR;            
            tf.Text = buyinfo.num.ToString();
        }
        else {
            buyinfo.num = System.Convert.ToInt32(tf.Text);        
        }
    }

    //文本框获取焦点
    private void FocusOnBuyNum(UITextField tf) {
        if ((int)tf.Data == -1)
        {
            tf.Data = 1;
            tf.spriteText.Color = DogsGameDefines.WorldMesg_RoleName_COLOR;
            tf.Text = string.Empty;     
        }
    }


    //显示具体物件的属性
    private void SetItemProp_1(string prop, string control, GameObject parent) {
        AddDogsProp add_prop = DataAnalysis.DataAnalysis_1(prop);
        string item_prop = System.Enum.GetName(typeof(EnumDogProp), add_prop.dog_prop).Substring(4) + " +";
        
        if (add_prop.percent == 0)
        {
            item_prop += add_prop.value.ToString();
        }
        else
        {
            item_prop += (add_prop.value * 1.0f/(add_prop.percent / 100)).ToString() + '%';
        }

        GameObject item_state = HelperTool.FindChildGameObject(parent, control);      
        ((SpriteText)item_state.GetComponent("SpriteText")).Text = item_prop;
    }
 
}
