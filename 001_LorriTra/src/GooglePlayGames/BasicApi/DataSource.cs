namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Chooses between reading from the cache or the network and reading only from the network;
    /// values are fixed at 0 and 1.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Data source for reads that can use the local device cache instead
        /// of accessing the network. This is the usual choice for apps.
        /// </summary>
        ReadCacheOrNetwork = 0,
        /// <summary>
        /// Data source for reads that must be fetched from the network,
        /// such as when checking for updated values or getting multiplayer
        /// updates.
        /// </summary>
        ReadNetworkOnly = 1,
    }
}
