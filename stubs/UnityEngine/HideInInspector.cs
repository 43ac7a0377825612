// Stand-in for Unity's HideInInspector attribute: hides a field from the editor (no effect here).
namespace UnityEngine
{
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public sealed class HideInInspector : System.Attribute
	{
	}
}
