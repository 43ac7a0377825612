/*
 * Drives a fixed array of radio buttons: Start gives each button a change callback and a 1-based
 * index as Data. SetUpRadioButton shows one button per pipe-separated name, names them, and stores
 * a single caller delegate. When a button turns on, its name is recorded and the button is passed
 * on to that delegate.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIRadionTypeWindow : MonoBehaviour {
    //按钮的默认个数
    protected int actucial_rb_num =0;
    protected string cur_rb_statename;

	public UIRadioBtn[] L2Type_rb = new UIRadioBtn[0];
	
	/// <summary>
	/// Holds only the delegate from the latest setup, because each setup clears it before adding.
	/// </summary>
	private event EZValueChangedDelegate ChangeRBStateDele;
    protected  virtual void Start() {
		ChangeRBStateDele =  null;
        for (int i = 0; i < L2Type_rb.Length; ++i)
        {
            L2Type_rb[i].SetValueChangedDelegate(RadioBtnChangeStateFunction);
            L2Type_rb[i].Data = i+1;
        }
    }

    protected virtual void RadioBtnChangeStateFunction(IUIObject obj)
    {
        UIRadioBtn rb = (UIRadioBtn)obj;
        // Deselection events are ignored, so the caller hears only of a button turning on.
        if (!rb.Value) return;
        if (rb.name != cur_rb_statename)
        {
            cur_rb_statename = rb.name;
        }
        if(ChangeRBStateDele != null)
		{
			ChangeRBStateDele(obj);
        }
	}
    private IEnumerable<string> GetTexts(string[] txts)
    {
        for (int i = 0; i < txts.Length; i++)
            yield return txts[i];
    }
	public virtual void SetUpRadioButton(EZValueChangedDelegate del,string LableNames)
	{
		ChangeRBStateDele = null;
        actucial_rb_num = 0;
		ChangeRBStateDele += del;
		string[] Lable_Name = LableNames.Split('|');
        int i = 0;
        // For example, "a|b" with four buttons shows and counts buttons 0 and 1, hides 2 and 3,
        // and leaves actucial_rb_num at 2.
        for (i = 0; i < L2Type_rb.Length; ++i)
        {
            if (i < Lable_Name.Length)
            {
                actucial_rb_num += 1;
                L2Type_rb[i].Hide(false);
            }
            else
            {
                L2Type_rb[i].Hide(true);
            }
        }
		i = 0;
        foreach (string s in GetTexts(Lable_Name))
        {
            L2Type_rb[i].gameObject.name = s;
            // Display text is blanked here; the three-argument overload fills it afterwards.
            L2Type_rb[i].Text = " ";
            i += 1;
        }
	}

    public virtual void SetUpRadioButton(EZValueChangedDelegate del, string LableNames, string Lable_Text)
    {
        // Texts are applied by position after the names, so the i-th text labels the i-th named
        // button.
        SetUpRadioButton(del,LableNames);
        int i = 0;
        string[] Level_tx_Text = Lable_Text.Split('|');
        foreach (string txt in GetTexts(Level_tx_Text))
        {
            L2Type_rb[i].Text = txt;
            i += 1;
        }
    }

    public virtual void SetUpRadioButton()
    {
        // Hides every button and drops the delegate, leaving nothing to select.
        ChangeRBStateDele = null;
        actucial_rb_num = 0;
        for (int i = 0; i < L2Type_rb.Length; ++i)
        {
            L2Type_rb[i].Hide(true);
        }
    }

    public void ClearRBSelection()
    {
        for (int i = 0; i < L2Type_rb.Length; ++i)
        {
            if (L2Type_rb[i].Value)
            {
                // Only buttons that are currently on are reset.
                L2Type_rb[i].Value = false;
            }
        }
    }
}
