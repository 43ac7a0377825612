// Stand-in for UnityEngine.Input: this machine has no touch screen, mouse or keyboard for the game,
// so nothing is ever pressed or touched.
namespace UnityEngine
{
	public enum IMECompositionMode { Auto = 0, On = 1, Off = 2 }

	public static class Input
	{
		public static IMECompositionMode imeCompositionMode { get; set; }
		public static int touchCount { get { return 0; } }
		public static Touch[] touches { get { return new Touch[0]; } }
		public static Vector3 mousePosition { get { return Vector3.zero; } }

		public static bool GetKeyDown(KeyCode key) { return false; }
		public static bool GetMouseButton(int button) { return false; }
		public static bool GetMouseButtonDown(int button) { return false; }
		public static bool GetMouseButtonUp(int button) { return false; }
		// for the project's GameInput wrapper (GetAxis("Mouse X") ...): no movement
		public static float GetAxis(string axisName) { return 0f; }
	}
}
