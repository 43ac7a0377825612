/*
 * Shows one invite-friends reward row with the needed invite count, the goods and a collect label,
 * and hands clicks to the invite panel.
 */
using protocol;
using UnityEngine;
/// <summary>
/// 邀请好友奖励条目定义，显示邀请好友的奖励信息，父类负责绑定活动信息
/// 需要挂载到BaseMyListDateItem对应的预设体上
/// 相关类：UIInviteGiftShelf管理数据元，把数据绑定到对应的条目身上
/// </summary>
public class UIInviteGiftItem : BaseMyListDateItem<protocol.PtInviteValueInfo>
{
    public SpriteText LevelRequsestShowText;
    public SpriteText RewardShowText;
    public SpriteText NeedLevel;
    public SpriteText RewardText;
    public SpriteText RewardBtnShowText;
    public UIStateToggleBtn GiftBtn;
    /// <summary>
    /// Write-only. False blanks the collect label, as is done after a successful claim.
    /// </summary>
    public bool CanTake
    {
        set
        {
            if(value)
            {
                RewardBtnShowText.Text = DogsGameDefines.CollectShowText;
            }
            else
            {
                RewardBtnShowText.Text = " ";
            }
        }
    }

    public override void ShowInfo(protocol.PtInviteValueInfo info)
    {
        base.ShowInfo(info);
        // Produces text such as "name X 3" from the goods id and count.
        RewardText.Text = DataAnalysis.GetAwardName(info.GoodsID) + " X " + info.GoodsNum;
        RewardShowText.Text = DogsGameDefines.RewardContextValue;
        RewardBtnShowText.Text = DogsGameDefines.CollectShowText;
        LevelRequsestShowText.Text = DogsGameDefines.NeedInviteNum;
        NeedLevel.Text = info.InviteNum.ToString();
        // Value 0 means not yet collected. The invite panel treats 1 as already collected.
        CanTake = info.Value == 0;
    }
	public void OnClick(UIButton btn)
    {
        // A missing invite panel makes the click a no-op.
        if (UIInvitePeng.instance != null)
        {
            UIInvitePeng.instance.TakeInvite(this);
        }
    }
}
