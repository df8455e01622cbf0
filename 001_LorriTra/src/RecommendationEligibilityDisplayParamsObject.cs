/*
 * Holds CSV-imported display parameters for recommendation eligibility. It also maps the three
 * display contexts (tactic screen popup, tactic screen visual and prematch visual) to the cooldown
 * records saved in the current game state.
 */
using static LorriTra.DataModel.GameState;
using UnityEngine;


namespace LorriTra
{
    public class RecommendationEligibilityDisplayParamsObject : ScriptableObject
    {
		public const int ID_TACTIC_MAIN_SCREEN_POPUP_INDEX = 0;
		public const int ID_TACTIC_MAIN_SCREEN_VISUAL_INDEX = 1;
		public const int ID_PREMATCH_VISUAL_INDEX = 2;

		[CSVImporter("RecommendationEligibilityDisplayParams")]
        [SerializeField]
        DataModel.RecommendationEligibilityDisplayParams[] m_Definitions = new DataModel.RecommendationEligibilityDisplayParams[0];

        public DataModel.RecommendationEligibilityDisplayParams[] definitions
        {
            get { return m_Definitions; }
        }

		/// <summary>
		/// Returns the saved cooldown matching one of the index constants. Returns null when there
		/// is no current game state, no saved eligibility data, or an id outside 0..2.
		/// </summary>
		public static RecommendationEligibilityCD GetCooldownByID(int id)
		{
			if (Game.currentGameState == null || Game.currentGameState.recommendationEligibilitySaved == null)
				return null;

			RecommendationEligibilityCD result = null;
			switch (id)
			{
				case ID_PREMATCH_VISUAL_INDEX:
					result = Game.currentGameState.recommendationEligibilitySaved.prematchCD;
					break;
				case ID_TACTIC_MAIN_SCREEN_POPUP_INDEX:
					result = Game.currentGameState.recommendationEligibilitySaved.popupCD;
					break;
				case ID_TACTIC_MAIN_SCREEN_VISUAL_INDEX:
					result = Game.currentGameState.recommendationEligibilitySaved.indicationCD;
					break;
			}

			return result;
		}
    }
}
