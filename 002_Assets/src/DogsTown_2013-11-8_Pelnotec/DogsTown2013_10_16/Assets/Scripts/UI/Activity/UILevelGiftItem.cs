/*
 * Shows one level-up reward row, filling the level and the diamond and gold amounts into text
 * templates, and adds the LevelGiftInfo type that turns server activity entries into these rows.
 * Clicks go straight to the level-up panel.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 升级奖励条目定义，显示升级奖励的活动信息，父类负责绑定活动信息
/// 需要挂载到BaseMyListDateItem对应的预设体上
/// 相关类：UILevelUpGiftShelf管理数据元，把数据绑定到对应的条目身上
/// </summary>
public class UILevelGiftItem : BaseMyListDateItem<LevelGiftInfo>
{
    public SpriteText LevelRequsestShowText;
    public SpriteText RewardShowText;
    public SpriteText NeedLevel;
    public SpriteText RewardText;
    public SpriteText RewardBtnShowText;

    public override void ShowInfo(LevelGiftInfo info)
    {
        base.ShowInfo(info);
        // The placeholder "X" in the template is replaced by the level. Every X in the template is
        // replaced, so level 10 turns each X into "10".
        NeedLevel.Text = DogsGameDefines.LevelNumText.Replace("X",info.level.ToString());
        RewardText.Text = DogsGameDefines.RewardContextValue;
        // In the reward template, X becomes the diamond count and Y the gold count. This result
        // replaces the text set on the line above.
        string showinfo = DogsGameDefines.RewardContext.Replace("X", info.DiamondNum.ToString());
        showinfo = showinfo.Replace("Y", info.GoldNum.ToString());
        RewardText.Text = showinfo;
        // Taken rewards show a blank button label. Otherwise the collect label is shown.
        if (info.IsTake)
        {
            RewardBtnShowText.Text = " ";
        }
        else
        {
            RewardBtnShowText.Text = DogsGameDefines.CollectShowText;
        }
        RewardShowText.Text = DogsGameDefines.RewardContextValue;
        LevelRequsestShowText.Text = DogsGameDefines.LevelRequsetValue;
    }
	public void OnClick(UIButton btn)
    {
        // Uses the panel instance without a null check, so the LevelUpGift object must exist in
        // the scene.
        UILevelUp.instance.CollectLevelUpGift(this);
    }
}
#region 显示用的数据结构
public class LevelGiftInfo
{
    //需求等级
    public int level;
    //奖励钻石
    public int DiamondNum;
    //奖励金币
    public int GoldNum;
    //活动实例ID
    public int ActivityId;
    //是否领取
    public bool IsTake;
    public static List<LevelGiftInfo> GetLevelGiftList(PtCntActivityList activitylist)
    {
        List<LevelGiftInfo> LevelGiftList = new List<LevelGiftInfo>();
        // Iterates the list directly, so a null list throws. UILevelUp checks for null before
        // calling.
        foreach (PtCntActivityInfo item in activitylist)
        {
            LevelGiftInfo info = new LevelGiftInfo();
            info.ActivityId = item.ActivityID;
            // State 0 means not yet taken. Any other state counts as taken.
            if (item.State == 0)
                info.IsTake = false;
            else
                info.IsTake = true;
            // The condition text must be a plain integer, or int.Parse throws and no list is
            // returned.
            info.level = int.Parse(item.CondDescribe);
            // Gold comes first and diamonds second, so "500|20" gives 500 gold and 20 diamonds.
            // With fewer than two parts both stay 0, and any parts after the second are ignored.
            string[] reward = item.AwardDescribe.Split('|');
            if (reward.Length >= 2)
            {
                info.GoldNum = int.Parse(reward[0]);
                info.DiamondNum = int.Parse(reward[1]);
            }
            LevelGiftList.Add(info);
        }
        return LevelGiftList;
    }
    public static void GetStaticInfo()
    {
    }
}
#endregion
