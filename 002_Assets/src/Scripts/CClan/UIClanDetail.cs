/*
 * Drives the clan detail panel. Each time it is shown, it fills its labels from ClanShowInfo and
 * shows or hides the leader-only controls. Its buttons open other panels by name through
 * SelectOne. Quitting, disbanding and paging through join applications are queued on
 * MyRequestChecker as iterators: each sends a network call, yields false, then reads the outcome
 * from the checker's data. Fetched application pages are kept per page number in ClanApplyData.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using protocol;

public class UIClanDetail : BaseUIContent
{
    public SpriteText ClanName;
    public SpriteText ClanLeader;
    public SpriteText ClanPopulation;
    public SpriteText ClanLv;
    public SpriteText ClanXP;
    public SpriteText ClanIntro;

    #region  foward show text
    public SpriteText IntroShowText;
    public SpriteText LeaderShowText;
    public SpriteText PopulationShowText;
    public SpriteText ClanShowText;

    public SpriteText MailShowText;
    #endregion

    public UIButton ClanManagerBtn;
    public UIButton ClanMemberBtn;
    public UIButton ClanSignInBtn;
    public UIButton ClanDisbandBtn;
    public UIButton ApplyNumBtn;

    #region gamePlay
    public UIButton ClanFeedBtn;
    public UIButton ClanLotteryBtn;
    #endregion

    public UIButton ClanMailBtn;

    private string clanname;
    #region singleton
    /// <summary>
    /// Cached on the first successful GameObject.Find("ClanDetail"). While no such object exists,
    /// instance returns null and the search is repeated on the next access.
    /// </summary>
    private static UIClanDetail sInstance = null;
    public static UIClanDetail instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject go = GameObject.Find("ClanDetail");
                if (go != null)
                {
                    sInstance = go.GetComponent<UIClanDetail>();
                }
            }
            return sInstance;
        }
    }
    #endregion

    #region  ApplyListData

    /// <summary>
    /// Page is the next application page to store, and TotalPage is the last page to request.
    /// GetClanApply resets both to 1 before each fetch, and the server reply then raises TotalPage.
    /// </summary>
    private int Page = 1;
    private int TotalPage = 1; 
    #endregion

    protected override void Start()
    {
        base.Start();
        this.IntroShowText.Text = DogsGameDefines.ClanIntroWord;
        this.LeaderShowText.Text = DogsGameDefines.ClanLeaderWord;
        this.PopulationShowText.Text = DogsGameDefines.PopulationWord;

        this.ClanSignInBtn.Text = DogsGameDefines.SignInWord;

        this.ClanMemberBtn.Text = DogsGameDefines.MemberBtnText;
        this.ClanDisbandBtn.Text = DogsGameDefines.DisbandWord;

        this.ClanFeedBtn.Text = DogsGameDefines.FeedShowText;
        this.ClanLotteryBtn.Text = DogsGameDefines.LotteryWord;


    }
    /// <summary>
    /// The panel re-reads ClanShowInfo every time it is shown, so it reflects changes made
    /// elsewhere since the last showing.
    /// </summary>
    public override void Show(object mood)
    {
        base.Show(mood);
        this.ShowClanInfo();
    }

    #region  clan info
    private void ShowClanInfo()
    {
        this.ClanName.Text = ClanShowInfo.instance.MyGuildInfo.GuildName;
        this.ClanIntro.Text = ClanShowInfo.instance.MyGuildInfo.GuildPurpose;
        this.ClanLeader.Text = ClanShowInfo.instance.MyGuildLeaderName;
        this.ClanPopulation.Text = ClanShowInfo.instance.GetClanPopulationText(ClanShowInfo.instance.MyGuildInfo.C_MemberCount, ClanShowInfo.instance.MyGuildInfo.C_MaxMemberLimit);
        this.ClanXP.Text = ClanShowInfo.instance.GetClanXPText(ClanShowInfo.instance.MyGuildInfo.Exp, ClanShowInfo.instance.MyGuildInfo.C_UpdNeedExp);
        this.ClanLv.Text = ClanShowInfo.instance.MyGuildInfo.Level.ToString();

        this.MailShowText.Text = DogsGameDefines.MailBoxBTn_Show_Text;

        // The change button in the surrounding window is shown only to the clan leader.
        UIL2TypeWindow.instance.ShowHideChangeBtn(ClanShowInfo.instance.IClanLeader);

        ApplyNumBtn.Text = ClanShowInfo.instance.ClanApply.GetTotalCount().ToString();
        // Leaders see the mail, disband and application-count buttons, and the manager button
        // reads as manage. Everyone else has those hidden, and the same manager button is
        // relabelled as quit; ManagerClick follows the same split.
        if (ClanShowInfo.instance.IClanLeader)
        {
            this.ClanMailBtn.Hide(false);
            this.ClanDisbandBtn.Hide(false);
            this.ApplyNumBtn.Hide(false);
            this.ClanManagerBtn.Text = DogsGameDefines.ManageBtnText;
            // IClanLeader is true inside this branch, so this call shows the button.
            this.ClanManagerBtn.Hide(!ClanShowInfo.instance.IClanLeader);
            // The application list is refetched only when ClanApply flags new arrivals.
            // GetApplyList clears that flag, so showing the panel again does not refetch.
            if (ClanShowInfo.instance.ClanApply.HasNewArrival)
            {
                StartCoroutine(this.GetClanApply());
            }
        }
        else
        {
            this.ClanMailBtn.Hide(true);
            this.ClanDisbandBtn.Hide(true);
            this.ApplyNumBtn.Hide(true);
            this.ClanManagerBtn.Text = DogsGameDefines.ContestQuitShowText;
        }
    }
    #endregion

    #region   gameplay
    public void FeedClick(UIButton btn)
    {
        UIL2TypeWindow.instance.ShowHideBackBtn(true);
        SelectOne("ClanFeed");
    }

    public void ClanLotteryClick(UIButton btn)
    {
        UIL2TypeWindow.instance.ShowHideBackBtn(true);
        SelectOne("ClanLottery");
    }
    #endregion

    #region btn click

    /// <summary>
    /// For non-leaders this button means quit, which first asks for confirmation in a two-button
    /// note and then queues ClanQuit.
    /// </summary>
    public void ManagerClick(UIButton btn)
    {
        if (ClanShowInfo.instance.IClanLeader)
        {
            UIL2TypeWindow.instance.ShowHideBackBtn(true);
            SelectOne("ClanManager");
        }
        else
        {
            UINoteWindow note = new UINoteWindow();
            note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
            note.UINoteWindowComFirmDele = ComfirmQuitClan;
            note.note1 = DogsGameDefines.ComfirmQuitClan;
            UINoteWindow.instance.AddOneShowToNoteList(note);
        }
    }

    public void SignInClick(UIButton btn)
    {
        UIL2TypeWindow.instance.ShowHideBackBtn(true);
        SelectOne("ClanSign");
    }

    public void MemberClick(UIButton btn)
    {
        UIL2TypeWindow.instance.ShowHideBackBtn(true);
        SelectOne("ClanMember");
    }

    public void ClanDisbandClick(UIButton btn)
    {
        UINoteWindow note = new UINoteWindow();
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = this.ComfirmClanDisband;
        note.note1 = DogsGameDefines.DisbandClanComfirm;
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    public void ClanMailClick(UIButton btn)
    {
        UIL2TypeWindow.instance.ShowHideBackBtn(true);
        SelectOne("ClanMail");
    }

    private void ComfirmQuitClan()
    {
        MyRequestChecker.AddOneRequest(ClanQuit);
    }

    private IEnumerable <bool>ClanQuit (MyRequestChecker data)
    {
        // The clan name is saved before the request so the success message can still put it in
        // place of "XX" after the reply.
        this.clanname = ClanShowInfo.instance.MyGuildInfo.GuildName;
        NetControl.instance.netbase.IQuitGuild(ClanShowInfo.instance.MyGuildInfo.GuildID);
        yield return false;
        if(data.IsSucess)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.QuitClanSucess.Replace("XX",clanname));
            BaseUIContent.SelectOne("ClanCreat");
        }
        yield return true;
    }

    private void ComfirmClanDisband()
    {
        MyRequestChecker.AddOneRequest(DisbandClan);
    }

    private IEnumerable<bool> DisbandClan(MyRequestChecker data)
    {
        NetControl.instance.netbase.IDisbandGuild(ClanShowInfo.instance.MyGuildInfo.GuildID);
        yield return false;
        if(data.IsSucess)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.DisbandClanSucess);
            BaseUIContent.SelectOne("ClanCreat");
        }
        yield return true;
    }
    #endregion


    /// <summary>
    /// Yielding a plain number makes Unity wait one frame before the paging state is reset and the
    /// request is queued.
    /// </summary>
    private IEnumerator GetClanApply()
    {
        yield return 2;
        this.Page = 1;
        this.TotalPage = 1;
        MyRequestChecker.AddOneRequest(this.GetApplyList);
    }

    private IEnumerable <bool>GetApplyList(MyRequestChecker data)
    {
        // TotalPage is re-read on each pass. For example, starting at 1/1, a first reply with
        // Num_1 = 3 makes the loop go on to request pages 2 and 3. Each request asks for 30
        // entries.
        for (int i = Page; i <= TotalPage; i++)
        {
            NetControl.instance.netbase.IGetGuildJoinApplyList(ClanShowInfo.instance.MyGuildInfo.GuildID,i,30);
            yield return false;
            if(data.IsSucess && data.ReData != null)
            {
                // Page, not the loop counter i, selects the storage slot, and it only advances
                // after a successful reply with data.
                this.TotalPage = data.Num_1;
                ClanShowInfo.instance.ClanApply.ProcessData(data.ReData,Page);
                Page++;
            }
            yield return false;
        }
        ClanShowInfo.instance.ClanApply.HasNewArrival = false ;
        // The count shown is the total over all stored pages.
        ApplyNumBtn.Text = ClanShowInfo.instance.ClanApply.GetTotalCount().ToString(); 
        // Queues an answer of true to MyRequestChecker one frame after the paging finishes.
        StartCoroutine(HelpAnswer());
        yield return true;
        yield return true;
    }

    private IEnumerator HelpAnswer()
    {
        yield return 2;
        MyRequestChecker.OnAnswer(true,null);
    }

    public void HasNewClanApply(protocol.PtGuildJoinApplyInfo joinapply)
    {
        // A pushed application goes into page 1 at index 0, so it appears first, and the count is
        // refreshed straight away.
        ClanShowInfo.instance.ClanApply.AddAt(1,0,joinapply);
        ApplyNumBtn.Text = ClanShowInfo.instance.ClanApply.GetTotalCount().ToString();
    }

    public void UpdataClanInfoShow()
    {
        ShowClanInfo();
    }

}


/// <summary>
/// Stores join applications per page, as received from the server.
/// </summary>
public class ClanApplyData : RequestDataHelper<protocol.PtGuildJoinApplyInfo>
{
    public  override void ProcessData(object data, int page)
    {
        base.ProcessData(data, page);
        // Removing the old entry lets a refetched page replace its list rather than make
        // Dictionary.Add throw on a duplicate key.
        if (ReqDataDic.ContainsKey(page))
        {
            ReqDataDic.Remove(page);
        }
        // The reply is cast to PtGuildJoinApplyList and each of its entries is copied into a new
        // list, which becomes the stored value for this page.
        protocol.PtGuildJoinApplyList PtIn_applylist = (protocol.PtGuildJoinApplyList)data;
        List<protocol.PtGuildJoinApplyInfo> applylist = new List<PtGuildJoinApplyInfo>();
        foreach (PtGuildJoinApplyInfo joinapply in PtIn_applylist)
        {
            applylist.Add(joinapply);
        }
        ReqDataDic.Add(page, applylist);

    }



}
