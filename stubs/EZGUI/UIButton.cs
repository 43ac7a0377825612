// Stand-in for EZ GUI: UIButton. A tap (Tap(), stand-in only: touch is the engine's) calls the value-changed
// delegate, then methodToInvoke on scriptWithMethodToInvoke with the button as argument (see EZInvoke).
using UnityEngine;

public class UIButton : AutoSpriteControlBase
{
	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvoke = "";
	public POINTER_INFO.INPUT_EVENT whenToInvoke = POINTER_INFO.INPUT_EVENT.TAP;
	public float delay;

	// A press and release on the button (both PRESS and TAP invokers fire on a full tap).
	public virtual void Tap()
	{
		if (!controlIsEnabled)
			return;
		ValueChanged();
		EZInvoke.Call(scriptWithMethodToInvoke, methodToInvoke, this, delay);
	}
}
