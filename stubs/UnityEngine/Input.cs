// Stand-in for UnityEngine.Input: this machine has no touch screen or keyboard for the game, so nothing is touched
// or typed. The mouse is the caller's (a test, a try), as a screen would have it: it sets mousePosition and presses
// or lets go a button (SetMouseButton); the press or release is seen in the next frame that PlayerLoop.RunFrame runs.
namespace UnityEngine
{
	public enum IMECompositionMode { Auto = 0, On = 1, Off = 2 }

	public static class Input
	{
		static readonly bool[] s_buttons = new bool[3];
		static readonly int[] s_changedFrame = { -1, -1, -1 };

		public static IMECompositionMode imeCompositionMode { get; set; }
		public static int touchCount { get { return 0; } }
		public static Touch[] touches { get { return new Touch[0]; } }
		public static Vector3 mousePosition { get; set; }

		public static void SetMouseButton(int button, bool pressed)
		{
			s_buttons[button] = pressed;
			s_changedFrame[button] = Time.frameCount + 1;
		}

		public static bool GetKeyDown(KeyCode key) { return false; }
		public static bool GetMouseButton(int button) { return s_buttons[button]; }
		public static bool GetMouseButtonDown(int button) { return s_buttons[button] && s_changedFrame[button] == Time.frameCount; }
		public static bool GetMouseButtonUp(int button) { return !s_buttons[button] && s_changedFrame[button] == Time.frameCount; }
		// for the project's GameInput wrapper (GetAxis("Mouse X") ...): no movement
		public static float GetAxis(string axisName) { return 0f; }

		internal static void Reset()
		{
			mousePosition = Vector3.zero;
			for (int i = 0; i < 3; i++) { s_buttons[i] = false; s_changedFrame[i] = -1; }
		}
	}
}
