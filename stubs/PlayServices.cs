// Stand-in for the Play services types that src/Com/Google/Android/Gms/Common/Api/PlayServicesBindings.cs
// names: empty, for the build alone.
namespace Com.Google.Android.Gms.Common.Api {

	public class Status {}

	public class PendingResult<R> {}

	public class GoogleApiClient {}
}

public class PlayerStats {}

public class Stats_LoadPlayerStatsResultObject {}
