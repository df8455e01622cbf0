/*
 * Stores category-specific tournament rules imported from CSV and looks up a rule row by category
 * id.
 */
namespace LorriTra{
	using UnityEngine;
	using LorriTra.DataModel;
	
    public class TournamentCategorySpecificRulesObject : ScriptableObject {

	#pragma warning disable 0649
		[CSVImporter("tournamentCategorySpecificRules")] 
		[SerializeField] 
		private TournamentCategorySpecificRules[] m_Definitions = new TournamentCategorySpecificRules[0];
	#pragma warning restore 0649

        public TournamentCategorySpecificRules[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }

		/// <summary>
		/// Scans the rows linearly with exact, case-sensitive string comparison. The first matching
		/// row wins, and null means that no row has the category id.
		/// </summary>
		public TournamentCategorySpecificRules GetDefinition(string categoryId)
		{
			TournamentCategorySpecificRules[] defs = m_Definitions; 
			foreach (var def in defs)
			{
				if(def.tournamentCategoryId == categoryId) { return def; }
			}
			return null;
		}
    }
}
