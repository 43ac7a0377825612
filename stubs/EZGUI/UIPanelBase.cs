// Stand-in for EZ GUI (the project's own variant): UIPanelBase and UIPanel. StartTransition records the transition
// asked for (LastTransition); a showing mode activates the panel's GameObject
// (as EZ GUI does when a panel is brought in), DEACTIVATE_ONLY deactivates it. The other hiding modes move or
// fade the panel away, which leaves it active, as in the game. Animation playback is the engine's.
using UnityEngine;

public abstract class UIPanelBase : MonoBehaviour, IUIObject
{
	public object data;

	// Bring in forward, bring in back, dismiss forward, dismiss back.
	protected EZTransitionList transitions = new EZTransitionList(
		new EZTransition(), new EZTransition(), new EZTransition(), new EZTransition());
	protected UIPanelManager.SHOW_MODE? lastTransition;

	GameObject IUIObject.gameObject { get { return gameObject; } }
	Transform IUIObject.transform { get { return transform; } }
	string IUIObject.name { get { return name; } }

	public object Data
	{
		get { return data; }
		set { data = value; }
	}

	public EZTransitionList Transitions
	{
		get { return transitions; }
	}

	// Stand-in only: the last transition started (null if none).
	public UIPanelManager.SHOW_MODE? LastTransition
	{
		get { return lastTransition; }
	}

	public virtual void StartTransition(UIPanelManager.SHOW_MODE mode)
	{
		lastTransition = mode;
		switch (mode)
		{
			case UIPanelManager.SHOW_MODE.BringInForward:
			case UIPanelManager.SHOW_MODE.SHOW:
			case UIPanelManager.SHOW_MODE.SHOW_OPEN:
			case UIPanelManager.SHOW_MODE.FADE_IN_SHOW:
			case UIPanelManager.SHOW_MODE.FAST_SHOW:
			case UIPanelManager.SHOW_MODE.HIDE_TO_SHOW:
			case UIPanelManager.SHOW_MODE.ACTIVATE_ONLY:
			case UIPanelManager.SHOW_MODE.VISIBLE_MODE:
			case UIPanelManager.SHOW_MODE.PUSH_IN_PLACE:
			case UIPanelManager.SHOW_MODE.PUSHED_IN:
			case UIPanelManager.SHOW_MODE.BOTTOM_SHOW:
			case UIPanelManager.SHOW_MODE.SHOW_MODE_IMMEDIATE:
			case UIPanelManager.SHOW_MODE.MoveOnce:
				gameObject.SetActive(true);
				break;
			case UIPanelManager.SHOW_MODE.DEACTIVATE_ONLY:
				gameObject.SetActive(false);
				break;
			default:
				break;
		}
	}
}

public class UIPanel : UIPanelBase
{
}
