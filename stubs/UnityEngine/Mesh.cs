// Stand-in for UnityEngine.Mesh: geometry (the stand-in carries none, so combining meshes gives an empty mesh).
namespace UnityEngine
{
	public sealed class Mesh : Object
	{
		public Mesh() { }

		public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices) { }
	}
}
