/*
 * Drives a sign-in benefit panel that shows how many days have been signed and lets the player
 * claim today's reward. Show resets the display and queues GetBenefitInfo, which asks the server
 * for activity list 3 and applies the first entry through SetSignInShow. That call stores the
 * activity id and the state code that OnClick later switches on. Claiming queues TakeBenefit,
 * which sends the stored id and redraws from the returned activity info, so the panel must have
 * been shown and answered before a claim can go out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol;
//等同福利活动
public class UIBenefitContent : BaseUIContent
{
    public SpriteText SignInText;
    public SpriteText SignNumText;
    public SpriteText BtnShowText;
    public UIStateToggleBtn SignBtn;
    public CountDownText NextSignText;
    private int ActivityId;
    /// <summary>
    /// Claim state code from the server. Only 0 sends a claim, and 1 to 4 each show a message. It
    /// starts at 4 and is reset to 4 on every Show, so a click before the reply arrives shows the
    /// cannot-get message. Codes above 4 do nothing.
    /// </summary>
    private byte GetState = 4;

    protected override void Start()
    {
        this.SignInText.Text = DogsGameDefines.BenefitNote;
        this.BtnShowText.Text = DogsGameDefines.CollectShowText;
        base.Start();
    }

    public override void Show(object mood)
    {
        base.Show(mood);
        this.ClearShow();
        MyRequestChecker.AddOneRequest(new CheckDelegate(GetBenefitInfo));
    }

	public void OnClick(UIButton btn)
    {
        switch(GetState)
        {
            case 0:
                MyRequestChecker.AddOneRequest(new CheckDelegate(this.TakeBenefit));
                break;
            case 1:
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.TodayAlreadyTake);
                break;
            case 2:
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.Change2Join);
                break;
            case 3:
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ActivityEnd);
                break;
            case 4:
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ActivitCannotGet);
                break;
        }
    }

    private void ClearShow()
    {
        // Blanks the day counter and puts the button in state 1 until the server reply replaces
        // these values.
        GetState = 4;
        this.SignNumText.Text = " ";
        SignBtn.SetState(1);
    }
    private void SetSignInShow(PtCntActivityInfo activityinfo)
    {
        ActivityId = activityinfo.ActivityID;
        GetState = activityinfo.State;
        // Both branches redraw the day counter. Only the button state differs: 0 when the reward
        // can be claimed now, and 1 for any other state.
        if (GetState == 0)
        {
            SignBtn.SetState(0);
            this.ShowGetNumInfo(activityinfo.ActiveParam);
        }
        else
        {
            SignBtn.SetState(1);
            this.ShowGetNumInfo(activityinfo.ActiveParam);
        }
    }
    private void ShowGetNumInfo(string aictiveinfo)
    {
        string passdasy = "0";
        string totaldays = "0";
        // The parameter is split on ';' and then parsed on '='. If the result holds PassDays 3 and
        // TotalDays 7, the label reads "3 / 7". A missing key leaves its side at "0".
        Dictionary<string, string> aictives = DataAnalysis.ParseInfo_Format2(aictiveinfo.Split(';'), '=');
        if (aictives.ContainsKey("TotalDays"))
        {
            totaldays = aictives["TotalDays"];
        }
        if (aictives.ContainsKey("PassDays"))
        {
            passdasy = aictives["PassDays"];
        }
        this.SignNumText.Text = passdasy + " / " + totaldays;
    }
    private IEnumerable<bool> GetBenefitInfo(MyRequestChecker reqdata)
    {
        NetControl.instance.netbase.GetActivityList(3);
        // The request goes out before this yield. Everything after it reads the reply from the
        // checker's ReData.
        yield return false;
        if (reqdata.ReData != null)
        {
            PtCntActivityList activitylist = reqdata.ReData as PtCntActivityList;
            // Only the first activity in the list is used. A null, wrong-typed or empty reply
            // leaves the cleared display in place.
            if (activitylist!=null && activitylist.Count>0)
            {
                PtCntActivityInfo actinfo = (PtCntActivityInfo)activitylist[0];
                SetSignInShow(actinfo);
            }
        }
        yield return true;
    }

    private IEnumerable<bool> TakeBenefit(MyRequestChecker check)
    {
        NetControl.instance.netbase.TakeBenefit(ActivityId);
        yield return false;
        if (check.ReData != null)
        {
            try
            {
                // The reply is cast directly. If the reply is of another type, the cast throws,
                // the exception is only logged, and the display is left unchanged.
                PtCntActivityInfo activityinfo = (PtCntActivityInfo)check.ReData;
                SetSignInShow(activityinfo);
            }
            catch
            {
                Debuger.Log("activityinfo null...");
            }
            
        }
        yield return true;
    }
}
