/*
 * Edits the clan's name and introduction. Show fills the fields from ClanShowInfo.MyGuildInfo and
 * shows the fixed change cost. ClickChangeClan sends a change only when a field differs and the
 * account check passes; otherwise it goes straight back to ClanDetail. On success the guild info
 * from the server replaces the cached copy, and a coroutine shows a notice and then switches to
 * ClanDetail.
 */
using protocol;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIClanChange : BaseUIContent
{
    public UIButton ChangeClanInfoBtn;
    public MyTextField ClanName;
    public MyTextField ClanIntro;
    public UIStateToggleBtn NeedCostIcon;
    public SpriteText NeedCost;
    public SpriteText NeedCostText;


    protected override void Start()
    {
        ClanName.show_text.Text = DogsGameDefines.NameWord + ":";
        // Field limits of 14 characters for the name and 140 for the intro are set before
        // base.Start runs.
        ClanName.Max_Word_Count = 14;

        ClanIntro.show_text.Text = DogsGameDefines.ClanIntroWord + ":";
        ClanIntro.Max_Word_Count = 140;

        base.Start();

    }

    public override void Show(object mood)
    {
        base.Show(mood);

        ClanName.Text = ClanShowInfo.instance.MyGuildInfo.GuildName;
        ClanIntro.Text = ClanShowInfo.instance.MyGuildInfo.GuildPurpose;

        ChangeClanInfoBtn.Text = DogsGameDefines.UINoteDefaultTitile;

        NeedCost.Text = ClanShowInfo.instance.GetChangeInfoCost().ToString();
        NeedCostText.Text = DogsGameDefines.ChangeNameNeedDiamond.Replace("XX", ClanShowInfo.instance.GetChangeInfoCost().ToString());
        NeedCostIcon.SetState(0);

    }
    public void ClickChangeClan(UIButton btn)
    {
        // If neither text changed, no cost is checked and no request is sent.
        if (ClanName.Text!=ClanShowInfo.instance.MyGuildInfo.GuildName || ClanIntro.Text!=ClanShowInfo.instance.MyGuildInfo.GuildPurpose)
        {
            //Charge
            if (MyExceptionManager.instance.CheckAccountNum(0,ClanShowInfo.instance.GetChangeInfoCost()))
            {
                // Queued only when CheckAccountNum(0, cost) passes. Here the cost is the second
                // argument, whereas UIClanCreat passes its cost as the first.
                MyRequestChecker.AddOneRequest(SendClanChange);
            }
        }
        else
        {
            BaseUIContent.SelectOne("ClanDetail");
        }
    }

    IEnumerable<bool> SendClanChange(MyRequestChecker data)
    {
        // Flag and broadcast text are taken from the cached info, so only the name and intro
        // change.
        NetControl.instance.netbase.IModifyGuildInfo(ClanShowInfo.instance.MyGuildInfo.GuildID,
            ClanName.Text,
                                                        ClanShowInfo.instance.MyGuildInfo.GuildFlag,
                                                        ClanIntro.Text,
                                                        ClanShowInfo.instance.MyGuildInfo.GuildBroad);
        yield return false;
        if (data.IsSucess && data.ReData != null)
        {
            ClanShowInfo.instance.MyGuildInfo = (PtGuildInfo)data.ReData;
            StartCoroutine(ChangeToMain());
        }
        yield return true;
    }

    IEnumerator ChangeToMain()
    {
        MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ChangeRoleInfoText);
        // Unity treats a plain int yield as a one-frame wait, so the switch happens on the next
        // frame.
        yield return 30;
        BaseUIContent.SelectOne("ClanDetail");
    }
}
