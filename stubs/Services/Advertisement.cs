// Stand-in for Unity Ads (UnityEngine.Advertisements): initializing makes the placements ready, and
// showing an ad plays it through and reports the result to the caller's callback.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static Advertisement() { Engine.Resetting += () => isInitialized = false; }

		public static bool isInitialized { get; private set; }

		public static void Initialize(string gameId, bool testMode = false)
		{
			isInitialized = true;
			Engine.Service("Advertisement.Initialize " + gameId);
		}

		// A null placement asks for the default placement.
		public static bool isReady(string placement)
		{
			return isInitialized;
		}

		public static void Show(string placement, ShowOptions options)
		{
			ShowResult result = isReady(placement) ? ShowResult.Finished : ShowResult.Failed;
			Engine.Service("Advertisement.Show " + placement + " " + result);
			if (options != null && options.resultCallback != null)
				options.resultCallback(result);
		}
	}
}
