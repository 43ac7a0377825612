/*
 * Shows the gift-sending activity, whose id is 4, and lets the player claim its award. Show resets
 * the display and queues a request for the activity info. The reply sets ActivityId, GetState, the
 * button state and the award text. OnClick chooses a message or the claim request from GetState,
 * and a successful claim sets the cached activity's State to 1 and redraws it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using protocol;
/// <summary>
/// 赠送礼物界面
/// </summary>
public class UISendGiftContent : BaseUIContent
{
    private const int SendGiftActivityId = 4;
    public SpriteText SignInText;
    public SpriteText SignNumText;
    public SpriteText BtnShowText;
    public UIStateToggleBtn SignBtn;
    private int ActivityId;
    private PtCntActivityInfo curactivity;
    /// <summary>
    /// Starts at 4 and is reset to 4 by ClearShow; OnClick reports 4 as cannot-claim until an info
    /// reply replaces it, and values 1 to 3 each show their own message.
    /// </summary>
    private byte GetState = 4;//0未领取 1已经领取 2未参与
    protected override void Start()
    {
        this.SignInText.Text = DogsGameDefines.SendGiftNote;
        this.BtnShowText.Text = DogsGameDefines.CollectShowText;
        base.Start();
    }

    public override void Show(object mood)
    {
        base.Show(mood);
        this.ClearShow();
        MyRequestChecker.AddOneRequest(new CheckDelegate(GetPresentActivityInfo));
    }

    public void OnClick(UIButton btn)
    {
        switch (GetState)
        {
            case 0:
                MyRequestChecker.AddOneRequest(new CheckDelegate(this.TakeSendGiftBenefit));
                break;
            case 1:
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.AlreadyGetGift);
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
        // Reset on every Show, so a state left from an earlier visit cannot start a claim before
        // the new reply is in.
        GetState = 4;
        this.SignNumText.Text = " ";
        SignBtn.SetState(1);
    }
    private void SetSignInShow(PtCntActivityInfo activityinfo)
    {
        ActivityId = activityinfo.ActivityID;
        GetState = activityinfo.State;
        // Only state 0 puts the button in state 0; every other state uses 1, and the award text is
        // shown in both cases.
        if (GetState == 0)
        {
            SignBtn.SetState(0);
            this.ShowGetNumInfo(activityinfo.AwardDescribe);
        }
        else
        {
            SignBtn.SetState(1);
            this.ShowGetNumInfo(activityinfo.AwardDescribe);
        }
    }
    private void ShowGetNumInfo(string aictivedescribe)
    {
        //Award = 1 | 500 | 0，洗衣液|体力| 物品编号
        SignNumText.Text = DogsGameDefines.CanGetGiftNote + DataAnalysis.GetAwardName(aictivedescribe);
    }
    #region net Quest
    private IEnumerable<bool> GetPresentActivityInfo(MyRequestChecker reqdata)
    {
        NetControl.instance.netbase.GetPresentActivityInfo(SendGiftActivityId);
        yield return false;
        // A reply that is not a PtCntActivityInfo is ignored, which leaves the cleared display and
        // GetState 4 in place.
        if (reqdata.ReData != null && reqdata.ReData is PtCntActivityInfo)
        {
            curactivity = (PtCntActivityInfo)reqdata.ReData;
            SetSignInShow(curactivity);
        }
        yield return true;
    }
    private IEnumerable<bool> TakeSendGiftBenefit(MyRequestChecker check)
    {
        // Uses the ActivityId from the last info reply; OnClick queues this only in state 0, and
        // only such a reply sets state 0.
        NetControl.instance.netbase.TakeActivityAward(SendGiftActivityId, ActivityId);
        yield return false;
        if (check.IsSucess)
        {
            // Marks the cached activity collected and redraws it, so the button goes to state 1
            // and OnClick then reports the gift as already taken.
            curactivity.State = 1;
            SetSignInShow(curactivity);
        }
        yield return true;
    }
    #endregion
}
