using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// Groups the tables of the in-game social feed: authors, posts, likes, how many posts show
	/// and when.
	/// </summary>
	[CreateAssetMenu(fileName = "TwisterObject", menuName = "Dorrobex/Twister Object", order = 10000)]
	public class TwisterObject : ScriptableObject
	{
		/// <summary>
		/// Every table is an asset assigned in the inspector. None is checked, so an unassigned
		/// slot reads as null through its getter.
		/// </summary>
		[SerializeField]
		private AuthorsDefinitionsObject m_AuthorsDefinitions;
		[SerializeField]
		private BaseDisplayProbabilityObject m_BaseDisplayProbabilityObject;
		[SerializeField]
		private BaseLikesRankObject m_BaseLikesRankObject;
		[SerializeField]
		private BaseLikesNewRankObject m_BaseLikesNewRankObject;
		[SerializeField]
		private DisplayWeightAuthorsObject m_DisplayWeightAuthorsObject;
		[SerializeField]
		private DisplayWeightAuthorNewRankObject m_DisplayWeightAuthorNewRankObject;
		[SerializeField]
		private MaxDisplayedPerTypeObject m_MaxDisplayedPerTypeObject;
		[SerializeField]
		private NumberOfTweetsDisplayedObject m_NumberOfTweetsDisplayedObject;
		[SerializeField]
		private NumberOfTweetDisplayedNewRankObject m_NumberOfTweetDisplayedNewRankObject;
		[SerializeField]
		private TournamentresultProbabilitiesObject m_TournamentresultProbabilitiesObject;
		[SerializeField]
		private TweetsObject m_TweetsObject;
		[SerializeField]
		private VictoryConfigurationsObject m_VictoryConfigurationsObject;
		[SerializeField]
		private VictoryDefinitionsObject m_VictoryDefinitionsObject;

		/// <summary>
		/// Getters return the assets themselves, not copies, so every reader shares one instance of
		/// each table.
		/// </summary>
		public AuthorsDefinitionsObject authorsDefinitions { get { return m_AuthorsDefinitions; } }
		public BaseDisplayProbabilityObject baseDisplayProbabilityObject { get { return m_BaseDisplayProbabilityObject; } }
		public BaseLikesRankObject baseLikesRankObject { get { return m_BaseLikesRankObject; } }
		public BaseLikesNewRankObject baseLikesNewRankObject { get { return m_BaseLikesNewRankObject; } }
		public DisplayWeightAuthorsObject displayWeightAuthorsObject { get { return m_DisplayWeightAuthorsObject; } }
		public DisplayWeightAuthorNewRankObject displayWeightAuthorNewRankObject { get { return m_DisplayWeightAuthorNewRankObject; } }
		public MaxDisplayedPerTypeObject maxDisplayedPerTypeObject { get { return m_MaxDisplayedPerTypeObject; } }
		public NumberOfTweetsDisplayedObject numberOfTweetsDisplayedObject { get { return m_NumberOfTweetsDisplayedObject; } }
		public NumberOfTweetDisplayedNewRankObject numberOfTweetDisplayedNewRankObject { get { return m_NumberOfTweetDisplayedNewRankObject; } }
		public TournamentresultProbabilitiesObject tournamentresultProbabilitiesObject { get { return m_TournamentresultProbabilitiesObject; } }
		public TweetsObject tweetsObject { get { return m_TweetsObject; } }
		public VictoryConfigurationsObject victoryConfigurationsObject { get { return m_VictoryConfigurationsObject; } }
		public VictoryDefinitionsObject victoryDefinitionsObject { get { return m_VictoryDefinitionsObject; } }
	}
}
