// Stand-in for Unity's SerializeField attribute: marks a private field as saved with the object (no effect here).
namespace UnityEngine
{
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public sealed class SerializeField : System.Attribute
	{
	}
}
