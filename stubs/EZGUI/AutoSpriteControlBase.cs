// Stand-in for EZ GUI: AutoSpriteControlBase, the base of the sprite controls (buttons, toggles, radio buttons,
// text fields, progress bars, sliders). It keeps its text, data, enabled flag and value-changed delegate.
using UnityEngine;

public abstract class AutoSpriteControlBase : AutoSpriteBase, IUIObject
{
	public SpriteText spriteText;
	public object data;

	protected bool m_controlIsEnabled = true;
	protected string m_text = "";
	protected EZValueChangedDelegate changeDelegate;

	GameObject IUIObject.gameObject { get { return gameObject; } }
	Transform IUIObject.transform { get { return transform; } }
	string IUIObject.name { get { return name; } }

	public virtual object Data
	{
		get { return data; }
		set { data = value; }
	}

	public virtual string Text
	{
		get { return spriteText != null ? spriteText.Text : m_text; }
		set
		{
			m_text = value;
			if (spriteText != null)
				spriteText.Text = value;
		}
	}

	public virtual bool controlIsEnabled
	{
		get { return m_controlIsEnabled; }
		set { m_controlIsEnabled = value; }
	}

	public void SetValueChangedDelegate(EZValueChangedDelegate del)
	{
		changeDelegate = del;
	}

	public override void Hide(bool tf)
	{
		base.Hide(tf);
		if (spriteText != null)
			spriteText.Hide(tf);
	}

	protected void ValueChanged()
	{
		if (changeDelegate != null)
			changeDelegate(this);
	}
}

// Stand-in for EZ GUI: ControlBase, the base of the controls that are not sprites (UIListItemContainer).
public abstract class ControlBase : MonoBehaviour, IUIObject
{
	public object data;

	protected string m_text = "";

	GameObject IUIObject.gameObject { get { return gameObject; } }
	Transform IUIObject.transform { get { return transform; } }
	string IUIObject.name { get { return name; } }

	public virtual object Data
	{
		get { return data; }
		set { data = value; }
	}

	public virtual string Text
	{
		get { return m_text; }
		set { m_text = value; }
	}
}
