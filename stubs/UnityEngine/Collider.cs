// Stand-in for UnityEngine.Collider: a shape for physics hits (there is no physics here; it only keeps its state).
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}
}
