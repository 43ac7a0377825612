// Stand-in for UnityEngine.AudioListener: the ears of the scene; only the master volume is used.
namespace UnityEngine
{
	public sealed class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
	}
}
