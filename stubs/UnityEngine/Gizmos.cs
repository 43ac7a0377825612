// Stand-in for UnityEngine.Gizmos: editor-only drawing, nothing to draw in the player.
namespace UnityEngine
{
	public static class Gizmos
	{
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}
}
