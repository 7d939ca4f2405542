/// <summary>
/// Holds string constants that name the leaderboards and achievements for the infinite, A–Z and
/// mirror word modes. Each is a compile-time const, so callers get the value built into their own
/// code and must be rebuilt when a value changes.
/// </summary>
public static class GPGSIds
{
	public const string leaderboard_mirror_words= "YOUR_LEADERBOARD_MIRROR_WORDS_ID";
	public const string leaderboard_a__z_words= "YOUR_LEADERBOARD_A_Z_WORDS_ID";
	public const string achievement_word__novice = "YOUR_ACHIEVEMENT_WORD_NOVICE_ID";
	public const string leaderboard_infinite_words= "YOUR_LEADERBOARD_INFINITE_WORDS_ID";
	public const string achievement_word_expert = "YOUR_ACHIEVEMENT_WORD_EXPERT_ID";
	public const string achievement_mirror_words_expert= "YOUR_ACHIEVEMENT_MIRROR_WORDS_EXPERT_ID";
	public const string achievement_az_legend= "YOUR_ACHIEVEMENT_AZ_LEGEND_ID";
	public const string achievement_mirror_words_legend = "YOUR_ACHIEVEMENT_MIRROR_WORDS_LEGEND_ID";
	public const string achievement_az_master = "YOUR_ACHIEVEMENT_AZ_MASTER_ID";
	public const string achievement_az_graduate = "YOUR_ACHIEVEMENT_AZ_GRADUATE_ID";
}
