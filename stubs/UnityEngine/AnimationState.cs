// Stand-in for UnityEngine.AnimationState: the play settings of one clip on an Animation.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum AnimationBlendMode { Blend = 0, Additive = 1 }

	public sealed class AnimationState
	{
		/// <summary>
		/// Only collected. Nothing reads it, so no bones are limited here, unlike Unity.
		/// </summary>
		readonly List<Transform> m_mixing = new List<Transform>();

		internal AnimationState(string name, WrapMode wrapMode)
		{
			this.name = name;
			this.wrapMode = wrapMode;
			clip = new AnimationClip();
			clip.name = name;
		}

		internal string name { get; private set; }
		public AnimationClip clip { get; private set; }
		public bool enabled { get; set; }
		public int layer { get; set; }
		public WrapMode wrapMode { get; set; }
		public AnimationBlendMode blendMode { get; set; }
		public float speed { get; set; } = 1f;
		public float weight { get; set; }
		float m_time, m_normalizedTime;
		// as in Unity, time and normalizedTime (time / length) set each other; a clip without length stays at 0 s
		public float time { get { return m_time; } set { m_time = value; m_normalizedTime = length > 0f ? value / length : 0f; } }
		public float length { get { return clip.length; } }
		public float normalizedTime { get { return m_normalizedTime; } set { m_normalizedTime = value; m_time = value * length; } }

		// the bones this state is limited to
		public void AddMixingTransform(Transform mix) { m_mixing.Add(mix); }

		internal void Stop() { enabled = false; time = 0f; }
	}
}
