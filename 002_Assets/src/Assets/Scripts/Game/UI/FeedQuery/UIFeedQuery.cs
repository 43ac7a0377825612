/*
 * Shows the occupation query panel. Show queues one request for the occupation info and takes a
 * photo batch ID; member rows read that ID through the static instance, and Hide releases it. The
 * reply's guild list is flattened by FeedQueryShowInfo into one shelf of guild and member rows.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class UIFeedQuery : BaseUIContent {


    static UIFeedQuery sInstance = null;
    public static UIFeedQuery instance
    {
        get
        {
            if (sInstance == null) {
                GameObject tempobj = GameObject.Find("FeedQuery");
                if (tempobj != null) {
                    sInstance = tempobj.GetComponent<UIFeedQuery>();
                }
            }
            return sInstance;
        }
    }

    public int PhotoId;
    public UIFeedQueryList ClanList;

    public override void Show(object mood) {
        base.Show(mood);
        MyRequestChecker.AddOneRequest(new CheckDelegate(GetSpointOccupyList));
        PhotoId = LoadPhotoManager.instance.GetApplyEnumeratorID();
    }

    public override void Hide(object mood) {
        base.Hide(mood);
        ClanList.ClearShelf();
        LoadPhotoManager.instance.OverTheEnumerator(PhotoId);
        PhotoId = -1;
    }

    IEnumerable<bool> GetSpointOccupyList(MyRequestChecker data) {
        NetControl.instance.netbase.IGetSpointOccupyInfo();
        yield return false;
        // The type test also rejects a null reply.
        if (data.IsSucess && data.ReData is PtSpointOccupyInfo) {
            ShowFeedQueryList(data.ReData);
        }
        yield return true;
    }

    void ShowFeedQueryList(object data) {
        PtSpointOccupyInfo info = (PtSpointOccupyInfo)data;
        // With page count 0 and a null callback, no page-change handler is registered, unlike the
        // paged clan panels.
        ClanList.SetListData(FeedQueryShowInfo.GetQueryShowInfoList(info.GuildList), 0);
        ClanList.PullRefreshForOpen(null);
    }
}
