/*
 * Computes a player's overall rating and a weighted tennis level from serialized skill-weight
 * definitions: one overall definition plus one definition per training category. Every calculation
 * ends in CalculateSkillWeight, which wraps the single profile, its optional context and a tag set
 * holding only "Me" into pooled lists for SkillCalculationHelper.CalculateSkillWeight. Tennis
 * level is the tennisLevelWeight-weighted average of per-category values, and each category value
 * can be turned into a fraction by dividing by the sum of its skill scales.
 * UpdatePlayerContextBaseTennisLevel stores per-category base-skill weights on a PlayerContext and
 * marks it initialized; CalculateTennisLevelForCategory reads them back through GetBaseSkillWeight
 * when base skills are used.
 */
using System.Collections.Generic;
using UnityEngine;
using LorriTra.DataModel;
using LorriTra.Tennis;
using LorriTra.Internal;
using static LorriTra.Tennis.MatchSimulator;

namespace LorriTra._Players
{
    [System.Serializable]
    public class PlayerProfileConfiguration
    {
        /// <summary>
        /// This tag is the only one placed in the player's tag set in CalculateSkillWeight, and it
        /// is the tag named on the SkillWeightTags attributes below.
        /// </summary>
        public const string TAG_ME = "Me";

        [System.Serializable]
        struct CategorySkillDefinition
        {
            [SerializeField]
            internal TrainingCategory category;
            [SerializeField]
            internal float tennisLevelWeight;

            [SerializeField]
            [SkillWeightTags(TAG_ME)]
            internal SkillCalculationHelper.SkillWeightDefinition definition;
        }

        [SerializeField]
        [SkillWeightTags(TAG_ME)]
        private SkillCalculationHelper.SkillWeightDefinition m_OverallDefinition;

        [SerializeField]
        private CategorySkillDefinition[] m_CategorySkillWeights = new CategorySkillDefinition[0];

        /// <summary>
        /// Lets a configuration be used directly in a condition; it is true for any non-null
        /// reference.
        /// </summary>
        public static implicit operator bool (PlayerProfileConfiguration exists)
        {
            return !(exists == null);
        }

        /// <summary>
        /// isMean is true here, so the helper's result is divided by the summed scales of the
        /// overall definition's skills.
        /// </summary>
        public float CalculateOverall(PlayerProfile playerProfile, PlayerContext playerContext = null, params string[] tags)
        {
            return CalculateSkillWeight(m_OverallDefinition, playerProfile, playerContext, true, tags, null, PlayerContext.SkillWeightType.All);
        }

        public float CalculateTennisLevel(
            PlayerProfile playerProfile,
            PlayerContext playerContext = null,
            bool returnPercentage = false,
            string[] includedTags = null,
            string[] excludedTags = null,
            bool useBaseSkills = false)
        {
            useBaseSkills = false;
            if (useBaseSkills && playerContext != null && !playerContext.m_IsBaseSkillWeightInitialized)
            {
                UpdatePlayerContextBaseTennisLevel (playerProfile, playerContext);
            }

            float sumWeights = 0;
            float value = 0;

            // Example: category levels 0.5 with weight 2 and 0.8 with weight 1 give (1.0 + 0.8) /
            // 3 = 0.6.
            for (int i = 0; i < m_CategorySkillWeights.Length; i++)
            {
                CategorySkillDefinition categorySkillDefinition = m_CategorySkillWeights[i];
                float weightForCategory = CalculateTennisLevelForCategory(playerProfile, categorySkillDefinition.category, playerContext, returnPercentage, includedTags, excludedTags, useBaseSkills);
                value += weightForCategory * categorySkillDefinition.tennisLevelWeight;
                sumWeights += categorySkillDefinition.tennisLevelWeight;
            }

            // When every weight is zero, or there are no categories, each product is 0, so the sum
            // stays 0 and the division is skipped.
            if (sumWeights != 0)
                value /= sumWeights;

            return value;
        }

        internal float CalculateTennisLevelForCategory(
            PlayerProfile playerProfile,
            TrainingCategory trainingCategory,
            PlayerContext playerContext = null, 
            bool returnPercentage = false,
            string[] includedTags = null,
            string[] excludedTags = null,
            bool useBaseSkills = false)
        {
            CategorySkillDefinition categorySkillDefinition = new CategorySkillDefinition();
            bool success = false;
            // The loop does not break, so if a category is listed twice, the last matching entry
            // is used.
            for (int i = 0; i < m_CategorySkillWeights.Length; i++)
            {
                if (m_CategorySkillWeights[i].category == trainingCategory)
                {
                    categorySkillDefinition = m_CategorySkillWeights[i];
                    success = true;
                }
            }

            // A category with no definition scores 0 instead of using the default struct.
            if (!success)
            {
                return 0;
            }

            // Use the base weights.
            float fixedBaseWeight = 0f;
            // The stored base weight is added only when base skills are requested and a context
            // exists; otherwise it stays 0.
            if (useBaseSkills && playerContext != null)
            {
                fixedBaseWeight = playerContext.GetBaseSkillWeight(categorySkillDefinition.category);
            }

            PlayerContext.SkillWeightType skillWeightType = PlayerContext.SkillWeightType.All;
            // The base part is already in fixedBaseWeight, so only the additional skills are
            // scored to avoid counting base skills twice.
            if (useBaseSkills)
            {
                // We only want the additional skills, since we have the base.
                skillWeightType = PlayerContext.SkillWeightType.Additional;
            }
            float weight;
            float sumOfScales;
            GetWeightAndScaleForCategory(playerProfile, categorySkillDefinition.category, out weight, out sumOfScales, playerContext, returnPercentage, includedTags, excludedTags, skillWeightType);

            // Example: base 0.2 plus weight 1.3 with scales summing to 3 gives 0.5; a scale sum of
            // 0 or less returns the raw 1.5.
            if (returnPercentage)
                return (sumOfScales > 0 ? (fixedBaseWeight+weight) / sumOfScales : (fixedBaseWeight+weight));
            else
                return fixedBaseWeight+weight;
        }

