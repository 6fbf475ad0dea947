/// <summary>
/// Holds one string constant giving a leaderboard identifier.
/// </summary>
public static class GPGSIds {
        public const string leaderboard_marble_legend__luxor_game = "YOUR_LEADERBOARD_ID";
}
