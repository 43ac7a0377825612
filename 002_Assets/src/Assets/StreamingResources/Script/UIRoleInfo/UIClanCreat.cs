/*
 * Form for founding a clan. Show clears the fields and shows the fixed creation cost, and
 * CreatClick checks for a non-empty name and enough funds before queuing the request. On success
 * the returned guild info becomes ClanShowInfo.MyGuildInfo, and ClanDetail is shown.
 */
using protocol;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIClanCreat : BaseUIContent
{
    public MyTextField ClanName;
    public MyTextField ClanIntro;
    public SpriteText NeedCost;
    public UIButton ClanCreatBtn;
    public UIStateToggleBtn ClanCreatState;
    public UIStateToggleBtn NeedCostIcon;

    protected override void Start()
    {
        ClanName.show_text.Text = DogsGameDefines.NameWord + ":";
        // Field limits of 14 characters for the name and 140 for the intro are set before
        // base.Start runs.
        ClanName.Max_Word_Count = 14;

        ClanIntro.show_text.Text = DogsGameDefines.ClanIntroWord + ":";
        ClanIntro.Max_Word_Count = 140;

        ClanCreatBtn.Text = DogsGameDefines.CreatWord;

        base.Start();

    }

    public override void Show(object mood)
    {
        base.Show(mood);

        ClanName.Text = string.Empty;
        ClanIntro.Text = string.Empty;
        NeedCostIcon.SetState(1);
        NeedCost.Text = ClanShowInfo.instance.GetCreatClanNeedCost().ToString();

        // The change button is shown only when ClanShowInfo reports the player as clan leader.
        UIL2TypeWindow.instance.ShowHideChangeBtn(ClanShowInfo.instance.IClanLeader);
    }

    public void CreatClick(UIButton btn)
    {
        Debuger.Log("CreatClick");

        // The && short-circuits, so funds are checked only after the name check passes. The
        // creation cost goes in the first argument of CheckAccountNum.
        if (MyExceptionManager.instance.CheckOutPut(ClanName.Text, DogsGameDefines.NameCannotEmpty) 
            && MyExceptionManager.instance.CheckAccountNum(ClanShowInfo.instance.GetCreatClanNeedCost(), 0))
        {
            MyRequestChecker.AddOneRequest(GetClanInfoShow);
        }
    }

    public override void Clear()
    {
        // Empties the inputs and the cost text before the base clearing runs.
        ClanName.Text = string.Empty;
        ClanIntro.Text = string.Empty;
        NeedCost.Text = string.Empty;

        base.Clear();
    }

    //Clan Show Info
    IEnumerable<bool> GetClanInfoShow(MyRequestChecker data)
    {
        // The guild is created with flag 0 and empty broadcast text.
        NetControl.instance.netbase.ICreateGuild(ClanName.Text, 0, ClanIntro.Text, string.Empty);
        yield return false;
        if (data.IsSucess && data.ReData != null)
        {
            // Unlike UIClan, the reply is cast without a type check.
            ClanShowInfo.instance.MyGuildInfo = (PtGuildInfo)data.ReData;
            BaseUIContent.SelectOne("ClanDetail");
        }
        yield return true;
    }


}
