// Stand-in for UnityEngine.SkinnedMeshRenderer: a renderer of a mesh bent by bones.
namespace UnityEngine
{
	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh { get; set; }
		public Transform[] bones { get; set; } = new Transform[0];
		public bool updateWhenOffscreen { get; set; }
	}
}
