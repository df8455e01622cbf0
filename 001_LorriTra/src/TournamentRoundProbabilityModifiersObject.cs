using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// Table asset filled by the CSV importer, rating popup modifiers by tournament round.
	/// </summary>
	public class TournamentRoundProbabilityModifiersObject : ScriptableObject
	{
		[CSVImporter("TournamentRoundProbabilityModifiers")]
		[SerializeField]
		private TournamentRoundProbabilityModifier[] m_Definitions = new TournamentRoundProbabilityModifier[0];

		public TournamentRoundProbabilityModifier[] definitions
		{
			get { return m_Definitions; }
		}
	}
}
