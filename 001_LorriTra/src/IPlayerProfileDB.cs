/*
 * Looks up a player profile by PlayerProfileId through a read-only indexer.
 */
using LorriTra.DataModel;

namespace LorriTra
{
    public interface IPlayerProfileDB
    {
        PlayerProfile this[PlayerProfileId playerId] { get; }
    }
}
