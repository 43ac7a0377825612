/*
 * Drives the clan daily sign-in panel. Show fetches the player's own member record into
 * ClanShowInfo.MyMemberInfo, and ShowClanSign computes the fields the click handlers check:
 * IsNewMember from the join time, CanSign, and the countdown. A free or paid click stores the mode
 * in SignInMood and queues GuildSignIn. GuildSignIn saves the returned sign-in time and reruns
 * ShowClanSign, so both toggles move to state 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using protocol;

public class UIClanSign : BaseUIContent {

    public SpriteText FreeSignGetXP;
    public SpriteText PaySignGetXP;
    public SpriteText PaySignCost;
    public SpriteText ClanSignNote;
    public SpriteText PaySignBtnText;
    public SpriteText FreeSignBtnText;
    public CountDownText SignInCountDown;
    public UIStateToggleBtn FreeSign;
    public UIStateToggleBtn PaySign;

    /// <summary>
    /// GuildSignIn reads this field rather than a parameter, so each click handler sets it before
    /// queuing the request.
    /// </summary>
    private byte SignInMood = 0;
    private DateTime SignInTime;
    private bool CanSign;
    private bool IsNewMember;

    protected override void Start() {
        ClanSignNote.Text = DogsGameDefines.ClanSignInNote;
        PaySignCost.Text = ClanShowInfo.instance.GetPayClanSignCost().ToString();
        FreeSignGetXP.Text = DogsGameDefines.GetXPValue + "1";
        PaySignGetXP.Text = DogsGameDefines.GetXPValue + "5";
        PaySignBtnText.Text = FreeSignBtnText.Text = DogsGameDefines.SignInWord;
        base.Start();
    }

    public override void Show(object mood) {
        base.Show(mood);
        MyRequestChecker.AddOneRequest(new CheckDelegate(GetMemberInfo));
    }

    void ShowClanSign() {
        SignInTime = DataAnalysis.ConvertDateTime(ClanShowInfo.instance.MyMemberInfo.LastSignInTime);
        IsNewMember = DataAnalysis.IsDataEqual(ClanShowInfo.instance.MyMemberInfo.JoinTime);
        // Signing is open only when today's game date is strictly later than the last sign-in
        // date. Example: a sign-in at 10:00 and now 15:00 on the same day give false, so both
        // toggles go to state 1.
        CanSign = DataAnalysis.GetGameTime().Date > SignInTime.Date;
        FreeSign.SetState(CanSign ? 0 : 1);
        PaySign.SetState(CanSign ? 0 : 1);
        // Counts down to the midnight after the last sign-in; in the example above, that midnight
        // minus 15:00 gives 9 hours, and once a later day has begun the result is negative.
        SignInCountDown.CountDownTime = SignInTime.AddDays(1.0).Date - DataAnalysis.GetGameTime();
        SignInCountDown.Format = DogsGameDefines.SignInTimeNote;
        SignInCountDown.CountDownEnable = true;
    }

    public void ClickFreeSignIn(UIButton btn) {
        // The new-member check comes first, so a new member sees the limit note even when signing
        // is otherwise open.
        if (IsNewMember) {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ClanSignLimitedNote);
            return;
        }
        if (CanSign) {
            SignInMood = (byte)ClanSignMOODType.MOODTYPE_ACTIVITY;
            MyRequestChecker.AddOneRequest(new CheckDelegate(GuildSignIn));
        } else {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.CanNotSignNote);
        }
    }

    public void ClickPaySignIn(UIButton btn) {
        if (IsNewMember) {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ClanSignLimitedNote);
            return;
        }
        if (CanSign) {
            // The paid sign-in is queued only if CheckAccountNum accepts the cost taken from
            // ClanShowInfo.
            if (MyExceptionManager.instance.CheckAccountNum(ClanShowInfo.instance.GetPayClanSignCost(), 0)) {
                SignInMood = (byte)ClanSignMOODType.MOOHTYPE_GOLD;
                MyRequestChecker.AddOneRequest(new CheckDelegate(GuildSignIn));
            }
        } else {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.CanNotSignNote);
        }
    }

    IEnumerable<bool> GuildSignIn(MyRequestChecker data) {
        NetControl.instance.netbase.IGuildSignIn(GameData.instance.RoleInfo.InGuildID, SignInMood);
        yield return false;
        if (data.IsSucess && data.ReData != null) {
            Debuger.Log("...GuildSignIn...");
            // Storing the new sign-in time before ShowClanSign makes CanSign false for the rest of
            // that day.
            ClanShowInfo.instance.MyMemberInfo.LastSignInTime = (string)data.ReData;
            ShowClanSign();
        }
        yield return true;
    }

    IEnumerable<bool> GetMemberInfo(MyRequestChecker data) {
        NetControl.instance.netbase.IViemGuildMember(GameData.instance.RoleInfo.InGuildID,GameData.instance.RoleInfo.UserID);
        yield return false;
        if (data.IsSucess && data.ReData != null) {
            Debuger.Log("...GuildSignIn...");
            ClanShowInfo.instance.MyMemberInfo = (PtGuildMemberInfo) data.ReData;
            ShowClanSign();
        }
        yield return true;
    }
}
