/*
 * Tracks whether a bar is shown and reports each show or hide to one registered callback. Start,
 * and assigning OtherObj, point a button's method fields at MyShowOver on this component, so that
 * button hides the bar. The IUIObject overload ignores its argument and does the same as the
 * parameterless one.
 */
using UnityEngine;

public class MyShowBar : MonoBehaviour {
    //*   功能 控制条模块  *//
    public UIButton Obj;
    private UIButton other_obj;

    public UIButton OtherObj
    {
        set { 
            other_obj = value;
            other_obj.scriptWithMethodToInvoke = this;
            other_obj.methodToInvoke = "MyShowOver";
        }
    }
	
	public delegate void MyShowBar_ONOFF_Del(bool on);

    private MyShowBar_ONOFF_Del 	Bar_del;

    private bool ismybarshow;

    public bool IsMyBarShow
    {
        get { 
            return ismybarshow; 
        }
    }


    /// <summary>
    /// Replaces any earlier callback, so only one listener is held.
    /// </summary>
    public void SetShowHideMyBarDel(MyShowBar_ONOFF_Del d)
    {
        Bar_del = null;
        Bar_del = d;
    }

    public void MyBarShow()
    {
		Debuger.Log ("asasdadadadadasdadsdada");

        // Showing an already shown bar first reports false, so the callback sees false and then
        // true.
        if (ismybarshow)
        {
		Debuger.Log ("asasdadadadadasdadsdada");
            MyShowOver();
        }
        ismybarshow = true;
        if (Bar_del != null)
            Bar_del(true);
    }


    public void MyShowOver(IUIObject obj)
    {
		Debuger.Log ("asdadadddddddddddddddddddddddddddddddoooooooooooooooooooooooooooooooooodadasd");
        ismybarshow = false;

        if (Bar_del != null)
            Bar_del(false);
    }

    public void MyShowOver()
    {
        ismybarshow = false;

        if (Bar_del != null)
            Bar_del(false);
    }
	
	void Start()
	{
		Obj.scriptWithMethodToInvoke = this;
        Obj.methodToInvoke = "MyShowOver";
	}
}
