// Stand-in for UnityEngine.AudioSource: a sound player. This machine plays no sound: the source keeps its settings
// and Play/Stop have nothing to start or stop.
namespace UnityEngine
{
	public enum AudioRolloffMode { Logarithmic = 0 }

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool playOnAwake { get; set; } = true;
		public bool ignoreListenerVolume { get; set; }
		public AudioRolloffMode rolloffMode { get; set; }

		public void Play() { }
		public void Stop() { }
	}
}
