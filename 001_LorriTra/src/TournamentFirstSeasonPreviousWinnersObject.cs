/*
 * Holds CSV-imported pairs, each linking a tournament definition id to a previous-winner id. The
 * pair type keeps its fields private and exposes them through getters only. The asset returns its
 * array itself.
 */
namespace LorriTra
{
	using UnityEngine;
	/// <summary>
	/// Marked serializable so that its private fields with the SerializeField attribute are stored
	/// with the owning asset.
	/// </summary>
	[System.Serializable]
	public class TournamentFirstSeasonPreviousWinner
	{
	#pragma warning disable 0649
		[SerializeField]
		string _tournamentDefinitionId;
		[SerializeField]
		string _previousWinnerID;
	#pragma warning restore 0649
		public string tournamentDefinitionId { get { return _tournamentDefinitionId; } }
		public string previousWinnerID { get { return _previousWinnerID; } }
	}

	[CreateAssetMenu(fileName = "FirstSeasonPreviousWinners", menuName = "Dorrobex/First Season Previous Winners", order = 10000)]
	public class TournamentFirstSeasonPreviousWinnersObject : ScriptableObject
	{
	#pragma warning disable 0649
		[CSVImporter("PreviousWinnersDefinition")] 
		[SerializeField] 
		private TournamentFirstSeasonPreviousWinner[] m_Definitions = new TournamentFirstSeasonPreviousWinner[0];
	#pragma warning restore 0649

		public TournamentFirstSeasonPreviousWinner[] definitions { get { return m_Definitions; } }
	}
}
