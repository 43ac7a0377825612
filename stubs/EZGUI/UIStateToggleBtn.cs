// Stand-in for EZ GUI: UIStateToggleBtn, a button that steps through its states (0, 1, ... back to 0) on each tap
// and then calls methodToInvoke on scriptWithMethodToInvoke (see EZInvoke); a change of state, by a tap or by
// SetToggleState, calls its value-changed delegate.
using UnityEngine;

public class UIStateToggleBtn : AutoSpriteControlBase
{
	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvoke = "";

	// Stand-in only: how many states the button has (set in the scene in EZ GUI; the callers use two).
	public int stateCount = 2;

	protected int curToggleState;

	public int StateNum
	{
		get { return curToggleState; }
	}

	public int ToggleState()
	{
		SetToggleState((curToggleState + 1) % (stateCount > 0 ? stateCount : 1));
		return curToggleState;
	}

	public virtual void SetToggleState(int s)
	{
		if (s >= stateCount)
			stateCount = s + 1;
		curToggleState = s;
		SetState(s);
		ValueChanged();
	}

	public virtual void Tap()
	{
		if (!controlIsEnabled)
			return;
		ToggleState();
		EZInvoke.Call(scriptWithMethodToInvoke, methodToInvoke, this, 0f);
	}
}
