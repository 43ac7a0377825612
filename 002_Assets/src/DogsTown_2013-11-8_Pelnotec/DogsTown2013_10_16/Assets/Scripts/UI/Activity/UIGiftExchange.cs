/*
 * Sends a typed exchange code to the server and clears the field once the request step has run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//兑换码界面
public class UIGiftExchange : BaseUIContent
{
    public SpriteText NoteText;
    public MyTextField ExchangeInput;
    public UIButton GiftBtn;
	// Use this for initialization
    protected override void Start() 
    {
        base.Start();
        GiftBtn.Text = DogsGameDefines.UINoteDefaultTitile;
        NoteText.Text = DogsGameDefines.ActivityGiftNote;
    }
    public void GiftExchangeClick( UIButton btn)
    {
        Debuger.Log("GiftExchangeClick");
        // Rejects an empty field or a field holding a single space. Other whitespace-only text is
        // still sent.
        if (ExchangeInput.Text.Length <= 0 || ExchangeInput.Text==" ")
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.InputCannotBeEmpty);
            return;
        }
        MyRequestChecker.AddOneRequest(new CheckDelegate(GetGiftExchange));
    }
    private IEnumerable<bool> GetGiftExchange(MyRequestChecker check)
    {
        // The code is read when the queued request runs, not when the button was clicked.
        NetControl.instance.netbase.ExchangeActiveCard(ExchangeInput.Text);
        yield return false;
        // Cleared whatever the reply was, so the player must retype the code to try again.
        ExchangeInput.Text = string.Empty;
        yield return true;
    }
}
