/*
 * Maps ranks to skill values through a table of rank bands, and maps levels back to ranks. A band
 * covers ranks from maxRank up to but not including minRank, so minRank is the larger number.
 * Values run linearly from maxValue at maxRank toward minValue at minRank. GetTennisLevel, the
 * reward getters and UpdateNPCSkills use the first band in array order that holds the rank.
 * CreateSkillFor combines every band holding it, then can add the optional offset and rescale
 * against the managed player's level.
 */
namespace LorriTra.DataModel
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using LorriTra.Internal;

    /// <summary>
    /// Used to convert rankings into skill attributes and the otherway around
    /// </summary>
    [CreateAssetMenu(fileName = "SkillInterpolation", menuName = "Dorrobex/Skill Interpolation", order = 10000)]
    public class SkillInterpolationObject : ScriptableObject
    {
        [SerializeField, CSVImporter("skillInterpolation")]
        private SkillGenerationDefinition[] m_Definitions = new SkillGenerationDefinition[0];

        /// <summary>
        /// Added to results only when a caller passes addOffset. GetRank, the reward getters and
        /// the auto-balancing step do not use it.
        /// </summary>
        [SerializeField]
        private float m_OptionalOffset;

        public SkillGenerationDefinition[] definitions      { get { return m_Definitions; } }

        private void ConsistencyCheck()
        {
            if (m_Definitions == null || m_Definitions.Length == 0)
            {
                Debug.LogWarning("Skill generation definitions are empty");
            }
        }

        /// <summary>
        /// Returns the first band in array order with maxRank &lt;= rank &lt; minRank, or null when
        /// none holds the rank. Take bands (maxRank 1, minRank 51) and (maxRank 51, minRank 101):
        /// rank 50 lands in the first, rank 51 in the second and rank 101 in neither.
        /// </summary>
        private SkillGenerationDefinition GetSkillGenerationDefinitionForRank(int rank)
        {
            SkillGenerationDefinition firstOccurence = null;

            for (int i = 0; i < m_Definitions.Length; ++i)
            {
                if (rank < m_Definitions[i].minRank && rank >= m_Definitions[i].maxRank)
                {
                    firstOccurence = m_Definitions[i];
                    break;
                }
            }

            return firstOccurence;
        }

        public float GetTennisLevel(int rank, bool addOffset = false)
        {
            ConsistencyCheck();

            SkillGenerationDefinition firstOccurence = GetSkillGenerationDefinitionForRank(rank);

            if (firstOccurence != null)
            {
                // This is the line from maxValue at maxRank to minValue at minRank. With maxRank
                // 80, minRank 100, maxValue 60 and minValue 40, rank 90 gives (40 - 60) / (100 -
                // 80) * (90 - 80) + 60 = 50.
                float totalValue = ((firstOccurence.minValue - firstOccurence.maxValue)
                    / (firstOccurence.minRank - firstOccurence.maxRank))
                    * (rank - firstOccurence.maxRank) + firstOccurence.maxValue;

                if (addOffset)
                {
                    totalValue += m_OptionalOffset;
                }

                return totalValue;
            }
            // A rank that no band holds yields level 0 after a warning.
            Debug.LogWarning("SkillInterpolationObject> Could not find Tennis level for rank " + rank);
            return 0;
        }

        /// <summary>
        /// The inverse of GetTennisLevel. A level inside a band is lerped back to a rank and
        /// clamped to 0 to 1000. A level at or above every band maximum gives rank 1; any other miss
        /// gives 1000.
        /// </summary>
        public int GetRank(float tennisLevel)
        {
            ConsistencyCheck();

            SkillGenerationDefinition firstOccurence = null;

            // The start values cap the fallback bounds: minSecurity never ends above 100 and
            // maxSecurity never below 0. They only matter when no band matches, and then every
            // band has been visited. With an empty table maxSecurity stays 0, so any level of 0 or
            // more returns rank 1.
            float minSecurity = 100; // MAX
            float maxSecurity = 0;
            for (int i = 0; i < m_Definitions.Length; ++i)
            {
                minSecurity = System.Math.Min(m_Definitions[i].minValue, minSecurity);
                maxSecurity = System.Math.Max(m_Definitions[i].maxValue, maxSecurity);
                // Level bands are half-open. A level equal to a band's maxValue does not match
                // that band and falls to a later band or to the fallback.
                if (tennisLevel >= m_Definitions[i].minValue && tennisLevel < m_Definitions[i].maxValue)
                {
                    firstOccurence = m_Definitions[i];
                    break;
                }
            }

            if (firstOccurence != null)
            {
                var realRank = Util.LerpClamped(tennisLevel, firstOccurence.minValue, firstOccurence.maxValue, firstOccurence.minRank, firstOccurence.maxRank);
                var intRank = Util.Clamp(Util.Round(realRank), 0, 1000);
                return intRank;
            }
            else
            {
                if (tennisLevel >= maxSecurity)
                {
                    return 1;
                }
                else if (tennisLevel < minSecurity)
                {
                    return 1000;
                }
            }
            return 1000;
        }

        public float GetVictoryRewardSC(int rank)
        {
            ConsistencyCheck();

            var definition = GetSkillGenerationDefinitionForRank(rank);
            float res = 0;
            // A rank outside every band gives reward 0. Otherwise the rank is passed to
            // Util.LerpClamped with the band's rank bounds and its victory reward bounds; the
            // defeat and XP getters below follow the same pattern.
            if (definition)
            {
                res = Util.LerpClamped(rank, definition.minRank, definition.maxRank, definition.rewardVictorySCMinValue, definition.rewardVictorySCMaxValue);
            }
            return res;
        }

        public float GetDefeatRewardSC(int rank)
        {
            ConsistencyCheck();

            var definition = GetSkillGenerationDefinitionForRank(rank);
            float res = 0;
            if (definition)
            {
                res = Util.LerpClamped(rank, definition.minRank, definition.maxRank, definition.rewardDefeatSCMinValue, definition.rewardDefeatSCMaxValue);
            }
            return res;
        }

        public float GetRewardXP(int rank)
        {
            ConsistencyCheck();

            var definition = GetSkillGenerationDefinitionForRank(rank);
            float res = 0;
            if (definition)
            {
                res = Util.LerpClamped(rank, definition.minRank, definition.maxRank, definition.rewardXPMinValue, definition.rewardXPMaxValue);
            }
            return res;
        }

        /// <summary>
        /// Writes one level into every skill in the list, taken from the first band holding the
        /// rank, plus the optional offset when asked. When no band holds the rank the list is left
        /// unchanged.
        /// </summary>
        internal void UpdateNPCSkills(List<Skill> skillsToUpdate, int rank, bool addOffset = false)
        {
            if (m_Definitions == null || m_Definitions.Length == 0)
            {
                Debug.LogWarning("Skill generation definitions are empty");
            }
            SkillGenerationDefinition firstOccurence = null;

            for (int i = 0; i < m_Definitions.Length; ++i)
            {
                if (rank < m_Definitions[i].minRank && rank >= m_Definitions[i].maxRank)
                {
                    firstOccurence = m_Definitions[i];
                    break;
                }
            }

            if (firstOccurence != null)
            {
                float totalValue = ((firstOccurence.minValue - firstOccurence.maxValue) / (firstOccurence.minRank - firstOccurence.maxRank)) * (rank - firstOccurence.maxRank) + firstOccurence.maxValue;

                if (addOffset)
                {
                    totalValue += m_OptionalOffset;
                }

                for(int i = 0; i < skillsToUpdate.Count; ++i)
                {
                    skillsToUpdate[i].value = totalValue;
                }
            }
        }

        internal Skills CreateSkillFor(int rank, bool addOffset, bool applyAutoBalancing, bool isASpecialNPC)
        {
            Skills skills = new Skills();
            if (m_Definitions == null || m_Definitions.Length == 0)
            {
                Debug.LogWarning("Skill generation definitions are empty");
                return skills;
            }

            // Each skill type ends up mapped to the last band in array order that holds the rank
            // and lists it, because later writes overwrite earlier ones for the same key.
            var skillGenerationDefinitions = DictionaryPool<SkillType, SkillGenerationDefinition>.Get();

            for (int i = 0; i < m_Definitions.Length; ++i)
            {
                var skillGenerationDefinition = m_Definitions[i];

                if (rank < skillGenerationDefinition.minRank && rank >= skillGenerationDefinition.maxRank)
                {
                    for (int j = 0; j < skillGenerationDefinition.skills.Count; ++j)
                    {
                        skillGenerationDefinitions[skillGenerationDefinition.skills[j]] = skillGenerationDefinition;
                    }
                }
            }

            // Each band is kept once, so its level is computed a single time even when it owns
            // several skills. The pooled dictionary is released right after this pass, and the
            // list is released once the values are written.
            var definitions = ListPool<SkillGenerationDefinition>.Get();
            foreach (var skillGenerationDefinition in skillGenerationDefinitions)
            {
                if (!definitions.Contains(skillGenerationDefinition.Value))
                {
                    definitions.Add(skillGenerationDefinition.Value);
                }
            }
            DictionaryPool<SkillType, SkillGenerationDefinition>.Release(skillGenerationDefinitions);

            for (int i = 0; i < definitions.Count; ++i)
            {
                var skillGenerationDefinition = definitions[i];
                // A band with equal rank bounds would divide by zero in the slope below, so it is
                // skipped with a warning.
                if (skillGenerationDefinition.minRank == skillGenerationDefinition.maxRank)
                {
                    Debug.LogWarningFormat("Invalid skill generator: minRank = MaxRank = {0}", skillGenerationDefinition.minRank);
                    continue;
                }

                float value = ((skillGenerationDefinition.minValue - skillGenerationDefinition.maxValue) / (skillGenerationDefinition.minRank - skillGenerationDefinition.maxRank)) * (rank - skillGenerationDefinition.maxRank) + skillGenerationDefinition.maxValue;

                for (int j = 0; j < skillGenerationDefinition.skills.Count; ++j)
                {
                    var st = skillGenerationDefinition.skills[j];
                    skills[st] = value;
                }
            }

            ListPool<SkillGenerationDefinition>.Release(definitions);

            // The offset is added after every band has been written, so each generated skill
            // shifts by the same amount.
            if (addOffset)
            {
                for (int i = 0; i < skills.skills.Count; i++)
                    skills.skills[i].value += m_OptionalOffset;
            }

            // Auto-balancing needs all of the following: the caller asked for it, no grinding
            // match has started, a balancing table is configured, at least one skill was
            // generated, and the NPC is not special.
            if (applyAutoBalancing && 
                !PersistentData.Instance.GrindingMatchStarted && 
                GameConfiguration.autoBalancingAITennisLevelObject != null && 
                skills.skills != null && skills.skills.Count > 0 &&
                !isASpecialNPC)
            {
                // The first generated skill stands for the AI's level. difference is the percent
                // gap to the managed player: AI 60 against player 50 gives 100 * 10 / 50 = 20.
                float aiTennisLevel = skills.skills[0].value;
                float playerTennisLevel = PlayerHelpers.GetPlayersTennisLevel(PlayerHelpers.GetManagedPlayerProfile()._source);
                float difference = 100 * (aiTennisLevel - (float) playerTennisLevel) / playerTennisLevel;

                // conf acts as a percentage applied to every skill: conf -10 turns a skill of 60
                // into 60 + 60 * -0.1 = 54.
                float conf = GameConfiguration.autoBalancingAITennisLevelObject.GetAutoBalancingAITennisLevelForDifference(difference);
                for (int i = 0; i < skills.skills.Count; i++)
                {
                    skills.skills[i].value += skills.skills[i].value * (conf / 100.0f);
                }
            }

            return skills;
        }
    }
}