        private void GetWeightAndScaleForCategory(PlayerProfile playerProfile,
            TrainingCategory trainingCategory,
            out float weight,
            out float sumOfScales,
            PlayerContext playerContext = null,
            bool returnPercentage = false,
            string[] includedTags = null,
            string[] excludedTags = null,
            PlayerContext.SkillWeightType skillWeightType = PlayerContext.SkillWeightType.All)
        {
            weight = 0f;
            // Starts at 1 so that a missing category, or a call that does not ask for a
            // percentage, leaves the caller's division unchanged.
            sumOfScales = 1f;

            CategorySkillDefinition categorySkillDefinition = new CategorySkillDefinition();
            bool success = false;
            // As in CalculateTennisLevelForCategory, the last matching entry wins; without a
            // match, weight stays 0 and the scale sum stays 1.
            for (int i = 0; i < m_CategorySkillWeights.Length; i++)
            {
                if (m_CategorySkillWeights[i].category == trainingCategory)
                {
                    categorySkillDefinition = m_CategorySkillWeights[i];
                    success = true;
                }
            }

            if (!success)
            {
                return;
            }

            weight = CalculateSkillWeight(categorySkillDefinition.definition, playerProfile, playerContext, false, includedTags, excludedTags, skillWeightType);
            // If a definition has no skills array, the scale sum stays 1.
            if (returnPercentage && categorySkillDefinition.definition.skills != null)
            {
                sumOfScales = 0f;
                for (int i = 0; i < categorySkillDefinition.definition.skills.Length; i++)
                {
                    sumOfScales += categorySkillDefinition.definition.skills[i].scale;
                }
            }
        }

        private float CalculateSkillWeight(
            SkillCalculationHelper.SkillWeightDefinition weightDefinition,
            PlayerProfile playerProfile, 
            PlayerContext playerContext = null,
            bool isMean = false,
            string[] includedTags = null,
            string[] excludedTags = null,
            PlayerContext.SkillWeightType skillWeightType = PlayerContext.SkillWeightType.All)
        {
            // The helper takes index-aligned lists, so index 0 of profiles, contexts and tags all
            // describe the same player; the lists go back to the pool only after the value is
            // computed.
            List<PlayerProfile> playerProfiles = ListPool<PlayerProfile>.Get();
            playerProfiles.Add(playerProfile);

            List<PlayerContext> playerContexts = ListPool<PlayerContext>.Get();
            playerContexts.Add(playerContext);

            List<HashSet<string>> playerTags = ListPool<HashSet<string>>.Get();
            playerTags.Add(new HashSet<string>());
            playerTags[0].Add(TAG_ME);

            float value = SkillCalculationHelper.CalculateSkillWeight(
                weightDefinition,
                playerProfiles,
                (playerContext != null ? playerContexts : null),
                playerTags,
                null,
                includedTags,
                excludedTags,
                null,
                skillWeightType);

            ListPool<PlayerProfile>.Release(playerProfiles);
            ListPool<PlayerContext>.Release(playerContexts);
            ListPool<HashSet<string>>.Release(playerTags);

            float meanScale = 1f;
            if (isMean)
            {
                meanScale = 0f;
                for (int i = 0; i < weightDefinition.skills.Length; i++)
                {
                    meanScale += weightDefinition.skills[i].scale;
                }
                // Example: a raw value of 12 with skill scales 1, 2 and 3 becomes 12 × 1/6 = 2; if
                // the scales sum to 0, the raw value is kept.
                meanScale = (meanScale == 0 ? 1f : 1f / meanScale);
            }

            return value * meanScale;
        }

        /// <summary>
        /// For each category, computes a Base-only weight and stores it on the context; the scale
        /// sum is computed but not stored. A null context changes nothing and leaves the
        /// initialized flag unset.
        /// </summary>
        public void UpdatePlayerContextBaseTennisLevel(PlayerProfile playerProfile, PlayerContext playerContext)
        {
            if (playerContext != null)
            {
                for (int i = 0; i < m_CategorySkillWeights.Length; i++)
                {
                    float baseWeight;
                    float sumOfScales;

                    CategorySkillDefinition categorySkillDefinition = m_CategorySkillWeights[i];
                    GetWeightAndScaleForCategory(playerProfile, categorySkillDefinition.category, out baseWeight, out sumOfScales, playerContext, true, null, null, PlayerContext.SkillWeightType.Base);
                    playerContext.SetBaseSkillWeight(categorySkillDefinition.category, baseWeight);
                }
                // Set only after every category has been stored; CalculateTennisLevel checks this
                // flag before rebuilding the base weights.
                playerContext.m_IsBaseSkillWeightInitialized = true;
            }
        }
    }
}
