// Stand-in for EZ GUI: UIListItemContainer, a list item made of child controls. It keeps the children added
// to it (AddChild/RemoveChild) and its place in its UIScrollList; a tap on it selects it in its list.
using System.Collections.Generic;
using UnityEngine;

public class UIListItemContainer : ControlBase, IUIListObject, IEZListMember
{
	UIScrollList m_list;
	protected List<GameObject> m_children = new List<GameObject>();

	UIScrollList IEZListMember.List
	{
		get { return m_list; }
		set { m_list = value; }
	}

	public int Index
	{
		get { return m_list != null ? m_list.IndexOf(this) : -1; }
	}

	public void AddChild(GameObject go)
	{
		if (go != null && !m_children.Contains(go))
			m_children.Add(go);
	}

	public void RemoveChild(GameObject go)
	{
		m_children.Remove(go);
	}

	public virtual void Tap()
	{
		if (m_list != null)
			m_list.DidSelect(this);
	}
}
