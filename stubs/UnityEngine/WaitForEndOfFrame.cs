// Stand-in for Unity's WaitForEndOfFrame: a coroutine yielding it resumes at the end of the frame.
namespace UnityEngine
{
	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}
}
