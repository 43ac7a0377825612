/*
 * Shows the cumulative-charge gift list and lets the player claim entries from it. Show queues a
 * request for activity list 5, and its reply fills InviteGiftShelf and the invited-count text.
 * Claiming goes through TakeInvite, which checks the chosen item's State and queues the award
 * request only for state 0. CurGiftItem carries the clicked item across that request so the reply
 * can mark it taken.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 累积充值界面
/// 需要挂载到gift组件对应的预设体上
/// 相关类：UIChargeGiftShelf，UIChargeGiftItem，
/// </summary>
public class UIGiftPackage : BaseUIContent
{
    private static UIGiftPackage sInstance=null;
    /// <summary>
    /// Finds the scene object named GiftPackage on first use and caches its component; while no
    /// such object exists, it returns null and searches again on the next access.
    /// </summary>
    public static UIGiftPackage instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject OneObj = GameObject.Find("GiftPackage");
                if (OneObj != null)
                    sInstance = OneObj.GetComponent<UIGiftPackage>();
            }
            return sInstance;
        }
    }
    
    public UIChargeGiftShelf InviteGiftShelf;
    private UIChargeGiftItem CurGiftItem;
    //已有邀请好友数量
    private int myinvitenum;
    public override void Show(object mood)
    {
        // Start is called directly when the component has not started yet, so its setup runs
        // before the base Show and the list request.
        if (!IsStart)
        {
            Start();
        }
        base.Show(mood);
        MyRequestChecker.AddOneRequest(new CheckDelegate(GetChargeGiftList));
    }
    public override void Hide(object mood)
    {
        base.Hide(mood);
    }
    public void TakeInvite(UIChargeGiftItem GiftItem)
    {
        if (GiftItem != null)
        {
            CurGiftItem = GiftItem;
            // State 1 means already collected and 0 means claimable; any other value is reported
            // as not claimable.
            if (CurGiftItem.ShowData.State == 1)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.HasCollect);
            }
            else if (CurGiftItem.ShowData.State != 0)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ActivitCannotGet);
            }
            else
            {
                MyRequestChecker.AddOneRequest(new CheckDelegate(TakeInviteGift));
            }
        }
    }
    public void InviteClick(UIButton btn)
    {
        UIL2TypeWindow.instance.L2WindowClose();
        if (UIHouse.instance != null)
        {
            UIHouse.instance.OpInviteFun(btn);
        }
    }
    private IEnumerable<bool> GetChargeGiftList(MyRequestChecker check)
    {
        NetControl.instance.netbase.GetActivityList(5);
        // Yields false once the request is sent; ReData and Num_1 are read only after the checker
        // resumes this method.
        yield return false;
        if (check.ReData != null)
        {
            SetLevelList(check.ReData as protocol.PtCntActivityList);
            SetInviteNum(check.Num_1);
        }
        yield return true;
    }

    private IEnumerable<bool> TakeInviteGift(MyRequestChecker check)
    {
        // CurGiftItem must still be the clicked item here, because its ActivityID is sent now and
        // its state is changed on success.
        NetControl.instance.netbase.TakeActivityAward((byte)protocol.EnumActivityType.EAT_ChargeGola, CurGiftItem.ShowData.ActivityID);
        yield return false;
        if (check.IsSucess)
        {
            // Marks the item collected locally, so another tap hits the State 1 branch instead of
            // sending a second request.
            CurGiftItem.ShowData.State = 1;
            CurGiftItem.CanTake = false;
        }
        yield return true;
    }
    private void SetLevelList(protocol.PtCntActivityList activitylist)
    {
        if (activitylist != null)
        {
            // Copies the reply's entries into a new list, passes it to the shelf with 0 as the
            // second argument, then refreshes the shelf.
            System.Collections.Generic.List<protocol.PtCntActivityInfo> MyInviteList = new System.Collections.Generic.List<protocol.PtCntActivityInfo>();
            foreach (protocol.PtCntActivityInfo item in activitylist)
            {
                MyInviteList.Add(item);
            }
            InviteGiftShelf.SetListData(MyInviteList, 0);
            InviteGiftShelf.PullRefreshForOpen(null);
        }
    }
    private void SetInviteNum(int invitenum)
    {
        myinvitenum = invitenum;
        // When the shelf has no invite text, the count is kept only in myinvitenum.
        if (InviteGiftShelf.InviteNumInfo != null)
        {
            InviteGiftShelf.InviteNumInfo.Text = DogsGameDefines.AlreadyInviteGift + invitenum;
        }
    }
}
