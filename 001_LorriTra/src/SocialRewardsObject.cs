/*
 * Holds a table of reward rows sorted by ascending rank, filled by the CSV importer, and turns a
 * rank into a reward by interpolating between the two rows around it. Every getter takes the same
 * path: FindDefinitionIndexPerRank picks the two row indices, Util.LerpClamped maps the rank from
 * the two row ranks onto the two row values, and Util.Round makes the result whole. The social
 * rewards do this twice. The player's rank gives a base amount, the friend's rank gives a
 * multiplier, and the product is then scaled by the caller's two ratios.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	public class SocialRewardsObject : ScriptableObject
	{
		public SocialRewardsDefinition[]	definitions
		{
			get { return m_Definitions;	}
		}

		/// <summary>
		/// Example: rows at ranks 10 and 20 with base 100 and 200 give a base of 150 for player
		/// rank 15. A friend percent of 2 with ratios 0.5 and 1 then gives 150 × 2 × 0.5 × 1 = 150.
		/// Both lookups reuse the same two index variables, so the second call overwrites the first
		/// pair.
		/// </summary>
		public int							GetSocialRewardHc(int playerRank, int friendRank, float diminishingReturnRatio, float specialAgentBonusRatio)
		{
			int		socialRewardsHC				= 0;
			int		socialRewardsDefinitionIndex		= 0;
			int		prevSocialRewardsDefinitionIndex	= 0;

			// First, we take the base reward.
			FindDefinitionIndexPerRank(playerRank, out socialRewardsDefinitionIndex, out prevSocialRewardsDefinitionIndex);
			int	socialRewardsBaseHC =	Util.Round(
				Util.LerpClamped(playerRank,
					m_Definitions[prevSocialRewardsDefinitionIndex].socialRewardsRank,
					m_Definitions[socialRewardsDefinitionIndex].socialRewardsRank,
					m_Definitions[prevSocialRewardsDefinitionIndex].socialRewardsBaseHC,
					m_Definitions[socialRewardsDefinitionIndex].socialRewardsBaseHC));

			// Then, we take percentage.
			FindDefinitionIndexPerRank(friendRank, out socialRewardsDefinitionIndex, out prevSocialRewardsDefinitionIndex);
			// The interpolated friend value passes through Util.Round before it is stored as a
			// float, so the multiplier is rounded just like the base.
			float		socialRewardsFriendPercentHC	= Util.Round(
				Util.LerpClamped(friendRank,
					m_Definitions[prevSocialRewardsDefinitionIndex].socialRewardsRank,
					m_Definitions[socialRewardsDefinitionIndex].socialRewardsRank,
					m_Definitions[prevSocialRewardsDefinitionIndex].socialRewardsFriendPercentHC,
					m_Definitions[socialRewardsDefinitionIndex].socialRewardsFriendPercentHC));

			// We apply and clamp.
			socialRewardsHC = Util.Clamp(Util.Round(socialRewardsBaseHC * socialRewardsFriendPercentHC * diminishingReturnRatio * specialAgentBonusRatio), 1, int.MaxValue);

			return (socialRewardsHC);
		}

		/// <summary>
		/// Mirrors GetSocialRewardHc step for step but reads the SC base and SC friend percent
		/// columns, with the same floor of 1.
		/// </summary>
		public int							GetSocialRewardSc(int playerRank, int friendRank, float diminishingReturnRatio, float specialAgentBonusRatio)
		{
			int		socialRewardsSC				= 0;
			int		socialRewardsDefinitionIndex		= 0;
			int		prevSocialRewardsDefinitionIndex	= 0;

			// First, we take the base reward.
			FindDefinitionIndexPerRank(playerRank, out socialRewardsDefinitionIndex, out prevSocialRewardsDefinitionIndex);
			int	socialRewardsBaseSC =	Util.Round(
				Util.LerpClamped(playerRank,
					m_Definitions[prevSocialRewardsDefinitionIndex].socialRewardsRank,
					m_Definitions[socialRewardsDefinitionIndex].socialRewardsRank,
					m_Definitions[prevSocialRewardsDefinitionIndex].socialRewardsBaseSC,
					m_Definitions[socialRewardsDefinitionIndex].socialRewardsBaseSC));

			// Then, we take percentage.
			FindDefinitionIndexPerRank(friendRank, out socialRewardsDefinitionIndex, out prevSocialRewardsDefinitionIndex);
			float		socialRewardsFriendPercentSC	= Util.Round(
				Util.LerpClamped(friendRank,
					m_Definitions[prevSocialRewardsDefinitionIndex].socialRewardsRank,
					m_Definitions[socialRewardsDefinitionIndex].socialRewardsRank,
					m_Definitions[prevSocialRewardsDefinitionIndex].socialRewardsFriendPercentSC,
					m_Definitions[socialRewardsDefinitionIndex].socialRewardsFriendPercentSC));

			// We apply and clamp.
			socialRewardsSC = Util.Clamp(Util.Round(socialRewardsBaseSC * socialRewardsFriendPercentSC * diminishingReturnRatio * specialAgentBonusRatio), 1, int.MaxValue);

			return (socialRewardsSC);
		}

		/// <summary>
		/// Interpolates only on the player's rank. Unlike the social rewards it applies no floor,
		/// so a zero or negative table value is returned as is.
		/// </summary>
		public int							GetFirstLoginRewardHc(int playerRank)
		{
			int		firstLoginRewardHC				= 0;
			int		socialRewardsDefinitionIndex		= 0;
			int		prevSocialRewardsDefinitionIndex	= 0;

			FindDefinitionIndexPerRank(playerRank, out socialRewardsDefinitionIndex, out prevSocialRewardsDefinitionIndex);
			firstLoginRewardHC = Util.Round(Util.LerpClamped(playerRank,
				m_Definitions[prevSocialRewardsDefinitionIndex].socialRewardsRank,
				m_Definitions[socialRewardsDefinitionIndex].socialRewardsRank,
				m_Definitions[prevSocialRewardsDefinitionIndex].socialFirstLoginRewardHC,
				m_Definitions[socialRewardsDefinitionIndex].socialFirstLoginRewardHC));

			return (firstLoginRewardHC);
		}

		/// <summary>
		/// Same lookup as GetFirstLoginRewardHc, but over the first-like column and also without a
		/// floor.
		/// </summary>
		public int							GetFirstLikeRewardHC(int playerRank)
		{
			int		firstLikeRewardHC					= 0;
			int		socialRewardsDefinitionIndex		= 0;
			int		prevSocialRewardsDefinitionIndex	= 0;

			FindDefinitionIndexPerRank(playerRank, out socialRewardsDefinitionIndex, out prevSocialRewardsDefinitionIndex);
			firstLikeRewardHC = Util.Round(Util.LerpClamped(playerRank,
				m_Definitions[prevSocialRewardsDefinitionIndex].socialRewardsRank,
				m_Definitions[socialRewardsDefinitionIndex].socialRewardsRank,
				m_Definitions[prevSocialRewardsDefinitionIndex].socialFirstLikeRewardHC,
				m_Definitions[socialRewardsDefinitionIndex].socialFirstLikeRewardHC));

			return (firstLikeRewardHC);
		}

		/// <summary>
		/// Definitions must be sorted by ascending rank. The result is the first entry whose rank
		/// is at or above the given rank, plus the entry before it. Example: ranks 10, 20, 30 and
		/// rank 15 give 1 and 0, so the lerp runs between 10 and 20. A rank past the last entry
		/// gives the last entry for both. An empty table leaves defIndex equal to Length, so the
		/// callers index out of range.
		/// </summary>
		public void							FindDefinitionIndexPerRank(int rank, out int defIndex, out int prevDefIndex)
		{
			defIndex = 0;
			prevDefIndex = 0;
			for (defIndex = 0; defIndex < m_Definitions.Length; ++defIndex)
			{
				if (rank <= m_Definitions[defIndex].socialRewardsRank)
				{
					// Max keeps prevDefIndex at 0 when the rank is at or below the first row, so
					// both indices then name row 0.
					prevDefIndex = Mathf.Max(defIndex - 1, 0);
					break;
				}
				// Keeps prevDefIndex on the last row passed, so if the loop runs off the end it
				// already points at the final row.
				prevDefIndex = defIndex;
			}
			if (defIndex == m_Definitions.Length && defIndex > 0)
			{
				defIndex = m_Definitions.Length - 1;
			}
		}

		/// <summary>
		/// Starts as an empty array, so a fresh asset exposes an empty table rather than null.
		/// </summary>
		[CSVImporter("socialRewards")]
		[SerializeField]
		private SocialRewardsDefinition[]	m_Definitions = new SocialRewardsDefinition[0];
	}
}
