/*
 * Shows the clan trophy ranking as shelf pages, each built from up to three consecutive server
 * rank pages collected in PageData. Show and ChangePage both queue GetGuildRank, which requests
 * those pages, shows PageData and completes the request through a delayed OnAnswer.
 */
using UnityEngine;
using System.Collections;
using protocol;
using System.Collections.Generic;

public class UIClanThrophy : BaseUIContent {

    public UIClanThrophyList ClanList;
    private bool IsFirstOpen = false;
    private int TotalPage = 100;
    private int ApplyOnePageTime = 3;
    private List<PtUserRankInfo> PageData = new List<PtUserRankInfo>();

    protected override void Start(){
        base.Start();
    }

    public override void Show(object mood) {
        base.Show(mood);
        TotalPage = 100;
        MyRequestChecker.AddOneRequest(new CheckDelegate(GetGuildRank));
        IsFirstOpen = true;
    }

    public override void Hide(object mood) {
        base.Hide(mood);
        ClanList.ClearShelf();
        IsFirstOpen = false;
    }

    public void ChangePage(bool Isnext) {
        MyRequestChecker.AddOneRequest(new CheckDelegate(GetGuildRank));
    }

    IEnumerable<bool> GetGuildRank(MyRequestChecker data) {
        PageData.Clear();
        // Shelf page n covers server pages 3n-2 to 3n: for ShelfPage 2, i runs from 3 to 5 and
        // pages 4, 5 and 6 are requested.
        for (int i = (ClanList.ShelfPage - 1) * ApplyOnePageTime; i < ClanList.ShelfPage * ApplyOnePageTime; i++) {
            NetControl.instance.netbase.GetMyUserRank(EnumUserRankType.EURT_GuildPremierCupNum, i+1);
            yield return false;
            if (data.IsSucess && data.ReData != null) {
                AddDataList(data.ReData as PtUserRankList);
            }
            // Stops once the requested page reaches the server's count in Num_1; with Num_1 = 2 on
            // shelf page 1, only pages 1 and 2 are requested.
            if (i + 1 >= data.Num_1)
            {
                break;
            }
            yield return false;
        }
        // SendAnswer waits one frame, because Unity treats a yielded number as a frame wait, then
        // calls OnAnswer(true, null); ShowRankList runs before that answer.
        StartCoroutine(SendAnswer());
        ShowRankList();
        yield return true;
    }

    IEnumerator SendAnswer() {
        yield return 1;
        MyRequestChecker.OnAnswer(true,null);
    }

    void AddDataList(PtUserRankList ranklist) {
        if (ranklist == null){
            return;
        }
        foreach (PtUserRankInfo userrank in ranklist){
            PageData.Add(userrank);
        }
    }

    void ShowRankList() {
        ClanList.SetListData(PageData, TotalPage);
        if (IsFirstOpen) {
            ClanList.PullRefreshForOpen(new BoolControlDelegate(ChangePage));
            IsFirstOpen = false;
        } else {
            ClanList.PullRefresh();
        }
    }
}
