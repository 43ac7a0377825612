/*
 * A pop-up list reused for different choices. Opening clears the list, enables the object and sets
 * BarShowFlag. The list is then filled either with one button per friend, bound to UIChatBroad's
 * Click_ChatSelectReceiver, or by an ICreatSlectlist after the bar moves to a given point. Closing
 * clears the list and hides the object.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 弹出的选择条: 聊天/邮件选收件好友, 搭配界面选狗 (内容由 ICreatSlectlist 填入)
/// </summary>
public class SelectectionBar : MonoBehaviour
{
    private static SelectectionBar sInstance = null;
    public static SelectectionBar instance
    {
        get
        {
            if (sInstance == null)
            {
                // Falls back to a scene search when no Awake has set the instance;
                // FindObjectOfType skips inactive objects, so a hidden bar gives null here.
                sInstance = FindObjectOfType(typeof(SelectectionBar)) as SelectectionBar;
            }
            return sInstance;
        }
    }

    /// <summary>  选择条里的列表 </summary>
    public UIScrollList Detail_SlectList;
    /// <summary>  列表项模版 (含 SelectionBtn, SelectionNameText) </summary>
    public UnityEngine.Object SelectItemPrefab;

    public bool BarShowFlag = false;

    void Awake()
    {
        sInstance = this;
    }

    public void CloseSelectionBar()
    {
        BarShowFlag = false;
        Detail_SlectList.ClearList(true);
        HelperTool.EnableGameObj(gameObject, false);
    }

    /// <summary>  打开/关闭好友收件人选择 </summary>
    public void OpCloseSelectReceiveFriendFuction(bool isshow, int label)
    {
        if (!isshow)
        {
            CloseSelectionBar();
            return;
        }
        OpenBar();
        foreach (KeyValuePair<int, protocol.PtCntUserFriendInfo> item in GameData.instance.FriendList)
        {
            GameObject go = (GameObject)Object.Instantiate(SelectItemPrefab);
            UIListItemContainer itemContainer = go.GetComponent<UIListItemContainer>();
            UIButton infoBtn = HelperTool.FindChildGameObject(go, "SelectionBtn").GetComponent<UIButton>();
            HelperTool.FindChildGameObject(go, "SelectionNameText").GetComponent<SpriteText>().Text = item.Value.RoleName;
            // The friend's dictionary key is stored in the button's Data for the bound handler to
            // read.
            infoBtn.Data = item.Key;
            HelperTool.SetButtonMethodInScript(infoBtn, "Click_ChatSelectReceiver", UIChatBroad.instance);
            Detail_SlectList.AddItem(itemContainer);
        }
    }

    /// <summary>  在点击位置打开搭配选择 </summary>
    public void OpSelectMixUpFuction(Vector3 posi, ICreatSlectlist content)
    {
        // Only x and y come from the given point; the bar keeps its own z.
        transform.position = new Vector3(posi.x, posi.y, transform.position.z);
        OpenBar();
        content.CrealSelectBarList(SelectItemPrefab, Detail_SlectList);
    }

    private void OpenBar()
    {
        HelperTool.EnableGameObj(gameObject, true);
        // Clearing here removes items from an earlier opening before new ones are added.
        Detail_SlectList.ClearList(true);
        BarShowFlag = true;
    }
}
