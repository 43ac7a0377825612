/*
 * Runs the invite-friends reward panel. Show queues GetInviteGiftList, which requests the invite
 * count and reward list, fills the shelf and stores the count. A row click goes to TakeInvite,
 * which checks the row's Value and that count before queueing TakeInviteGift. That step claims by
 * the row's invite count and blanks the row's label on success. CurGiftItem and myinvitenum are
 * shared between these steps, so a claim depends on the list having loaded first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 邀请好友界面
/// </summary>
public class UIInvitePeng : BaseUIContent
{
    private static UIInvitePeng sInstance = null;
    /// <summary>
    /// Looks up the GameObject named InvitePeng once and caches its component. The result stays
    /// null while that object is absent from the scene.
    /// </summary>
    public static UIInvitePeng instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject OneObj = GameObject.Find("InvitePeng");
                if (OneObj != null)
                    sInstance = OneObj.GetComponent<UIInvitePeng>();
            }
            return sInstance;
        }
    }
    
    public UIInviteGiftShelf InviteGiftShelf;
    private UIInviteGiftItem CurGiftItem;
    //已有邀请好友数量
    private int myinvitenum;
    public override void Show(object mood)
    {
        // Runs Start by hand if Unity has not yet called it, so setup is done before the list
        // request is queued.
        if (!IsStart)
        {
            Start();
        }
        base.Show(mood);
        MyRequestChecker.AddOneRequest(new CheckDelegate(GetInviteGiftList));
    }
    public override void Hide(object mood)
    {
        base.Hide(mood);
    }
    public void TakeInvite(UIInviteGiftItem GiftItem)
    {
        if (GiftItem != null)
        {
            CurGiftItem = GiftItem;
            // A row with Value 1 is reported as collected. Otherwise the claim needs at least the
            // row's invite count. For example, with 2 invites a row needing 3 shows the lack note.
            if (CurGiftItem.ShowData.Value == 1)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.HasCollect);
            }
            else if (myinvitenum < GiftItem.ShowData.InviteNum)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.InviteLackNote);
            }
            else
            {
                MyRequestChecker.AddOneRequest(new CheckDelegate(TakeInviteGift));
            }
        }
    }
    public void InviteClick(UIButton btn)
    {
        // Closes the gift window before handing off to the house invite function, which only runs
        // if a house instance exists.
        UIL2TypeWindow.instance.L2WindowClose();
        if (UIHouse.instance != null)
        {
            UIHouse.instance.OpInviteFun(btn);
        }
    }
    private IEnumerable<bool> GetInviteGiftList(MyRequestChecker check)
    {
        NetControl.instance.netbase.GetInviteCodeUsedNum();
        yield return false;
        if (check.ReData != null)
        {
            SetLevelList(check.ReData as protocol.PtInviteValueList);
            // Num_1 of the same reply carries the number of friends already invited.
            SetInviteNum(check.Num_1);
        }
        yield return true;
    }

    private IEnumerable<bool> TakeInviteGift(MyRequestChecker check)
    {
        // The row is identified by its required invite count, not by an activity id.
        NetControl.instance.netbase.ClickReceiveInviteAward(CurGiftItem.ShowData.InviteNum);
        yield return false;
        if (check.IsSucess)
        {
            // Only the label changes. ShowData.Value keeps its old value.
            CurGiftItem.CanTake = false;
        }
        yield return true;
    }
    private void SetLevelList(protocol.PtInviteValueList activitylist)
    {
        if (activitylist != null)
        {
            // Copies the protocol list into a generic list for SetListData. A null list leaves the
            // shelf unchanged.
            System.Collections.Generic.List<protocol.PtInviteValueInfo> MyInviteList = new System.Collections.Generic.List<protocol.PtInviteValueInfo>();
            foreach (protocol.PtInviteValueInfo item in activitylist)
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
        if (InviteGiftShelf.InviteNumInfo != null)
        {
            // Appends the raw count to the already-invited label, e.g. the label followed by "4".
            InviteGiftShelf.InviteNumInfo.Text = DogsGameDefines.AlreadyInviteNum + invitenum;
        }
    }
}
