/*
 * Base class for scene UI controllers. Start calls the overridable Init. The helpers find panels,
 * buttons and toggle buttons by GameObject name so that a subclass can bind its own methods to
 * them. When the named object is absent, lookups return null or do nothing.
 */
using UnityEngine;

/// <summary>
/// 场景UI控制器的基类 (UIHouse, UIKennel, UILogin, UIPark, UIStreet, UINursery, UIBathroom, UIChatBroad)
/// Start 时调用子类的 Init; 按名字查找场景里的面板和按钮并绑定方法.
/// </summary>
public class UIBase : MonoBehaviour
{
    /// <summary>  按名字找到的面板 </summary>
    public class Panel
    {
        public UIPanelBase uiPanelBase;
        public GameObject gameObject;
        public Transform transform;
        public string panelName;

        public Panel(GameObject obj)
        {
            panelName = obj.name;
            gameObject = obj;
            transform = obj.transform;
            // uiPanelBase is null when the object has no UIPanelBase component; the wrapper is
            // still built.
            uiPanelBase = obj.GetComponent<UIPanelBase>();
        }
    }

    protected virtual void Start()
    {
        // A subclass that overrides Start must call base.Start, or Init is never run.
        Init();
    }

    public virtual void Init()
    {
    }

    public virtual void PracticeMode()
    {
    }

    /// <summary>  场景里没有这个面板时返回 null </summary>
    public Panel FindPanel(string panelName)
    {
        // GameObject.Find only sees active objects, so an inactive panel also returns null.
        GameObject obj = GameObject.Find(panelName);
        if (obj == null)
        {
            return null;
        }
        return new Panel(obj);
    }

    /// <summary>  面板下的按钮绑定本脚本的方法 </summary>
    public void SetButtonMedthod(string panelName, string buttonName, string methodName)
    {
        SetButtonMedthod(GameObject.Find(panelName), buttonName, methodName);
    }

    public void SetButtonMedthod(GameObject parent, string buttonName, string methodName)
    {
        GameObject bgo = HelperTool.FindChildGameObject(parent, buttonName);
        if (bgo == null)
        {
            return;
        }
        // Passes this controller as the target script, so methodName names a method on the
        // concrete subclass.
        HelperTool.SetButtonMethodInScript(bgo.GetComponent<UIButton>(), methodName, this);
    }

    public void SetButtonText(string buttonName, string text)
    {
        HelperTool.SetButtonText(buttonName, text);
    }

    public void SetButtonMethodInCurScript(string buttonName, string methodName)
    {
        HelperTool.SetButtonMethodInScript(buttonName, methodName, this);
    }

    /// <summary>
    /// Also returns null when the object exists but has no UIStateToggleBtn component.
    /// </summary>
    public UIStateToggleBtn FindStateToggleBtn(string name)
    {
        GameObject obj = GameObject.Find(name);
        if (obj == null)
        {
            return null;
        }
        return obj.GetComponent<UIStateToggleBtn>();
    }
}
