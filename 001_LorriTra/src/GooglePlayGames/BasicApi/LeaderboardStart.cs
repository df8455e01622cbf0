namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Values start at 1, so a default of 0 is not a valid start position.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Start with the top scores.
        /// </summary>
        TopScores = 1,
        /// <summary>
        /// Start with results centered around the player.
        /// </summary>
        PlayerCentered = 2,
    }
}
