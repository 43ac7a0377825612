namespace protocol
{
    /// <summary>
    /// 不是背包物品的奖励在提示框里用的物品编号（MyNoteWindow.GetItemIcon：2 金币，8 成熟度，9 经验）
    /// </summary>
    public enum USER_GOODS_ID
    {
        USER_GOODS_ID_GOLD = 2,
        USER_GOODS_ID_DOG_MATURE = 8,
        USER_GOODS_ID_PLAYER_EXP = 9,
    }
}
