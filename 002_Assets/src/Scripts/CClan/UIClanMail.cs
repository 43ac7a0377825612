/*
 * Composes a mail that is broadcast to the player's clan. The text field is limited to 140 and is
 * emptied on every Show and on Clear. CreatClick queues SendClanMail. On success it shows a
 * confirmation and returns to ClanDetail; on failure the screen stays open with the text kept.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;



public class UIClanMail : BaseUIContent
{
    public MyTextField ClanMail;

    public UIButton ClanCreatBtn;
    public UIStateToggleBtn ClanCreatState;


    protected override void Start()
    {
        this.ClanMail.show_text.Text = DogsGameDefines.Mail_Context_Show_Text + ":";
        this.ClanMail.Max_Word_Count = 140;
        this.ClanCreatBtn.Text = DogsGameDefines.Send_Btn_Show_Text;

        base.Start();
    }

    public override void Show(object mood)
    {
        base.Show(mood);
        this.ClanMail.Text = string.Empty;
        // The shared window's change button follows the leader flag, as on the detail screen.
        UIL2TypeWindow.instance.ShowHideChangeBtn(ClanShowInfo.instance.IClanLeader);
    }

    public void CreatClick(UIButton btn)
    {
        Debuger.Log("CreatClick");
        MyRequestChecker.AddOneRequest(this.SendClanMail);
    }

    public override void Clear()
    {
        this.ClanMail.Text = string.Empty ;
        base.Clear();
    }

    private IEnumerable <bool> SendClanMail(MyRequestChecker data)
    {
        NetControl.instance.netbase.IGuildBroadMail(GameData.instance.RoleInfo.InGuildID , this.ClanMail.Text );
        yield return false;
        if(data.IsSucess)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.MailBox_Send_Sucess_NOTE);
            BaseUIContent.SelectOne("ClanDetail");
        }
        yield return true;
    }
}
