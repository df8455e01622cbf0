/*
 * Draws attention to the bank button with a popup and a visual indication once GetFilteredTactics
 * on the first player's inventory returns no tactics. CheckAndEnableRegularChestRecommendation
 * asks PlayerHelpers which of the two is due and enables it. Clicks on the popup or the bank
 * button dismiss them and increment the matching times-seen counter. While the popup shows, the
 * bank button gets its own override-sorting Canvas and GraphicRaycaster so it draws and takes
 * clicks above other UI. The special offer canvas is set to m_SortingOrderSpecialOffer, and
 * DisablePopup restores it.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;

namespace LorriTra
{
    /// <summary>
    /// When the player has unlocked all the tactics cards, replace the chest appearing animation by a gray chest
    /// which have a pop-up displayed the first time a regular chest appears
    /// </summary>
    public class RegChestRecommendationTactics : MonoBehaviour {
        [SerializeField]
        private GameObject m_BankButtonObject;

        [SerializeField]
        private int m_BankButtonSortingLayerID;

        /// <summary>
        /// Defaults to 99, above the special offer's default of 97, so the button sits over the
        /// offer while the popup shows.
        /// </summary>
        [SerializeField]
        private int m_BankButtonSortingOrder = 99;

        [SerializeField]
        private int m_SortingOrderSpecialOffer = 97;

        [SerializeField]
        private string m_AnimatorTriggerProperty_Show = "Show";

        [SerializeField]
        private string m_AnimatorTriggerProperty_Dismiss = "Dismiss";

        [SerializeField]
        private Animator m_VisualIndicationAnimator;

        [SerializeField]
        private Animator m_PopupAnimator;

        [SerializeField]
        private string m_PopupAppearsAudioID = "ID_AUDIO_REG_CHEST_RECOMMENDATION_POPUP_APPEARS";

        [SerializeField]
        private string m_PopupDisappearsAudioID = "ID_AUDIO_REG_CHEST_RECOMMENDATION_POPUP_DISAPPEARS";

        [SerializeField]
        private UnityEngine.Canvas m_SpecialOfferCanvas;

        private Canvas m_CanvasBankButton;
        private GraphicRaycaster m_RaycasterBankButton;

        private bool m_PopupEnabled;
        private bool m_VisualIndicationEnabled;

        /// <summary>
        /// Sorting order captured in Start and restored by DisablePopup.
        /// </summary>
        private int m_PreviousSortingOrderSpecialOffer;

        private void Start()
        {
            m_PreviousSortingOrderSpecialOffer = m_SpecialOfferCanvas.sortingOrder;
        }

        public void CheckUnlockedTacticsAndEnableRecommandation()
        {
            // If any link in this chain is null, the check is skipped and the recommendation logic
            // runs anyway; it only stops when the filtered list is non-empty.
            if (Game.gameState != null && Game.gameState.players != null && Game.gameState.players.firstPlayer != null && Game.gameState.players.firstPlayer.inventory != null)
            {
                System.Collections.Generic.List<LorriTra.DataModelView.TacticClass> lockedTactics = new System.Collections.Generic.List<LorriTra.DataModelView.TacticClass>();
                Game.gameState.players.firstPlayer.inventory.GetFilteredTactics(lockedTactics);

                if(lockedTactics.Count != 0)
                {
                    return;
                }
            }

            CheckAndEnableRegularChestRecommendation();
        }

        public void EnablePopup()
        {
            m_PopupEnabled = true;

            m_PopupAnimator.SetTrigger(m_AnimatorTriggerProperty_Show);

            Audio.Play(m_PopupAppearsAudioID);

            AppAnalytics.tacticRecommendationPopupDisplayed();

            // Add a canvas to the bankButton GameObject, with a Graphic Raycaster
            if (m_BankButtonObject.GetComponent<Canvas>() == null)
            {
                m_CanvasBankButton = m_BankButtonObject.AddComponent<Canvas>();
                m_CanvasBankButton.overrideSorting = true;
                m_CanvasBankButton.sortingLayerID = m_BankButtonSortingLayerID;
                m_CanvasBankButton.sortingOrder = m_BankButtonSortingOrder;
            }
            if (m_BankButtonObject.GetComponent<GraphicRaycaster>() == null)
            {
                m_RaycasterBankButton = m_BankButtonObject.AddComponent<GraphicRaycaster>();
            }

            // Disable sorting order to the special offer while the recommendation appears
            if (m_SpecialOfferCanvas != null)
            {
                m_SpecialOfferCanvas.sortingOrder = m_SortingOrderSpecialOffer;
            }
        }

        public void EnableVisualIndication()
        {
            InGameNotificationManager.Instance.AddNotification(InGameNotificationZoneType.RegChestRecommendationNotification, 1, true);

            m_VisualIndicationEnabled = true;

            m_VisualIndicationAnimator.SetTrigger(m_AnimatorTriggerProperty_Show);
        }

        public void DisablePopup()
        {
            if (m_SpecialOfferCanvas != null)
            {
                m_SpecialOfferCanvas.sortingOrder = m_PreviousSortingOrderSpecialOffer;
            }

            if (m_RaycasterBankButton != null)
            {
                Destroy(m_RaycasterBankButton);
            }
            if (m_CanvasBankButton != null)
            {
                Destroy(m_CanvasBankButton);
            }

            // The dismiss sound and trigger play only if the popup was showing, while the sorting
            // restore and component removal above always run.
            if (m_PopupEnabled)
            {
                Audio.Play(m_PopupDisappearsAudioID);
                m_PopupAnimator.SetTrigger(m_AnimatorTriggerProperty_Dismiss);
            }

            m_PopupEnabled = false;
        }

        public void DisableVisualIndication()
        {
            if (m_VisualIndicationEnabled)
            {
                m_VisualIndicationAnimator.SetTrigger(m_AnimatorTriggerProperty_Dismiss);
            }

            m_VisualIndicationEnabled = false;
        }

        public void ClickOnPopup()
        {
            if (!m_PopupEnabled)
            {   
                return;
            }

            DisablePopup();

            PlayerHelpers.IncrementRegularChestRecommendationTimesSeen(PlayerHelpers.RegChestRecommendationCD.Type.Popup);
        }

        /// <summary>
        /// Acts only while the indication is on; an open popup is dismissed and counted first, then
        /// the indication.
        /// </summary>
        public void ClickOnBankButton()
        {
            if (!m_VisualIndicationEnabled)
            {
                return;
            }

            if (m_PopupEnabled)
            {
                ClickOnPopup();
            }

            DisableVisualIndication();

            PlayerHelpers.IncrementRegularChestRecommendationTimesSeen(PlayerHelpers.RegChestRecommendationCD.Type.VisualIndication);
        }

        /// <summary>
        /// The popup is checked first and brings the indication with it. If neither is due, both
        /// flags are cleared without playing dismiss triggers, and the notification zone is reset.
        /// </summary>
        public void CheckAndEnableRegularChestRecommendation()
        {
            if (PlayerHelpers.ShouldDisplayRegChestRecommendation(PlayerHelpers.RegChestRecommendationCD.Type.Popup))
            {
                EnablePopup();
                EnableVisualIndication();
                Game.currentGameState.recommendationEligibilitySaved.indicationCD.nbCurrentMatchPlayed = -1;
            }
            else if (PlayerHelpers.ShouldDisplayRegChestRecommendation(PlayerHelpers.RegChestRecommendationCD.Type.VisualIndication))
            {
                m_PopupEnabled = false;
                EnableVisualIndication();
            }
            else
            {
                m_PopupEnabled = false;
                m_VisualIndicationEnabled = false;
                InGameNotificationManager.Instance.ResetNotification(InGameNotificationZoneType.RegChestRecommendationNotification, true);
            }
        }
    }
}
