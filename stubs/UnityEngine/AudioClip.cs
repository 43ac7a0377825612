// Stand-in for UnityEngine.AudioClip: a sound asset (no samples here, so it lasts 0 seconds).
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public AudioClip() { }

		public float length { get { return 0f; } }
	}
}
