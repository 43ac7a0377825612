// Stand-in for Unity's AsyncOperation: an operation a coroutine can wait on; the stand-in's operations end at once.
namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; } = true;
		public float progress { get { return isDone ? 1f : 0f; } }
	}
}
