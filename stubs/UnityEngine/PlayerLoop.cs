// Stand-in-only engine core (no Unity type of this name is used by the game): the scene registry, the life cycle
// of MonoBehaviours (Awake/OnEnable/Start/Update/LateUpdate/FixedUpdate/OnDisable/OnDestroy found by reflection),
// coroutines, Invoke timers, deferred Destroy and level loading. The player calls RunFrame once per frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	/// <summary>
	/// RunFrame advances Time and then runs, in this order: fixed steps, Start, Update, Invoke
	/// timers, update-phase coroutines, LateUpdate, a pending level load, end-of-frame coroutines
	/// and due destroys. Life-cycle messages are found by name through reflection, including
	/// non-public methods. An exception in one message is logged and the frame goes on.
	/// </summary>
	public static class PlayerLoop
	{
		class InvokeEntry { public MonoBehaviour owner; public string name; public float due; public float rate; }
		class DestroyEntry { public Object obj; public float due; }
		enum Phase { Update, Fixed, EndOfFrame }

		static readonly List<GameObject> s_objects = new List<GameObject>();
		static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> s_invokes = new List<InvokeEntry>();
		static readonly List<DestroyEntry> s_destroys = new List<DestroyEntry>();
		static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();
		static readonly Dictionary<(Type, string, Type), MethodInfo> s_methods = new Dictionary<(Type, string, Type), MethodInfo>();
		static bool s_inFrame;
		static float s_fixedAccum;
		static string s_pendingLevel;
		static int s_pendingLevelIndex;

		public static bool QuitRequested { get; set; }

		public static List<string> ResourceRoots { get; } = new List<string> { Path.Combine(AppContext.BaseDirectory, "Resources") };

		public static void RunFrame(float deltaTime)
		{
			s_inFrame = true;
			try
			{
				Time.Advance(deltaTime);
				s_fixedAccum += Time.deltaTime;
				// Fixed steps run before Start and only for started behaviours, so a script
				// enabled this frame gets no FixedUpdate until the next frame, unlike Unity, which
				// calls Start before the first FixedUpdate. At most ten steps run per frame, and
				// any backlog stays in s_fixedAccum for later frames.
				for (int steps = 0; s_fixedAccum >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f && steps < 10; steps++)
				{
					s_fixedAccum -= Time.fixedDeltaTime;
					foreach (MonoBehaviour b in Behaviours())
						if (b.m_onEnabled && b.m_started) Call(b, "FixedUpdate");
					RunCoroutines(Phase.Fixed);
				}
				foreach (MonoBehaviour b in Behaviours())
					if (b.m_onEnabled && !b.m_started && !b.m_destroyed) { b.m_started = true; Call(b, "Start"); }
				foreach (MonoBehaviour b in Behaviours())
					if (b.m_onEnabled && b.m_started) Call(b, "Update");
				RunInvokes();
				RunCoroutines(Phase.Update);
				foreach (MonoBehaviour b in Behaviours())
					if (b.m_onEnabled && b.m_started) Call(b, "LateUpdate");
				if (s_pendingLevel != null) DoLoadLevel(s_pendingLevel, s_pendingLevelIndex);
				RunCoroutines(Phase.EndOfFrame);
				// Objects whose Destroy is due are removed only after the end-of-frame coroutines
				// have run, so those coroutines still see them, unlike Unity, which finishes
				// destruction before rendering and so before WaitForEndOfFrame resumes.
				foreach (DestroyEntry d in s_destroys.ToArray())
					if (d.due <= Time.time) { s_destroys.Remove(d); DestroyNow(d.obj); }
			}
			finally { s_inFrame = false; }
		}

		public static void Reset()
		{
			foreach (GameObject go in s_objects.ToArray())
				if ((object)go.transform.m_parent == null) DestroyNow(go);
			s_objects.Clear();
			s_coroutines.Clear();
			s_invokes.Clear();
			s_destroys.Clear();
			s_fixedAccum = 0f;
			s_pendingLevel = null;
			QuitRequested = false;
			Time.Reset();
			Input.Reset();
			Application.ResetState();
			Resources.ClearCache();
		}

		internal static void Register(GameObject go) { s_objects.Add(go); }

		internal static List<GameObject> SceneObjects() { return s_objects; }

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in s_objects.ToArray())
				foreach (Component c in go.m_components)
					if (c is MonoBehaviour && !c.m_destroyed) list.Add((MonoBehaviour)c);
			return list;
		}

		internal static object CreateInstance(Type type)
		{
			try { return Activator.CreateInstance(type, true); }
			catch (MissingMethodException) { }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
			return RuntimeHelpers.GetUninitializedObject(type);
		}

		internal static Type FindType(string name)
		{
			Type found;
			if (s_types.TryGetValue(name, out found)) return found;
			Assembly[] asms = AppDomain.CurrentDomain.GetAssemblies();
			foreach (Assembly a in asms)
			{
				Type t = a.GetType(name, false);
				if (t != null && typeof(Component).IsAssignableFrom(t)) { found = t; break; }
			}
			if (found == null)
				foreach (Assembly a in asms)
				{
					Type[] types;
					try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
					foreach (Type t in types)
						if (t != null && t.Name == name && typeof(Component).IsAssignableFrom(t)) { found = t; break; }
					if (found != null) break;
				}
			if (found != null) s_types[name] = found;
			return found;
		}

		// a method by name on the type or its bases (any visibility): with one parameter fitting value, else none
		internal static MethodInfo FindMethod(Type type, string name, object value)
		{
			Type vt = value == null ? null : value.GetType();
			MethodInfo found;
			if (s_methods.TryGetValue((type, name, vt), out found)) return found;
			for (Type t = type; t != null && found == null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo none = null, one = null;
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name || m.IsGenericMethodDefinition) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 0) none = m;
					else if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) one = m;
				}
				found = value != null ? (one ?? none) : (none ?? one);
			}
			s_methods[(type, name, vt)] = found;
			return found;
		}

		static MethodInfo Message(MonoBehaviour b, string name)
		{
			MethodInfo m = FindMethod(b.GetType(), name, null);
			return m != null && m.GetParameters().Length == 0 ? m : null;
		}

		internal static object Invoke(MonoBehaviour b, MethodInfo m, object value)
		{
			try { return m.Invoke(b, m.GetParameters().Length == 1 ? new object[] { value } : null); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e, b); }
			catch (Exception e) { Debug.LogException(e, b); }
			return null;
		}

		static void Call(MonoBehaviour b, string name)
		{
			if (b.m_destroyed) return;
			MethodInfo m = Message(b, name);
			if (m == null) return;
			IEnumerator e = Invoke(b, m, null) as IEnumerator;
			if (e != null) StartCoroutine(b, e, null);
		}

		internal static bool SendTo(GameObject go, string name, object value)
		{
			bool any = false;
			foreach (Component c in go.m_components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if ((object)b == null || b.m_destroyed) continue;
				MethodInfo m = FindMethod(b.GetType(), name, value);
				if (m == null) continue;
				any = true;
				Invoke(b, m, value);
			}
			return any;
		}

		// brings the component's Awake/OnEnable/OnDisable state in line with its object and enabled flag
		internal static void Refresh(MonoBehaviour b)
		{
			GameObject go = b.m_gameObject;
			bool active = !b.m_destroyed && (object)go != null && go.activeInHierarchy;
			if (active && !b.m_awake) { b.m_awake = true; Call(b, "Awake"); active = !b.m_destroyed && go.activeInHierarchy; }
			bool on = active && b.m_enabled;
			if (on && !b.m_onEnabled) { b.m_onEnabled = true; Call(b, "OnEnable"); }
			else if (!on && b.m_onEnabled) { b.m_onEnabled = false; Call(b, "OnDisable"); }
			if (!active) StopCoroutines(b, null, null);
		}

		internal static void RefreshTree(GameObject root)
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (Transform t in root.GetComponentsInChildren<Transform>(true))
				foreach (Component c in t.gameObject.m_components)
					if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			foreach (MonoBehaviour b in list) Refresh(b);
		}

		internal static void ScheduleDestroy(Object obj, float t)
		{
			s_destroys.Add(new DestroyEntry { obj = obj, due = Time.time + t });
		}

		internal static void DestroyNow(Object o)
		{
			if (o.m_destroyed) return;
			GameObject go = o as GameObject;
			if ((object)go != null) { DestroyGameObject(go); return; }
			if (o is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
			Component c = o as Component;
			if ((object)c != null && c is MonoBehaviour) Kill((MonoBehaviour)c);
			if ((object)c != null && (object)c.m_gameObject != null) c.m_gameObject.m_components.Remove(c);
			o.m_destroyed = true;
		}

		static void Kill(MonoBehaviour b)
		{
			if (b.m_onEnabled) { b.m_onEnabled = false; Call(b, "OnDisable"); }
			if (b.m_awake) Call(b, "OnDestroy");
			StopCoroutines(b, null, null);
			CancelInvoke(b, null);
			b.m_destroyed = true;
		}

		static void DestroyGameObject(GameObject go)
		{
			if (go.m_destroyed) return;
			foreach (Transform child in go.transform.m_children.ToArray()) DestroyGameObject(child.gameObject);
			foreach (Component c in go.m_components.ToArray())
				if (c is MonoBehaviour && c.m_destroyed == false) Kill((MonoBehaviour)c);
			foreach (Component c in go.m_components) c.m_destroyed = true;
			Transform t = go.transform;
			if ((object)t.m_parent != null) { t.m_parent.m_children.Remove(t); t.m_parent = null; }
			s_objects.Remove(go);
			go.m_destroyed = true;
		}

		internal static void LoadLevel(string name, int index)
		{
			if (s_inFrame) { s_pendingLevel = name; s_pendingLevelIndex = index; Application.SetLoading(true); }
			else DoLoadLevel(name, index);
		}

		static void DoLoadLevel(string name, int index)
		{
			s_pendingLevel = null;
			foreach (GameObject go in s_objects.ToArray())
				if (!go.m_destroyed && (object)go.transform.m_parent == null && !go.m_keep) DestroyNow(go);
			foreach (DestroyEntry d in s_destroys.ToArray())
				if (d.obj.m_destroyed) s_destroys.Remove(d);
			Application.SetLevel(name, index);
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.m_destroyed || !b.m_gameObject.activeInHierarchy) continue;
				MethodInfo m = FindMethod(b.GetType(), "OnLevelWasLoaded", index);
				if (m != null) Invoke(b, m, index);
			}
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (routine == null) return null;
			if ((object)owner.m_gameObject == null || !owner.m_gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine(owner, routine, name);
			s_coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			while (!co.m_done)
			{
				if (co.m_stack.Count == 0) { co.m_done = true; break; }
				IEnumerator top = co.m_stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e, co.m_owner); co.m_done = true; break; }
				if (!more) { co.m_stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator) { co.m_stack.Push((IEnumerator)y); continue; }
				co.m_wait = y;
				co.m_resumeFrame = Time.frameCount + 1;
				WaitForSeconds ws = y as WaitForSeconds;
				if (ws != null) co.m_until = Time.time + ws.m_seconds;
				return;
			}
			s_coroutines.Remove(co);
		}

		static bool Ready(Coroutine co, Phase phase)
		{
			object y = co.m_wait;
			if (y is WaitForEndOfFrame) return phase == Phase.EndOfFrame;
			if (y is WaitForFixedUpdate) return phase == Phase.Fixed;
			if (phase != Phase.Update) return false;
			if (y is WaitForSeconds) return Time.time >= co.m_until && Time.frameCount >= co.m_resumeFrame;
			if (y is WWW) return ((WWW)y).isDone;
			if (y is Coroutine) return ((Coroutine)y).m_done;
			if (y is AsyncOperation) return ((AsyncOperation)y).isDone;
			return Time.frameCount >= co.m_resumeFrame;
		}

		static void RunCoroutines(Phase phase)
		{
			foreach (Coroutine co in s_coroutines.ToArray())
			{
				if (co.m_done) continue;
				MonoBehaviour b = co.m_owner;
				if (b.m_destroyed || (object)b.m_gameObject == null || !b.m_gameObject.activeInHierarchy) { co.m_done = true; s_coroutines.Remove(co); continue; }
				if (Ready(co, phase)) Step(co);
			}
		}

		internal static void StopCoroutines(MonoBehaviour owner, string name, IEnumerator routine)
		{
			foreach (Coroutine co in s_coroutines.ToArray())
			{
				if ((object)co.m_owner != owner) continue;
				if (name != null && co.m_name != name) continue;
				if (routine != null && co.m_routine != routine) continue;
				co.m_done = true;
				s_coroutines.Remove(co);
			}
		}

		// ---- Invoke ----
		internal static void AddInvoke(MonoBehaviour owner, string name, float time, float rate)
		{
			s_invokes.Add(new InvokeEntry { owner = owner, name = name, due = Time.time + time, rate = rate });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string name)
		{
			s_invokes.RemoveAll(e => (object)e.owner == owner && (name == null || e.name == name));
		}

		internal static bool IsInvoking(MonoBehaviour owner, string name)
		{
			return s_invokes.Exists(e => (object)e.owner == owner && e.name == name);
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry e in s_invokes.ToArray())
			{
				if (!s_invokes.Contains(e) || Time.time < e.due) continue;
				if (e.owner.m_destroyed) { s_invokes.Remove(e); continue; }
				if (e.rate >= 0f) e.due = e.rate > 0f ? e.due + e.rate : Time.time + Time.deltaTime;
				else s_invokes.Remove(e);
				MethodInfo m = Message(e.owner, e.name);
				if (m == null) Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.name + " couldn't be called.");
				else Invoke(e.owner, m, null);
			}
		}
	}
}
