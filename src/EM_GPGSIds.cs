/// <summary>
/// Holds compile-time string constants, one per named leaderboard and achievement. Because they are
/// const, each value is copied into the code that references it at compile time, so changing one
/// needs every referencing assembly to be rebuilt.
/// </summary>
public static class EM_GPGSIds {
	public const string leaderboard_usa = "YOUR_LEADERBOARD_USA_ID";
	public const string achievement_torero = "YOUR_ACHIEVEMENT_TORERO_ID";
	public const string achievement_sacre_bleu = "YOUR_ACHIEVEMENT_SACRE_BLEU_ID";
	public const string leaderboard_spain = "YOUR_LEADERBOARD_SPAIN_ID";
	public const string achievement_your_own_team = "YOUR_ACHIEVEMENT_YOUR_OWN_TEAM_ID";
	public const string leaderboard_italy = "YOUR_LEADERBOARD_ITALY_ID";
	public const string leaderboard_france = "YOUR_LEADERBOARD_FRANCE_ID";
	public const string achievement_yipikayei = "YOUR_ACHIEVEMENT_YIPIKAYEI_ID";
	public const string achievement_how_you_doin = "YOUR_ACHIEVEMENT_HOW_YOU_DOIN_ID";
	public const string achievement_best_pilot_ever = "YOUR_ACHIEVEMENT_BEST_PILOT_EVER_ID";
}
