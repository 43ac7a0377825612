// Stand-in for EZ GUI: UIListItem, a button that is an item of a UIScrollList; a tap also selects it in its list.
using UnityEngine;

public class UIListItem : UIButton, IUIListObject, IEZListMember
{
	UIScrollList m_list;

	UIScrollList IEZListMember.List
	{
		get { return m_list; }
		set { m_list = value; }
	}

	public override void Tap()
	{
		if (!controlIsEnabled)
			return;
		base.Tap();
		if (m_list != null)
			m_list.DidSelect(this);
	}
}
