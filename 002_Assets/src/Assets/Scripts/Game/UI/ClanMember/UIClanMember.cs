/*
 * Runs the clan member panel. Show queues a request for the member page held in
 * ClanList.ShelfPage, and each reply fills the shelf list, whose paging calls ChangePage to fetch
 * again. Rows call back through the static instance to kick a member or hand over the chair. Both
 * flows store the row in SelectItem, show confirmation dialogs, then queue a request that reads
 * SelectItem. Show takes a photo batch ID that rows load their portraits under, and Hide releases
 * it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;
using System;

public class UIClanMember : BaseUIContent {

    /// <summary>
    /// On every read while this cache is null, instance searches the scene for an object named
    /// ClanMember, and it keeps the component once found.
    /// </summary>
    static UIClanMember sInstance = null;
    public static UIClanMember instance
    {
        get
        {
            if (sInstance == null) {
                GameObject tempobj = GameObject.Find("ClanMember");
                if (tempobj != null) {
                    sInstance = tempobj.GetComponent<UIClanMember>();
                }
            }
            return sInstance;
        }
    }

    public UIClanMemberList ClanList;
    public int PhotoId;
    /// <summary>
    /// Set by Show and cleared by the first member list to arrive, so only that reply registers
    /// ChangePage through PullRefreshForOpen; later replies use PullRefresh.
    /// </summary>
    private bool IsFirstOpen = false;
    /// <summary>
    /// Set by KickOut or ChangeChairman and read by the confirm callbacks and the request
    /// coroutines; a second call before the request runs replaces it.
    /// </summary>
    private UIClanMemberItem SelectItem;
    private int TotalPage = 100;

    public override void Show(object mood) {
        base.Show(mood);
        MyRequestChecker.AddOneRequest(new CheckDelegate(NewGetMemberListInfo));
        PhotoId = LoadPhotoManager.instance.GetApplyEnumeratorID();
        IsFirstOpen = true;
        TotalPage = 100;
    }

    public override void Hide(object mood) {
        base.Hide(mood);
        ClanList.ClearShelf();
        LoadPhotoManager.instance.OverTheEnumerator(PhotoId);
        PhotoId = -1;
        IsFirstOpen = false;
    }

    /// <summary>
    /// Isnext is not read; the page fetched is whatever ClanList.ShelfPage holds when the request
    /// runs.
    /// </summary>
    public void ChangePage(bool Isnext) {
        MyRequestChecker.AddOneRequest(new CheckDelegate(NewGetMemberListInfo));
    }

    /// <summary>
    /// Asks for page ShelfPage at 30 members per page, yields false, and reads the reply only when
    /// resumed. On success, Num_1 is stored in TotalPage before the list is shown, so SetListData
    /// gets the new page count.
    /// </summary>
    IEnumerable<bool> NewGetMemberListInfo(MyRequestChecker data) {
        NetControl.instance.netbase.IGetGuildMemberList(ClanShowInfo.instance.MyGuildInfo.GuildID, ClanList.ShelfPage, 30);
        yield return false;
        if (data.IsSucess && data.ReData != null) {
            TotalPage = data.Num_1;
            NewShowMemberList(data.ReData as List<GuildMemberData>);
        }
        yield return true;
    }

    public void NewShowMemberList(List<GuildMemberData> members) {
        if(members == null){
            return;
        }
        List<GuildMemberData> theData = new List<GuildMemberData>();
        foreach(GuildMemberData itemInfo in members){
            theData.Add(itemInfo);
        }

        if (ClanList == null){
            return;
        }

        ClanList.SetListData(theData, TotalPage);
        if (IsFirstOpen) {
            ClanList.PullRefreshForOpen(new BoolControlDelegate(ChangePage));
            IsFirstOpen = false;
        }else {
            ClanList.PullRefresh();
        }
    }

    public void KickOut(UIClanMemberItem item) {
        SelectItem = item;
        UINoteWindow note = new UINoteWindow();
        note.note1 = DogsGameDefines.KickOutComfirm.Replace("XX", SelectItem.ShowData.guildMemberInfo.C_RoleName);
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(KickOutComfirm);
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    void KickOutComfirm() {
        if (SelectItem != null) {
            MyRequestChecker.AddOneRequest(new CheckDelegate(KickOutMember));
        }
    }

    /// <summary>
    /// After the reply, a success removes this row from the shelf; SelectItem is cleared whether or
    /// not the kick succeeded.
    /// </summary>
    IEnumerable<bool> KickOutMember(MyRequestChecker data) {
        NetControl.instance.netbase.IKickOffGuild(SelectItem.ShowData.guildMemberInfo.GuildID, SelectItem.ShowData.guildMemberInfo.UserID);
        yield return false;
        if(data.IsSucess && SelectItem != null)
        {
            ClanList.RomoveOneShelf(SelectItem);
        }
        SelectItem = null;
        yield return true;
    }

    /// <summary>
    /// Handing over the chair takes two confirmations: this dialog's confirm opens the
    /// PreChangeLeaderComfirm dialog, and only its confirm queues ChangeClanChairman.
    /// </summary>
    public void ChangeChairman(UIClanMemberItem item) {
        SelectItem = item;
        UINoteWindow note = new UINoteWindow();
        note.note1 = DogsGameDefines.ChangeLeaderComfirm.Replace("XX", SelectItem.ShowData.guildMemberInfo.C_RoleName);
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(PreChangeLeaderComfirm);
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    void PreChangeLeaderComfirm() {
        UINoteWindow note = new UINoteWindow();
        note.note1 = DogsGameDefines.PreChangeLeaderComfirm;
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(ChangeLeaderComfirm);
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    void ChangeLeaderComfirm() {
        if (SelectItem != null) {
            MyRequestChecker.AddOneRequest(new CheckDelegate(ChangeClanChairman));
        }
    }

    IEnumerable<bool> ChangeClanChairman(MyRequestChecker data) {
        NetControl.instance.netbase.IChangeGuildChairman(SelectItem.ShowData.guildMemberInfo.GuildID, SelectItem.ShowData.guildMemberInfo.UserID);
        yield return false;
        if(data.IsSucess && SelectItem != null)
        {
            HasClanLeaderChange();
        }
        SelectItem = null;
        yield return true;
    }

    public void HasClanLeaderChange() {
        ClanList.RefreshCurShow();
    }

    /// <summary>
    /// The new member is inserted at the top only while page 1 is shown, paired with an empty
    /// contribution record; on other pages nothing changes.
    /// </summary>
    public void HasNewClanMember(PtGuildMemberInfo member){
        if (ClanList.ShelfPage == 1) {
            ClanList.InsertNewData(new GuildMemberData(member, new PtSpointContributeInfo()), 0);        
        }
    }
}
