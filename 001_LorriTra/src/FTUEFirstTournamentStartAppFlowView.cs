/*
 * Overlay view for the tournament-start step. It finds the world-map start-tournament popup,
 * attaches a hand prefab to the popup's play button and raises the popup's canvas with an override
 * sort order. BindToPopup and MakePlayButtonInteractable both resolve the popup through a cached
 * scene lookup. Each stops with a warning if the popup or its play button is missing. DismissView
 * removes the canvas, clears the anchor and destroys the hand before running the base dismissal.
 */
using LorriTra.UI;


using LorriTra.Internal;

using UnityEngine;
using UnityEngine.UI;


namespace LorriTra
{
    public class FTUEFirstTournamentStartAppFlowView
        : BaseAnimatorAppFlowView
    {
        [SerializeField]
        private FTUEHand
            m_HandPrefab;


        private FTUEHand
            m_HandInstance;


        /// <summary>
        /// Transform whose canvas carries the overlay sort order; set to the popup itself in
        /// BindToPopup.
        /// </summary>
        private Transform
            m_Anchor;


        private WorldMapStartTournamentPopupView m_WorldMapStartTournamentPopupView;


        [SerializeField]
        private FTUEHand.Position
            m_HandPosition =
                FTUEHand.Position.BottomLeft;

        [SerializeField]
        private int m_OverlaySortOrder = 200;

        /// <summary>
        /// Cached lookup. A missing or destroyed popup, detected through Equals(null), triggers a
        /// new FindObjectOfType search.
        /// </summary>
        private WorldMapStartTournamentPopupView worldMapStartTournamentPopupView
        {
            get
            {
                return m_WorldMapStartTournamentPopupView != null && !m_WorldMapStartTournamentPopupView.Equals(null)
                    ? m_WorldMapStartTournamentPopupView
                    : (m_WorldMapStartTournamentPopupView = FindObjectOfType<WorldMapStartTournamentPopupView>());
            }
        }


        public override void DismissView()
        {
            if (m_Anchor)
            {
                UIHelpers.RemoveCanvas(
                    mono: m_Anchor,
                    destroy: false
                );
            }

            m_Anchor = null;

            if (m_HandInstance)
            {
                Destroy(
                    m_HandInstance.gameObject
                );
            }

            base.DismissView();
        }
        

        /// <summary>
        /// Interactability goes through a CanvasGroup, added on first use if the button lacks one.
        /// Only the value 1 enables the button; 0 or any other number disables it.
        /// </summary>
        public void MakePlayButtonInteractable(int isInteractable)
        {
            if (!worldMapStartTournamentPopupView)
            {
                Debug.LogWarning("Failed to bind to worldMapStartTournamentPopupView");
                return;
            }

            Button playButton = worldMapStartTournamentPopupView.GetPlayButton();

            if (! playButton)
            {
                Debug.LogWarning("Failed to get the play button of the worldMapStartTournamentPopupView");
                return;
            }

            CanvasGroup playButtonCanvasGroup = playButton.GetComponent<CanvasGroup>();

            if (!playButtonCanvasGroup)
            {
                playButtonCanvasGroup  = playButton.gameObject.AddComponent<CanvasGroup>();
            }

            playButtonCanvasGroup.interactable = isInteractable == 1;

        }

        public void BindToPopup()
        {
            if (!worldMapStartTournamentPopupView)
            {
                Debug.LogWarning("Failed to bind to worldMapStartTournamentPopupView");
                return;
            }

            Button playButton = worldMapStartTournamentPopupView.GetPlayButton();

            if (! playButton)
            {
                Debug.LogWarning("Failed to get the play button of the worldMapStartTournamentPopupView");
                return;
            }

            // Any previous anchor's canvas is removed before rebinding, so repeated binds leave a
            // single override canvas.
            if (m_Anchor)
            {
                UIHelpers.RemoveCanvas(
                    mono: m_Anchor,
                    destroy: false
                );

                m_Anchor = null;
            }

            // The hand survives between binds until DismissView destroys it; a destroyed one reads
            // as missing and is recreated.
            if (!m_HandInstance && m_HandPrefab)
            {
                m_HandInstance
                    = Instantiate(m_HandPrefab);
            }

            if (m_HandInstance)
            {
                // worldPositionStays false keeps the hand's local placement relative to the play
                // button.
                m_HandInstance.transform.SetParent(
                    playButton.transform,
                    false
                );
            }

            if (m_HandInstance)
            {
                m_HandInstance.Show();
                m_HandInstance.position = m_HandPosition;
            }

            // The anchor is the popup, not the button, so the whole popup is drawn at the overlay
            // sort order.
            m_Anchor = worldMapStartTournamentPopupView.transform;
            if (m_Anchor)
            {
                UIHelpers.SetCanvasSortOrder(
                    transform: m_Anchor,
                    sortOrder: m_OverlaySortOrder,
                    applyOverride: true
                );
            }
        }
    }
}
