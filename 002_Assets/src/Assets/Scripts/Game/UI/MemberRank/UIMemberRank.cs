/*
 * Shows the member contribution ranking for the player's guild. Show queues one request by
 * InGuildID and takes a photo batch ID, which rows read through the static instance and Hide
 * releases. The request completes at once, while ShowGuildList fills an unpaged shelf one frame
 * later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class UIMemberRank : BaseUIContent {

    static UIMemberRank sInstance = null;
    public static UIMemberRank instance
    {
        get
        {
            if (sInstance == null) {
                GameObject tempobj = GameObject.Find("MemberRank");
                if (tempobj != null) {
                    sInstance = tempobj.GetComponent<UIMemberRank>();
                }
            }
            return sInstance;
        }
    }

    public UIMemberRankList ClanList;
    public int PhotoId;

    public override void Show(object mood) {
        base.Show(mood);
        MyRequestChecker.AddOneRequest(new CheckDelegate(GetGuildMemberRank));
        PhotoId = LoadPhotoManager.instance.GetApplyEnumeratorID();
    }

    public override void Hide(object mood) {
        base.Hide(mood);
        ClanList.ClearShelf();
        LoadPhotoManager.instance.OverTheEnumerator(PhotoId);
        PhotoId = -1;
    }

    IEnumerable<bool> GetGuildMemberRank(MyRequestChecker data) {
        NetControl.instance.netbase.GetSpointContributeList(GameData.instance.RoleInfo.InGuildID);
        yield return false;
        if (data.IsSucess && data.ReData != null) {
            // ShowGuildList runs as a Unity coroutine, so this request yields true before the list
            // is filled.
            StartCoroutine(ShowGuildList(data.ReData as PtSpointContributeList));
        }
        yield return true;
    }

    IEnumerator ShowGuildList(PtSpointContributeList guildlist) {
        // Yielding a number makes Unity wait one frame before the list is built.
        yield return 2;
        if (guildlist != null) {
            List<PtSpointContributeInfo> Claninfolist = new List<PtSpointContributeInfo>();
            foreach (PtSpointContributeInfo ginfo in guildlist) {
                Claninfolist.Add(ginfo);
            }
            ClanList.SetListData(Claninfolist, 0);
            ClanList.PullRefreshForOpen(null);
        }
    }
}
