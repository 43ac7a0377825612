/*
 * Lets the player spend guild score on a lottery draw once the score reaches 100. ShowInfo writes
 * the score label and sets SignBtn to state 0 when the threshold is met, state 1 otherwise.
 * OnClick either queues the draw request or shows the not-enough-score message.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIClanLottery : BaseUIContent
{
    public SpriteText SignInText;
    public SpriteText SignNumText;
    public SpriteText BtnShowText;
    public SpriteText ClanScoreText;
    public UIStateToggleBtn SignBtn;
    /// <summary>
    /// Group id sent with every draw request.
    /// </summary>
    private int groupID = 15;
    protected override void Start()
    {
        SignInText.Text = DogsGameDefines.ClanLotteryNote;
        BtnShowText.Text = DogsGameDefines.LotteryWord;
        base.Start();
    }

    public override void Show(object mood)
    {
        base.Show(mood);
        ShowInfo();
    }

    private bool CanGet()
    {
        return GameData.instance.RoleInfo.GuildScore >= 100; 
    }

    private void ShowInfo()
    {
        ClanScoreText.Text = DogsGameDefines.ClanScoreWord + GameData.instance.RoleInfo.GuildScore.ToString();
        if (CanGet())
        {
            SignBtn.SetState(0);
        }
        else
        {
            SignBtn.SetState(1);
        }
    }

    public void OnClick(UIButton btn)
    {
        if (CanGet())
        {
            MyRequestChecker.AddOneRequest(this.ClanLottery);
        }
        else
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ClanScoreLack);
        }
    }

    /// <summary>
    /// After the request yields, ShowInfo reruns from GameData.instance.RoleInfo.GuildScore,
    /// whether or not the draw succeeded.
    /// </summary>
    private IEnumerable<bool> ClanLottery(MyRequestChecker data)
    {
        NetControl.instance.netbase.LotteryUseGuildScore(this.groupID);

        yield return false;
        ShowInfo();
        
        yield return true;
    }

}
