/*
 * Internal platform hooks for Play Games: building a platform configuration from client settings,
 * loading player stats through a native API client pointer, placing popups and creating a token
 * client, plus a progress-reporting delegate with a bool callback.
 */
using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using GooglePlayGames.Native;
using GooglePlayGames.Native.PInvoke;
using Com.Google.Android.Gms.Common.Api;

namespace GooglePlayGames
{
	internal delegate void ReportProgress(string id, double progress,
		Action<bool> callback);

	internal interface IClientImpl
	{
		PlatformConfiguration CreatePlatformConfiguration(
			PlayGamesClientConfiguration clientConfig);


		void GetPlayerStats(IntPtr apiClientPtr, Action<CommonStatusCodes, PlayerStats> callback);


		void SetGravityForPopups(IntPtr apiClient, Gravity gravity);

		TokenClient CreateTokenClient(bool reset);
	}
}
