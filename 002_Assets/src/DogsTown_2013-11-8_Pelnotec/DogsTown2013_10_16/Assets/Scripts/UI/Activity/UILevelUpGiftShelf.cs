/*
 * Writes the level-up gift note into the first row of the level gift list.
 */
using protocol;
using UnityEngine;
/// <summary>
/// 升级礼包书架，用于载入数据，设置多余的信息，比如拉条之类的
/// 需要挂载到对应得组件上，除了包含BaseMyListShelf控件之外
/// 相关类：UILevelGiftItem数据显示负责单元。
/// </summary>
public class UILevelUpGiftShelf : FisrtNoteShelf<UILevelGiftItem, LevelGiftInfo>
{
    protected override void AddFirstExtraAction()
    {
        base.AddFirstExtraAction();
        // Needs a NoteText child with a SpriteText under the first row.
        FirstObj.transform.FindChild("NoteText").GetComponent<SpriteText>().Text = DogsGameDefines.LevelUpGiftNote;
    }
}
