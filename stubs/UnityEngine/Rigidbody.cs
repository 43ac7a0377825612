// Stand-in for UnityEngine.Rigidbody: a physics body (no simulation here; it only keeps its state).
namespace UnityEngine
{
	public sealed class Rigidbody : Component
	{
		public bool isKinematic { get; set; }
	}
}
