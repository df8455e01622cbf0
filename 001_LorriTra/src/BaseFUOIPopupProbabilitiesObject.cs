using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
    public class BaseFUOIPopupProbabilitiesObject : ScriptableObject
    {
        [CSVImporter("BaseFUOIPopupProbabilities")]
        [SerializeField]
        private BaseFUOIPopupProbability[] m_Definitions = new BaseFUOIPopupProbability[0];

        public BaseFUOIPopupProbability[] definitions
        {
            get { return m_Definitions; }
        }

        /// <summary>
        /// Condition to potentially display the FUOIPopup that invites the player to follow the game's Instagram account.
        /// Conditions evaluated: the player did not ask never to see it again, enough weeks and matches were played since the last display,
        /// the Facebook like popup was displayed enough times (or the page is liked) and the career, season and week reached are high enough.
        /// Then the display probability will be evaluated if all the following conditions are verified.
        /// This method is called whenever the game tries to display a popup.
        /// </summary>
        public bool CanDisplay()
        {
            // Every missing piece of state or configuration gives false rather than an exception,
            // because this check runs on every popup attempt.
            if (!Game.isAvailable || Game.currentGameState == null)
            {
                LogManager.DebugLog("FUOIPopup Can Display = false. !Game.isAvailable || Game.currentGameState == null ", "FUOI", true);
                return false;
            }

            if (Game.currentGameState.socialInfo == null)
            {
                LogManager.DebugLog("FUOIPopup Can Display = false. Game.currentGameState.socialInfo == null ", "FUOI", true);
                return false;
            }

            if (definitions.Length == 0 || definitions[0] == null)
            {
                LogManager.DebugLog("FUOIPopup Can Display = false. GameConfiguration.baseFUOIPopupProbability.definitions.Length == 0 || GameConfiguration.baseFUOIPopupProbability.definitions[0] == null", "FUOI", true);
                return false;
            }

            if (Game.currentGameState.socialInfo.instagramPopupStatus == null)
            {
                LogManager.DebugLog("FUOIPopup Can Display = false. Game.currentGameState.socialInfo.instagramPopupStatus == null ", "FUOI", true);
                return false;
            }

            // All thresholds below come from the first row of this table only.
            GameState.InstagramPopupStatus popupStatus = Game.currentGameState.socialInfo.instagramPopupStatus;
            LogManager.DebugLog("FUOIPopup weeks to wait: " + (popupStatus.weekToWaitBeforeDisplay - PlayerHelpers.GetTotalNumberWeekPlayed()), "FUOI", true);

            //Conditions of display we want to check: the player did not hit the "never ask again" button and has played enough weeks and matches since the last FUOIPopup.
            if (!popupStatus.neverAskAgain
                && popupStatus.weekToWaitBeforeDisplay >= definitions[0].minimumNbWeekPlayedSinceLastFUOI
                && popupStatus.matchToWaitBeforeDisplay >= definitions[0].minimumNbMatchPlayedSinceLastFbPopup)
            {
                //Condition of display we want to check: the Facebook like popup was displayed enough times or the player already likes the page.
                if (GameConfiguration.facebookLikePopupObject.laterChoiceFBLikeProbabilitiesObject.definitions[0].numPopupDisplayed >= definitions[0].minimumNbTimeFbPopupDisplayed
                    || (FacebookManager.Instance != null && FacebookManager.Instance.UserLikedPage))
                {
                    //Condition of display we want to check: is the player allowed to see a FUOIPopup based on the career, seasons and weeks played.
                    if (Game.currentGameState.currentCareer > definitions[0].minimumCarreerBeforeDisplay
                        || (Game.currentGameState.currentCareer == definitions[0].minimumCarreerBeforeDisplay && Game.currentGameState.currentSeason > definitions[0].minimumYearBeforeDisplay)
                        || (Game.currentGameState.currentCareer == definitions[0].minimumCarreerBeforeDisplay && Game.currentGameState.currentSeason == definitions[0].minimumYearBeforeDisplay && Game.currentGameState.currentWeek >= definitions[0].minimumWeekBeforeDisplay))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Calculates the probability to display the FUOIpopup and returns the value of this probability (% chance to display FUOIpopup) as percentage value between 0 and 1.
        /// For example, 0.8 means that there is 80% chances to display the popup when trying to.
        /// </summary>
        /// <param name="nbOfPopupAboutToBeDisplayed">if there are more than 1 popup trying to be displayed for that same action, this value should be set.</param>
        public float DisplayProbability(int nbOfPopupAboutToBeDisplayed = 0)
        {
            // The table values are percentages; dividing by 100 at the end gives a 0–1 chance. The
            // result is not clamped, so large decreases can make it negative.
            if (definitions.Length == 0 || definitions[0] == null)
            {
                LogManager.DebugLog("FUOIPopup DisplayProbability = 0. GameConfiguration.baseFUOIPopupProbability.definitions.Length == 0 || GameConfiguration.baseFUOIPopupProbability.definitions[0] == null", "FUOI", true);
                return 0;
            }

            if (!Game.isAvailable || Game.currentGameState == null)
            {
                LogManager.DebugLog("FUOIPopup DisplayProbability = 0. GameConfiguration.baseFUOIPopupProbability.definitions.Length == 0 || GameConfiguration.baseFUOIPopupProbability.definitions[0] == null", "FUOI", true);
                return 0f;
            }

            if (Game.currentGameState.appRatingPopupStatus == null)
            {
                LogManager.DebugLog("FUOIPopup DisplayProbability = 0. Game.currentGameState.appRatingPopupStatus == null || GameConfiguration.baseFUOIPopupProbability.definitions[0] == null", "FUOI", true);
                return 0f;
            }

            float probability = definitions[0].baseProbabilityToDisplay;
            if (!Game.currentGameState.appRatingPopupStatus.hasDisplayedAppRatingPopup)
            {
                probability -= definitions[0].userHasNotSeenRatingPopupDecrease;
            }
            else
            {
                if (Game.currentGameState.appRatingPopupStatus.userRating == 0)
                {
                    probability -= definitions[0].userHasNotRatedDecrease;
                }
                else
                {
                    // These two checks are independent: a rating of 3 takes both decreases, while
                    // a rating of 4 takes only the first.
                    if (Game.currentGameState.appRatingPopupStatus.userRating < 5)
                    {
                        probability -= definitions[0].lessThanFiveStarsRatedProbabilityDecrease;
                    }
                    if (Game.currentGameState.appRatingPopupStatus.userRating < 4)
                    {
                        probability -= definitions[0].lessThanFourStarsRatedProbabilityDecrease;
                    }
                }
            }

            // Example: base 80, rating popup not seen (decrease 10), one other popup pending
            // (decrease 20): (80 − 10 − 20) / 100 = 0.5.
            probability -= nbOfPopupAboutToBeDisplayed * definitions[0].otherPopupAboutToBeDisplayedDecrease;
            return probability / 100;
        }

        /// <summary>
        /// This methods is called right after an attempt to display the FUOIPopup and changes the number of weeks to wait before being allowed to see the popup again.
        /// If the popup was successfully displayed, then set the weeks counter back to 0.
        /// If it was not, then set it so that only minimumNbOfWeeksToWaitIfDisplayFailed more weeks are needed.
        /// </summary>
        /// <param name="popupDisplayed"></param>
        public void UpdateWeekToWaiBeforeDisplay(bool popupDisplayed)
        {
            // Must be called after every display attempt, or CanDisplay keeps its old wait state.
            if (popupDisplayed)
            {
                Game.currentGameState.socialInfo.instagramPopupStatus.weekToWaitBeforeDisplay = 0;
            }
            else
            {
                //minimum number of weeks to wait until the next FUOI popup display attempt
                Game.currentGameState.socialInfo.instagramPopupStatus.weekToWaitBeforeDisplay = definitions[0].minimumNbWeekPlayedSinceLastFUOI - definitions[0].minimumNbOfWeeksToWaitIfDisplayFailed;
            }
        }
    }
}
