/*
 * MonoBehaviour that writes a countdown into the SpriteText on the same object. While the
 * countdown is enabled, Update takes frame time off CountDownTime and shows Format with the
 * remaining time. Reaching zero clamps the time, disables the countdown, shows Format alone and
 * calls the registered delegate with false. Setting Format or CountDownEnable redraws at once.
 */
using System;
using UnityEngine;

/// <summary>
/// 倒计时文字: 挂在 SpriteText 上, CountDownEnable 时每帧显示 Format + 剩余时间, 到零时回调 false
/// </summary>
public class CountDownText : MonoBehaviour
{
    public TimeSpan CountDownTime;

    private string format = string.Empty;
    private bool countdownenable = false;
    private BoolControlDelegate ShowHideCountDownDel;

    public string Format
    {
        get { return format; }
        set
        {
            format = value;
            ShowTime();
        }
    }

    public bool CountDownEnable
    {
        get { return countdownenable; }
        set
        {
            countdownenable = value;
            ShowTime();
            if (ShowHideCountDownDel != null)
            {
                ShowHideCountDownDel(value);
            }
        }
    }

    public string Text
    {
        get { return GetComponent<SpriteText>().Text; }
        set { GetComponent<SpriteText>().Text = value; }
    }

    public void SetShowHideCountDownDel(BoolControlDelegate del)
    {
        ShowHideCountDownDel = del;
    }

    void Update()
    {
        if (!countdownenable)
        {
            return;
        }
        CountDownTime -= TimeSpan.FromSeconds(Time.deltaTime);
        if (CountDownTime <= TimeSpan.Zero)
        {
            CountDownTime = TimeSpan.Zero;
            CountDownEnable = false;
            return;
        }
        ShowTime();
    }

    private void ShowTime()
    {
        if (!countdownenable)
        {
            Text = format;
            return;
        }
        string t = DataAnalysis.GetCountDownShowText(CountDownTime);
        // A format that contains "{0}" gets the time inserted there, and any other format has it
        // appended; e.g. "Left: " becomes "Left: 01:05" if the helper returns "01:05".
        Text = format.Contains("{0}") ? string.Format(format, t) : format + t;
    }
}
