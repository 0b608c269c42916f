/*
 * Holds four leaderboard and five achievement string constants. Each value equals the part of its
 * name after the prefix; for example, Achievement_achievment3 yields "achievment3".
 */
namespace EasyMobile {
	public static class EM_GameServicesConstants {
		public const string Leaderboard_leaderboard1 = "leaderboard1";
		public const string Leaderboard_leaderboard2 = "leaderboard2";
		public const string Leaderboard_leaderboard3 = "leaderboard3";
		public const string Leaderboard_leaderboard4 = "leaderboard4";
		public const string Achievement_achievment1 = "achievment1";
		public const string Achievement_achievment2 = "achievment2";
		public const string Achievement_achievment3 = "achievment3";
		public const string Achievement_achievment4 = "achievment4";
		public const string Achievement_achievment5 = "achievment5";
	}
}
