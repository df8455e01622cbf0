// Stand-in for Google Play Games plugin's GooglePlayGames.BasicApi.PlayerStats: a player's play statistics (named in the game's IClientImpl only).
namespace GooglePlayGames.BasicApi
{
    public class PlayerStats
    {
    }
}
