/*
 * Collects the per-player effects of a tactic card: an energy delta, a tennis level change and a
 * freeze flag, each kept in its own map keyed by PlayerProfileId. Setters overwrite any earlier
 * value for that player and return the same object, so calls can be chained. The Has methods tell
 * whether a value was set at all, because the Get methods return 0 or false both for a missing
 * player and for a stored 0 or false.
 */
using System.Collections.Generic;
using UnityEngine;
using LorriTra.DataModel;
namespace LorriTra
{
    public class MatchTacticCardImpact
    {
        private Dictionary<PlayerProfileId, float> m_PlayerEnergyImpact = new Dictionary<PlayerProfileId, float>();
        private Dictionary<PlayerProfileId, float> m_PlayerTennisLevelImpact = new Dictionary<PlayerProfileId, float>();
        private Dictionary<PlayerProfileId, bool> m_PlayerFreezeImpact = new Dictionary<PlayerProfileId, bool>();

        public bool HasEnergyImpactFor(PlayerProfileId id)
        {
            return m_PlayerEnergyImpact.ContainsKey(id);
        }

        public float GetEnergyImpactFor(PlayerProfileId id)
        {
            return m_PlayerEnergyImpact.ContainsKey(id) ? m_PlayerEnergyImpact[id] : 0f;
        }

        public bool HasTennisLevelImpactFor(PlayerProfileId id)
        {
            return m_PlayerTennisLevelImpact.ContainsKey(id);
        }

        public float GetTennisLevelImpactFor(PlayerProfileId id)
        {
            return m_PlayerTennisLevelImpact.ContainsKey(id) ? m_PlayerTennisLevelImpact[id] : 0f;
        }

        public bool HasFreezeImpactFor(PlayerProfileId id)
        {
            return m_PlayerFreezeImpact.ContainsKey(id);
        }

        public bool GetFreezeImpactFor(PlayerProfileId id)
        {
            return m_PlayerFreezeImpact.ContainsKey(id) ? m_PlayerFreezeImpact[id] : false;
        }
        /// <summary>
        /// Chained example: new MatchTacticCardImpact().SetEnergyImpact(a, -10).SetFreezeImpact(b,
        /// true) records two effects on one object.
        /// </summary>
        public MatchTacticCardImpact SetTennisLevelImpactFor(PlayerProfileId id, float value)
        {
            m_PlayerTennisLevelImpact[id] = value;
            return this;
        }

        public MatchTacticCardImpact SetEnergyImpact(PlayerProfileId playerId, float energyDelta)
        {
            m_PlayerEnergyImpact[playerId] = energyDelta;
            return this;
        }

        public MatchTacticCardImpact SetFreezeImpact(PlayerProfileId playerId, bool freezeEffect)
        {
            m_PlayerFreezeImpact[playerId] = freezeEffect;
            return this;
        }


    }
}
