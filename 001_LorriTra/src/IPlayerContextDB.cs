/*
 * Looks up a player's context by profile id through a read-only indexer.
 */
using LorriTra.DataModel;
using LorriTra.Tennis;

namespace LorriTra
{
    public interface IPlayerContextDB
    {
        PlayerContext this[PlayerProfileId playerId] { get; }
    }
}
