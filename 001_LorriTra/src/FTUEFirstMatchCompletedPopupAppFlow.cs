/*
 * Popup congratulating the player after the first match. It shows only while the MatchCompleted
 * FTUE flag is set and the staff-hiring negotiation flag is not. When shown, it sets the
 * MatchCompleted flag, turns on the navigation bar's post-FTUE arrow, records the analytics step
 * once per display, and leaves the rest to the generic popup.
 */
using LorriTra.DataModel;
using LorriTra.UI;

using UnityEngine;
using Request = LorriTra._Router.Request;


namespace LorriTra
{
    public class FTUEFirstMatchCompletedPopupAppFlow : GenericPopupAppFlow
    {
        private bool m_DispatchedAnalytics;


        protected override void PerformMain(Request request)
        {
            if (Game.currentGameState
                && Game.currentGameState.appStatistics
                && Game.currentGameState.appStatistics.ftue)
            {
                // OR-ing keeps all other performed-action bits and leaves the value unchanged if
                // this flag is already set.
                Game.currentGameState.appStatistics.ftue.performedActions |= 
                    AppStatistics.FTUE.FTUEType.MatchCompleted;

                // The bar is found by tag; if no object has the tag or it lacks the component,
                // only the arrow step is skipped.
                GameObject mainMenuBottomNavigationButtons = GameObject.FindWithTag("MainMenuNavigationBar");

                if (mainMenuBottomNavigationButtons != null)
                {
                    MainMenuNavigationBar mainMenuNavigationBar =
                        mainMenuBottomNavigationButtons.GetComponent<MainMenuNavigationBar>();
                
                    if (mainMenuNavigationBar)
                    {
                        mainMenuNavigationBar.PostFTUEArrowSetActive(true);
                    }
                }
            }

            // Sent once until Dismiss clears the flag, so repeated PerformMain calls within one
            // display log the step a single time. The keep-alive step name below is set on every
            // call.
            if (!m_DispatchedAnalytics)
            {
                AppAnalytics.FtueShowStep(AppAnalytics.StepName.ftueWM1stMatchCongratulationsPopup);
                m_DispatchedAnalytics = true;
            }

            KeepAliveAnalytics.Instance.m_CurrentFtueStepName = AppAnalytics.StepName.ftueWM1stMatchCongratulationsPopup;

            base.PerformMain(request);
        }

        protected override bool IsMainRequest(bool isMatching, Request request, System.Text.RegularExpressions.Match match)
        {
            // The FTUE condition is evaluated before the base URL match and short-circuits it.
            return ShouldPerformFTUE() && base.IsMainRequest(isMatching, request, match);
        }

        internal override void Dismiss()
        {
            base.Dismiss();

            m_DispatchedAnalytics = false;
        }

        private bool ShouldPerformFTUE()
        {
            return PlayerHelpers.WasFtuePerformed(AppStatistics.FTUE.FTUEType.MatchCompleted, true)
                   && !PlayerHelpers.WasFtuePerformed(AppStatistics.FTUE.FTUEType.StaffHiringNegociationStarted, true);
        }
    }
}
