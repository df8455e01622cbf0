// Stand-in for Google Play services' Com.Google.Android.Gms.Games.Stats.PlayerStats: a player's play statistics (named in the game's Stats_LoadPlayerStatsResult only).
namespace Com.Google.Android.Gms.Games.Stats
{
    public interface PlayerStats
    {
    }
}
