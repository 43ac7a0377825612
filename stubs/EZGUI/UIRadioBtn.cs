// Stand-in for EZ GUI: UIRadioBtn. Setting it true clears the others of its group; each change of value calls
// the value-changed delegate. Group: the buttons with the same radioGroup number when it is set (not 0),
// else the buttons with no number under the same parent object.
using System.Collections.Generic;
using UnityEngine;

public class UIRadioBtn : AutoSpriteControlBase
{
	public int radioGroup;

	protected bool radioValue;

	static readonly List<UIRadioBtn> s_all = new List<UIRadioBtn>();

	public UIRadioBtn()
	{
		s_all.Add(this);
	}

	public bool Value
	{
		get { return radioValue; }
		set
		{
			if (!s_all.Contains(this))
				s_all.Add(this);
			bool prev = radioValue;
			radioValue = value;
			SetState(value ? 0 : 1);
			if (value)
				PopOthersInGroup();
			if (prev != value)
				ValueChanged();
		}
	}

	bool InGroupWith(UIRadioBtn other)
	{
		if (radioGroup != 0 || other.radioGroup != 0)
			return radioGroup == other.radioGroup;
		return transform.parent == other.transform.parent;
	}

	void PopOthersInGroup()
	{
		s_all.RemoveAll(b => b == null);
		List<UIRadioBtn> group = new List<UIRadioBtn>(s_all);
		if (transform.parent != null)
			foreach (Transform t in transform.parent)
			{
				UIRadioBtn b = t.GetComponent<UIRadioBtn>();
				if (b != null && !group.Contains(b))
					group.Add(b);
			}
		foreach (UIRadioBtn b in group)
			if (b != this && b.radioValue && InGroupWith(b))
				b.Value = false;
	}

	public virtual void Tap()
	{
		if (!controlIsEnabled)
			return;
		Value = true;
	}
}
