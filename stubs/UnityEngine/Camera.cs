// Stand-in for UnityEngine.Camera: a camera component with plain perspective/orthographic projections
// between screen pixels (Screen.width x Screen.height) and the world; nothing is rendered.
using System;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		float m_fieldOfView = 60f;
		internal float nearClipPlane = 0.3f;
		internal float orthographicSize = 5f;

		public float fieldOfView { get { return m_fieldOfView; } set { m_fieldOfView = value; } }
		public float fov { get { return m_fieldOfView; } set { m_fieldOfView = value; } }
		public float farClipPlane { get; set; } = 1000f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public bool orthographic { get; set; }
		public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);

		// the enabled camera on an active object tagged or named "MainCamera" (or "Main Camera"), else any enabled camera
		public static Camera main
		{
			get
			{
				Camera any = null;
				foreach (Object o in FindObjectsOfType(typeof(Camera)))
				{
					Camera c = (Camera)o;
					if (!c.enabled) continue;
					GameObject go = c.gameObject;
					if (go.tag == "MainCamera" || go.name == "MainCamera" || go.name == "Main Camera") return c;
					if (any == null) any = c;
				}
				return any;
			}
		}

		float Aspect { get { return Screen.height > 0 ? (float)Screen.width / Screen.height : 1f; } }

		// half width/height of the view at the given distance in front of the camera
		void HalfSize(float distance, out float halfW, out float halfH)
		{
			halfH = orthographic ? orthographicSize : (float)Math.Tan(m_fieldOfView * Math.PI / 360.0) * distance;
			halfW = halfH * Aspect;
		}

		// position.z is the distance in front of the camera
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float hw, hh;
			HalfSize(position.z, out hw, out hh);
			var local = new Vector3((2f * position.x / Screen.width - 1f) * hw, (2f * position.y / Screen.height - 1f) * hh, position.z);
			return transform.position + transform.rotation * local;
		}

		// screen pixels, z = distance in front of the camera
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float hw, hh;
			HalfSize(local.z, out hw, out hh);
			return new Vector3((local.x / hw + 1f) * 0.5f * Screen.width, (local.y / hh + 1f) * 0.5f * Screen.height, local.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 near = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			Vector3 far = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane + 1f));
			return new Ray(near, far - near);
		}
	}
}
