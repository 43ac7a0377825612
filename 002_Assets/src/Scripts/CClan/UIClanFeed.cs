/*
 * Runs the clan offering screen, where the player pays a cost to raise the charm value and later
 * claims an award. Each Show disables the award and queues GetFeedInfo. That request reads the
 * clan's charm total, then the player's contribution record, which gives the next feed count and
 * its cost. When it finishes, it queues a separate award query that enables or disables the award
 * button. FeedTimes is shared by the cost label, the funds check and the feed request, so all
 * three use one cost. Ranking and query buttons open sub-screens and register FeedBack so the back
 * button returns here.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using protocol;

public class UIClanFeed : BaseUIContent
{
    public GameObject DogsShelfPosi;
    public GameObject FistItemNotePosi;
    public GameObject ChooseCentrePosi;

    public MyPrefabObj DataPrefab;
    public MyPrefabObj ShelfPrefab;
    public MyPrefabObj FistNotePrefab;

    public SpriteText CharmValueText;
    public SpriteText DonationCostText;

    public SpriteText FeedBtnText;
    public SpriteText AwardBtnText;
    public SpriteText ClanRankBtnText;
    public SpriteText MemberRankBtnText;
    public SpriteText FeedQueryBtnText;

    public SpriteText ClanRankBtnNote;
    public SpriteText MemberRankBtnNote;

    public CountDownText EndText;
    public UIStateToggleBtn AwardShowBtn;

    private BaseMyUIShelfObj MixCardShelf;
    private UIMixedStarDogItem CurSelectItem;
    private SpriteText FirstNoteText;
    #region singleton
    private static UIClanFeed sInstance = null;
    public static UIClanFeed instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject go = GameObject.Find("ClanFeed");
                if (go != null)
                {
                    sInstance = go.GetComponent<UIClanFeed>();
                }
            }
            return sInstance;
        }
    }
    #endregion
    /// <summary>
    /// Ordinal of the player's next feed. It starts at 1 and GetFeedTime recomputes it from each
    /// contribution record.
    /// </summary>
    int FeedTimes = 1;

    private bool _cangetaward = false;

    /// <summary>
    /// Setting this also switches AwardShowBtn: state 0 when the award can be claimed, state 1
    /// otherwise.
    /// </summary>
    private bool CanGetAward
    {
        get { return _cangetaward; }
        set 
        {
            _cangetaward = value ;
            ShowHideAwardBtn(value) ;
        }
    }

    private void ShowHideAwardBtn(bool isshow)
    {
        if(isshow)
        {
            AwardShowBtn.SetState(0);
        }
        else
        {
            AwardShowBtn.SetState(1);
        }
    }

    

    #region  intial
    /// <summary>
    /// Returns early when IsStart is already set, so the shelf, item and note prefabs are not added
    /// a second time.
    /// </summary>
    protected override void Start()
    {
        if (IsStart)
        {
            return;
        }
        base.Start();

        this.MixCardShelf = this.ShelfPrefab.AddToParent(this.DogsShelfPosi).GetComponent<BaseMyUIShelfObj>();
        this.CurSelectItem = this.DataPrefab.AddToParent(this.ChooseCentrePosi).GetComponent<UIMixedStarDogItem>();

        this.FirstNoteText = this.FistNotePrefab.AddToParent(this.FistItemNotePosi).transform.FindChild("NoteText").GetComponent<SpriteText>();
        this.FirstNoteText.Text = DogsGameDefines.FeedNoteText;
        this.FeedBtnText.Text = DogsGameDefines.FeedShowText;
        this.AwardBtnText.Text = DogsGameDefines.SwingGetShowText;
        this.ClanRankBtnText.Text = DogsGameDefines.RankingChartBtnShowText;
        this.MemberRankBtnText.Text = DogsGameDefines.RankingChartBtnShowText;
        this.FeedQueryBtnText.Text = DogsGameDefines.QueryWord;

        this.ClanRankBtnNote.Text = DogsGameDefines.ClanRankText;
        this.MemberRankBtnNote.Text = DogsGameDefines.MemberRankText;

        this.CurSelectItem.CardName.Text = DogsGameDefines.FlySkyDog;
        this.CurSelectItem.CardIcon = "alpaca";
        this.CharmValueText.Text = "0";
        this.DonationCostText.Text = ClanShowInfo.instance.GetFeedCost(FeedTimes).ToString();

        // Counts down to one hour before the end of the game week. Example: with 30 hours left in
        // the week, the timer starts at 29 hours.
        this.EndText.CountDownTime = DataAnalysis.CalRestTimeOfWeek(DataAnalysis.GetGameTime()) - System.TimeSpan.FromHours(1);
        this.EndText.Format = DogsGameDefines.EndTimeFormat;
        this.EndText.CountDownEnable = true;

        // When the countdown reports it is hidden, the label switches to the accounting text.
        this.EndText.SetShowHideCountDownDel(WhileCountDownEnd);
    }

    public override void Show(object mood)
    {
        base.Show(mood);
        this.GetShowInfo();
    }

    public override void Hide(object mood)
    {
        base.Hide(mood);
    }

    private void WhileCountDownEnd(bool isshow)
    {
        if (!isshow)
        {
            EndText.Text = DogsGameDefines.AccountingText;
        }
    }

    /// <summary>
    /// The award stays disabled until QuerySpointAwardInfo answers, so a result from an earlier
    /// visit is not reused.
    /// </summary>
    private void GetShowInfo()
    {
        this.CanGetAward = false ;
        MyRequestChecker.AddOneRequest(this.GetFeedInfo);
	}
	
	/// <summary>
	/// Chains two requests in one iterator: first the clan's charm total, then the player's
	/// contribution record. The charm reply is used only if it is a PtSpointVieInfo, while the
	/// second reply is cast to PtSpointContributeInfo whenever it is non-null. The award query then
	/// runs as its own request.
	/// </summary>
	private IEnumerable<bool> GetFeedInfo(MyRequestChecker data)
	{
		// get a dog godchamr
		NetControl.instance.netbase.GetGuildSpointVie(GameData.instance.RoleInfo.InGuildID);
		yield return false;
		if(data.IsSucess && data.ReData is PtSpointVieInfo)
		{
			PtSpointVieInfo spointContribute = (PtSpointVieInfo)data.ReData;
			ShowDogGodCharm(spointContribute.Contribution);
		}

		// get my feedinfo
		yield return false;
		NetControl.instance.netbase.IGetMySpointContribute(GameData.instance.RoleInfo.InGuildID);
        yield return false;
        if (data.IsSucess && data.ReData != null)
        {
            PtSpointContributeInfo spointContribute = (PtSpointContributeInfo)data.ReData;
            ShowMyFeedText(spointContribute);
        }
        StartCoroutine(GetSpointAwardInfo());
        yield return true;
    }

    /// <summary>
    /// Yields once, then queues the award query as a separate request.
    /// </summary>
    private IEnumerator GetSpointAwardInfo()
    {
        yield return 1;
        MyRequestChecker.AddOneRequest(this.QuerySpointAwardInfo);

    }
    /// <summary>
    /// The reply is the last claim time as a string, and ClanShowInfo.CanGetAward turns it into the
    /// award flag. On failure the flag keeps the false set by GetShowInfo.
    /// </summary>
    private IEnumerable<bool> QuerySpointAwardInfo(MyRequestChecker data)
    {
        Debuger.Log("...QuerySpointAwardInfo...");
        NetControl.instance.netbase.IQuyTakeSpointAward(GameData.instance.RoleInfo.InGuildID);
        yield return false;
        if (data.IsSucess && data.ReData != null)
        {
            string LastGetTime = (string)data.ReData;
            this.CanGetAward = ClanShowInfo.instance.CanGetAward(LastGetTime);
        }
        yield return true;
    }
    #endregion

    #region
    /// <summary>
    /// Back delegate for the sub-screens: it reselects this content and resets the clan window's
    /// back handling.
    /// </summary>
    public void FeedBack()
    {
        BaseUIContent.SelectOne("ClanFeed");
        UIClan.instance.ResetBackFunction();
    }
    #endregion

    #region buttons event
    /// <summary>
    /// Queues FeedGodDog only after the funds check passes for the current FeedTimes cost;
    /// otherwise nothing is queued here.
    /// </summary>
    public void FeedClick(UIButton btn)
    {
        if (MyExceptionManager.instance.CheckAccountNum(ClanShowInfo.instance.GetFeedCost(FeedTimes), 0))
        {
            MyRequestChecker.AddOneRequest(FeedGodDog);
        }
    }



    /// <summary>
    /// 供奉犬神  1. 请求供奉犬神接口  2. 判断网络请求是否成功  3. 显示供奉后的数据  4.退出这个循环
    /// </summary>
    private IEnumerable<bool> FeedGodDog(MyRequestChecker data)
    {
        NetControl.instance.netbase.IGuildSpointContribute(GameData.instance.RoleInfo.InGuildID , ClanShowInfo.instance.GetFeedCost(FeedTimes));
        yield return false;
        // On success, the returned record refreshes FeedTimes and the cost label, and data.Num_1
        // carries the new charm total.
        if (data.IsSucess && data.ReData is PtSpointContributeInfo)
        {
            PtSpointContributeInfo spointContribute = (PtSpointContributeInfo)data.ReData;
            ShowMyFeedText(spointContribute);
            ShowDogGodCharm(data.Num_1);
        }
        yield return true;
    }

    private void ShowMyFeedText(PtSpointContributeInfo spointContribute)
    {
        FeedTimes = GetFeedTime(spointContribute);
        DonationCostText.Text = ClanShowInfo.instance.GetFeedCost(FeedTimes).ToString();
    }

    private void ShowDogGodCharm(int Contribution)
    {
        this.CharmValueText.Text = Contribution.ToString();
    }

    /// <summary>
    /// 获取次数逻辑判断
    /// </summary>
    private int GetFeedTime(PtSpointContributeInfo spointContribute)
    {
        // While DataAnalysis.IsDateArrive is false for the last contribution time, the count
        // continues. Example: TodayContributeTimes 2 gives 3, and the cost label then shows
        // GetFeedCost(3). Otherwise the count restarts at 1.
        if (!DataAnalysis.IsDateArrive(spointContribute.LastContributeTime))
        {
            return spointContribute.TodayContributeTimes + 1;
        }
        return 1;
    }

    /// <summary>
    /// 获取俸献奖励 1 发送请求  2. 等待请求  3. 退出循环
    /// </summary>
    public void AwardClick(UIButton btn)
    {
        if(CanGetAward)
        {
            MyRequestChecker.AddOneRequest(GetFeedAward);
        }
        else
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.FeedAwardFailNote);
        }
    }

    /// <summary>
    /// The flag is cleared after the claim request whatever its outcome, so the button stays
    /// disabled until the next Show queries again.
    /// </summary>
    private IEnumerable<bool> GetFeedAward(MyRequestChecker data)
    {
        NetControl.instance.netbase.ITakeSpointAward(GameData.instance.RoleInfo.InGuildID);
        yield return false;
        this.CanGetAward = false ;
        yield return true;
    }

    /// <summary>
    /// 排行榜界面的打开1.从UIClanFeed转换到UIClanFeedRank  2.改变回退方式  3.追加回到该页面的委托 4.设置回退按钮为可视
    /// </summary>
    public void ClanRankClick(UIButton btn)
    {
        Debuger.Log("ClanRankClick");
        UIL2TypeWindow.instance.ShowHideBackBtn(true);
        UIL2TypeWindow.instance.AddL2BackDele(this.FeedBack);
        BaseUIContent.SelectOne("FeedRank");
    }

    /// <summary>
    /// Same as ClanRankClick, but opens the member ranking.
    /// </summary>
    public void MemerRankClick(UIButton btn)
    {
        Debuger.Log("ClanFeedClick");
        UIL2TypeWindow.instance.ShowHideBackBtn(true);
        UIL2TypeWindow.instance.AddL2BackDele(this.FeedBack);
        BaseUIContent.SelectOne("MemberRank");
    }

    /// <summary>
    /// Opens the feed query screen with the same back handling.
    /// </summary>
    public void ClanQueryClick(UIButton btn)
    {
        Debuger.Log("ClanQueryClick");
        UIL2TypeWindow.instance.ShowHideBackBtn(true);
        UIL2TypeWindow.instance.AddL2BackDele(this.FeedBack);
        BaseUIContent.SelectOne("FeedQuery");
    }
    #endregion
}
