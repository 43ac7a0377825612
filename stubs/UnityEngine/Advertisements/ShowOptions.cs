// Stand-in for Unity Ads' ShowOptions and ShowResult: how an ad show ended, and who is told.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed = 0, Skipped = 1, Finished = 2 }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}
}
