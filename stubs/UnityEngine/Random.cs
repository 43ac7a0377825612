// Stand-in for UnityEngine.Random: Range for ints (max exclusive) and floats (both ends inclusive).
namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random rng = new System.Random();

		public static float Range(float min, float max)
		{
			// 0..2^24 inclusive over 2^24: both min and max are reachable
			float v = (float)(rng.Next(0x1000001) / (double)0x1000000);
			return min + (max - min) * v;
		}

		public static int Range(int min, int max)
		{
			if (min == max) return min;
			if (min < max) return (int)(min + rng.NextInt64((long)max - min));
			return (int)(min - rng.NextInt64((long)min - max)); // (max, min] as the engine does
		}
	}
}
