/*
 * Internal client contract: builds the platform configuration and a token client, and fetches
 * player stats for a native API client handle, reporting a status code and the stats to a
 * callback.
 */
using System;

namespace GooglePlayGames
{
	internal interface IClientImpl
	{
		GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();

		TokenClient CreateTokenClient(bool reset);

		void GetPlayerStats(IntPtr apiClient, Action<GooglePlayGames.BasicApi.CommonStatusCodes, PlayGamesLocalUser.PlayerStats> callback);
	}

	internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
