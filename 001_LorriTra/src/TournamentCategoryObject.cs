/*
 * Holds tournament categories filled by the CSV importer under the "tournamentCategory" key, in an
 * asset created from the Dorrobex menu, and returns the serialized array itself.
 */
namespace LorriTra
{
	using LorriTra.DataModel;
	using UnityEngine;

	[CreateAssetMenu(fileName = "TournamentCategories", menuName = "Dorrobex/Tournament Category", order = 10000)]
	public class TournamentCategoryObject : ScriptableObject
	{
	#pragma warning disable 0649
		[CSVImporter("tournamentCategory")]
		[SerializeField] 
		private TournamentCategory[] 
		m_Definitions = new TournamentCategory[0];
	#pragma warning restore 0649

		public TournamentCategory[] definitions { get { return m_Definitions; } }
	}
}
