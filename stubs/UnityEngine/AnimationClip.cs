// Stand-in for UnityEngine.AnimationClip: a clip (no keyframes here, so its length is 0) with its events.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class AnimationClip : Object
	{
		/// <summary>
		/// Only kept; never fired here, unlike Unity.
		/// </summary>
		readonly List<AnimationEvent> m_events = new List<AnimationEvent>();

		internal float length { get { return 0f; } }

		public void AddEvent(AnimationEvent evt) { m_events.Add(evt); }
	}
}
