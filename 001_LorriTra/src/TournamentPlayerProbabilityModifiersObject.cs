using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// Table asset filled by the CSV importer; rows 0 and 1 are read as the rating popup's player modifiers.
	/// </summary>
	public class TournamentPlayerProbabilityModifiersObject : ScriptableObject
	{
		[CSVImporter("TournamentPlayerProbabilityModifiers")]
		[SerializeField]
		private TournamentPlayerProbabilityModifier[] m_Definitions = new TournamentPlayerProbabilityModifier[0];

		public TournamentPlayerProbabilityModifier[] definitions
		{
			get { return m_Definitions; }
		}
	}
}
