/*
 * Drives a clan search panel: Show opens it in input mode, ClickFind checks the typed name and
 * queues SearchGuild through MyRequestChecker, and SearchGuild sends the request, pauses, then on
 * success starts ShowSearchResult. That coroutine swaps to the list view, wraps each returned
 * guild in a MyClanInfo and hands them to ClanList. Hide empties the list, so each opening starts
 * from a blank list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using protocol;

public class UIClanFind : BaseUIContent {

    public MyTextField ClanFindTxf;
    public UIButton ClanFindBtn;
    public SpriteText SeachClanNote;
    public UIClanFindList ClanList;
    public GameObject ViewList;
    private protocol.PtGuildList GuildList = new protocol.PtGuildList();
    #region singleton
    private static UIClanFind sInstance = null;
    /// <summary>
    /// Looked up lazily from an object named "ClanFind"; stays null, and is searched again on the
    /// next access, while no such object exists.
    /// </summary>
    public static UIClanFind instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject go = GameObject.Find("ClanFind");
                if (go != null)
                {
                    sInstance = go.GetComponent<UIClanFind>();
                }
            }
            return sInstance;
        }
    } 
    #endregion
    protected override void Start()
    {
        base.Start();
        this.ClanFindBtn.Text = DogsGameDefines.UINoteDefaultTitile;
        this.SeachClanNote.Text = DogsGameDefines.InputNameValue;
    }


    public override void Show(object mood)
    {
        base.Show(mood);
        // Every opening starts with the result list hidden and the input field shown.
        HelperTool.EnableGameObj(this.ViewList, false);
        HelperTool.EnableGameObj(this.ClanFindTxf.gameObject, true);
    }

    public override void Hide(object mood)
    {
        base.Hide(mood);
        this.ClanList.ClearShelf();
    }

    public void ClickFind(UIButton btn)
    {
        // Rejects only empty text or exactly one space; any other text is sent as typed.
        if (ClanFindTxf.Text.Length <= 0 || ClanFindTxf.Text == " ")
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.InputCannotBeEmpty);
            return;
        }
        MyRequestChecker.AddOneRequest(this.SearchGuild);
    }

    private IEnumerable<bool> SearchGuild(MyRequestChecker data)
    {
        NetControl.instance.netbase.ISearchGuild(this.ClanFindTxf.Text);
        // Yields false once so the request can complete; data is read only after this pause.
        yield return false;
        if (data.IsSucess && data.ReData != null)
        {
            // Clears the input only when the search succeeded with returned data.
            this.ClanFindTxf.Text = string.Empty;
            StartCoroutine(ShowSearchResult(data.ReData as PtGuildList));
            ShowSearchResult(data.ReData as PtGuildList);
        }
        yield return true;
    }

    private IEnumerator ShowSearchResult(protocol.PtGuildList guildlist)
    {
        // Waits one yield before switching views.
        yield return 2;
        if (guildlist != null)
        {
            HelperTool.EnableGameObj(this.ViewList, true);
            HelperTool.EnableGameObj(this.ClanFindTxf.gameObject, false);
            // Enables the back button on the enclosing window for the result view.
            UIL2TypeWindow.instance.ShowHideBackBtn(true);

            List<MyClanInfo> Claninfolist = new List<MyClanInfo>();
            foreach (protocol.PtGuildInfo ginfo in guildlist)
            {
                // Only Guildinfo is filled in on each wrapper.
                MyClanInfo claninfo = new MyClanInfo();
                claninfo.Guildinfo = ginfo;
                Claninfolist.Add(claninfo);
            }
            this.ClanList.SetListData(Claninfolist, 0);
            this.ClanList.PullRefreshForOpen(null);
        }
    }

}
