/*
 * Wraps a UITextField with placeholder text, an optional clear button, a remaining-count label and
 * input filtering. Start runs once, either from Unity or lazily from the Text or Defount_txt
 * setters, and registers the focus and lose-focus callbacks. On focus, the IME may turn on, the
 * placeholder hides and the count appears. On losing focus, the text is trimmed, filtered by
 * InputMode and the word limit, passed through any added CheckCharDelegate and written back. If
 * the result is empty, the placeholder or DefountString is restored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MyTextField:MonoBehaviour{
	
	//设置文本框中的文字的匹配函数
	public delegate string CheckCharDelegate(string str);
	private CheckCharDelegate CheckCharDele = null;
	
	//设置默认提示文字
	public string DefountString = string.Empty;
	//输入文本框
	public UITextField txt_fl = null;
	//删除键
	public UIButton ClearBtn = null;
	//输入文本框显示的文字
	public SpriteText show_text = null;
	//输入文本框提示文字显示
	public SpriteText Defont_Text = null;
	//统计输入字数文字显示
	public SpriteText Count_Letters = null;
	//输入模式
	public int InputMode = 0;
	//设置文本框输入文字最大数量
	private byte _max_word_count = 0;
	/// <summary>
	/// Setting a positive limit without a Count_Letters label turns NeedCountLetter off, so later
	/// code does not write to a missing label.
	/// </summary>
	public byte Max_Word_Count{
		get{return _max_word_count;}
		set{
			_max_word_count = value;
			if(value > 0 && Count_Letters == null){
				NeedCountLetter = false;
			}
		}
	}
	
	//一些开关
	private bool test = false; //没有任何输入是显示默认文字
	public bool NeedClearBtn = false; //是否需要快速删除文本框文字按钮
	public bool NeedCountLetter = false; //是否需要限制数量
	
	private int last_input_length = 0;
	private bool isMstart = false;
	private string defalut_str = string.Empty;
	private string LettersShowText = string.Empty;
	
	public bool HasDefontText
	{
		get
		{
			return test;
		}
		set
		{
			test = value;
		}
	}

	/// <summary>
	/// Runs Start first because it reads txt_fl. The placeholder is shown only while the field is
	/// empty.
	/// </summary>
	public string Defount_txt
	{
		set
		{
			if (!isMstart)
			{
				this.Start();
			}
			this.HasDefontText = true;
			this.defalut_str = value;
			bool flag = this.txt_fl.Text.Length < 1;
			if (flag)
			{
				this.Defont_Text.Text = value;
			}
		}
	}

	public string Text
	{
		get
		{
			return this.txt_fl.Text;
		}
		set
		{
			bool isMstart = this.isMstart;
			if (!isMstart)
			{
				this.Start();
			}
			this.txt_fl.Text = value;
			this.SetCountLetter(value);
		}
	}

	/// <summary>
	/// Also called directly by the setters, and the isMstart guard limits it to one run. When both
	/// count lines apply, the Max_Word_Count text wins because it is written last. The IME stays
	/// off until the field gets focus.
	/// </summary>
	private void Start()
	{
		if (isMstart)//只能按限制规定调用Start（）
		{
			return;
		}
		isMstart = true;
		this.LettersShowText = DogsGameDefines.LettersNum_Limited_SHOW_Text;
		this.last_input_length = 0;
		if (this.NeedClearBtn)
		{
			this.ClearBtn.scriptWithMethodToInvoke = this;
			this.ClearBtn.methodToInvoke = "ClearTextFieldClick";
		}
		
		if (this.ClearBtn != null)
		{
			this.ClearBtn.Hide(true);
		}
		
		if (this.NeedCountLetter)
		{
			this.Count_Letters.Text = this.txt_fl.maxLength + DogsGameDefines.LettersNum_Limited_SHOW_Text;
		}
		if (this.Max_Word_Count > 0 && this.NeedCountLetter)
		{
			this.Count_Letters.Text = this.Max_Word_Count + DogsGameDefines.LettersNum_Limited_SHOW_Text;
		}
		this.txt_fl.SetFocusDelegate(new UITextField.FocusDelegate(this.FocusOnText));
		this.txt_fl.SetLoseFocusDelegate(new UITextField.FocusDelegate(this.LoseFocusText));
		Input.imeCompositionMode = IMECompositionMode.Off;
	}
	
	/// <summary>
	/// Mode 9 strips only newlines at the ends, while the other modes strip the DataAnalysis trim
	/// list. In mode 1, any non-digit empties the whole string, so "12a" becomes "". The custom
	/// delegate runs last, on the already limited text.
	/// </summary>
	private string InputResultCheck(string s){
		if (this.InputMode == 9)
		{
			s = s.Trim(new char[] {'\n'});
		}
		else
		{
			s = s.Trim(DataAnalysis.GetMyTextFieldTirmList());
		}
		
		if (this.InputMode == 1)
		{
			for (int i = 0; i < s.Length; i++)
			{
				if (!DataAnalysis.CheckIsNum(s, i))
				{
					s = string.Empty;
					break;
				}
			}
		}
		
		if (this.Max_Word_Count > 0)
		{
			int current_word_count = 0;
			s = DataAnalysis.LimitWordCount(s, this.Max_Word_Count, out current_word_count);
			if (this.NeedCountLetter)
			{
				this.Count_Letters.Text = current_word_count + DogsGameDefines.LettersNum_Limited_SHOW_Text;
			}
		}
		
		if (this.NeedCountLetter && this.Max_Word_Count <= 0)
		{
			// Used only without a word limit. For example, with maxLength 20 and "hello", the
			// label shows 15, and a negative remainder leaves the label unchanged.
			int letter_num = this.txt_fl.maxLength - s.Length;
			if (letter_num >= 0)
			{
				this.Count_Letters.Text = letter_num + DogsGameDefines.LettersNum_Limited_SHOW_Text;
			}
		}
		
		if (CheckCharDele != null){
			s = CheckCharDele(s);
		}
		return s;
	}
	
	/// <summary>
	/// Called after the Text setter writes the field, so the placeholder and count match the new
	/// value.
	/// </summary>
	private void SetCountLetter(string s){
		if (this.HasDefontText)
		{
			bool flag = s.Length > 0;
			if (flag)
			{
				this.Defont_Text.Text = string.Empty;
			}
			else
			{
				this.Defont_Text.Text = this.defalut_str;
			}
		}
		
		if (this.Max_Word_Count > 0)
		{
			int letter_num = this.Max_Word_Count - DataAnalysis.CounWordCount(s);
			if (this.NeedCountLetter)
			{
				this.Count_Letters.Text = letter_num + DogsGameDefines.LettersNum_Limited_SHOW_Text;
			}
		}
		else
		{
			if (this.NeedCountLetter)
			{
				this.Count_Letters.Text = this.txt_fl.maxLength - this.txt_fl.Text.Length + DogsGameDefines.LettersNum_Limited_SHOW_Text; 
			}
		}
		
	}
	
	private void FocusOnText(UITextField tf){
		// Modes 1 and 2 keep the IME off, while mode 0 and any mode from 3 up turn it on.
		if (this.InputMode >= 3 || this.InputMode == 0)
		{
			Input.imeCompositionMode = IMECompositionMode.On;
		}
		
		if (this.NeedClearBtn && tf.Text.Length > 0)
		{
			this.ClearBtn.Hide(false);
		}
		
		if (this.HasDefontText)
		{
			this.Defont_Text.Text = string.Empty;
		}
		
		if (this.Max_Word_Count > 0 && this.NeedCountLetter)
		{
			int letter_num = this.Max_Word_Count - DataAnalysis.CounWordCount(tf.Text);
			this.Count_Letters.Text = letter_num + DogsGameDefines.LettersNum_Limited_SHOW_Text;
		}
		else
		{
			if (this.NeedCountLetter)
			{
				this.Count_Letters.Text = this.txt_fl.maxLength - this.txt_fl.Text.Length + DogsGameDefines.LettersNum_Limited_SHOW_Text;
			}
		}
		
	}
	
	private void LoseFocusText(UITextField tf){
		tf.Text = this.InputResultCheck(tf.Text);
		// Empty after filtering: the placeholder label comes back, and if DefountString is set, it
		// becomes the field's real text.
		if(tf.Text.Length == 0){
			if(HasDefontText){
				Defont_Text.Text = defalut_str;
			}
			if(DefountString.Length > 0){
				tf.Text = DefountString;
			}
		}
		else if(NeedClearBtn){
			ClearBtn.Hide(true);
		}
		
		// The count label is visible only while the field has focus.
		if(NeedCountLetter){
			Count_Letters.Text = string.Empty;
		}
		
	}
	public void ClearTextFieldClick(UIButton btn){
		StartCoroutine(LatelyClearBtnCoroutine());
	}
	
	/// <summary>
	/// After a short delay, it empties the field and counter, then sets UIManager focus to null and
	/// back to txt_fl so the field takes focus again.
	/// </summary>
	private IEnumerator LatelyClearBtnCoroutine(){
		yield return new WaitForSeconds(0.02f);
		last_input_length = 0;
		txt_fl.Text = string.Empty;

		if (NeedClearBtn)
		{
			ClearBtn.Hide(true);
		}
		UIManager.instance.FocusObject = null;
		UIManager.instance.FocusObject = txt_fl;
		
		if(this.Max_Word_Count > 0 && this.NeedCountLetter){
			this.Count_Letters.Text = Max_Word_Count + DogsGameDefines.LettersNum_Limited_SHOW_Text;
		}
		
	}
	
	/// <summary>
	/// Handlers combine with +=. Because this is a multicast delegate that returns a string, only
	/// the last handler's result is used.
	/// </summary>
	public void AddCheckCharDele(CheckCharDelegate del){
		CheckCharDele += del;
	}
}
