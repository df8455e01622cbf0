using UnityEngine;

namespace LorriTra.DataModel
{
	/// <summary>
	/// Groups the tables that decide when the app rating popup shows.
	/// </summary>
	[CreateAssetMenu(fileName = "AppRatingObject", menuName = "Dorrobex/App Rating Object", order = 10000)]
	public class AppRatingObject : ScriptableObject
	{
		/// <summary>
		/// Each table is an asset assigned in the inspector. Nothing checks that they are set, so
		/// the getter for an unassigned slot returns null.
		/// </summary>
		[SerializeField]
		private BaseAppRatingProbabilitiesObject m_BaseAppRatingProbabilitiesObject;
		[SerializeField]
		private DontAskAgainProbabilitiesObject m_DontAskAgainProbabilitiesObject;
		[SerializeField]
		private StarRatingMatchingObject m_StarRatingMatchingObject;
		[SerializeField]
		private TournamentPlayerProbabilityModifiersObject m_TournamentPlayerProbabilityModifiersObject;
		[SerializeField]
		private TournamentRoundProbabilityModifiersObject m_TournamentRoundProbabilityModifiersObject;

		/// <summary>
		/// Getters return the referenced assets themselves, not copies, so all readers share one
		/// instance of each table.
		/// </summary>
		public BaseAppRatingProbabilitiesObject baseAppRatingProbabilitiesObject
		{
			get { return m_BaseAppRatingProbabilitiesObject; }
		}

		public DontAskAgainProbabilitiesObject dontAskAgainProbabilitiesObject
		{
			get { return m_DontAskAgainProbabilitiesObject; }
		}

		public StarRatingMatchingObject starRatingMatchingObject
		{
			get { return m_StarRatingMatchingObject; }
		}

		public TournamentPlayerProbabilityModifiersObject tournamentPlayerProbabilityModifiersObject
		{
			get { return m_TournamentPlayerProbabilityModifiersObject; }
		}

		public TournamentRoundProbabilityModifiersObject tournamentRoundProbabilityModifiersObject
		{
			get { return m_TournamentRoundProbabilityModifiersObject; }
		}
	}
}
