/*
 * Decides whether the Facebook-like popup may show, and with what chance, by reading row 0 of the
 * base probability table and the saved social status. CanDisplay gates on the saved status.
 * DisplayProbability then builds a percentage from a base value plus bonuses and returns it as a
 * fraction.
 */
using UnityEngine;

namespace LorriTra.DataModel
{
	[CreateAssetMenu(fileName = "FacebookLikePopupObject", menuName = "Dorrobex/FacebookLike Popup Object", order = 10000)]
	public class FacebookLikePopupObject: ScriptableObject 
	{
		//======================================================================================================

		[SerializeField]
		public BaseFBLikePopupProbabilitiesObject baseFBLikePopupProbabilitiesObject;

		[SerializeField]
		public LaterChoiceFBLikeProbabilitiesObject laterChoiceFBLikeProbabilitiesObject;

		//======================================================================================================

		public bool CanDisplay()
		{
			// If the game state, the social info or the saved popup status is missing, the popup
			// cannot show.
			if (Game.isAvailable && Game.currentGameState != null && Game.isAvailable && Game.currentGameState.socialInfo != null && Game.currentGameState.socialInfo.facebookLikePopupStatus != null) {

				LogManager.DebugLog("FbLikePopup weeks to wait: "+(Game.currentGameState.socialInfo.facebookLikePopupStatus.weekToWaitBeforeDisplay-PlayerHelpers.GetTotalNumberWeekPlayed()), "Facebook", true);

				// The saved wait is an absolute week count, compared against the total weeks
				// played. For example, a wait of 12 with 10 weeks played leaves 2 weeks, so
				// nothing shows yet.
				if (!Game.currentGameState.socialInfo.facebookLikePopupStatus.neverAskAgain &&
					Game.currentGameState.socialInfo.facebookLikePopupStatus.weekToWaitBeforeDisplay <= PlayerHelpers.GetTotalNumberWeekPlayed()) 
				{
					// After the first career, any moment that passes the wait check qualifies. In
					// career 1, both the current week and the current season must reach the
					// minimums in row 0.
					if ((Game.currentGameState.currentCareer > 1) ||
						((baseFBLikePopupProbabilitiesObject.definitions [0].minimumWeekBeforeDisplay <= Game.currentGameState.currentWeek 
							&& baseFBLikePopupProbabilitiesObject.definitions [0].minimumYearBeforeDisplay <= Game.currentGameState.currentSeason)))
						return true;
				}
			}
			return false;
		}

		public float DisplayProbability()
		{
			// The values are percentages. A base of 10, plus a five-star rating bonus of 5, plus a
			// Facebook-ready bonus of 5 gives 20, which is returned as 0.2.
			float probability = baseFBLikePopupProbabilitiesObject.definitions[0].baseProbabilityToDisplay;

			if (Game.isAvailable && Game.currentGameState != null && Game.currentGameState.appRatingPopupStatus != null && Game.currentGameState.appRatingPopupStatus.userRating == 5)
			{
				probability += baseFBLikePopupProbabilitiesObject.definitions[0].fiveStarRatedProbabilityIncrease;
			}

			if (FacebookManager.Instance.IsFacebookReady ()) {
				probability += baseFBLikePopupProbabilitiesObject.definitions[0].facebookLoginProbabilityIncrease;
			}

			return probability / 100.0f;
		}
	}
}
