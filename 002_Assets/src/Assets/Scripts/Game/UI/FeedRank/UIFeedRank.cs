/*
 * Shows the contribution ranking for the player's own guild. Show queues one request by InGuildID,
 * and the reply's entries are copied into a list and shown as a single shelf. Page count 0 and no
 * page-change callback are passed. Hide clears the shelf.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class UIFeedRank : BaseUIContent {

    public UIFeedRankList ClanList;

    public override void Show(object mood) {
        base.Show(mood);
        MyRequestChecker.AddOneRequest(new CheckDelegate(GetClanFeedList));
    }

    public override void Hide(object mood) {
        base.Hide(mood);
        ClanList.ClearShelf();
    }

    IEnumerable<bool> GetClanFeedList(MyRequestChecker data) {
        NetControl.instance.netbase.GetGuildSpointVieList(GameData.instance.RoleInfo.InGuildID);
        yield return false;
        if (data.IsSucess && data.ReData != null) {
            ShowClanFeedList(data.ReData as PtSpointVieList);
        }
        yield return true;
    }

    void ShowClanFeedList(PtSpointVieList spointContributeList) {
        // Show the Clan Info
        List<PtSpointVieInfo> Claninfolist = new List<PtSpointVieInfo>();
        foreach (PtSpointVieInfo ginfo in spointContributeList) {
            Claninfolist.Add(ginfo);
        }
        ClanList.SetListData(Claninfolist, 0);
        ClanList.PullRefreshForOpen(null);
    }
}
