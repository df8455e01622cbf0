/*
 * Connects one match screen to the simulation and its players. An owning MatchSimulationFlow is
 * assigned through owner, and the view forwards match start and energy drinks to it.
 * DisplayTournament hands the tournament's rules to the SimulationRunner, and DisplayEventSprite
 * then reads that tournament back from the runner. DisplayPlayer routes each profile to the top or
 * bottom line and to the opponent or playable views, with different routing in test matches. Show
 * and Dismiss fire animator triggers. The remaining members expose screen parts for highlighting,
 * play fixed sounds, count cards left in the playable hand and slow or restore time.
 */
using UnityEngine;
using LorriTra.Tennis;
using LorriTra.DataModel;


namespace LorriTra
{
	#region SimulationFlowView

	/// <summary>
	/// Controls simulation flow, starting match etc.
	/// </summary>
	public class MatchSimulationFlowView : MonoBehaviour
	{
        /// <summary>
        /// Serializable pair holding a surface id and a clip id as plain strings, so Unity can
        /// store such pairs from the inspector.
        /// </summary>
        [System.Serializable]
        private struct SurfaceClipIdKeyValue {
            public string surfaceId;
            public string clipId;
        }

		[Header("Players")]
		[Tooltip("Top display")]
		[SerializeField] private UI.PlayerLineView m_1stPlayerDisplay;
		[Tooltip("Bottom display")]
		[SerializeField] private UI.PlayerLineView m_2ndPlayerDisplay;
		/// <summary>
		/// In a normal match these displays are filled only for a NONPLAYABLE profile. In a test
		/// match they receive the first player.
		/// </summary>
		[SerializeField] private UI.PlayerLineView[] m_OpponentDisplay;

