// Stand-in for UnityEngine.jvalue: one JNI call argument (here it keeps the C# value it was made from).
namespace UnityEngine
{
	public struct jvalue
	{
		internal object value;
	}
}
