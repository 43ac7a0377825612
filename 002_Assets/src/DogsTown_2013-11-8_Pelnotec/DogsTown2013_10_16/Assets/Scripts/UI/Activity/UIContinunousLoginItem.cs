/*
 * Shows one consecutive-login reward row: the required login days, the goods name with its count,
 * and a collect label. It forwards clicks to the login activity panel.
 */
using protocol;
using UnityEngine;
/// <summary>
/// 累积登录奖励条目定义，显示连续登录奖励的信息，父类负责绑定活动信息
/// 需要挂载到BaseMyListDateItem对应的预设体上
/// 相关类：UIContinunousLoginShelf管理数据元，把数据绑定到对应的条目身上
/// </summary>
public class UIContinunousLoginItem : BaseMyListDateItem<protocol.PtLoginValueInfo>
{
    public SpriteText LevelRequsestShowText;
    public SpriteText RewardShowText;
    public SpriteText NeedLevel;
    public SpriteText RewardText;
    public SpriteText RewardBtnShowText;
    public UIStateToggleBtn GiftBtn;
    /// <summary>
    /// Setter only. False replaces the collect label with a blank so the row reads as not
    /// collectable.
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

    public override void ShowInfo(protocol.PtLoginValueInfo info)
    {
        base.ShowInfo(info);
        // Builds text such as "name X 5" from the goods id and count.
        RewardText.Text = DataAnalysis.GetAwardName(info.GoodsID) +" X "+ info.GoodsNum;
        RewardShowText.Text = DogsGameDefines.RewardContextValue;
        RewardBtnShowText.Text = DogsGameDefines.CollectShowText;
        LevelRequsestShowText.Text = DogsGameDefines.NeedLoginDay;
        NeedLevel.Text = info.ContinuousLoginNum.ToString();
        // A Value of 0 keeps the collect label. Any other value blanks it, which overrides the
        // label set a few lines above.
        CanTake = info.Value == 0;
    }
	public void OnClick(UIButton btn)
    {
        // The click is ignored when no login activity panel instance exists.
        if (UIActivityLogin.instance != null)
        {
            UIActivityLogin.instance.TakeInvite(this);
        }
    }
}
