// Stand-in for Unity's MonoBehaviour: base of game scripts; coroutines and Invoke/InvokeRepeating,
// all run by the stand-in's frame loop (PlayerLoop).
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool m_awake, m_started, m_onEnabled;

		public Coroutine StartCoroutine(IEnumerator routine) { return PlayerLoop.StartCoroutine(this, routine, null); }

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = PlayerLoop.FindMethod(GetType(), methodName, value);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			IEnumerator e = m.Invoke(this, m.GetParameters().Length == 1 ? new object[] { value } : null) as IEnumerator;
			return e == null ? null : PlayerLoop.StartCoroutine(this, e, methodName);
		}

		public void StopCoroutine(string methodName) { PlayerLoop.StopCoroutines(this, methodName, null); }
		public void StopCoroutine(IEnumerator routine) { PlayerLoop.StopCoroutines(this, null, routine); }
		public void Invoke(string methodName, float time) { PlayerLoop.AddInvoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { PlayerLoop.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { PlayerLoop.CancelInvoke(this, null); }
		public void CancelInvoke(string methodName) { PlayerLoop.CancelInvoke(this, methodName); }
		public bool IsInvoking(string methodName) { return PlayerLoop.IsInvoking(this, methodName); }

	}
}
