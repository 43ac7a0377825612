// Stand-in for Unity's ExecuteInEditMode attribute: lets a script run in the editor (no effect here).
namespace UnityEngine
{
	[System.AttributeUsage(System.AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : System.Attribute
	{
	}
}
