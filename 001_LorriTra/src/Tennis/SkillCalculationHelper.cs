/*
 * Reduces players' skills to a single bounded weight and turns weights into named skill modifiers.
 * CalculateSkillModifier walks its definitions in order and gets each weight from
 * CalculateSkillWeight, with the context tags as included tags. Two clamped linear functions map
 * that weight to an offset and a scale, which are stored under the definition's index. Every
 * weight shares the static tennis-level offset. An optional NumberTable report collects each
 * skill's term, the overall weight and the resulting offset and scale.
 */
namespace LorriTra.Tennis
{
    using System;
    using System.Collections.Generic;
    using LorriTra.DataModel;
    using UnityEngine;

    public static class SkillCalculationHelper
    {
        /// <summary>
        /// These are the row keys written to the report. The Weight prefix is pushed only around
        /// the weight rows.
        /// </summary>
        public const string REPORT_PREFIX_SKILLWEIGHTIMPACT_WEIGHT  = "Weight";
        public const string REPORT_SKILLWEIGHT_OVERALL              = "Overall";
        public const string REPORT_SKILLWEIGHTIMPACT_SCALE          = "Scale";
        public const string REPORT_SKILLWEIGHTIMPACT_OFFSET         = "Offset";

        /// <summary>
        /// Shared by every call and added only to the inputs of players whose profile type is
        /// PLAYABLE; zero leaves human skills unshifted.
        /// </summary>
        private static float m_OffsetToTennisLevel = 0;

        /// <summary>
        /// Returns true only when the stored offset actually changes; setting the same value again
        /// returns false.
        /// </summary>
        public static bool SetTennisLevelOffsetToPlayer(float offset)
        {
            if (SkillCalculationHelper.m_OffsetToTennisLevel != offset)
            {
                SkillCalculationHelper.m_OffsetToTennisLevel = offset;
                return true;
            }
            return false;
        }

        /// <summary>
        /// A weight starts at offset, gains one term per skill entry and is clamped to min..max.
        /// Each entry picks a player through its playerTag and applies its own input offset, scale
        /// and weight offset.
        /// </summary>
        [Serializable]
        public struct SkillWeightDefinition
        {
            [Serializable]
            public struct Skill
            {
                [SerializeField]
                private SkillType m_SkillName;
                [SerializeField]
                private string m_PlayerTag;
                [SerializeField]
                private float m_Scale;
                [SerializeField, UnityEngine.Serialization.FormerlySerializedAs("m_SkillOffset")]
                private float m_InputOffset;
                [SerializeField, UnityEngine.Serialization.FormerlySerializedAs("m_Offset")]
                public float m_WeightOffset;

                public SkillType skillName      { get { return m_SkillName; } }
                public string playerTag         { get { return m_PlayerTag; } }
                public float scale              { get { return m_Scale; } }
                public float inputOffset        { get { return m_InputOffset; } }
                public float weightOffset       { get { return m_WeightOffset; } }
            }

            [SerializeField]
            private float m_Offset;
            [SerializeField]
            private float m_Min;
            [SerializeField]
            private float m_Max;
            [SerializeField]
            private Skill[] m_Skills;

            public float offset         { get { return m_Offset; } }
            public float min            { get { return m_Min; } }
            public float max            { get { return m_Max; } }
            public Skill[] skills       { get { return m_Skills; } }
        }

        [Serializable]
        public struct SkillWeightToSkillModifierDefinition
        {
            [Serializable]
            public struct LinearParameters
            {
                [SerializeField]
                private float m_Offset;
                [SerializeField]
                private float m_Scale;
                [SerializeField]
                private float m_MinValue;
                [SerializeField]
                private float m_MaxValue;

                public float offset     { get { return m_Offset; } }
                public float scale      { get { return m_Scale; } }
                public float minValue   { get { return m_MinValue; } }
                public float maxValue   { get { return m_MaxValue; } }

                /// <summary>
                /// Example with scale 0.5, offset 1 and bounds 0 to 2: input 3 gives 2.5, clamped
                /// to 2, and input -4 gives -1, clamped to 0.
                /// </summary>
                public float Evaluate(float value)
                {
                    return Mathf.Clamp(value * scale + offset, minValue, maxValue);
                }
            }

            [SerializeField]
            [SkillWeightTags(new string[] { "Server", "Receiver" })]
            private SkillWeightDefinition m_SkillWeight;
            [SerializeField]
            private SkillType[] m_ImpactedSkills;
            [SerializeField]
            private LinearParameters m_OffsetParameters;
            [SerializeField]
            private LinearParameters m_ScaleParameters;


            public SkillWeightDefinition skillWeight                        { get { return m_SkillWeight; } }
            public SkillType[] impactedSkills                               { get { return m_ImpactedSkills; } }
            public SkillWeightToSkillModifierDefinition.LinearParameters offsetParameters
            {
                get
                {
                    return this.m_OffsetParameters;
                }
            }
            public SkillWeightToSkillModifierDefinition.LinearParameters scaleParameters
            {
                get
                {
                    return this.m_ScaleParameters;
                }
            }
        }

