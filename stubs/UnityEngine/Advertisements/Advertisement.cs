// Stand-in for Unity Ads (UnityEngine.Advertisements.Advertisement): no ad network here, so an ad is never ready,
// and showing one ends at once as skipped (no reward).
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Initialize(string appId) { }

		public static bool IsReady() { return false; }
		public static bool IsReady(string zoneId) { return false; }

		public static void Show(string zoneId, ShowOptions options)
		{
			if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Skipped);
		}
	}
}
