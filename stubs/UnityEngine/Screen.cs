// Stand-in for UnityEngine.Screen: the player's window, a fixed 960 x 640 landscape screen.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get { return 960; } }
		public static int height { get { return 640; } }
	}
}
