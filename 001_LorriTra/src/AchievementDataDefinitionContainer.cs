using LorriTra.DataModel;

namespace LorriTra
{
	/// <summary>
	/// Pairs an achievement's saved progress with its definition.
	/// </summary>
	public class AchievementDataDefinitionContainer
	{
		private GameState.AchievementData m_AchievementData;
		private TopSeedAchievement m_TopSeedAchievementDefinition;

		/// <summary>
		/// Holds both references as given, with no null check, and has no setters, so the pairing
		/// is fixed once constructed.
		/// </summary>
		public AchievementDataDefinitionContainer(GameState.AchievementData achievementData, TopSeedAchievement topSeedAchievementDefinition)
		{
			m_AchievementData = achievementData;
			m_TopSeedAchievementDefinition = topSeedAchievementDefinition;
		}

		public GameState.AchievementData achievementData
		{
			get { return m_AchievementData; }
		}

		public TopSeedAchievement topSeedAchievementDefinition
		{
			get { return m_TopSeedAchievementDefinition; }
		}
	}
}
