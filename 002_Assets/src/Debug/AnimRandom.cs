using UnityEngine;

/// <summary>
/// Plain data holder for an animation name, a float range and a time point.
/// </summary>
public class AnimRandom
{
		public string Name;
		public float Max;
		public float Min;
		public float TimePoint;
}
