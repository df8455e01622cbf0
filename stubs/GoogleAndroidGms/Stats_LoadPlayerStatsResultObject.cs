// Stand-in for Google Play services' Com.Google.Android.Gms.Games.Stats.Stats_LoadPlayerStatsResultObject: the loaded player stats (named in the game's Stats interface only).
namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject
    {
    }
}
