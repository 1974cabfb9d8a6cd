/*
 * Holds leaderboard ID strings, one for each pairing of the four game modes with the two
 * difficulty levels, named by mode and difficulty. Because they are const, their values are
 * compiled into every place that uses them.
 */
using UnityEngine;

public static  class GPGConsts {

	public const  string leaderboard_time_mode_normal = "YOUR_LEADERBOARD_ID_TIME_MODE_NORMAL";
	public const string leaderboard_time_mode_hard = "YOUR_LEADERBOARD_ID_TIME_MODE_HARD";

	public const string leaderboard_challenge_mode_normal = "YOUR_LEADERBOARD_ID_CHALLENGE_MODE_NORMAL";

	public const string leaderboard_leisure_mode_hard = "YOUR_LEADERBOARD_ID_LEISURE_MODE_HARD";

	public const string leaderboard_survival_mode_normal = "YOUR_LEADERBOARD_ID_SURVIVAL_MODE_NORMAL";

	public const string leaderboard_challenge_mode_hard = "YOUR_LEADERBOARD_ID_CHALLENGE_MODE_HARD";

	public const string leaderboard_survival_mode_hard = "YOUR_LEADERBOARD_ID_SURVIVAL_MODE_HARD";

	public const string leaderboard_leisure_mode_normal = "YOUR_LEADERBOARD_ID_LEISURE_MODE_NORMAL";

}
