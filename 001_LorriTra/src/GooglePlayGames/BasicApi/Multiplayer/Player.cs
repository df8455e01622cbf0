namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// A person participating in a match.
    /// </summary>
    public class Player : PlayGamesUserProfile
    {
      /// <summary>
      /// Internal, so only the plugin's own assembly creates players; values go straight to the
      /// base.
      /// </summary>
      internal Player(string displayName, string playerId, string avatarUrl) : base(displayName, playerId, avatarUrl)
      {
      }

    }
}
