/*
 * Shows one cumulative-recharge reward row: the charge condition, the reward name and a collect
 * label. It passes clicks to the gift package panel when that panel exists.
 */
using protocol;
using UnityEngine;
/// <summary>
/// 累计充值礼包条目定义，显示累计充值的活动信息，父类负责绑定活动信息
/// 需要挂载到BaseMyListDateItem对应的预设体上
/// 相关类：UIChargeGiftShelf管理数据元，把数据绑定到对应的条目身上
/// </summary>
public class UIChargeGiftItem : BaseMyListDateItem<PtCntActivityInfo>
{
    public SpriteText LevelRequsestShowText;
    public SpriteText RewardShowText;
    public SpriteText NeedLevel;
    public SpriteText RewardText;
    public SpriteText RewardBtnShowText;
    public UIStateToggleBtn GiftBtn;
    /// <summary>
    /// Write-only. True shows the collect label and false blanks it, so the row reads as already
    /// handled.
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

    public override void ShowInfo(PtCntActivityInfo info)
    {
        base.ShowInfo(info);
        // The reward name comes from the award description, and the condition text is appended to
        // the charge-amount label.
        RewardShowText.Text = DogsGameDefines.RewardContextValue + DataAnalysis.GetAwardName(info.AwardDescribe);
        RewardBtnShowText.Text =DogsGameDefines.CollectShowText;
        LevelRequsestShowText.Text = DogsGameDefines.ChargeNumText + info.CondDescribe;
        NeedLevel.Text = " ";
        RewardText.Text = " ";
    }
	/// <summary>
	/// Does nothing if no gift package panel instance is found.
	/// </summary>
	public void OnClick(UIButton btn)
    {
        if (UIGiftPackage.instance != null)
        {
            UIGiftPackage.instance.TakeInvite(this);
        }
    }
}
