namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Values start at 1, so a default of 0 matches neither collection.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// Public scoring.
        /// </summary>
        Public = 1,
        /// <summary>
        /// Social scoring.
        /// </summary>
        Social = 2,
    }
}
