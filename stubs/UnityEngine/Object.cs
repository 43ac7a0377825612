// Stand-in for Unity's UnityEngine.Object: base of every engine object, with Unity's null rule
// (a destroyed object equals null), Destroy/Instantiate (a real copy)/DontDestroyOnLoad and scene look-ups.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	/// <summary>
	/// A destroyed object compares equal to null. Instantiate rebuilds a GameObject's whole
	/// hierarchy first and then copies the component fields, so references that point into the
	/// copied hierarchy are remapped to their clones.
	/// </summary>
	public class Object
	{
		static int s_nextId;
		int m_id;
		string m_name;
		internal bool m_destroyed;

		public string name
		{
			get { Component c = this as Component; return c != null && c.m_gameObject != null ? c.m_gameObject.name : m_name; }
			set { Component c = this as Component; if (c != null && c.m_gameObject != null) c.m_gameObject.name = value; else m_name = value; }
		}

		public HideFlags hideFlags { get; set; }

		public int GetInstanceID()
		{
			if (m_id == 0) m_id = Interlocked.Increment(ref s_nextId);
			return m_id;
		}

		public override bool Equals(object o)
		{
			if (o != null && !(o is Object)) return false;
			return this == (Object)o;
		}

		public override int GetHashCode() { return GetInstanceID(); }

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		static bool IsNull(Object o) { return (object)o == null || o.m_destroyed; }

		public static bool operator ==(Object x, Object y)
		{
			bool xn = IsNull(x), yn = IsNull(y);
			if (xn || yn) return xn && yn;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public static implicit operator bool(Object exists) { return !IsNull(exists); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if ((object)obj == null) return;
			PlayerLoop.ScheduleDestroy(obj, t);
		}

		public static void DestroyImmediate(Object obj)
		{
			if ((object)obj == null) return;
			PlayerLoop.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if ((object)go == null && target is Component) go = ((Component)target).m_gameObject;
			if ((object)go != null) go.transform.root.gameObject.m_keep = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in PlayerLoop.SceneObjects())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.m_components.ToArray())
					if (type.IsInstanceOfType(c)) found.Add(c);
			}
			return found.ToArray();
		}

		public static Object Instantiate(Object original)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			Component comp = original as Component;
			GameObject go = original as GameObject;
			if ((object)comp != null) go = comp.m_gameObject;
			if ((object)go == null)
			{
				// Anything that is neither a GameObject nor a component, such as a Material, gets
				// a shallow copy here. Its reference fields, like a material's property
				// dictionary, stay shared with the original, unlike Unity, which makes an
				// independent copy.
				Object copy = (Object)original.MemberwiseClone();
				copy.m_id = 0;
				copy.m_name = original.m_name + "(Clone)";
				return copy;
			}
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject clone = CloneHierarchy(go, null, map);
			clone.name = go.name + "(Clone)";
			foreach (KeyValuePair<object, object> kv in map)
				if (kv.Key is Component && !(kv.Key is Transform)) CopyFields((Component)kv.Key, (Component)kv.Value, map);
			PlayerLoop.RefreshTree(clone);
			return (object)comp != null ? (Object)map[comp] : clone;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object o = Instantiate(original);
			Transform t = o is GameObject ? ((GameObject)o).transform : o is Component ? ((Component)o).transform : null;
			if ((object)t != null) { t.position = position; t.rotation = rotation; }
			return o;
		}

		static GameObject CloneHierarchy(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			GameObject dst = new GameObject(src.name, true);
			dst.m_activeSelf = src.m_activeSelf;
			dst.layer = src.layer;
			dst.tag = src.tag;
			dst.hideFlags = src.hideFlags;
			map[src] = dst;
			Transform st = src.transform, dt = dst.transform;
			map[st] = dt;
			if ((object)parent != null) { dt.m_parent = parent; parent.m_children.Add(dt); }
			dt.m_localPosition = st.m_localPosition;
			dt.m_localRotation = st.m_localRotation;
			dt.m_localScale = st.m_localScale;
			foreach (Component c in src.m_components)
			{
				if (c is Transform) continue;
				Component n = PlayerLoop.CreateInstance(c.GetType()) as Component;
				n.m_gameObject = dst;
				dst.m_components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in st.m_children.ToArray())
				CloneHierarchy(child.gameObject, dt, map);
			return dst;
		}

		static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
		{
			if (src is Behaviour) ((Behaviour)dst).m_enabled = ((Behaviour)src).m_enabled;
			// Every instance field of the script's own classes is copied, private and
			// non-serialized ones too, unlike Unity, which copies only serialized fields. Plain
			// class instances that are not mapped, arrays or lists stay shared rather than
			// deep-copied.
			for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(dst, Remap(f.GetValue(src), map));
		}

		static object Remap(object v, Dictionary<object, object> map)
		{
			if (v == null) return null;
			object m;
			if (map.TryGetValue(v, out m)) return m;
			Array arr = v as Array;
			if (arr != null)
			{
				Array copy = (Array)arr.Clone();
				if (!arr.GetType().GetElementType().IsValueType)
					for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			if (v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(v.GetType());
				foreach (object item in (IList)v) list.Add(Remap(item, map));
				return list;
			}
			return v;
		}
	}
}
