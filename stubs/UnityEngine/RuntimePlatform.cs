// Stand-in for Unity's RuntimePlatform: the platforms the game compares with, and the desktop player it runs as here.
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor,
		WindowsWebPlayer,
		WindowsEditor,
		IPhonePlayer,
		Android,
		LinuxPlayer
	}
}
