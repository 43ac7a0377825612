// Stand-in for EZ GUI (the project's own variant): UITextField, a text entry. Its text set by code is kept as is;
// text typed by the player (TypeText(), stand-in only: the keyboard is the engine's) goes through the validation
// delegates in turn and is cut to maxLength. A tap gives it the focus (UIManager.FocusObject), which calls the
// focus delegate; losing the focus calls the lose-focus delegate.
using System.Collections.Generic;
using UnityEngine;

public class UITextField : AutoSpriteControlBase
{
	public delegate void FocusDelegate(UITextField field);
	public delegate string ValidationDelegate(UITextField field, string text);

	public int maxLength;

	protected bool m_password;
	protected FocusDelegate focusDelegate;
	protected FocusDelegate loseFocusDelegate;
	protected List<ValidationDelegate> validationDelegates = new List<ValidationDelegate>();

	public bool Password
	{
		get { return m_password; }
		set
		{
			m_password = value;
			if (spriteText != null)
				spriteText.password = value;
		}
	}

	public void SetFocusDelegate(FocusDelegate del)
	{
		focusDelegate = del;
	}

	public void SetLoseFocusDelegate(FocusDelegate del)
	{
		loseFocusDelegate = del;
	}

	public void AddValidationDelegate(ValidationDelegate del)
	{
		validationDelegates.Add(del);
	}

	// Stand-in only: the player types so that the field holds newText.
	public void TypeText(string newText)
	{
		if (newText == null)
			newText = "";
		if (maxLength > 0 && newText.Length > maxLength)
			newText = newText.Substring(0, maxLength);
		if (newText == Text)
			return;
		foreach (ValidationDelegate del in validationDelegates.ToArray())
			newText = del(this, newText);
		Text = newText;
		ValueChanged();
	}

	public virtual void Tap()
	{
		if (!controlIsEnabled)
			return;
		UIManager.instance.FocusObject = this;
	}

	// Called by UIManager when the focus comes to or leaves this field.
	internal void GotFocus()
	{
		if (focusDelegate != null)
			focusDelegate(this);
	}

	internal void LostFocus()
	{
		if (loseFocusDelegate != null)
			loseFocusDelegate(this);
	}
}
