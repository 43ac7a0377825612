// Stand-in for Unity's Transform: position, rotation and scale of a GameObject in a real parent/child hierarchy
// (world values composed through the parents), child look-up by name or path, enumeration of children.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform m_parent;
		internal readonly List<Transform> m_children = new List<Transform>();
		internal Vector3 m_localPosition = Vector3.zero;
		internal Quaternion m_localRotation = Quaternion.identity;
		internal Vector3 m_localScale = Vector3.one;

		public Transform parent
		{
			get { return m_parent; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform parent) { SetParent(parent, true); }

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if ((object)parent == m_parent) return;
			for (Transform p = parent; (object)p != null; p = p.m_parent)
				if ((object)p == this) { Debug.LogError("Cannot make a transform a child of itself."); return; }
			Vector3 pos = position, scale = lossyScale;
			Quaternion rot = rotation;
			if ((object)m_parent != null) m_parent.m_children.Remove(this);
			m_parent = parent;
			if ((object)parent != null) parent.m_children.Add(this);
			if (worldPositionStays)
			{
				position = pos;
				rotation = rot;
				Vector3 ps = (object)parent == null ? Vector3.one : parent.lossyScale;
				m_localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
			if ((object)m_gameObject != null) PlayerLoop.RefreshTree(m_gameObject);
		}

		static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

		public Transform root
		{
			get { Transform t = this; while ((object)t.m_parent != null) t = t.m_parent; return t; }
		}

		/// <summary>
		/// An index out of range throws the list's ArgumentOutOfRangeException here, where Unity
		/// throws a UnityException instead.
		/// </summary>
		public Transform GetChild(int index) { return m_children[index]; }

		public IEnumerator GetEnumerator() { return m_children.ToArray().GetEnumerator(); }

		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in t.m_children)
					if (c.gameObject.name == part) { next = c; break; }
				if ((object)next == null) return null;
				t = next;
			}
			return t;
		}

		public Transform FindChild(string name) { return Find(name); }

		public Vector3 localPosition { get { return m_localPosition; } set { m_localPosition = value; } }
		public Quaternion localRotation { get { return m_localRotation; } set { m_localRotation = value; } }
		public Vector3 localScale { get { return m_localScale; } set { m_localScale = value; } }

		public Vector3 position
		{
			get { return (object)m_parent == null ? m_localPosition : m_parent.TransformPoint(m_localPosition); }
			set { m_localPosition = (object)m_parent == null ? value : m_parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return (object)m_parent == null ? m_localRotation : m_parent.rotation * m_localRotation; }
			set { m_localRotation = (object)m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return m_localRotation.eulerAngles; } set { m_localRotation = Quaternion.Euler(value); } }

		public Vector3 lossyScale
		{
			get
			{
				// Multiplies local scales along the parent chain and ignores every rotation; Unity
				// derives lossyScale from the world matrix, so a rotated child under a
				// non-uniformly scaled parent gets other values there.
				Vector3 s = m_localScale;
				for (Transform p = m_parent; (object)p != null; p = p.m_parent)
					s = new Vector3(s.x * p.m_localScale.x, s.y * p.m_localScale.y, s.z * p.m_localScale.z);
				return s;
			}
		}

		public Vector3 forward { get { return rotation * new Vector3(0f, 0f, 1f); } }
		public Vector3 right { get { return rotation * new Vector3(1f, 0f, 0f); } }
		public Vector3 up { get { return rotation * new Vector3(0f, 1f, 0f); } }

		public Matrix4x4 localToWorldMatrix
		{
			get
			{
				Matrix4x4 m = Matrix4x4.TRS(m_localPosition, m_localRotation, m_localScale);
				return (object)m_parent == null ? m : m_parent.localToWorldMatrix * m;
			}
		}

		public Vector3 TransformPoint(Vector3 position)
		{
			Vector3 p = m_localRotation * new Vector3(position.x * m_localScale.x, position.y * m_localScale.y, position.z * m_localScale.z) + m_localPosition;
			return (object)m_parent == null ? p : m_parent.TransformPoint(p);
		}

		public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }

		public Vector3 InverseTransformPoint(Vector3 position)
		{
			Vector3 p = (object)m_parent == null ? position : m_parent.InverseTransformPoint(position);
			p = Quaternion.Inverse(m_localRotation) * (p - m_localPosition);
			return new Vector3(Div(p.x, m_localScale.x), Div(p.y, m_localScale.y), Div(p.z, m_localScale.z));
		}

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public void Translate(Vector3 translation) { position = position + TransformDirection(translation); }

		public void Rotate(float xAngle, float yAngle, float zAngle) { m_localRotation = m_localRotation * Quaternion.Euler(xAngle, yAngle, zAngle); }

		public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z); }

		public void LookAt(Transform target) { LookAt(target.position); }

		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, new Vector3(0f, 1f, 0f)); }

		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 d = worldPosition - position;
			if (d.magnitude > 0f) rotation = Quaternion.LookRotation(d, worldUp);
		}
	}
}
