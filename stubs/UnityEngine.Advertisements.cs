// Stand-in for Unity Ads 1.x (namespace UnityEngine.Advertisements): no video here. It is ready once
// initialized, and a shown ad answers its callback at once as finished.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;
		public static bool isSupported => true;
		public static bool allowPrecache;
		// How many video ads were shown, for the host's status.
		public static int shown;
		public static void Initialize(string appId, bool testMode) => initialized = true;
		public static bool isReady(string zoneId = null) => initialized;

		public static void Show(string zoneId, ShowOptions options)
		{
			shown++;
			options.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}
