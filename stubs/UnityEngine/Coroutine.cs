// Stand-in for Unity's Coroutine: a running coroutine (the stack of nested iterators, what it waits on), as
// returned by StartCoroutine; yielding it waits until it ends.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour m_owner;
		internal readonly IEnumerator m_routine;
		internal readonly string m_name;
		internal readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
		internal object m_wait;
		internal int m_resumeFrame;
		internal float m_until;
		internal bool m_done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			m_owner = owner;
			m_routine = routine;
			m_name = name;
			m_stack.Push(routine);
		}
	}
}
