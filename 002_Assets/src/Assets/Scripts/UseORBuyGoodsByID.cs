/*
 * Helpers for prompting the player when an item is needed. One looks up a price, preferring mall
 * data. Two confirm dialogs send a buy or use request through NetControl once the player confirms.
 * Each dialog is queued in UINoteWindow rather than shown directly.
 */
using UnityEngine;
using protocol;

/// <summary>
/// 道具不足时的提示: 查价格, 提示购买, 提示使用背包中的道具
/// </summary>
public static class UseORBuyGoodsByID
{
    // 商城价格(钻石价优先), 商城没有时用配置价格
    public static string GetPriceByID(int goodsid)
    {
        int cash = 0;
        int gold = 0;
        if (GameData.instance.MallInfoList != null && GameData.instance.MallInfoList.ContainsKey(goodsid))
        {
            cash = GameData.instance.MallInfoList[goodsid].CurrCashPrice;
            gold = GameData.instance.MallInfoList[goodsid].CurrGoldPrice;
        }
        else if (GoodsManager.instance.Good_IsExistDictInfo(goodsid))
        {
            GoodsManager.GoodItem good_item = GoodsManager.instance.Good_GetDictInfo(goodsid);
            cash = good_item.CashPrice;
            gold = good_item.GoldPrice;
        }
        // Cash 0 and gold 50 gives "50"; cash 10 and gold 50 gives "10"; an item found in neither
        // source gives "0".
        return (cash > 0 ? cash : gold).ToString();
    }

    // 提示购买, 确定后向商城购买一个
    public static void BuyGoodsByID(int goodsid, string noteinfo, EnumMoneyType moneytype)
    {
        UINoteWindow t_dia = new UINoteWindow();
        // Any money type other than gold shows the diamond icon.
        if (moneytype == EnumMoneyType.EMT_Gold)
        {
            t_dia.IsGoldenShow = true;
        }
        else
        {
            t_dia.IsDiamondIconShow = true;
        }
        t_dia.note1 = noteinfo;
        t_dia.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        t_dia.UINoteWindowComFirmDele = delegate()
        {
            // Buys a quantity of one in the chosen currency; the first argument is always 0.
            NetControl.instance.netbase.ShopBuyGoods(0, goodsid, 1, moneytype);
        };
        UINoteWindow.instance.AddOneShowToNoteList(t_dia);
    }

    // 提示使用背包中的道具(给当前选中的狗), 确定后使用
    public static void UseGoodsByID(int goodsid, string noteinfo)
    {
        PtCntUserGoodsInfo use_item = null;
        // Takes the first bag entry with this item ID and a positive count. If there is none, the
        // method returns without showing a dialog.
        foreach (PtCntUserGoodsInfo item in GameData.instance.RoleInfo.GoodsBag)
        {
            if (item.GoodsID == goodsid && item.Num > 0)
            {
                use_item = item;
                break;
            }
        }
        if (use_item == null)
            return;
        UINoteWindow t_dia = new UINoteWindow();
        t_dia.note1 = noteinfo;
        t_dia.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        t_dia.UINoteWindowComFirmDele = delegate()
        {
            // The selected dog is read when the player confirms, not when the dialog is queued,
            // while use_item is captured here, so its UniqueID is the entry found above.
            NetControl.instance.netbase.UseDogRestoreGoods(GameData.instance.RoleInfo.UserID, newGameMain.instance.selectDogManager.dog_id,
                goodsid, use_item.UniqueID, 0, 0, 0, 0);
        };
        UINoteWindow.instance.AddOneShowToNoteList(t_dia);
    }
}
