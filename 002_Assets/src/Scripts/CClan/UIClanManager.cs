/*
 * Shows the clan's pending join applications one shelf page at a time and sends the leader's
 * accept or refuse decision. Show takes a photo-loading id from LoadPhotoManager that the rows use
 * for their avatars. Hide ends that id and clears the shelf, so the id is valid only while the
 * screen is open. Rows call ApplyClick, which remembers the row and the result, then queues
 * AuditApply.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using protocol;

public class UIClanManager : BaseUIContent
{
    public UIClanManagerList ClanList;

    #region singleton
    private static UIClanManager sInstance = null;
    public static UIClanManager instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject go = GameObject.Find("ClanManager");
                if (go != null)
                {
                    sInstance = go.GetComponent<UIClanManager>();
                }
            }
            return sInstance;
        }
    }
    #endregion
    public int PhotoId;
    private List <protocol.PtGuildJoinApplyInfo> ApplyList;
    
    private UIClanManagerItem SelectItem;
    private byte auditResult;

    public override void Show(object mood)
    {
        base.Show(mood);
        this.PhotoId = LoadPhotoManager.instance.GetApplyEnumeratorID();
        ShowApplyList(true);
    }

    public override void Hide(object mood)
    {
        base.Hide(mood);
        LoadPhotoManager.instance.OverTheEnumerator(this.PhotoId);
        ClanList.ClearShelf();
    }

    /// <summary>
    /// Ignores the direction and redraws whatever page the shelf now reports.
    /// </summary>
    public void ChangePage(bool Isnext)
    {
        ShowApplyList();
    }

    /// <summary>
    /// Reads the cached applications for the shelf's current page; when that page is not cached,
    /// nothing is redrawn. The first open registers ChangePage as the paging callback, and later
    /// calls only refresh.
    /// </summary>
    private void ShowApplyList(bool firstopen = false)
    {
        ApplyList = ClanShowInfo.instance.ClanApply[ClanList.ShelfPage];
        if (ApplyList != null)
        {
            ClanList.SetListData(ApplyList, ClanShowInfo.instance.ClanApply.TotolPage);
            if (firstopen)
            {
                ClanList.PullRefreshForOpen(this.ChangePage);
            }
            else
            {
                ClanList.PullRefresh();
            }
            ClanList.MyShelfList.Mover_List.UpdateCamera();
        }
    }

    /// <summary>
    /// Only one audit is tracked at a time, because each click overwrites SelectItem and
    /// auditResult.
    /// </summary>
    public void ApplyClick(UIClanManagerItem item,byte result)
    {
        this.auditResult = result;
        this.SelectItem = item;
        MyRequestChecker.AddOneRequest(this.AuditApply);
    }

    /// <summary>
    /// On success the row is removed from the shelf. The selection is cleared either way.
    /// </summary>
    private IEnumerable<bool> AuditApply(MyRequestChecker data)
    {
        NetControl.instance.netbase.IAuditGuildJoinApply(this.SelectItem.ShowData.GuildID, this.SelectItem.ShowData.UserID, this.auditResult);
        yield return false;
        if (data.IsSucess && this.SelectItem != null)
        {
            ClanList.RomoveOneShelf(this.SelectItem);
        }
        this.SelectItem = null ;
        yield return true;
    }

    /// <summary>
    /// On page 1, the new application goes straight into the visible list at the top. On other
    /// pages it goes into cached page 1, so it appears when that page is shown.
    /// </summary>
    public void HasNewClanApply(protocol.PtGuildJoinApplyInfo joinapply)
    {
        if (ClanList.ShelfPage == 1)
        {
            ClanList.InsertNewData(joinapply, 0);
        }
        else
        {
            ClanShowInfo.instance.ClanApply.AddAt(1, 0, joinapply);
        }
    }

}
