// Stand-in for UnityEngine.AnimationEvent: a function to call by name at a time in a clip.
namespace UnityEngine
{
	public sealed class AnimationEvent
	{
		public AnimationEvent() { }

		public string functionName { get; set; }
		public float time { get; set; }
		public Object objectReferenceParameter { get; set; }
	}
}
