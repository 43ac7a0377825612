// Stand-in for UnityEngine.Material: a shader with named properties (colours, textures, offsets, vectors, floats).
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Properties live in one dictionary keyed by name, so HasProperty is true only for names set
	/// here or by the blank constructor, unlike Unity, which asks the material's shader.
	/// </summary>
	public class Material : Object
	{
		readonly Dictionary<string, object> m_props = new Dictionary<string, object>();

		// a blank material: the default shader's colour and main texture
		internal Material()
		{
			name = "Default-Diffuse";
			shader = Shader.Find("Diffuse");
			m_props["_Color"] = Color.white;
			m_props["_MainTex"] = null;
		}

		public Material(Material source)
		{
			name = source.name;
			shader = source.shader;
			m_props = new Dictionary<string, object>(source.m_props);
		}

		public Shader shader { get; set; }

		public Color color { get { return Get("_Color", Color.white); } set { m_props["_Color"] = value; } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { m_props["_MainTex"] = value; } }

		T Get<T>(string key, T fallback) { object v; return m_props.TryGetValue(key, out v) && v is T ? (T)v : fallback; }

		public bool HasProperty(string propertyName) { return m_props.ContainsKey(propertyName); }

		public void SetFloat(string propertyName, float value) { m_props[propertyName] = value; }
		public void SetVector(string propertyName, Vector4 vector) { m_props[propertyName] = vector; }
		public Vector4 GetVector(string propertyName) { return Get(propertyName, new Vector4()); }
		public void SetTexture(string propertyName, Texture texture) { m_props[propertyName] = texture; }
		public Texture GetTexture(string propertyName) { return Get<Texture>(propertyName, null); }
		public void SetTextureOffset(string propertyName, Vector2 offset) { m_props[propertyName + "_ST.offset"] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { return Get(propertyName + "_ST.offset", new Vector2(0f, 0f)); }
	}
}
