/// <summary>
/// Gathers the game's Play Games identifiers as string constants: twenty-one achievement IDs and
/// one leaderboard ID, each named for the achievement or board it refers to. Each value is an
/// opaque ID string and has to match the one registered for the game exactly. Because the members
/// are const, the compiler copies their values into every assembly that references them, so a
/// changed ID only takes effect in code rebuilt against this class. Callers refer to these names
/// instead of repeating the raw strings.
/// </summary>
public static class GPGSIds {
	public const string achievement_first_kills = "CgkI24jzrJgcEAIQAQ"; // <GPGSID>
	public const string achievement_20000_taps = "CgkI24jzrJgcEAIQFQ"; // <GPGSID>
	public const string achievement_multiplier_x46 = "CgkI24jzrJgcEAIQEw"; // <GPGSID>
	public const string achievement_double_kill = "CgkI24jzrJgcEAIQDQ"; // <GPGSID>
	public const string achievement_kill_70_ants = "CgkI24jzrJgcEAIQBw"; // <GPGSID>
	public const string achievement_beat_your_own_highscore = "CgkI24jzrJgcEAIQAg"; // <GPGSID>
	public const string achievement_score_2000_points = "CgkI24jzrJgcEAIQDA"; // <GPGSID>
	public const string achievement_score_900_points = "CgkI24jzrJgcEAIQCg"; // <GPGSID>
	public const string achievement_splatter_mania = "CgkI24jzrJgcEAIQAw"; // <GPGSID>
	public const string achievement_multiplier_x26 = "CgkI24jzrJgcEAIQEQ"; // <GPGSID>
	public const string achievement_score_1200_points = "CgkI24jzrJgcEAIQCw"; // <GPGSID>
	public const string achievement_multiplier_x36 = "CgkI24jzrJgcEAIQEg"; // <GPGSID>
	public const string leaderboard_leaderboard = "CgkI24jzrJgcEAIQAA"; // <GPGSID>
	public const string achievement_kill_60_ants__ = "CgkI24jzrJgcEAIQBg"; // <GPGSID>
	public const string achievement_score_300_points = "CgkI24jzrJgcEAIQCA"; // <GPGSID>
	public const string achievement_insane_kill = "CgkI24jzrJgcEAIQEA"; // <GPGSID>
	public const string achievement_kill_40_ants = "CgkI24jzrJgcEAIQBA"; // <GPGSID>
	public const string achievement_triple_kill = "CgkI24jzrJgcEAIQDg"; // <GPGSID>
	public const string achievement_score_600_points = "CgkI24jzrJgcEAIQCQ"; // <GPGSID>
	public const string achievement_multiplier_x60 = "CgkI24jzrJgcEAIQFA"; // <GPGSID>
	public const string achievement_kill_50_ants = "CgkI24jzrJgcEAIQBQ"; // <GPGSID>
	public const string achievement_multi_kill = "CgkI24jzrJgcEAIQDw"; // <GPGSID>
}
