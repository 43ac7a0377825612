/*
 * Sets up the invite list's first row: its note text, its invite-count label, and an invite button
 * wired to the invite panel's InviteClick.
 */
using protocol;
using UnityEngine;
/// <summary>
/// 邀请好友礼包书架，用于载入数据，设置多余的信息，比如拉条之类的
/// 需要挂载到对应得组件上，除了包含BaseMyListShelf控件之外，还需要包含一个SpriteText组件用于设置其他信息
/// </summary>
public class UIInviteGiftShelf : FisrtNoteShelf<UIInviteGiftItem, protocol.PtInviteValueInfo>
{
    public SpriteText InviteNumInfo;

    protected override void AddFirstExtraAction()
    {
        base.AddFirstExtraAction();
        FirstObj.transform.FindChild("NoteText").GetComponent<SpriteText>().Text = DogsGameDefines.InviteGiftNote;
        UIButton Button_Invite = FirstObj.transform.FindChild("InviteBtn").GetComponent<UIButton>();
        // Stored so the invite panel can write the current invite count into it later.
        InviteNumInfo = FirstObj.transform.FindChild("InviteText").GetComponent<SpriteText>();
        // The button calls the method by name on the invite panel instance. If that panel is not
        // found, the target is null.
        Button_Invite.scriptWithMethodToInvoke = UIInvitePeng.instance;
        Button_Invite.methodToInvoke = "InviteClick";
        Button_Invite.Text = DogsGameDefines.Friend_Invite_Show_Text_Note;
    }
}
