namespace LorriTra
{
    using UnityEngine;
    using LorriTra._Router;

    /// <summary>
    /// The home hub: shows the main menu (header and navigation bar) and forwards each request to
    /// the subflow that matches it. The navigation bar marks the section of that subflow.
    /// </summary>
    public class MainMenuAppFlow : AppFlow
    {
        /// <summary>
        /// Sections of the navigation bar.
        /// </summary>
        internal enum State
        {
            None,
            Worldmap,
            Staff,
            Training,
            Tactics,
            Equipment,
        }

        [Header("View")]
        [SerializeField]
        private MainMenuAppFlowView m_View;

        [Header("Sections")]
        [SerializeField]
        private AppFlow m_WorldmapFlow;
        [SerializeField]
        private AppFlow m_StaffFlow;
        [SerializeField]
        private AppFlow m_TrainingFlow;
        [SerializeField]
        private AppFlow m_TacticsFlow;
        [SerializeField]
        private AppFlow m_EquipmentFlow;

        [Header("Popups")]
        [SerializeField]
        private string m_NewTournamentCategoryUnlockedRoute = string.Empty;
        [SerializeField]
        private string m_BackupSaveRestoredRoute = string.Empty;

        private bool m_IsShown;

        /// <summary>
        /// The home and its sections start dismissed: each flow makes its view hidden, so a section that was never
        /// shown is not shown by its first dismissal.
        /// </summary>
        private void Start()
        {
            InitializeFlow(this);
        }

        /// <summary>
        /// The home takes its own routes and those that one of its subflows takes, such as the world
        /// map's tournament/show/inProgress or a request that completes a tutorial step.
        /// </summary>
        internal override bool Match(Request request)
        {
            return base.Match(request) || GetSubflowForRequest(request);
        }

        internal override void PrepareDispatch(Request request)
        {
            var subflow = GetSubflowForRequest(request);
            if (subflow)
            {
                subflow.PrepareDispatch(request);
            }
        }

        /// <summary>
        /// The menu is shown on the first request and refreshed on each; a subflow outside the
        /// sections leaves the navigation bar as it is.
        /// </summary>
        internal override void Dispatch(Request request)
        {
            var subflow = GetSubflowForRequest(request);
            // Back on the world map after a start that restored a backup (LiveOpsUpdateManager records it), the home shows
            // its notice once: the popup marks itself shown, and its exit clears both.
            if (subflow == m_WorldmapFlow && !string.IsNullOrEmpty(m_BackupSaveRestoredRoute) && PersistentData.Instance.BackupPopupToShow
                && !PersistentData.Instance.BackupPopupShown)
            {
                Router.DispatchTo(new Request(m_BackupSaveRestoredRoute));
                return;
            }
            // Back on the world map while a category that the week's ranking opened is still to announce
            // (EndOfWeekAppFlow records it, its popup clears it), the home shows that popup.
            if (subflow == m_WorldmapFlow && !string.IsNullOrEmpty(m_NewTournamentCategoryUnlockedRoute) && Game.isAvailable && Game.currentGameState
                && !string.IsNullOrEmpty(Game.currentGameState.newUnlockedTournamentCategory))
            {
                Router.DispatchTo(new Request(m_NewTournamentCategoryUnlockedRoute));
                return;
            }
            // The home's interview is off once the week's interview is given (its answer records it, the week's end clears it);
            // the ultimate interview is not the week's.
            if (subflow is ShareImageAppFlow && request.hash != "#ultimate" && Game.isAvailable && Game.currentGameState.gaveInterviewThisWeek)
            {
                Router.DispatchTo(new Request("/home"));
                return;
            }

            if (m_View)
            {
                if (!m_IsShown)
                {
                    m_View.Show();
                    m_IsShown = true;
                    // For a player with a save, home is the first flow displayed after boot.
                    PersistentData.Instance.FirstFlowIsDisplayed();
                }
                m_View.UpdateDisplay(true);

                var state = GetState(subflow);
                if (state != State.None)
                {
                    m_View.SetNavigationBarState(state);
                }
            }

            ForwardToSubflow(subflow, request);
        }

        internal override void InitialDismiss()
        {
            base.InitialDismiss();

            if (m_View)
            {
                m_View.gameObject.SetActive(false);
            }
            m_IsShown = false;
        }

        /// <summary>
        /// Dismisses the subflow it forwarded to, not every subflow: a popup that was never shown is not dismissed (its
        /// dismissal may record a choice or dispatch a route).
        /// </summary>
        internal override void Dismiss()
        {
            DismissSubflows();

            if (m_View && m_IsShown)
            {
                m_View.Dismiss();
            }
            m_IsShown = false;
        }

        private State GetState(AppFlow subflow)
        {
            if (!subflow)
            {
                return State.None;
            }
            if (subflow == m_WorldmapFlow)
            {
                return State.Worldmap;
            }
            if (subflow == m_StaffFlow)
            {
                return State.Staff;
            }
            if (subflow == m_TrainingFlow)
            {
                return State.Training;
            }
            if (subflow == m_TacticsFlow)
            {
                return State.Tactics;
            }
            if (subflow == m_EquipmentFlow)
            {
                return State.Equipment;
            }
            return State.None;
        }
    }
}
