using UnityEngine;
using System.Collections;

/// <summary>
/// service for method souce ;
/// </summary>
public class ButtonBar : MonoBehaviour 
{
    public GameObject Hide_Parent;
    public UIButton _1_Button;
    public UIButton _2_Button;
    public UIButton _3_Button;
    public UIButton _4_Button;
    public object Date;
    public bool IsHideMoodDestroy;
    private bool IsShow;
    private Vector3 _pos = new Vector3(0f, 260f, -50f);


    /// <summary>
    /// use this for disable or enable the buttonbar;
    /// </summary>
    public bool Dis_Enalbe
    {
        set
        {
            if (value == true)
            {
                HideButtonBar();
            }
        }
    }
    /// <summary>
    /// The component cube will set to this parent
    /// and this component will when to destroy , but if when this component
    /// be parented by player , it can not be destroyed , only be removed from screen like ,
    /// this is a bug ,this will be set tp  udldr when player show item like kennel ;
    /// so must cancle deal with this object when to disapper ;
    /// </summary>
    public Transform loacl_parent_transfrom
    {
        set
        {
            gameObject.transform.parent = value;
        }
    }
    /// <summary>
    /// set player show pos
    /// </summary>
    public Vector3 pos
    {
        set
        {
            gameObject.transform.localPosition = value + _pos;
            ShowButtonBar();
        }
    }
    /// <summary>
    /// add 4 method for basc model
    /// </summary>
    /// <param name="script">script mono , the name like a()</param>
    /// <param name="method">method name , like a , or 'a' input</param>
    #region  btn set btn method 
    public void SetButtonMethod_1(MonoBehaviour script, string method, string show)
    {
        _1_Button.Text = show;
        _1_Button.scriptWithMethodToInvoke = script;
        _1_Button.methodToInvoke = method;
    }
    public void SetButtonMethod_2(MonoBehaviour script, string method , string show)
    {
        _2_Button.Text = show;
        _2_Button.scriptWithMethodToInvoke = script;
        _2_Button.methodToInvoke = method;
    }
    public void SetButtonMethod_3(MonoBehaviour script, string method, string show)
    {
        _3_Button.Text = show;
        _3_Button.scriptWithMethodToInvoke = script;
        _3_Button.methodToInvoke = method;
    }
    public void SetButtonMethod_4(MonoBehaviour script, string method, string show)
    {
        _4_Button.Text = show;
        _4_Button.scriptWithMethodToInvoke = script;
        _4_Button.methodToInvoke = method;
    }
    #endregion

    /// <summary>
    /// for reset 4 btn 
    /// </summary>

    public void ResetButton()
    {
        _1_Button.controlIsEnabled = true ;
        ((SpriteRoot)_1_Button).Color = Color.white;
        ((AutoSpriteControlBase)_1_Button).Hide(false); 
        _2_Button.controlIsEnabled = true;
        ((SpriteRoot)_2_Button).Color = Color.white;
        ((AutoSpriteControlBase)_2_Button).Hide(false); 
        _3_Button.controlIsEnabled = true;
        ((SpriteRoot)_3_Button).Color = Color.white;
        ((AutoSpriteControlBase)_3_Button).Hide(false); 
        _4_Button.controlIsEnabled = true;
        ((SpriteRoot)_4_Button).Color = Color.white;
        ((AutoSpriteControlBase)_4_Button).Hide(false); 
    }
    /// <summary>
    /// set the exist mood parent and destroy it 
    /// </summary>
    private void HideButtonBar()
    {
        if (this == null)
        {
            return;
        }
        if (IsHideMoodDestroy)
        {
            IsShow = false;
            Destroy(gameObject);
        }
        else
        {
            IsShow = false;
            gameObject.transform.parent = Hide_Parent.transform;
            gameObject.transform.localPosition = new Vector3(0f, 1000f, 0f);
            gameObject.SetActiveRecursively(false);
        }
    }
    private void ShowButtonBar()
    {
        if (IsShow)
        {
            CanceLastShow();
        }
        IsShow = true;
        gameObject.SetActiveRecursively(true);
        StartCoroutine("AutoHideBar");
    }
    private void CanceLastShow()
    {
        StopCoroutine("AutoHideBar");
    }
    private IEnumerator AutoHideBar()
    {
        yield return new WaitForSeconds(4f);
        HideButtonBar();
    }
	// Use this for initialization
	void Start () {
        if (Hide_Parent == null)
        {
            Hide_Parent = GameObject.Find("UI Container");
        }
	}
}
