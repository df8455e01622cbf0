namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Values start at 1; Daily, Weekly and AllTime are 1, 2 and 3, and 0 names no time span.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Look at scores from today only.
        /// </summary>
        Daily = 1,
        /// <summary>
        /// Look at scores from the last week.
        /// </summary>
        Weekly = 2,
        /// <summary>
        /// Look at all scores ever reported.
        /// </summary>
        AllTime = 3,
    }
}
