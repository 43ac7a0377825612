// Stand-in for UnityEngine.Texture: an image asset with a size in pixels.
namespace UnityEngine
{
	public class Texture : Object
	{
		internal int m_width, m_height;

		public int width { get { return m_width; } }
		public int height { get { return m_height; } }
	}
}
