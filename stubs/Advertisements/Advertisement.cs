// Stand-in for Unity Ads (an ad service; not the real one). An ad is ready once the service is
// initialised and ends at once with result: Finished, unless a test sets Skipped or Failed.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		static bool initialized;

		public static ShowResult result = ShowResult.Finished;

		public static bool isShowing { get; private set; }

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
		}

		public static bool IsReady(string placementId)
		{
			return initialized;
		}

		public static void Show(string placementId, ShowOptions showOptions)
		{
			Debug.Log("Ad shown: " + result);
			isShowing = true;
			showOptions.resultCallback?.Invoke(result);
			isShowing = false;
		}
	}
}