        public static float CalculateSkillWeight(SkillWeightDefinition definition,
            List<PlayerProfile> players, List<PlayerContext> playerContexts,
            List<HashSet<string>> playerTags, NumberTable report,
            string[] includedTags = null, string[] excludedTags = null, RallyWeightStock log = null, PlayerContext.SkillWeightType skillWeightType = PlayerContext.SkillWeightType.All)
        {
            if (players == null || players.Count == 0)
            {
                return 0.0f;
            }
            
            // Start with the config specified offset.

            float weight = definition.offset;
            float weightRaw = 0.0f;

            // For all skills involved in the considered skill weight,
            // calculate their impact on the skill weight

            if (definition.skills != null)
            {
                for (int i = 0; i < definition.skills.Length; ++i)
                {
                    SkillWeightDefinition.Skill skill = definition.skills[i];
                    // The position Helpers.IndexOf returns for the entry's tag selects both the
                    // player and that player's context, so players, playerContexts and playerTags
                    // must line up. A result of -1 or an out-of-range position skips the entry.
                    int index = Helpers.IndexOf(playerTags, skill.playerTag);

                    if (index != -1 && index >= 0 && index < players.Count)
                    {
                        PlayerProfile player = players[index];

                        // An entry whose player has no skills, or lacks this skill, adds nothing
                        // to the weight.
                        if (player.skills != null && player.skills.ContainsSkill(skill.skillName))
                        {
                            // Neutral context values (offset 0, scale 1, input offset 0) are used
                            // when there is no context at this position.
                            float offset = 0.0f;
                            float scale = 1.0f;
                            float inputOffset = 0.0f;

                            if (playerContexts != null && index < playerContexts.Count)
                            {
                                PlayerContext playerContext = playerContexts[index];
                                
                                playerContext.GetOffsetAndScaleModifierFor(skill.skillName, out offset, out scale, out inputOffset, includedTags, excludedTags, skillWeightType);
                            }

                            // The raw sum of unmodified skill values is gathered only when a log
                            // is given.
                            if (log != null)
                            {
                                weightRaw = weightRaw + player.skills[skill.skillName];
                            }

                            float offsetFromTennisLevel = 0;
                            if (player.id.type == ProfileType.PLAYABLE)
                            {
                                offsetFromTennisLevel = m_OffsetToTennisLevel;
                            }


                            // Each term is (skill + all input offsets) * (entry scale * context
                            // scale) + entry weight offset + context offset; the skill itself is
                            // left out for Additional. Example: skill 50, scale 0.02, context
                            // scale 1 and all offsets 0 give 1.0. A playable player with tennis
                            // offset 5 gives (50 + 5) * 0.02 = 1.1.
                            float value = (skill.inputOffset + inputOffset + offsetFromTennisLevel) 
                                * (skill.scale * scale) + skill.weightOffset + offset;

                            if (skillWeightType != PlayerContext.SkillWeightType.Additional)
                            {
                                value += player.skills[skill.skillName] * (skill.scale * scale);
                            }

                            if (report)
                            {
                                report.Add(skill.skillName.ToString(), value);
                            }
                            weight = weight + value;
                        }
                    }
                }
            }

            // Additional weights are returned unclamped, so they can fall outside min..max.
            if (skillWeightType != PlayerContext.SkillWeightType.Additional)
            {
                weight = Mathf.Clamp(weight, definition.min, definition.max);
            }

            if (log != null)
            {
                log.RallyRaw = weightRaw;
                log.RallyAfterServe = weight;
            }

            if (report)
            {
                report.Add(REPORT_SKILLWEIGHT_OVERALL, weight);
            }

            return weight;
        }

        public static void CalculateSkillModifier(ref SkillsModifier modifier,
            SkillWeightToSkillModifierDefinition[] definitions, List<PlayerProfile> players,
            List<PlayerContext> playerContexts, List<HashSet<string>> playerTags, NumberTable report,
            params string[] contextTags)
        {
            for (int i = 0; i < definitions.Length; ++i)
            {
                SkillWeightToSkillModifierDefinition definition = definitions[i];

                if (report)
                {
                    report.PushPrefix(REPORT_PREFIX_SKILLWEIGHTIMPACT_WEIGHT);
                }

                // Context tags are passed as included tags, with no excluded tags and no log.
                float weight = CalculateSkillWeight(definition.skillWeight, players, playerContexts,
                    playerTags, report, contextTags, null, null, PlayerContext.SkillWeightType.All);

                // Offset and scale both come from the same weight, each through its own clamped
                // line.
                float scale = definition.scaleParameters.Evaluate(weight);
                float offset = definition.offsetParameters.Evaluate(weight);

                // Entries are keyed "0", "1", and so on by definition position. Calling again with
                // the same modifier overwrites those entries, while keys beyond the current array
                // length keep values from earlier calls.
                modifier[i.ToString()]
                    .SetOffset(offset)
                    .SetScale(scale)
                    .SetSkills(definition.impactedSkills);

                // The prefix is popped before Offset and Scale are added, so only the weight rows
                // carry it.
                if (report)
                {
                    report.PopPrefix();

                    report.Add(REPORT_SKILLWEIGHTIMPACT_OFFSET, offset);
                    report.Add(REPORT_SKILLWEIGHTIMPACT_SCALE, scale);
                }
            }
        }
    }
}
