// Stand-in for UnityEngine.RaycastHit: what a ray hit (there is no physics here, so no hit is ever filled in).
namespace UnityEngine
{
	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider != null ? collider.transform : null; } }
		public Vector3 point { get; internal set; }
		public float distance { get; set; }
	}
}
