// Stand-in for Unity's SendMessageOptions: whether a message without a receiver is an error.
namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}
}
