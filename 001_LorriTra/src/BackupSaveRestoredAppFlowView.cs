/*
 * Shows a popup after a backup save has been restored, with the player, season, week, career and
 * last-backup date taken from the current game state. Initialize sets the shown flag and fills
 * each display that is assigned. Exit clears both backup popup flags, dismisses the view and
 * routes home. OnClickGoToPopupX switches between two sub-panels through animator triggers.
 */
using UnityEngine;
using LorriTra._Router;
using LorriTra.UI;

namespace LorriTra
{
    public class BackupSaveRestoredAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        [SerializeField]
        private PlayerLineView m_PlayerDisplay;
        [SerializeField]
        private Tennis.SeasonTimeOneLineView m_SeasonDisplay;
        [SerializeField]
        private Tennis.CareerOneLineView m_CareerDisplay;
        [SerializeField]
        private SaveInfoBackupDateView m_TextLastDateBackup;

        internal void Initialize()
        {
            PersistentData.Instance.BackupPopupShown = true;

            // Each display is optional, so an unassigned one is skipped instead of failing.
            if (m_PlayerDisplay != null)
            {
                m_PlayerDisplay.value = Game.currentGameState.playerProfileDB.player;
            }

            if (m_SeasonDisplay != null)
            {
                m_SeasonDisplay.seasonNumber = Game.currentGameState.currentSeason;
                m_SeasonDisplay.weekNumber = Game.currentGameState.currentWeek;
            }

            if (m_CareerDisplay != null)
            {
                m_CareerDisplay.careerNumber = Game.currentGameState.currentCareer;
            }

            if (m_TextLastDateBackup != null)
            {
                // The edition timestamp is stored as Unix time and converted to a DateTime for
                // display.
                m_TextLastDateBackup.value = Util.UnixTimeStampToDateTime(Game.currentGameState.operationStatus.editionTimestamp);
            }
                       
        }

        public void ClickOnContactUs()
        {
            HelpshiftManager.Instance.ContactUs();
        }

        public void Exit()
        {
            PersistentData.Instance.BackupPopupToShow = false;
            PersistentData.Instance.BackupPopupShown = false;
            base.DismissView();
            // Home replaces the popup's entry in the history.
            Router.ForwardTo(new Request("/home"));
        }

        public void OnClickGoToPopupX(int popupToGo)
        {
            // Both triggers are cleared first so a trigger left pending by an earlier click cannot
            // fire alongside the new one; any value other than 1 or 2 only clears them.
            GetComponent<Animator>().ResetTrigger("ShowPopup1");
            GetComponent<Animator>().ResetTrigger("ShowPopup2");


            switch (popupToGo)
            {
                case 1:
                    GetComponent<Animator>().SetTrigger("ShowPopup1");
                    break;
                case 2:
                    GetComponent<Animator>().SetTrigger("ShowPopup2");
                    break;
                default:
                    break;
            }
        }
    }
}
