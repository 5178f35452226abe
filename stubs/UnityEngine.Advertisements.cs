// Stand-in for Unity Ads: no ad is played. Stand-in-only settings say whether an ad is ready and
// how the player ends it; Show hands that to resultCallback.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static bool ready = true;
		public static ShowResult result = ShowResult.Finished;

		public static bool IsReady (string placementId) { return ready; }

		public static void Show (string placementId, ShowOptions options) {
			Console.WriteLine ("Ad " + placementId + ": " + result);
			options.resultCallback (result);
		}
	}
}
