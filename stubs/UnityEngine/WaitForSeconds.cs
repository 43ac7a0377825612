// Stand-in for Unity's WaitForSeconds: a coroutine yielding it resumes once that much game time has passed.
namespace UnityEngine
{
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_seconds;

		public WaitForSeconds(float seconds) { m_seconds = seconds; }
	}
}
