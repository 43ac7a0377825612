// Stand-in for UnityEngine.Animation (legacy): plays clips by name. There is no animation data or playback here:
// a state exists for any name asked, and playing is recorded (IsPlaying(name) holds from Play/CrossFade until Stop
// or until another clip replaces it in the same layer, or in all layers with PlayMode.StopAll).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Loop = 2, ClampForever = 8 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum QueueMode { PlayNow = 4 }

	public sealed class Animation : Behaviour
	{
		Dictionary<string, AnimationState> m_states;
		int m_statesOf;   // instance id of the owner: a copy made by Instantiate starts with its own, fresh states

		Dictionary<string, AnimationState> States
		{
			get
			{
				if (m_states == null || m_statesOf != GetInstanceID()) { m_states = new Dictionary<string, AnimationState>(); m_statesOf = GetInstanceID(); }
				return m_states;
			}
		}

		public WrapMode wrapMode { get; set; }

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!States.TryGetValue(name, out s)) { s = new AnimationState(name, wrapMode); States[name] = s; }
				return s;
			}
		}

		public bool isPlaying
		{
			get { foreach (AnimationState s in States.Values) if (s.enabled) return true; return false; }
		}

		public bool IsPlaying(string name)
		{
			AnimationState s;
			return name != null && States.TryGetValue(name, out s) && s.enabled;
		}

		// no default clip is set on this stand-in's animations
		public bool Play() { return false; }
		public bool Play(PlayMode mode) { return false; }

		public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }

		public bool Play(string animation, PlayMode mode)
		{
			AnimationState target = this[animation];
			foreach (AnimationState s in States.Values)
				if (s != target && (mode == PlayMode.StopAll || s.layer == target.layer)) s.Stop();
			if (!target.enabled) target.time = 0f;
			target.enabled = true;
			return true;
		}

		// no blending without playback: a cross-fade switches at once
		public void CrossFade(string animation) { Play(animation, PlayMode.StopSameLayer); }
		public void CrossFade(string animation, float fadeLength) { Play(animation, PlayMode.StopSameLayer); }
		public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation, mode); }

		public AnimationState CrossFadeQueued(string animation, float fadeLength, QueueMode queue)
		{
			Play(animation, PlayMode.StopSameLayer);
			return this[animation];
		}

		public void Stop() { foreach (AnimationState s in States.Values) s.Stop(); }

		public void Stop(string name)
		{
			AnimationState s;
			if (name != null && States.TryGetValue(name, out s)) s.Stop();
		}

		// would pose the object at the states' current times: nothing to pose here
		public void Sample() { }
	}
}
