// Stand-in for Unity's WaitForFixedUpdate: a coroutine yielding it resumes after the next fixed step.
namespace UnityEngine
{
	public sealed class WaitForFixedUpdate : YieldInstruction
	{
	}
}
