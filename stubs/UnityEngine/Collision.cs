// Stand-in for UnityEngine.Collision: what OnCollisionEnter receives (no physics here, so never sent by the stand-in).
namespace UnityEngine
{
	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}
}