        /// <summary>
        /// Filled through UIHelpers.SetViewValue in DisplayPlayer. A normal match sends playable
        /// profiles here, and a test match sends the second player.
        /// </summary>
        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<PlayerProfile>))]
        private Transform[] m_PlayablePlayerProfileViews = new Transform[0];

		[Header("Tournament")]
		[SerializeField] private Tennis.TournamentView m_TournamentView;

		[Header("Animator")]
		[SerializeField] private Animator m_Animator;
		/// <summary>
		/// ShowScreen chooses one of these two trigger names.
		/// </summary>
		[SerializeField] private string m_AnimatorTriggerProperty_Show = "Show";
		[SerializeField] private string m_AnimatorTriggerProperty_Dismiss = "Dismiss";

		[Header("Logic")]
		[SerializeField] private SimulationRunner m_SimulationRunner;
		[SerializeField] private MatchSimulationGUI m_MatchSimulationGUI;
		[SerializeField] private MatchTacticCardsGameplayController m_MatchTacticCardsGameplayController;
		[SerializeField] private LorriTra.UI.UILimitedListNoData m_SpeedChoiceLayout;

		[SerializeField]
		private MatchTacticCardsHandsGUI[] m_HandsGUI = new MatchTacticCardsHandsGUI[0];

		/// <summary>
		/// Screen parts exposed through the read-only properties below, so other code can point at
		/// them.
		/// </summary>
		[Header("FTUE / GUI to be highlighted")]
        [SerializeField] Transform m_PlayerTennisLevelJaugeMeter;
        [SerializeField] Transform m_NPCTennisLevelJaugeMeter;
        [SerializeField] Transform m_PlayerCommentFX;
        [SerializeField] Transform m_PlayerUsedTactics;
        [SerializeField] Transform m_NPCUsedTactics;
        [SerializeField] Transform m_PlayerScores;
        [SerializeField] Transform m_PlayerInfos;
        [SerializeField] Transform m_PlayerGameScore;
        
        [Header("Time scale")]
        [SerializeField] private TimeScale m_TimeScale;

        [SerializeField] private UnityEngine.UI.Text m_MatchBeginsText;
        private const string MatchBeginningLocalizationId = "ID_MATCH_BEGINS";
        private const string MatchResumingLocalizationId = "ID_MATCH_RESUMES";

        [SerializeField] private UnityEngine.UI.Image m_EventImageTopFooter;

		public SimulationRunner simulationRunner { get { return m_SimulationRunner; } }
		public MatchSimulationGUI matchSimulationGUI { get { return m_MatchSimulationGUI; } }
		public MatchTacticCardsGameplayController matchTacticCardsGameplayController { get { return m_MatchTacticCardsGameplayController; } }
		public MatchTacticCardsHandsGUI[] handsGUI { get { return m_HandsGUI; } }
        public Transform playerTennisLevelJaugeMeter    { get { return m_PlayerTennisLevelJaugeMeter; } }
        public Transform npcTennisLevelJaugeMeter       { get { return m_NPCTennisLevelJaugeMeter; } }
        public Transform playerCommentFX                { get { return m_PlayerCommentFX; } }
        public Transform playerUsedTactics              { get { return m_PlayerUsedTactics; } }
        public Transform npcUsedTactics                 { get { return m_NPCUsedTactics; } }
        public Transform playerScores                   { get { return m_PlayerScores; } }
        public Transform playerInfos                    { get { return m_PlayerInfos; } }
        public Transform playerGameScore                { get { return m_PlayerGameScore; } }
		/// <summary>
		/// Most forwarding calls do nothing while this is unset.
		/// </summary>
		internal MatchSimulationFlow owner { get; set; }

        private TennisBallShooterTrigger m_TennisBallShooterTrigger;
        /// <summary>
        /// The scene is searched on first use and the result is cached. While nothing is found,
        /// each access searches again.
        /// </summary>
        private TennisBallShooterTrigger tennisBallShooterTrigger {
            get {
                m_TennisBallShooterTrigger = m_TennisBallShooterTrigger ?? FindObjectOfType<TennisBallShooterTrigger>();
                return m_TennisBallShooterTrigger;
            }
        }

		public void DestroyMe()
		{
			// In a test match the view object is kept rather than destroyed.
			if (!PersistentData.Instance.IsTestMatch)
				Destroy(gameObject);
		}

		public void ConsumeEnergyDrink(PlayerProfile playerProfile)
		{
			if (owner)
			{
				// The runner's mLogs go with the call, so the owner receives the match logs along
				// with the profile.
				owner.ConsumeEnergyDrink(playerProfile, this.simulationRunner.mLogs);
			}
		}

		internal void DisplayTournament(Tournament tournament)
		{
			// The view receives the tournament before validation, so it is updated even when the
			// runner rejects the tournament below.
			if (m_TournamentView)
				m_TournamentView.tournament = tournament;

			if (m_SimulationRunner != null)
			{
				// This rejects a missing tournament or definition, and any setsGagnants of 0 or
				// less. For example, setsGagnants = 0 logs an error and leaves the runner's
				// previous class in place.
				if (tournament == null || tournament.definition == null || tournament.definition.setsGagnants <= 0)
				{
					Debug.LogError("Problem tournament !");
					return;
				}

				TournamentDefinition definition = tournament.definition;

				DataModelView.TournamentClass tournamentClass = new DataModelView.TournamentClass(definition);

				m_SimulationRunner.SetTournamentClass(tournamentClass);
			}
		}

        /// <summary>
        /// Depends on DisplayTournament having given the runner a tournament first, because the
        /// runner's tournament is read back here.
        /// </summary>
        internal void DisplayEventSprite()
        {
            LorriTra.DataModel.InGameEventLayoutConfiguration layoutConfig
                //if a grinding match (no event asset to display)
                = PersistentData.Instance.GrindingMatchStarted
                //if runner has not been set
                || m_SimulationRunner == null || m_SimulationRunner.GetTournament() == null
                //else, get event layout config
                ? null : InGameEventsManager.Instance.GetFirstLayoutConfigurationForThisTournament(
                    m_SimulationRunner.GetTournament()._source.tournamentDefinitionId);
            // With no layout configuration, string.Empty is passed instead of an asset name.
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_EventImageTopFooter, layoutConfig != null ? layoutConfig.horizontalMediumAsset1 : string.Empty, true);
        }

		internal void DisplayPlayer(PlayerProfile player, bool isFirstPlayer)
		{
			// show players' info
			if (!PersistentData.Instance.IsTestMatch)
			{
                // Outside test matches, isFirstPlayer chooses the top or bottom line.
                var lineView = isFirstPlayer ? m_1stPlayerDisplay : m_2ndPlayerDisplay;
                if (lineView) lineView.value = player;

                // Beyond its line view, a NONPLAYABLE profile fills every opponent display and a
                // PLAYABLE profile fills the playable views. A null profile, or one without an id,
                // fills only its line view.
                if (player && player.id && player.id.type == ProfileType.NONPLAYABLE)
				{
                    for (int i = 0; i < m_OpponentDisplay.Length; i++)
                    {
                        m_OpponentDisplay[i].value = player;
                    }
				} else if (player && player.id && player.id.type == ProfileType.PLAYABLE) {
                    UIHelpers.SetViewValue<PlayerProfile>(m_PlayablePlayerProfileViews, player);
                }
			}
			else
			{
                // Test matches skip the line views. The second player goes to the playable views
                // and the first to the opponent displays.
                if (!isFirstPlayer) {
                    UIHelpers.SetViewValue<PlayerProfile>(m_PlayablePlayerProfileViews, player);
                }
                else {
                    for (int i = 0; i < m_OpponentDisplay.Length; i++)
                    {
                        m_OpponentDisplay[i].value = player;
                    }
                }
			}
		}

		internal void Show()
		{
            ShowScreen(true);
            if (m_SpeedChoiceLayout != null) {
                // Passing dontHide = false lets the container hide itself when match speed is
                // locked or its settings are missing.
                var speedchoice = m_SpeedChoiceLayout.GetComponentInChildren<MatchSpeedChoiceContainer>();
                if (speedchoice != null)
                    speedchoice.Initialize(false, source: AppAnalytics.MatchSpeedSource.Match.ToString());
            }
		}

		internal void Dismiss()
		{
            ShowScreen(false);
		}

		internal void StartMatch()
		{
			if (owner)
			{
				// The coroutine runs on this view, so it stops if this object is disabled or
				// destroyed.
				StartCoroutine(owner.StartMatch());
			}
		}

		internal void ShootBalls(bool value)
		{
			// Without a shooter in the scene, both starting and stopping do nothing.
			if (tennisBallShooterTrigger)
			{
				if (value)
				{
					tennisBallShooterTrigger.StartShooting();
				}
				else
				{
					tennisBallShooterTrigger.StopShooting();
				}
			}
		}

		internal void SeMatchBegingsText(bool isResuming)
		{
            if (isResuming)
            {
                // Chooses the resume text or the begin text, based on isResuming.
                m_MatchBeginsText.text = I18N.GetFormat(MatchResumingLocalizationId);
            }
            else
            {
                m_MatchBeginsText.text = I18N.GetFormat(MatchBeginningLocalizationId);
            }
		}

        private void ShowScreen(bool value)
        {
            string animatorTriggerProperty = value ? m_AnimatorTriggerProperty_Show : m_AnimatorTriggerProperty_Dismiss;
            // When the animator is missing, inactive or disabled, the trigger is dropped rather
            // than queued.
            if (m_Animator && m_Animator.isActiveAndEnabled)
            {
                m_Animator.SetTrigger(animatorTriggerProperty);
            }
        }

        //Audio functions
        public void LaunchSoundMatchBeginTextAppears()
        {
            Audio.Play("ID_AUDIO_MATCH_TEXT_BEGIN_APPEARS");
        }
        public void LaunchSoundMatchBeginTextDisappears()
        {
            Audio.Play("ID_AUDIO_MATCH_TEXT_BEGIN_DISAPPEARS");
        }

        public void LaunchAudioPlayerDisapearsBot()
        {
            Audio.Play("ID_AUDIO_ENDMATCH_PLAYER_BOT_DISAPEARS");
        }
        public void LaunchAudioPlayerDisapearsTop()
        {
            Audio.Play("ID_AUDIO_ENDMATCH_PLAYER_TOP_DISAPEARS");
        }
        public int GetPlayerHandCardLeft()
        {

            // Only the first hand whose profileType is PLAYABLE is counted. If there is none, the
            // result is 0.
            for (int i = 0; i < handsGUI.Length; i++)
            {
                ProfileType profileType = handsGUI[i].profileType;
                if (profileType != ProfileType.PLAYABLE) continue;

                return handsGUI[i].GetCardsInHand().Count;
            }

            return 0;
        }


        public void ToggleTimeScale(bool pause)
        {
            if (!m_TimeScale)
            {
                Debug.LogError("No TimeScale object referenced.");
                return;
            }

            if (pause)
            {
                // Pausing sets a factor of 0.001, not 0. Resuming sets it back to 1.0.
                m_TimeScale.SetTimeScale(0.001f);
            }
            else
            {
                m_TimeScale.SetTimeScale(1.0f);
            }
        }
	}

	#endregion
}
