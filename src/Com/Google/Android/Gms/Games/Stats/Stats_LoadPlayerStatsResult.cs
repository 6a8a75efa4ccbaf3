/*
 * A Result that also exposes the loaded player statistics through getPlayerStats.
 */
namespace Com.Google.Android.Gms.Games.Stats
{
	public interface Stats_LoadPlayerStatsResult : global::Com.Google.Android.Gms.Common.Api.Result
	{

		PlayerStats getPlayerStats ();

	}
}
