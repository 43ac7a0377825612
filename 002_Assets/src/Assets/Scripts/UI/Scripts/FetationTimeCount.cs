/*
 * Each frame, shows the time left until a parsed end time, measured against the game clock, in the
 * attached SpriteText. Counting stops after zero has been shown.
 */
using System;
using UnityEngine;

/// <summary>
/// 育婴室小狗领取倒计时: 挂在时间文字上, 每帧显示到 endTime 的剩余时间
/// </summary>
public class FetationTimeCount : MonoBehaviour
{
    private DateTime EndTime;
    private bool IsCounting = false;

    public void CountTime(string endTime)
    {
        // DateTime.Parse throws on text it cannot read, so endTime must be a parsable date.
        EndTime = DateTime.Parse(endTime);
        IsCounting = true;
    }

    void Update()
    {
        if (!IsCounting)
        {
            return;
        }
        TimeSpan left = EndTime - DataAnalysis.GetGameTime();
        if (left < TimeSpan.Zero)
        {
            left = TimeSpan.Zero;
            IsCounting = false;
        }
        GetComponent<SpriteText>().Text = DataAnalysis.GetCountDownShowText(left);
    }
}
