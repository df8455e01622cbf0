/*
 * Drives the main menu header and navigation: it pushes the current player profile into the
 * attached views, highlights the navigation button for a flow state, and plays Show or Dismiss
 * animator triggers. Dismiss turns off the child GraphicRaycaster and can schedule a delayed
 * deactivation. Show cancels that pending deactivation, and OnShowComplete turns input back on, so
 * a Show that follows a Dismiss within the delay keeps the view visible. Global events re-sync the
 * header and force a dismissal when a world map match launches.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using LorriTra.UI;
using LorriTra.DataModel;


namespace LorriTra
{
    // This component is supposed to change the model associated to the UI.
    public class MainMenuAppFlowView : MonoBehaviour
    {
        [SerializeField]
        private string m_AnimatorTriggerProperty_Show = "Show";
        [SerializeField]
        private string m_AnimatorTriggerProperty_Dismiss = "Dismiss";
        [SerializeField]
        private string m_AnimatorTriggerProperty_DismissAnimated = "DismissAnimated";

        [SerializeField]
        private MainMenuNavigationBar m_MainMenuNavigationBar;
        [SerializeField]
        private PlayerLineView m_PlayerLineView;
        [SerializeField]
        private PlayerEconomicsView m_PlayerEconomicsView;
        [SerializeField]
        private EnergyBarView m_EnergyBarView;
        [SerializeField]
        private ExperienceBarView m_ExperienceBarView;
        [SerializeField]
        private UILimitedListNoData m_PortraitContainer;
        /// <summary>
        /// Each entry must carry an IValueView&lt;PlayerProfile&gt;; SetPlayer hands all of them
        /// the same profile through UIHelpers.SetViewValue.
        /// </summary>
        [SerializeField, RestrictWithComponent(typeof(IValueView<PlayerProfile>))]
        private Transform[] m_CurrentPlayerProfileViews = new Transform[0];

        // Dismiss
        [SerializeField, Header("Dismiss")]
        private bool m_HideOnDismiss = true;
        [SerializeField]
        private float m_HideDelay = 0.4f;
        /// <summary>
        /// Handle to the running HideMe coroutine, kept so that Show or a later Dismiss can stop it
        /// before it deactivates the object.
        /// </summary>
        private IEnumerator m_HideMe = null;

        // Data
        internal const string NAVBUTTON_WORLDTOUR = "Button World Tour";
        internal const string NAVBUTTON_STAFF = "Button Staff";
        internal const string NAVBUTTON_TRAINING = "Button Training";
        internal const string NAVBUTTON_TACTICS = "Button Tactics";
        internal const string NAVBUTTON_EQUIPMENT = "Button Equipment";
        /// <summary>
        /// States missing from this map, such as any flow without a navigation button, make
        /// SetNavigationBarState do nothing.
        /// </summary>
        private static readonly Dictionary<MainMenuAppFlow.State, string> NavigationButtonNames = new Dictionary<MainMenuAppFlow.State, string>()
        {
            { MainMenuAppFlow.State.Equipment, NAVBUTTON_EQUIPMENT },
            { MainMenuAppFlow.State.Staff, NAVBUTTON_STAFF },
            { MainMenuAppFlow.State.Tactics, NAVBUTTON_TACTICS },
            { MainMenuAppFlow.State.Training, NAVBUTTON_TRAINING },
            { MainMenuAppFlow.State.Worldmap, NAVBUTTON_WORLDTOUR }
        };

        private Animator m_Animator;
        private Animator animator
        {
            get
            {
                // The extra Equals(null) check also treats a destroyed component as missing, so
                // the getter fetches the Animator again instead of returning a dead reference.
                if (m_Animator != null && !m_Animator.Equals(null))
                {
                    return m_Animator;
                }
                return m_Animator = GetComponent<Animator>();
            }
        }

        // Flow Part.
        private bool m_Registered = false;

        void Start()
        {
            // The flag stops a second Start call from adding the listeners twice, and OnDestroy
            // removes them only if they were added.
            if (!m_Registered)
            {
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_WORLDMAP_MATCH_LAUNCH, OnWorldMapMatchLaunch);
                GlobalEvents.AddListener<bool>("GEVENT_UPDATE_HEADER", UpdateDisplay);
                m_Registered = true;
            }
        }

        void OnDestroy()
        {
            if (m_Registered)
            {
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_WORLDMAP_MATCH_LAUNCH, OnWorldMapMatchLaunch);
                GlobalEvents.RemoveListener<bool>("GEVENT_UPDATE_HEADER", UpdateDisplay);
            }
        }

        // --- GLOBAL ---

        internal void UpdateDisplay(bool useless)
        {
            // The bool argument is ignored; it exists only to match the GlobalEvents listener
            // signature. The header is left as is until the game state and its player DB exist.
            if (Game.isAvailable && Game.currentGameState != null && Game.currentGameState.playerProfileDB != null)
            {
                SetPlayer(Game.currentGameState.playerProfileDB.player);
            }
        }

        internal void SetPlayer(PlayerProfile player)
        {
            if (m_PlayerLineView)
            {
                m_PlayerLineView.value = player;
            }
            if (m_PlayerEconomicsView)
            {
                m_PlayerEconomicsView.value = player;
            }
            if (m_EnergyBarView)
            {
                m_EnergyBarView.value = player;
            }
            if (m_ExperienceBarView)
            {
                m_ExperienceBarView.value = player;
            }
            // The portrait is reloaded only when a player with personal data is given, while the
            // views above and the generic views below also receive a null player.
            if (m_PortraitContainer && player != null && player.personal != null)
            {
                m_PortraitContainer.GetComponentInChildren<PortraitCreation>().LoadSavedSprites(player.personal.bodyPartsIds, false, true);
            }
            UIHelpers.SetViewValue<PlayerProfile>(m_CurrentPlayerProfileViews, player);
        }

        internal void SetNavigationBarState(MainMenuAppFlow.State value)
        {
            if (NavigationButtonNames.ContainsKey(value) && m_MainMenuNavigationBar)
            {
                m_MainMenuNavigationBar.ToggleByName(NavigationButtonNames[value]);
            }
        }

        internal void Show()
        {
            // Stops a hide still pending from an earlier Dismiss; otherwise it would deactivate
            // the view 0.4 s (m_HideDelay) after it was shown again.
            if (m_HideMe != null)
            {
                StopCoroutine(m_HideMe);
                m_HideMe = null;
            }
            gameObject.SetActive(true);
            if (animator && animator.isActiveAndEnabled)
            {
                // Clears a Dismiss trigger that may still be queued, so the animator does not play
                // the dismissal right after showing.
                animator.ResetTrigger(m_AnimatorTriggerProperty_Dismiss);
                animator.SetTrigger(m_AnimatorTriggerProperty_Show);
            }
            // Display a notification if there is Regular ChestRecommendation for player or for NPCSss.
            if (PlayerHelpers.ShouldDisplayRegChestRecommendation((int)RandomChestType.MasterChest)
                || PlayerHelpers.ShouldDisplayRegChestRecommendation((int)RandomChestType.RegularChest))
            {
                // A recommendation for either chest type sets the notification to 1; when neither
                // applies it is reset, so it never stays set from an earlier visit.
                InGameNotificationManager.Instance.AddNotification(InGameNotificationZoneType.RegChestRecommendationNotification, 1);
            }
            else
            {
                InGameNotificationManager.Instance.ResetNotification(InGameNotificationZoneType.RegChestRecommendationNotification);
            }
        }

        //During animation of showing flow, we have to disable graphicRaycaster to avoid spamming button causing 2 dispatch at the same time
        private void ChangeStateGraphicRaycasterOfTheFlow(bool state)
        {
            if (m_GraphicRaycaster == null)
            {
                // The true argument also finds a raycaster on an inactive child, and the reference
                // is cached after the first lookup.
                m_GraphicRaycaster = GetComponentInChildren<GraphicRaycaster>(true);
            }
            if (m_GraphicRaycaster != null)
            {
                m_GraphicRaycaster.enabled = state;
            }
        }

        private GraphicRaycaster m_GraphicRaycaster;

        internal void OnShowComplete()
        {
            ChangeStateGraphicRaycasterOfTheFlow(true);

            FilterSpriteOptiManager.Instance.HideBlackFilter();
        }

        internal void Dismiss()
        {
            // Input stays off until OnShowComplete runs; this blocks double taps from dispatching
            // two requests while the view animates.
            ChangeStateGraphicRaycasterOfTheFlow(false);

            if (animator && animator.isActiveAndEnabled)
            {
                animator.ResetTrigger(m_AnimatorTriggerProperty_Show);
                animator.SetTrigger(m_AnimatorTriggerProperty_Dismiss);
            }
            // A coroutine cannot start on an inactive object, so the delayed hide is skipped when
            // the view is already hidden.
            if (m_HideOnDismiss && gameObject.activeInHierarchy)
            {
                if (m_HideMe != null)
                {
                    StopCoroutine(m_HideMe);
                }
                m_HideMe = HideMe();
                StartCoroutine(m_HideMe);
            }
        }

        private IEnumerator HideMe()
        {
            // With the default 0.4 s delay, the dismissal animation has that long to play before
            // the object is deactivated.
            yield return new WaitForSeconds(m_HideDelay);
            gameObject.SetActive(false);
        }

        private void OnWorldMapMatchLaunch(bool dismissWithAnimation)
        {
            Dismiss();
            // Dismiss has already set the plain Dismiss trigger; it is reset here so only
            // DismissAnimated plays.
            if (dismissWithAnimation && animator && animator.isActiveAndEnabled)
            {
                animator.ResetTrigger(m_AnimatorTriggerProperty_Show);
                animator.ResetTrigger(m_AnimatorTriggerProperty_Dismiss);
                animator.SetTrigger(m_AnimatorTriggerProperty_DismissAnimated);
            }
        }
    }
}
