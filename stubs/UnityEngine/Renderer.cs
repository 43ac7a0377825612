// Stand-in for UnityEngine.Renderer: holds the materials an object would be drawn with (nothing is drawn).
// As in the engine, reading material/materials gives this renderer its own copies of the shared materials.
using System;

namespace UnityEngine
{
	public class Renderer : Component
	{
		Material[] m_materials;
		bool m_instanced;

		public bool enabled { get; set; } = true;

		// a renderer without assets carries one blank material
		Material[] Shared { get { if (m_materials == null) m_materials = new Material[] { new Material() }; return m_materials; } }

		Material[] Instanced
		{
			get
			{
				if (!m_instanced)
				{
					m_materials = Array.ConvertAll(Shared, m => m == null ? null : new Material(m));
					m_instanced = true;
				}
				return m_materials;
			}
		}

		public Material sharedMaterial
		{
			get { return Shared.Length > 0 ? Shared[0] : null; }
			set { m_materials = new Material[] { value }; m_instanced = false; }
		}

		public Material[] sharedMaterials { get { return (Material[])Shared.Clone(); } }

		public Material material
		{
			get { return Instanced.Length > 0 ? Instanced[0] : null; }
			set { m_materials = new Material[] { value }; m_instanced = true; }
		}

		public Material[] materials
		{
			get { return (Material[])Instanced.Clone(); }
			set { m_materials = (Material[])value.Clone(); m_instanced = false; }
		}
	}
}
