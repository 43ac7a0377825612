// Stand-in for EZ GUI: the transition settings of a panel (EZTransitionList > EZTransition > AnimParams).
// Animation playback is the engine's: the settings are only kept.
using UnityEngine;

public class AnimParams
{
	public Vector3 vec;
}

public class EZTransition
{
	public AnimParams[] animParams = new AnimParams[] { new AnimParams() };
}

public class EZTransitionList
{
	public EZTransition[] list;

	public EZTransitionList(params EZTransition[] list)
	{
		this.list = list;
	}
}
