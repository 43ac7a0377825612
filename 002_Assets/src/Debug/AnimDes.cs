/*
 * Plain data holder pairing an animation name with an integer loop value.
 */
using UnityEngine;

public class AnimDes
{
		public string Name;
		public int LoopTime;
}
