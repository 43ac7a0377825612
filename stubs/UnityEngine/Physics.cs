// Stand-in for UnityEngine.Physics: there is no physics scene, so every ray hits nothing.
namespace UnityEngine
{
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = new RaycastHit(); return false; }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { return Raycast(ray, out hitInfo); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask) { return Raycast(ray, out hitInfo); }
		public static RaycastHit[] RaycastAll(Ray ray, float distance) { return new RaycastHit[0]; }
	}
}
