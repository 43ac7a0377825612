/*
 * Top-level clan content in the shared L2 window. It sets up four radio tabs and sends each tab to
 * a clan sub-content by name. The first tab either fetches the player's clan from the server and
 * then shows ClanDetail, or shows ClanCreat when the player has no clan. The back, change and
 * close buttons of the L2 window are overridden to replay the current tab, open ClanChange, or
 * hide and return to the previous UI.
 */
using protocol;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIClan : MyL2BaseContent {

    private UIRadioBtn CurBtn;
    public static UIClan instance
    {
        get
        {
            // Looks up the object named "UIClan" and caches its component. If none is found it
            // returns null and tries again on the next access.
            if (sInstance == null)
            {
                GameObject roleinfo = GameObject.Find("UIClan");
                if (roleinfo != null)
                {
                    sInstance = roleinfo.GetComponent<UIClan>();

                }
            }
            return sInstance;
        }
    }

    private static UIClan sInstance = null;

    protected override void L2_SetupPre()
    {
        CurShowName = DogsGameDefines.ClanWord;
        // The tab button names are pipe-separated, and their labels come from ClanLabelShowText.
        UIL2TypeWindow.instance.SetUpRadioButton(ClanRadioFunction,
            "Label_ClanClan|Label_ClanFind|Label_ClanRank|Label_ClanTrophy",
            DogsGameDefines.ClanLabelShowText);
    }

    public void ClanRadioFunction(IUIObject obj)
    {
        CurBtn = (UIRadioBtn)obj;
        // The radio callback also fires when a tab turns off; only the tab turning on is handled.
        if (!CurBtn.Value)
        {
            return;
        }

        if (obj.name == "Label_ClanClan")
        {
            OpenClanInfo();
        }
        else
        {
            UIL2TypeWindow.instance.ShowHideChangeBtn(false);
            // Drops the six-character "Label_" prefix, e.g. "Label_ClanRank" selects "ClanRank".
            BaseUIContent.SelectOne(obj.name.Substring(6));
        }
    }

    public override void L2_Close()
    {
        base.L2_Close();
        Hide(null);
        BaseUIContent.CloseLastUI();

    }

    public override void L2_Back()
    {
        base.L2_Back();

        // Turning the current tab off and on again re-runs ClanRadioFunction, which reloads that
        // tab. This needs CurBtn to have been set by an earlier tab click.
        CurBtn.Value = false;
        CurBtn.Value = true;
    }

    public override void L2_Change()
    {
        base.L2_Change();

        BaseUIContent.SelectOne("ClanChange");
    }

    private void OpenClanInfo()
    {
        // Hides every child before the next content is chosen.
        HelperTool.EnableChildGameObj(gameObject, false);
        if (ClanShowInfo.instance.IJoinClan)
        {
            MyRequestChecker.AddOneRequest(GetClanInfoShow);
        }
        else
        {
            //进入创建项]
            BaseUIContent.SelectOne("ClanCreat");
        }
    }

    //Clan Show Info
    IEnumerable<bool> GetClanInfoShow(MyRequestChecker data)
    {
        NetControl.instance.netbase.IViewGuild(GameData.instance.RoleInfo.InGuildID);
        yield return false;
        // The reply is stored only if it is a PtGuildInfo, but ClanDetail is shown for any
        // successful reply that is not null.
        if (data.IsSucess && data.ReData != null)
        {
            if (data.ReData is PtGuildInfo)
            {
                ClanShowInfo.instance.MyGuildInfo = (PtGuildInfo)data.ReData;
            }
            BaseUIContent.SelectOne("ClanDetail");
        }
        yield return true;
    }

    public void ClanQuitPassivity()
    {
        // Called when the player leaves a clan without acting. Views that depend on the player's
        // own clan are reopened through OpenClanInfo, which now leads to ClanCreat if InGuildID
        // has dropped to 0 or below. The other views are left as they are.
        switch (BaseUIContent.LastUIContent.ManagerUIKey)
        {
            case "ClanFind":
            case "ClanRank":
            case "ClanCreat":
            case "ClanChange":
                break;
            case "ClanMember":
            case "ClanDetail":
            case "ClanSign":
            case "ClanManager":
                OpenClanInfo();
                break;
        }
    }

    public void ResetBackFunction()
    {
        // Registers L2_Back again as the L2 window's back callback.
        UIL2TypeWindow.instance.AddL2BackDele(L2_Back);
    }
}
