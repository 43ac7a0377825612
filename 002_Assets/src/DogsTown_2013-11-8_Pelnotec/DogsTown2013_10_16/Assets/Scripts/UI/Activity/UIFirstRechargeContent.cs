/*
 * Runs a first-recharge activity panel that shows a live countdown to the activity's end and
 * submits a diamond amount entered by the player. Show queues GetFirstRechngeInfo, which requests
 * activity list 1, stores the first entry's id, and starts a once-per-second countdown if the end
 * time has not yet passed. OnClick validates the typed amount, the account and VIP status before
 * queueing JoninActivity. JoninActivity sends the amount stored in InputNum at click time. The
 * countdown stops itself and blanks its label once game time reaches ActivityEndTime.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using protocol;
//等同福利活动
public class UIFirstRechangeContent : BaseUIContent
{
    public MyTextField InputDiamondNum;
    public SpriteText ActivityShowText;
    public SpriteText ActivityTime;
    public SpriteText BtnShowText;
    public SpriteText NoteText;
    public SpriteText ActivityTitle;


    public DateTime ActivityEndTime;
    public bool IsTimeArrive = false;
    public int ActivityId = 0;

    /// <summary>
    /// Filled by the int.TryParse in OnClick. JoninActivity sends this value, so it must hold the
    /// last validated amount when the request runs.
    /// </summary>
    int InputNum = 0;

    protected override void Start()
    {
        ActivityShowText.Text = DogsGameDefines.FirstRechangeTimeShowText;
        BtnShowText.Text = DogsGameDefines.CollectShowText;
        NoteText.Text = DogsGameDefines.FirstRechangeNote;
        ActivityTitle.Text = DogsGameDefines.FirstRechangeTitle;
        base.Start();
    }
    public override void Show(object mood)
    {
        base.Show(mood);
        MyRequestChecker.AddOneRequest(new CheckDelegate(GetFirstRechngeInfo));
    }
	public void OnClick(UIButton btn)
    {
        // Text that is not a number, or any value of zero or less, shows the input note. For
        // example, "abc", "0" and "-5" never reach the account check.
        if (int.TryParse(InputDiamondNum.Text, out InputNum) && InputNum > 0)
        {
            // When the account check fails, nothing further happens here. No VIP check is made and
            // no request is queued.
            if (MyExceptionManager.instance.CheckAccountNum(0, InputNum))
            {
                if(PlayerShowInfo.IsVIPs(GameData.instance.RoleInfo.C_IsVip))
                {
                    MyRequestChecker.AddOneRequest(new CheckDelegate(JoninActivity));
                }
                else
                {
                    MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OnlyToVIp);
                }
            }
        }
        else
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.GodofWealthInputNote);
        }
    }

    #region 显示倒计时
    /// <summary>
    /// Guards against starting the repeating invoke twice, for example when Show runs again while a
    /// countdown is already running.
    /// </summary>
    bool isgoldbagcountdown;//是否显示倒计时
    private void ShowOrHideSwingDogTime(bool ishow)
    {
        if (ishow)
        {
            if (isgoldbagcountdown)
            {
                return;
            }
            isgoldbagcountdown = true;
            // Calls ShowCurrentActivityTime at once and then every second, by method name, so that
            // name must match the method below.
            InvokeRepeating("ShowCurrentActivityTime", 0, 1f);
        }
        else
        {
            isgoldbagcountdown = false;
            // Stops the repeating update and blanks the label. The null check covers a label that
            // is no longer assigned.
            CancelInvoke("ShowCurrentActivityTime");
            if (ActivityTime != null)
                ActivityTime.Text = " ";
        }
    }
    private void ShowCurrentActivityTime()
    {
        // Once game time reaches the end time, the countdown turns itself off. For example, an end
        // time of 12:00:00 and a game time of 12:00:01 hides the label instead of showing a
        // negative span.
        if (ActivityEndTime <= DataAnalysis.GetGameTime())
        {
            ShowOrHideSwingDogTime(false);
            return;
        }
        TimeSpan timespan = ActivityEndTime - DataAnalysis.GetGameTime();
        ActivityTime.Text = DataAnalysis.GetCountDownShowText(timespan);
    }
    #endregion

    private IEnumerable<bool> GetFirstRechngeInfo(MyRequestChecker reqdata)
    {
        NetControl.instance.netbase.GetActivityList(1);
        yield return false;
        // Replies of any other type are ignored, leaving ActivityId and IsTimeArrive as they were.
        if (reqdata.ReData != null && reqdata.ReData is PtCntActivityList)
        {
            PtCntActivityList activitylist = reqdata.ReData as PtCntActivityList;
            if (activitylist != null)
            {
                if (activitylist.Count > 0)
                {
                    PtCntActivityInfo actinfo = (PtCntActivityInfo)activitylist[0];
                    ActivityId = actinfo.ActivityID;
                    // An activity whose end time has already arrived only sets IsTimeArrive. No
                    // countdown is started for it.
                    if (DataAnalysis.IsTimeArrive(actinfo.ActivityEndTime) == false)
                    {
                        IsTimeArrive = false;
                        ActivityEndTime = DataAnalysis.ConvertDateTime(actinfo.ActivityEndTime);
                        ShowOrHideSwingDogTime(true);
                    }
                    else
                    {
                        IsTimeArrive = true;
                    }
                }
            }
        }
        yield return true;
    }

    private IEnumerable<bool> JoninActivity(MyRequestChecker check)
    {
        NetControl.instance.netbase.TakeGodOfWealthAward(101, InputNum);
        // Nothing is read from the reply, and the input field is not cleared afterwards.
        yield return false;
        yield return true;
    }
}
