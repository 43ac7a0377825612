// Stand-in for UnityEngine.GUI (immediate-mode GUI in OnGUI): nothing is drawn and nobody clicks.
namespace UnityEngine
{
	public static class GUI
	{
		/// <summary>
		/// Never reports a click, unlike Unity, where Button returns true on the frame it is
		/// clicked.
		/// </summary>
		public static bool Button(Rect position, string text) { return false; }
	}
}
