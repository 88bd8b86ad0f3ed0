/*
 * Interfaces that mirror the Google Play Games stats types. Stats.loadPlayerStats takes an API
 * client and a bool and returns a PendingResult. The loaded result extends Result, so it carries a
 * Status as well as a PlayerStats. PlayerStats exposes read-only per-player metrics: session,
 * purchase and spend figures plus churn and spend probabilities.
 */
using UnityEngine;

	namespace Com.Google.Android.Gms.Games.Stats
	{
		/// <summary>
		/// A class modelling com.google.android.gms.games.stats.PlayerStats.
		/// </summary>
		public interface PlayerStats
		{
			float getAverageSessionLength();
			float getChurnProbability();
			int getDaysSinceLastPlayed();
			int getNumberOfPurchases();
			int getNumberOfSessions();
			float getSessionPercentile();
			float getSpendPercentile();
			float getSpendProbability();
			float getHighSpenderProbability();
			float getTotalSpendNext28Days();
		}

		/// <summary>
		/// A class modelling com.google.android.gms.games.stats.Stats.
		/// </summary>
		public interface Stats
		{
			Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
		}

		/// <summary>
		/// A class modelling com.google.android.gms.games.stats.Stats.LoadPlayerStatsResult.
		/// </summary>
		public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result
		{
			PlayerStats getPlayerStats();
		}
	}
