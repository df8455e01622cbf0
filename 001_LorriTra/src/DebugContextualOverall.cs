using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


namespace LorriTra
{
    /// <summary>
    /// Debug view for the contextual overall for a player view.
    /// </summary>
    public class DebugContextualOverall : UIBehaviour, _Scheduler.IUpdatable
    {

        #region Editor Properties

        [SerializeField]
        private Text m_DebugOverallText;

        [SerializeField]
        private Text m_DebugBaseOverallText;

        [SerializeField]
        private string m_OverallContext = SimulationProperties.Step.Rally.ToString();

        #endregion

        #region Private and Protected Properties

        // Player profile associated to the view to calculate the debug overall.
        private DataModel.PlayerProfile m_Player;
        // PlayerContext associated to the view to calculate the debug overall.
        private Tennis.PlayerContext m_PlayerContext;

        #endregion

        #region Public Methods and Properties

        // Sets and gets the player profile to calculate the debug overall.
        public DataModel.PlayerProfile playerProfile
        {
            get{ return m_Player; }
            set
            {
                m_Player = value;
                Scheduler.Schedule(this);
            }
        }

        // Sets and gets the PlayerContext to calculate the debug overall.
        public Tennis.PlayerContext playerContext
        {
            get{ return m_PlayerContext; }
            set
            {
                m_PlayerContext = value;
                Scheduler.Schedule(this);
            }
        }

        #endregion

        //Local Methods

        public override bool IsActive()
        {
            // Updates run only in debug mode and only while a context is set.
            return base.IsActive() &&
                   m_DebugOverallText &&
                   m_PlayerContext != null &&
                   DebugMode.debugModeActive;
        }

        protected override void OnEnable()
        {
            base.OnEnable();

            Scheduler.Schedule(this);
        }

        public void PerformUpdate()
        {
            if (!this.IsActive())
                return;

            if (m_Player != null)
            {
                // The first value uses the context and the second uses none, so the two texts can
                // be compared.
                var overall = GameConfiguration.playerProfileConfiguration.CalculateOverall(m_Player, m_PlayerContext, m_OverallContext);
                var playerOverall = GameConfiguration.playerProfileConfiguration.CalculateOverall(m_Player, null, m_OverallContext);

                m_DebugOverallText.text = overall.ToString();

                if (m_DebugBaseOverallText)
                {
                    m_DebugBaseOverallText.text = playerOverall.ToString();
                }

                // The context is cleared after one calculation, so a new one must be set before
                // the next update does anything.
                m_PlayerContext = null;
            }
        }
    }
}
