using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of daily rewards. Each row serves the players ranked at or below its
	/// dailyRewardsRank (rank 1 is the best) and lists one amount per day.
	/// </summary>
	public class DailyRewardsClassObject : ScriptableObject
	{
		[CSVImporter("DailyRewards")]
		[SerializeField]
		private DailyRewards[] m_Definitions = new DailyRewards[0];

		/// <summary>
		/// The row of the tightest rank bracket holding the rank; a rank past every bracket takes
		/// the widest one. Null for an empty table.
		/// </summary>
		public DailyRewards GetDailyReward(int day, int rank)
		{
			DailyRewards best = null;
			DailyRewards widest = null;
			for (int i = 0; i < m_Definitions.Length; i++)
			{
				DailyRewards definition = m_Definitions[i];
				if (widest == null || definition.dailyRewardsRank > widest.dailyRewardsRank)
				{
					widest = definition;
				}
				if (rank <= definition.dailyRewardsRank && (best == null || definition.dailyRewardsRank < best.dailyRewardsRank))
				{
					best = definition;
				}
			}
			return best != null ? best : widest;
		}

		/// <summary>
		/// Soft currency of the day (0-based); 0 past the list.
		/// </summary>
		public int GetDailyRewardSc(int day, int rank)
		{
			DailyRewards reward = GetDailyReward(day, rank);
			return (reward != null && day >= 0 && day < reward.dailyRewardsSC.Count) ? reward.dailyRewardsSC[day] : 0;
		}

		/// <summary>
		/// Hard currency of the day (0-based); 0 past the list.
		/// </summary>
		public int GetDailyRewardHc(int day, int rank)
		{
			DailyRewards reward = GetDailyReward(day, rank);
			return (reward != null && day >= 0 && day < reward.dailyRewardsHC.Count) ? reward.dailyRewardsHC[day] : 0;
		}
	}
}
