/*
 * Shows the paged list of all clans. Show resets the page count and queues a request for
 * ClanList.ShelfPage at 30 clans per page. Each reply wraps every PtGuildInfo in a MyClanInfo and
 * passes the list, with the server's page count Num_1, to the shelf. The first reply after Show
 * registers ChangePage for paging; later replies only refresh.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class UIClanRank : BaseUIContent {

    public UIClanRankList ClanList;
    private bool IsFirstOpen = false;
    private int TotalPage = 100;

    public override void Show(object mood) {
        base.Show(mood);
        TotalPage = 100;
        MyRequestChecker.AddOneRequest(new CheckDelegate(GetGuildListInfo));
        IsFirstOpen = true;
    }

    public override void Hide(object mood) {
        base.Hide(mood);
        ClanList.ClearShelf();
        IsFirstOpen = false;
    }

    /// <summary>
    /// Isnext is not read; the page fetched is whatever ClanList.ShelfPage holds when the request
    /// runs.
    /// </summary>
    public void ChangePage(bool Isnext) {
        MyRequestChecker.AddOneRequest(new CheckDelegate(GetGuildListInfo));
    }

    IEnumerable<bool> GetGuildListInfo(MyRequestChecker data) {
        NetControl.instance.netbase.IGetGuildList(ClanList.ShelfPage, 30);
        yield return false;
        if(data.IsSucess && data.ReData != null) {
            TotalPage = data.Num_1;
            ShowGuildList(data.ReData as PtGuildList);
        }
        yield return true;
    }

    /// <summary>
    /// A null guild list leaves the shelf untouched.
    /// </summary>
    void ShowGuildList(PtGuildList guildlist) {
        if (guildlist != null) {
            List<MyClanInfo> Claninfolist = new List<MyClanInfo>();
            foreach (PtGuildInfo ginfo in guildlist) {
                MyClanInfo tinfo = new MyClanInfo();
                tinfo.Guildinfo = ginfo;

                Claninfolist.Add(tinfo);
            }
            ClanList.SetListData(Claninfolist, TotalPage);
            if (IsFirstOpen) {
                ClanList.PullRefreshForOpen(new BoolControlDelegate(ChangePage));
                IsFirstOpen = false;
            } else {
                ClanList.PullRefresh();
            }
        }
    }
}
