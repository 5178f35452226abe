// Stand-in for the Play Games plugin: sign-in and leaderboard kept in memory, no server.
// Sign-in succeeds unless the stand-in-only signInFails is set. The other plugin types are bare
// declarations for the interfaces under src/; nothing calls their members.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GooglePlayGames {

	public class PlayGamesLocalUser : ILocalUser {
		public class PlayerStats { }

		public bool authenticated { get; private set; }

		public void Authenticate (Action<bool> callback) {
			authenticated = !PlayGamesPlatform.signInFails;
			Console.WriteLine ("Play Games sign-in: " + (authenticated ? "signed in" : "failed"));
			callback (authenticated);
		}
	}

	public class PlayGamesPlatform : ISocialPlatform {
		public static bool signInFails;
		public static PlayGamesPlatform Instance = new PlayGamesPlatform ();
		public ILocalUser localUser { get; } = new PlayGamesLocalUser ();
		public Dictionary<string, long> best = new Dictionary<string, long> ();

		public static PlayGamesPlatform Activate () {
			Social.Active = Instance;
			return Instance;
		}

		// A score counts only when signed in, and a board keeps its best.
		public void ReportScore (long score, string board, Action<bool> callback) {
			if (localUser.authenticated)
				best[board] = Math.Max (score, best.GetValueOrDefault (board));
			Console.WriteLine ("Play Games score " + score + " to " + board + (localUser.authenticated ? "" : ": not signed in"));
			callback (localUser.authenticated);
		}

		public void ShowLeaderboardUI (string board) {
			Console.WriteLine ("Play Games leaderboard " + board + ": best " + best.GetValueOrDefault (board));
		}
	}

	public interface TokenClient { }
}

namespace GooglePlayGames.Native.PInvoke {
	public class PlatformConfiguration { }
}

namespace GooglePlayGames.BasicApi {
	public enum ResponseStatus { }
	public enum CommonStatusCodes { }
}

namespace GooglePlayGames.BasicApi.Events {
	public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer {
	public class Invitation { }
	public class TurnBasedMatch { }
}

namespace GooglePlayGames.BasicApi.Nearby {
	public struct EndpointDetails { }
}

namespace Com.Google.Android.Gms.Common.Api {
	public class Status { }
	public class PendingResult<R> { }
	public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats {
	public class PlayerStats { }
	public class Stats_LoadPlayerStatsResultObject { }
}
