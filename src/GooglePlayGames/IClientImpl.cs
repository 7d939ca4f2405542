/*
 * Declares what a platform client must provide: a platform configuration built from client
 * settings, a token client, popup placement, and player stats returned through a status-and-stats
 * callback.
 */
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.PInvoke;
using System;

namespace GooglePlayGames
{
	internal interface IClientImpl
	{
		PlatformConfiguration CreatePlatformConfiguration(PlayGamesClientConfiguration clientConfig);

		TokenClient CreateTokenClient(bool reset);

		void SetGravityForPopups(IntPtr apiClient, Gravity gravity);

		void GetPlayerStats(IntPtr apiClientPtr, Action<CommonStatusCodes, GooglePlayGames.BasicApi.PlayerStats> callback);
	}
}
