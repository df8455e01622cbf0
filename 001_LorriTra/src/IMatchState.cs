/*
 * Gives read access to a match: profile and context lookups, key moments, leading player and
 * surface, plus per-player energy and TL checks made with or without the last card put.
 */
using System.Collections.Generic;
using LorriTra.DataModel;

namespace LorriTra
{
    public interface IMatchState
    {
        IPlayerProfileDB playerProfiles { get; }
        IPlayerContextDB playerContextsDB { get; }

        List<MatchKeyMoment> currentKeyMoments { get; }
        PlayerProfileId leadingPlayerId { get; }
        string surfaceId { get; }

        int GetPlayerEnergyLevel(PlayerProfileId playerProfileId);

        bool HasPlayerLowTL(PlayerProfileId playerProfileId, bool withLastCardPut);

        bool HasPlayerHighTL(PlayerProfileId playerProfileId, bool withLastCardPut);
    }
}
