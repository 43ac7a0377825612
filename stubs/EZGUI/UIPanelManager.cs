// Stand-in for EZ GUI (the project's own variant): UIPanelManager, here only the holder of SHOW_MODE,
// the transitions a panel is told to play (UIPanelBase.StartTransition).
using UnityEngine;

public class UIPanelManager : MonoBehaviour, IUIObject
{
	public enum SHOW_MODE
	{
		BringInForward,
		BringInBack,
		DismissForward,
		SHOW,
		HIDE,
		SHOW_OPEN,
		SHOW_CLOSE,
		FADE_IN_SHOW,
		FADE_OUT_CLOSE,
		FAST_SHOW,
		FAST_HIDE,
		HIDE_TO_SHOW,
		SHOW_TO_HIDE,
		ACTIVATE_ONLY,
		DEACTIVATE_ONLY,
		VISIBLE_MODE,
		INVISIBLE_MODE,
		PUSH_IN_PLACE,
		POP_OUT,
		PUSHED_IN,
		PUSHED_OUT,
		BOTTOM_SHOW,
		SHOW_MODE_IMMEDIATE,
		HIDE_MODE_MOVE_TO_POS,
		MoveOnce,
		Reverse,
		THEN_CALL_BACK_FUNCTION
	}

	public object data;

	GameObject IUIObject.gameObject { get { return gameObject; } }
	Transform IUIObject.transform { get { return transform; } }
	string IUIObject.name { get { return name; } }

	public object Data
	{
		get { return data; }
		set { data = value; }
	}
}
