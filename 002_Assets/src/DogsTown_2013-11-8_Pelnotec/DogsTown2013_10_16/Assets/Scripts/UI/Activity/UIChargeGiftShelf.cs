/*
 * Fills in the first, note row of the recharge gift list with its note text, moves its invite
 * button away, and keeps a handle to its invite text label.
 */
using protocol;
using UnityEngine;
/// <summary>
/// 充值礼包书架，用于载入数据，设置多余的信息，比如拉条之类的
/// 需要挂载到对应得组件上，除了包含BaseMyListShelf控件之外，还需要包含一个SpriteText组件用于设置其他信息
/// 相关类：UIChargeGiftItem数据显示负责单元。
/// </summary>
public class UIChargeGiftShelf : FisrtNoteShelf<UIChargeGiftItem, PtCntActivityInfo>
{
    public SpriteText InviteNumInfo;

    protected override void AddFirstExtraAction()
    {
        base.AddFirstExtraAction();
        // Each of the children NoteText, InviteBtn and InviteText must exist under the first row,
        // or the GetComponent call on the missing child fails.
        FirstObj.transform.FindChild("NoteText").GetComponent<SpriteText>().Text = DogsGameDefines.ChargeGiftNote;
        UIButton Button_Invite = FirstObj.transform.FindChild("InviteBtn").GetComponent<UIButton>();
        // The button is only moved here to local position (0, 0, -1000). No click handler is
        // assigned to it.
        Button_Invite.transform.localPosition = new Vector3(0, 0, -1000);
        InviteNumInfo = FirstObj.transform.FindChild("InviteText").GetComponent<SpriteText>();
    }
}
