/*
 * Exposes a point in game time as settable season and week numbers.
 */
namespace LorriTra.Tennis
{
    public interface ISeasonTimeView
    {
        int seasonNumber { get; set; }
        int weekNumber { get; set; }       
    }
}
