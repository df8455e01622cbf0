/*
 * Holds serializable tennis configuration data. It covers scoring rules per game, set and match,
 * and skill weight definitions for first-serve decisions, second-serve decisions and rally
 * simulation. TennisRules nests its game, set and match rule structs and keeps separate GameRule
 * values for normal games and tie-break games. The serve and rally structs tag each weight
 * definition with two labels through SkillWeightTags, either Server and Receiver or Current and
 * Other. Header attributes label field groups in the Unity Inspector. The second-serve rules pair
 * each weight definition with an array of skill-weight-to-skill-modifier entries.
 */
using System;
using UnityEngine;

namespace LorriTra.Tennis
{
    [Serializable]
    public struct TennisRules
    {
        [Serializable]
        public struct GameRule
        {
            public int minPointToWin;
            public int minPointDeltaToWin;
            public int changeServerEvery;
            public int changeServerAfter;
        }

        [Serializable]
        public struct SetRule
        {
            public int minGameToWin;
            public int minGameDeltaToWin;
            public int gameWinLimit;
            public int gameLimitForTieBreak;
        }

        [Serializable]
        public struct MatchRule
        {
            public int minSetToWin;
        }

        public GameRule normalGame;
        /// <summary>
        /// tieBreakGame has the same GameRule shape as normalGame, so a tie-break differs only by
        /// the numbers set on this field.
        /// </summary>
        public GameRule tieBreakGame;
        public SetRule set;
        public MatchRule match;
    }

    [Serializable]
    public struct ServeFirstDecisionRules
    {
        [Header("NORMAL SERVE WEIGHT DEFINITION")]
        [SkillWeightTags(new[] {"Server", "Receiver"})]
        public SkillCalculationHelper.SkillWeightDefinition normalServeWeightDefinition;
        [Header("ACE SERVE WEIGHT DEFINITION")]
        [SkillWeightTags(new[] {"Server", "Receiver"})]
        public SkillCalculationHelper.SkillWeightDefinition aceWeightDefinition;
        [Header("DOUBLE FAULT WEIGHT DEFINITION")]
        [SkillWeightTags(new[] {"Server", "Receiver"})]
        public SkillCalculationHelper.SkillWeightDefinition doubleFaultWeightDefinition;
    }

    [System.Serializable]
    public struct ServeSecondDecisionRules
    {
        [Header("1ST SERVE WEIGHT DEFINITION")]
        [SkillWeightTags(new[] {"Server", "Receiver"})]
        public SkillCalculationHelper.SkillWeightDefinition _1stServeWeightDefinition;
        [Header("1ST SERVE SKILL IMPACT")]
        public SkillCalculationHelper.SkillWeightToSkillModifierDefinition[] _1stServeSkillImpact;
        
        [Header("2ND SERVE WEIGHT DEFINITION")]
        [SkillWeightTags(new [] {"Server", "Receiver"})]
        public SkillCalculationHelper.SkillWeightDefinition _2ndServeWeightDefinition;
        [Header("2ND SERVE SKILL IMPACT")]
        public SkillCalculationHelper.SkillWeightToSkillModifierDefinition[] _2ndServeSkillImpact;
    }

    [System.Serializable]
    public struct RallySimulationConfiguration
    {
        [Header("RALLY DYNAMIC OFFSET")]
        public MinMaxRandom rallyOffsetConfiguration;
        [Header("RALLY WEIGHT")] 
        [SkillWeightTags(new [] {"Current", "Other"})]
        public SkillCalculationHelper.SkillWeightDefinition rallyWeightDefinition;
    }
}
