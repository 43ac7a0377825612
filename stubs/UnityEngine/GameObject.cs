// Stand-in for Unity's GameObject: a scene object holding components, kept in the stand-in's scene registry
// (PlayerLoop), with look-up by name/tag, activation and messages by name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_components = new List<Component>();
		internal bool m_activeSelf = true;
		internal bool m_inScene;
		internal bool m_keep;
		Transform m_transform;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			m_inScene = inScene;
			m_transform = new Transform();
			m_transform.m_gameObject = this;
			m_components.Add(m_transform);
			if (inScene) PlayerLoop.Register(this);
		}

		public Transform transform { get { return m_transform; } }
		public GameObject gameObject { get { return this; } }
		/// <summary>
		/// Any int is kept here, while Unity accepts only layers 0 to 31 and logs an error for
		/// others.
		/// </summary>
		public int layer { get; set; }
		/// <summary>
		/// Any string is accepted here, while Unity throws when a tag is set that is not defined in
		/// the project's tags.
		/// </summary>
		public string tag { get; set; } = "Untagged";

		public bool activeSelf { get { return m_activeSelf; } }

		public bool activeInHierarchy
		{
			get
			{
				if (m_destroyed || !m_inScene || !m_activeSelf) return false;
				Transform p = m_transform.m_parent;
				return (object)p == null || p.gameObject.activeInHierarchy;
			}
		}

		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (m_activeSelf == value) return;
			m_activeSelf = value;
			PlayerLoop.RefreshTree(this);
		}

		public void SetActiveRecursively(bool state)
		{
			SetAll(m_transform, state);
			PlayerLoop.RefreshTree(this);
		}

		static void SetAll(Transform t, bool state)
		{
			t.gameObject.m_activeSelf = state;
			foreach (Transform c in t.m_children) SetAll(c, state);
		}

		public bool CompareTag(string tag) { return this.tag == tag; }

		public static GameObject Find(string name)
		{
			if (name == null) return null;
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject go in PlayerLoop.SceneObjects())
			{
				if (!go.activeInHierarchy || go.name != parts[parts.Length - 1]) continue;
				Transform t = go.m_transform;
				bool ok = true;
				for (int i = parts.Length - 2; i >= 0 && ok; i--)
				{
					t = t.m_parent;
					ok = (object)t != null && t.gameObject.name == parts[i];
				}
				if (ok && name.StartsWith("/") && (object)t.m_parent != null) ok = false;
				if (ok) return go;
			}
			return null;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type componentType)
		{
			if (componentType == typeof(Transform)) return m_transform;
			Component c = (Component)PlayerLoop.CreateInstance(componentType);
			c.m_gameObject = this;
			m_components.Add(c);
			if (c is MonoBehaviour) PlayerLoop.Refresh((MonoBehaviour)c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_components)
				if (type.IsInstanceOfType(c) && !c.m_destroyed) return c;
			return null;
		}

		public Component GetComponent(string type)
		{
			Type t = PlayerLoop.FindType(type);
			return t == null ? null : GetComponent(t);
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component c in m_components)
				if (c is T && !c.m_destroyed) found.Add((T)c);
			return found.ToArray();
		}

		public T GetComponentInChildren<T>() where T : Component { return (T)GetComponentInChildren(typeof(T)); }

		public Component GetComponentInChildren(Type type)
		{
			Component[] all = GetComponentsInChildren(type, false);
			return all.Length > 0 ? all[0] : null;
		}

		public T[] GetComponentsInChildren<T>() where T : Component { return GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			Component[] all = GetComponentsInChildren(typeof(T), includeInactive);
			T[] r = new T[all.Length];
			Array.Copy(all, r, all.Length);
			return r;
		}

		public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }

		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			List<Component> found = new List<Component>();
			Collect(m_transform, type, includeInactive, found);
			return found.ToArray();
		}

		static void Collect(Transform t, Type type, bool includeInactive, List<Component> found)
		{
			GameObject go = t.gameObject;
			if (!includeInactive && !go.activeInHierarchy) return;
			foreach (Component c in go.m_components)
				if (type.IsInstanceOfType(c) && !c.m_destroyed) found.Add(c);
			foreach (Transform child in t.m_children) Collect(child, type, includeInactive, found);
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!PlayerLoop.SendTo(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void SendMessageUpwards(string methodName) { SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver); }

		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
		{
			bool any = false;
			for (Transform t = m_transform; (object)t != null; t = t.m_parent)
				any |= PlayerLoop.SendTo(t.gameObject, methodName, value);
			if (!any && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }

		public void BroadcastMessage(string methodName, object value, SendMessageOptions options)
		{
			bool any = false;
			foreach (Transform t in GetComponentsInChildren<Transform>())
				any |= PlayerLoop.SendTo(t.gameObject, methodName, value);
			if (!any && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
	}
}
