/*
 * Shows one server entry: Show stores the entry and Refresh draws its name and current-choice
 * mark, while a click passes this item to UIChooseServer.
 */
using UnityEngine;
using protocol;

public class UIServerChoiceItem : UIListItemContainer {
    public SpriteText ServerName;
    public UIStateToggleBtn CurrentSelectSign;
    public UIButton SelectBtn;
    public ChooseServerItem Info;
    public void Show(ChooseServerItem info) {
        Info = info;
        Refresh();
    }

    /// <summary>
    /// Reads Info, so Show must have set it first; call it again to redraw after Info.IsCurChoice
    /// changes.
    /// </summary>
    public void Refresh() {
        ServerName.Text = Info.Name;
        CurrentSelectSign.transform.localPosition = new Vector3(5, 0, -10);
        CurrentSelectSign.gameObject.SetActive(Info.IsCurChoice);
    }

    public void SelectServerClick(UIButton btn) {
        Debuger.Log("SelectServerClick");
        UIChooseServer.instance.SelectServer(this);
    }
}
