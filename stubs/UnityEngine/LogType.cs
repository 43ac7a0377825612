// Stand-in for Unity's LogType: the kind of a log message handed to Application's log callback.
namespace UnityEngine
{
	public enum LogType
	{
		Error,
		Assert,
		Warning,
		Log,
		Exception
	}
}
