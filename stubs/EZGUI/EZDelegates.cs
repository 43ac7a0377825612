// Stand-in for EZ GUI (Above and Beyond Software): the delegate types and POINTER_INFO that the callers name.
using UnityEngine;

// Called when the value of a control changes (toggle state, radio value, slider value...).
public delegate void EZValueChangedDelegate(IUIObject obj);

// Called when a scroll list snaps to an item.
public delegate void ItemSnappedDelegate(IUIListObject item);

public struct POINTER_INFO
{
	public enum INPUT_EVENT
	{
		PRESS,
		TAP
	}
}
