/*
 * Runs the level-up gift panel. Showing it queues GetLevelUpList, which requests activity list 2
 * and fills the shelf through LevelGiftInfo. Hiding it clears the shelf. A claim from a row is
 * checked against the taken flag and the role level before JoninActivity sends it. JoninActivity
 * then requests list 2 again and rebuilds the shelf from that reply, so the row states come from
 * the server.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;
/// <summary>
/// 升级礼包界面
/// 需要挂载到levelgift组件对应的预设体上
/// 相关类：UILevelUpGiftShelf，UILevelGiftItem，LevelGiftInfo
/// </summary>
public class UILevelUp : BaseUIContent
{
    private static UILevelUp sInstance=null;
    /// <summary>
    /// Finds the GameObject named LevelUpGift on first use and caches its component. The result is
    /// null while that object is missing.
    /// </summary>
    public static UILevelUp instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject OneObj = GameObject.Find("LevelUpGift");
                if (OneObj != null)
                    sInstance = OneObj.GetComponent<UILevelUp>();
            }
            return sInstance;
        }
    }
    public UILevelUpGiftShelf LevelGiftShelf;
    private UILevelGiftItem CurGiftItem;
    public override void Show(object mood)
    {
        base.Show(mood);
        OpenLevelUpGift();
    }
    public override void Hide(object mood)
    {
        CloseLevelUoGift();
        base.Hide(mood);
    }

    private void OpenLevelUpGift()
    {
        MyRequestChecker.AddOneRequest(new CheckDelegate(GetLevelUpList));
    }
    private void CloseLevelUoGift()
    {
        LevelGiftShelf.ClearShelf();
    }
    public void CollectLevelUpGift(UILevelGiftItem giftitem)
    {
        CurGiftItem = giftitem;
        if (giftitem.ShowData.IsTake)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.HasCollect);
        }
        else if (GameData.instance.RoleInfo.Level < giftitem.ShowData.level)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.LevelRequestNotEnough);
        }
        else
        {
            MyRequestChecker.AddOneRequest(new CheckDelegate(JoninActivity));
        }
    }
    private IEnumerable<bool> GetLevelUpList(MyRequestChecker check)
    {
        NetControl.instance.netbase.GetActivityList(2);
        yield return false;
        if (check.ReData != null)
        {
            SetLevelList(check.ReData as PtCntActivityList);
        }
        yield return true;
    }

    private IEnumerable<bool> JoninActivity(MyRequestChecker check)
    {
        // Claims with activity type 2 and the stored row's id. CurGiftItem must still refer to the
        // clicked row when this runs.
        NetControl.instance.netbase.TakeActivityAward(2, CurGiftItem.ShowData.ActivityId);
        yield return false;
        yield return false;
        // A fresh list request is made in the same checker run, and its reply is read after the
        // next yield.
        NetControl.instance.netbase.GetActivityList(2);
        yield return false;
        if (check.ReData != null)
        {
            SetLevelList(check.ReData as PtCntActivityList);
        }
        yield return true;
    }
    private void SetLevelList(PtCntActivityList activitylist)
    {
        if (activitylist != null)
        {
            // Replaces the shelf data from index 0 and refreshes it. A null or wrong-typed reply
            // leaves the shelf as it was.
            LevelGiftShelf.SetListData(LevelGiftInfo.GetLevelGiftList(activitylist), 0);
            LevelGiftShelf.PullRefreshForOpen(null);
        }
    }
}
