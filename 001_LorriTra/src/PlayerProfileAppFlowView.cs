/*
 * Fills a player profile screen from the data passed to one Initialize call. Each slice goes to
 * its sub-panel (common info, record, stats, leaderboard, achievements) when that panel is linked.
 * It then switches between an editable layout and a read-only past-career layout through the
 * Animator triggers "Editable" and "NotEditable". In the editable layout it shows a retirement or
 * start-over button according to two unlock flags, and shows and then clears the end-of-career
 * notification count. The button handlers either refresh a tab or set shared PersistentData flags
 * before routing, so the next screen can tell it was opened from the profile.
 */
using System.Collections.Generic;
using LorriTra.DataModel;
using LorriTra.Tennis;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LorriTra
{
    public class PlayerProfileAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        [SerializeField]
        private PlayerProfileCommonInformations m_PlayerCommonInformations;
        [SerializeField]
        private PlayerProfileRecordManager m_PlayerRecordInformations;
        [SerializeField]
        private PlayerProfileStatsManager m_PlayerStatsInformations;
        [SerializeField] 
        private LeaderBoardDisplayManager m_PlayerLeaderboardInformation;
        
        [SerializeField]
        private GameObject m_RetirementButton;
        [SerializeField] private GameObject m_RetirementNotification;
        [SerializeField] private Text m_RetirementButtonText;
        [SerializeField] private Text m_RetirementNotificationText;
        
        [SerializeField] 
        private LateUpdateAnimatorTrigger m_NotifAchievement;
        [SerializeField]
        private AchievementsDisplayManager m_AchievementManager;

        [SerializeField] private List<GameObject> m_ObjectsToDeactivateIfHallOfFame;
        
        [SerializeField] private InGameNotificationSimple m_RedBadgeNewCustomizableItem;

        /// <summary>
        /// Set by Initialize and read by OnClickBack to choose the return route, so Initialize must
        /// run before the back button is used.
        /// </summary>
        public bool m_OldCareerDisplayed;
        
        /// <summary>
        /// Sub-panels that are not linked are skipped without error, so a prefab can leave any of
        /// them out.
        /// </summary>
        internal void Initialize(List<TournamentCalendarSave> listTournamentDone, PlayerProfile playerProfile, List<GameState.MostFacedOpponent> mostFaced, Tournament activeTournament, List<MatchFactsStats> matchFactsCarrer, int currentSeason, int currentWeek, float currentTennisLevel, List<int> rankingEvolution, bool oldCareerDisplayed, int playerCareer)
        {
            //Reset the value to the classic value in case we change the Career.
            PersistentData.Instance.EditPlayerFromPlayerProfile = false;
            
            // Only ever set to true here; SetAchievementsNotif below reads a different flag,
            // hasSeenAchievementInPlayerProfile.
            if (Game.currentGameState!= null && !Game.currentGameState.hasSeenPlayerProfileForAchievement)
            {
                Game.currentGameState.hasSeenPlayerProfileForAchievement = true;
            }

            // Runs before any panel is filled, so the badge reflects whether the achievements tab
            // has been opened, not this visit.
            SetAchievementsNotif();

            if (m_PlayerCommonInformations != null)
            {
                m_PlayerCommonInformations.SetPlayerCommonInformations(playerProfile, currentTennisLevel);
            }
            
            // Populate record data
            if (m_PlayerRecordInformations != null)
            {
                m_PlayerRecordInformations.SetPlayerRecordInformations(listTournamentDone, playerCareer);
            }
            
            // Populate stats data
            if (m_PlayerStatsInformations != null)
            {
                m_PlayerStatsInformations.SetPlayerStatsInformations(listTournamentDone, playerProfile, mostFaced, activeTournament,matchFactsCarrer, currentSeason, currentWeek, rankingEvolution, playerCareer);
            }

            if (m_PlayerLeaderboardInformation != null)
            {
                m_PlayerLeaderboardInformation.SetPlayerInformations(playerCareer);
            }

            if (m_AchievementManager != null)
            {
                m_AchievementManager.SetCurrentAchievements();
            }

            m_OldCareerDisplayed = oldCareerDisplayed;

            // Leaves each listed object active exactly when the past career is not shown, and
            // calls SetActive only when its state differs. For example, with a past career shown
            // and an object currently active, activeSelf equals true, so it is set inactive.
            foreach (GameObject oldCareerGameObject in m_ObjectsToDeactivateIfHallOfFame)
            {
                if (oldCareerGameObject.activeSelf == m_OldCareerDisplayed)
                {
                    oldCareerGameObject.SetActive(!m_OldCareerDisplayed);
                }
            }

            if (m_OldCareerDisplayed)
            {
                // The Animator is looked up on this same GameObject on every call.
                GetComponent<Animator>().SetTrigger("NotEditable");
                if (m_RetirementButton != null)
                {
                    m_RetirementButton.gameObject.SetActive(false);
                }
            }
            else
            {
                GetComponent<Animator>().SetTrigger("Editable");
                if (m_RetirementButton != null)
                {
                    // The button appears if either feature is unlocked. When both are unlocked,
                    // the label and OnRetirementClicked both give retirement precedence.
                    bool retirementUnlocked = GameConfiguration.sectionUnlockPlaythrough.IsUnlocked("ID_START_END_OF_CAREER");
                    bool startOverUnlocked = GameConfiguration.sectionUnlockPlaythrough.IsUnlocked("ID_START_OVER_POSSIBLE");
                    m_RetirementButton.gameObject.SetActive(retirementUnlocked || startOverUnlocked);
                    
                    if (m_RetirementButtonText != null)
                    {
                        if (retirementUnlocked)
                        {
                            m_RetirementButtonText.text = I18N.GetFormat("ID_END_OF_CAREER_BUTTON_RETIRE_NOW", false);
                        }
                        else
                        {
                            m_RetirementButtonText.text = I18N.GetFormat("ID_END_OF_CAREER_BUTTON_PLAYER_PROFILE_START_OVER", false);
                        }
                    }
                }
                
                if (m_RetirementNotification != null)
                {
                    // The badge is visible only for a positive count, while the text below is
                    // written whatever the count, even 0.
                    m_RetirementNotification.gameObject.SetActive(Game.currentGameState.endOfCareerNotificationCount > 0);
                }
                
                if (m_RetirementNotificationText != null)
                {
                    m_RetirementNotificationText.text = Game.currentGameState.endOfCareerNotificationCount.ToString();
                }
                //Whatever happen reset the notification count
                Game.currentGameState.endOfCareerNotificationCount = 0;
            }
            
            // Counts unlocked customization items not yet seen; the count stays 0 when there is no
            // game state, which hides the badge count.
            int totalCustomizationItems = 0;
            if (Game.currentGameState != null)
            {
                totalCustomizationItems = PlayerCustomizationManager.GetListUnlockedItemsFromSaveUnseen().Count;
            }

            if (m_RedBadgeNewCustomizableItem != null)
            {
                m_RedBadgeNewCustomizableItem.UpdateNotification(totalCustomizationItems);
            }
            else
            {
                // An unlinked badge is reported but does not stop the rest of Initialize.
                Debug.LogError("Need drag n drop pastille player profile");
            }


            // Hides the black overlay only after every panel has been filled.
            FilterSpriteOptiManager.Instance.HideBlackFilter();
        }

        public void OnEditPlayerNameClicked()
        {
            // This flag is reset to false at the start of the next Initialize, so it marks only
            // this one trip to the profile-creation route.
            PersistentData.Instance.EditPlayerFromPlayerProfile = true;
            
            Router.DispatchTo(new _Router.Request("/home/ftue/createProfile/create"), true);
        }

        /// <summary>
        /// Uses the same unlock precedence as the button label: retirement when unlocked, otherwise
        /// start-over, otherwise nothing. The status and the from-profile flag are stored before
        /// dispatching so the end-of-career screen can read them.
        /// </summary>
        public void OnRetirementClicked()
        {
            bool retirementUnlocked = GameConfiguration.sectionUnlockPlaythrough.IsUnlocked("ID_START_END_OF_CAREER");
            bool startOverUnlocked = GameConfiguration.sectionUnlockPlaythrough.IsUnlocked("ID_START_OVER_POSSIBLE");
            
            if (retirementUnlocked)
            {
                PersistentData.Instance.EndOfCareerRequestedStatus = PersistentData.EndOfCareerStatus.CanRetire;
                PersistentData.Instance.RetirementOpenFromPlayerProfile = true;
                // Sent after the status is stored because the status string is part of the event.
                AppAnalytics.EndOfCareerScreenDisplayed(AppAnalytics.ScreenName.PlayerProfile.ToString(), PersistentData.Instance.EndOfCareerRequestedStatus.ToString());
                Router.DispatchTo(new _Router.Request("/home/endOfCareer"), true);
            }
            else if (startOverUnlocked)
            {
                AppAnalytics.CareerStartOverScreenDisplayed("PlayerProfile");
                PersistentData.Instance.EndOfCareerRequestedStatus = PersistentData.EndOfCareerStatus.StartOver;
                PersistentData.Instance.RetirementOpenFromPlayerProfile = true;
                Router.DispatchTo(new _Router.Request("/home/endOfCareer"), true);
            }
        }

        /// <summary>
        /// Returns to the hall of fame when a past career was shown, otherwise home, and first
        /// clears playerInfosToDisplay.
        /// </summary>
        public void OnClickBack()
        {
            string path = string.Empty;
            if (m_OldCareerDisplayed)
            {
                path = "/home/halloffame";
            }
            else
            {
                path = "/home";
            }

            PersistentData.Instance.playerInfosToDisplay = null;
            Router.DispatchTo(new _Router.Request(path), true);
        }

        public void OnButtonRecordClicked()
        {
            m_PlayerRecordInformations.UpdateRecord();
        }

        public void OnButtonStatsClicked()
        {
            m_PlayerStatsInformations.OnStatsTabClicked();
        }

        /// <summary>
        /// Refreshes the achievements and marks them seen before calling SetAchievementsNotif, so
        /// the badge switches to "NoNotif" on the first visit to this tab.
        /// </summary>
        public void OnButtonAchievementClicked()
        {
            if (m_AchievementManager != null)
            {
                m_AchievementManager.SetCurrentAchievements();
            }
            
            if (Game.currentGameState != null && !Game.currentGameState.hasSeenAchievementInPlayerProfile)
            {
                Game.currentGameState.hasSeenAchievementInPlayerProfile = true;
            }

            SetAchievementsNotif();

            if (m_PlayerLeaderboardInformation != null)
            {
                m_PlayerLeaderboardInformation.SetTriggerPlatform();
            }
        }
        
        /// <summary>
        /// With no current game state, neither trigger fires and the badge keeps its previous
        /// animator state.
        /// </summary>
        private void SetAchievementsNotif()
        {
            if (m_NotifAchievement == null)
            {
                Debug.LogError("Missing link m_NotifAchievement");
                return;
            }
            if (Game.currentGameState != null && !Game.currentGameState.hasSeenAchievementInPlayerProfile)
            {
                m_NotifAchievement.SetTrigger("Notif");
            }
            else if(Game.currentGameState != null && Game.currentGameState.hasSeenAchievementInPlayerProfile)
            {
                m_NotifAchievement.SetTrigger("NoNotif");
            }
        }
    }
}
