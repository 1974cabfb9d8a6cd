/*
 * Declares Play Games result types as C# interfaces. Every Result exposes a Status, ResultCallback
 * accepts only Result subtypes, and Stats.loadPlayerStats returns a pending player-stats result
 * for a client.
 */
namespace Com.Google.Android.Gms.Common.Api {
public interface Result {
  global::Com.Google.Android.Gms.Common.Api.Status getStatus();
}
public interface ResultCallback<R> where R : global::Com.Google.Android.Gms.Common.Api.Result {
  void onResult(R arg_Result_1);
}
}
namespace Com.Google.Android.Gms.Games.Stats {
public interface Stats {
  global::Com.Google.Android.Gms.Common.Api.PendingResult<global::Stats_LoadPlayerStatsResultObject> loadPlayerStats(global::Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
}
public interface Stats_LoadPlayerStatsResult : global::Com.Google.Android.Gms.Common.Api.Result {
  global::PlayerStats getPlayerStats();
}
}
