/*
 * Runs a tennis match simulation from a Unity component. StartSimulation resolves the participant
 * profiles, builds a MatchSimulator and a GameEventSimulator, and sets the opponent's starting
 * energy. Each Update first moves queued event view models into the on-screen list one at a time,
 * spaced by their delays, and advances the simulator by one step only once that queue is empty, so
 * play waits for the commentary. Each step pushes its logs to the configured views, recomputes key
 * moments, raises onStepSimulated and enqueues at most one event; when no steps remain, energy
 * recovery resumes and the end callbacks fire. The IMatchState members mostly forward to the
 * simulator and need StartSimulation to have run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.Internal;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.Events;
using PlayerProfile = LorriTra.DataModel.PlayerProfile;

namespace LorriTra.Tennis
{
	public class SimulationRunner : MonoBehaviour, IMatchState
	{
		/// <summary>
		/// Tournament whose rules and surface the next StartSimulation uses; SetTournamentClass
		/// ignores null, and a grinding match clears it so the default rules apply.
		/// </summary>
		TournamentClass             m_Tournament;

		[SerializeField]            [RestrictWithComponent(typeof(IValueView<MatchSimulator.StepLog>))]  private float       m_DelayScale          = 1.0f;
		/// <summary>
		/// The view component on each listed transform receives the step log on every simulated
		/// step; the two arrays below receive the participant profile list and the active rules in
		/// the same way.
		/// </summary>
		[SerializeField]            [RestrictWithComponent(typeof(IValueView<MatchSimulator.StepLog>))]  private UnityEngine.Transform[]      m_StepLogs;                     
		[SerializeField]            [RestrictWithComponent(typeof(IValueView<List<PlayerProfile>>))]     private UnityEngine.Transform[]      m_StepLogsPlayerProfiles;
		[SerializeField]            [RestrictWithComponent(typeof(IValueView<TennisRules>))]             private UnityEngine.Transform[]       m_TennisRulesView;
		
		[SerializeField]                                                                                private bool        m_StartOnStart;
        [SerializeField]                                                                                private UIList       m_EventList;
		[SerializeField]                                                                                private Color        m_MyPointColor        = Color.green;
		[SerializeField]                                                                                private Color        m_OtherPointColor     = Color.red;
		/// <summary>
		/// A flag enum, so both modes are combined by default and passed to the builder as one
		/// value.
		/// </summary>
		[SerializeField]            [MaskEnum]                                                          private EnergySimulator.SimulationMode  m_EnergySimulationMode = EnergySimulator.SimulationMode.Simulate | EnergySimulator.SimulationMode.UpdatePlayer;
		[SerializeField]                                                                                private EnergyBarView m_MyPlayerEnergyBarView;
		[SerializeField]                                                                                private EnergyBarView m_MyOpponentEnergyBarView;
		[SerializeField]                                                                                private bool        m_AlwaysShowEvents;
		
		                                                                                                /// <summary>
		                                                                                                /// Counts of stacked freeze effects per side;
		                                                                                                /// feedback is shown when a count leaves zero and
		                                                                                                /// hidden when it returns to zero.
		                                                                                                /// </summary>
		                                                                                                private int         m_PlayerFreezeEffectCount;
		                                                                                                private int         m_NpcFreezeEffectCount;
		[SerializeField]                                                                                private UnityEngine.Animator m_PlayerFreezeEffectFeedback;
		[SerializeField]                                                                                private UnityEngine.Animator m_NpcFreezeEffectFeedback;
		[SerializeField]                                                                                private string          m_ShowFreezeEffect = "ShowFreezeEffect";
		[SerializeField]                                                                                private string          m_HideFreezeEffect = "HideFreezeEffect";
		/// <summary>
		/// The most recent step log, overwritten by every SimulateStep call.
		/// </summary>
		public MatchSimulator.StepLog mLogs;

		private bool m_IsFTUE, m_NpcDisabledTactics;
		public float delayScale { get { return m_DelayScale; } set { m_DelayScale = value; } }
		public int PlayerFreezeEffectCount { get { return m_PlayerFreezeEffectCount; } }
        public int NpcFreezeEffectCount { get { return m_NpcFreezeEffectCount; } }
		public UnityEvent onSimulationStart { get { return m_OnSimulationStart; } }
		public UnityEvent onSimulationEnd { get { return m_OnSimulationEnd; } }
		public SimulationStepEvent onStepSimulated { get { return m_OnStepSimulated; } }
		public bool IsFTUE {
			get { return m_IsFTUE; }
			set { m_IsFTUE = value; }
		}
		public bool NpcDisabledTactics {
			get  { return m_NpcDisabledTactics; }
			set { m_NpcDisabledTactics = value; }
		}
		MatchSimulator                  m_Simulator;
		GameEventSimulator              m_GameEventSimulator;
        int                             m_MyPlayerIndex;                 // This is the index of the MyPlayer (player managed with the joystick) in the list of participants
        /// <summary>
        /// Set when the simulation ends; Update clears it and raises m_OnSimulationEventEnd once
        /// the display queue has drained.
        /// </summary>
        bool                            m_ShouldTriggerEventComplete;
		bool                            m_SimulationRunning;
		bool                            m_SimulationPaused;
		SimulationEvents                m_SimulationEvents;
		
		/// <summary>
		/// Profiles, contexts and tennis levels are filled in the same StartSimulation loop, so one
		/// index names the same player in all three lists. Participants that resolve to no profile
		/// are skipped, so these indices can differ from the m_Participants indices.
		/// </summary>
		List<PlayerProfile>             m_ParticipantProfiles = new List<PlayerProfile>();
        /// <summary>
        /// Reused buffer handed out by GetParticipantProfiles and to the profile views; it is
        /// refilled on each use, so a caller that keeps it sees its contents replaced.
        /// </summary>
        List<PlayerProfile>             m_ParticipantProfilesClone = new List<PlayerProfile>();
        List<PlayerContext>             m_ParticipantContexts = new List<PlayerContext>();
		List<TournamentMatch.Participant> m_Participants    = new List<TournamentMatch.Participant>();
		private List<float> m_ParticipantTennisLevel = new List<float>();
		/// <summary>
		/// View models waiting to be shown; Update removes one each time the previous delay has
		/// elapsed, and the simulator does not step while any remain.
		/// </summary>
		Queue<GameEventViewModel>       m_EventQueue          = new Queue<GameEventViewModel>();
		/// <summary>
		/// Receives each step's top-priority raw event, whether or not that event passes the
		/// display roll.
		/// </summary>
		Queue<GameEventSimulator.Event> m_RawEventQueue       = new Queue<GameEventSimulator.Event>();
		/// <summary>
		/// Time at which the next queued event may be shown; starting at float.MinValue lets the
		/// first event show at once.
		/// </summary>
		private float                   m_NextEventInsertDate = float.MinValue;

		/// <summary>
		/// When set through SetMatchDifficultyOverride, this replaces the configuration that would
		/// otherwise be chosen from the played-match count.
		/// </summary>
		MatchDifficultyConfiguration    m_DifficultyConfigurationOverride;
		MatchDifficultyConfiguration    m_DifficultyConfiguration;

		public List<float> GetParticipantTennisLevel()
		{
			return m_ParticipantTennisLevel;
		}
		
		/// <summary>
		/// Copies the profiles into the shared clone list, so callers can't add to or remove from
		/// the internal list, but every call returns the same list instance.
		/// </summary>
		public List<PlayerProfile> GetParticipantProfiles()
		{
            m_ParticipantProfilesClone.Clear();
            m_ParticipantProfilesClone.AddRange(m_ParticipantProfiles);
			return m_ParticipantProfilesClone;
		}

        internal int playerCount  { get { return m_ParticipantProfiles.Count; } }
		
		/// <summary>
		/// The first PLAYABLE profile wins. In test matches without one, the last participant is
		/// used, and -1 is returned otherwise.
		/// </summary>
		internal int playerIndex
		{
			get
			{
				for (int i = 0; i < m_ParticipantProfiles.Count; ++i)
				{
					if (m_ParticipantProfiles[i].id.type == ProfileType.PLAYABLE)
						return i;
				}
				if (PersistentData.Instance.IsTestMatch)
				{
					return m_ParticipantProfiles.Count - 1;
				}
				return -1;
			}
		}
		
		/// <summary>
		/// Team of the player found by playerIndex, or -1 when there is no such player or no
		/// participant entry at that index.
		/// </summary>
		internal int playerTeamIndex
		{
			get
			{
				int pi = playerIndex;
				return pi >= 0 && pi < m_Participants.Count ? m_Participants[pi].teamId : -1;
			}
		}
		
		/// <summary>
		/// First NONPLAYABLE profile; unlike playerIndex it has no test-match fallback.
		/// </summary>
		internal int opponentIndex
		{
			get
			{
				for (int i = 0; i < m_ParticipantProfiles.Count; ++i)
				{
					if (m_ParticipantProfiles[i].id.type == ProfileType.NONPLAYABLE)
						return i;
				}
				return -1;
			}
		}
		
		/// <summary>
		/// Reset to 0 by StartSimulation and incremented before each step, so the first step is 1;
		/// FTUE matches pass this number to the simulator.
		/// </summary>
		internal int simulatedStepDate
		{
			get;
			private set;
		}
		
		public List<TournamentMatch.Participant> participants
		{
			get{ return m_Participants; }
		}
		
		public TournamentClass GetTournament()
		{
			return m_Tournament;
		}
		
		public void SetTournamentClass ( TournamentClass mTournament )
		{
			if ( null == mTournament)
				return;
			
			m_Tournament = mTournament;
		}

		/// <summary>
		/// The truthiness check skips null profiles before their type is read.
		/// </summary>
		public PlayerProfile GetFirstProfileOf(ProfileType profileType)
		{
			for (int i = 0; i < m_ParticipantProfiles.Count; ++i)
			{
				if (m_ParticipantProfiles[i] && m_ParticipantProfiles[i].id.type == profileType)
				{
					return m_ParticipantProfiles[i];
				}
			}
			return null;
		}

		/// <summary>
		/// This and the other forwarding members use m_Simulator, which only StartSimulation
		/// assigns, so they need the match to have started.
		/// </summary>
		public void AddPlayerTennisLevelModifier(PlayerProfileId playerId, float tennisLevelOffset, string source)
		{
			m_Simulator.AddPlayerTennisLevelModifier(playerId, tennisLevelOffset, source);
		}

		public void AddEnergyDelta(PlayerProfileId playerId, int energyDelta)
		{
			m_Simulator.AddEnergyDelta(playerId, energyDelta);
		}

		/// <summary>
		/// Returns 0 until StartSimulation has built the simulator.
		/// </summary>
		public int GetPlayerEnergyLevel(PlayerProfileId playerProfileId)
		{
			if (m_Simulator != null)
				return m_Simulator.GetPlayerEnergyLevel(playerProfileId);
			else
				return 0;
		}

		/// <summary>
		/// Freezes stack: each application increments the side's counter and each dismissal
		/// decrements it, clamped at zero, and feedback triggers fire only on the change between
		/// zero and one. For example, freezing the player twice and dismissing once leaves the
		/// count at 1 with the effect still shown; a second dismissal reaches 0 and fires the hide
		/// trigger. Ids the simulator does not know are ignored.
		/// </summary>
		public void AddFreezeEffect(PlayerProfileId playerId, bool dismiss)
		{
			int pi = m_Simulator.GetPlayerIndex(playerId);
			if (pi < 0 || pi >= m_Simulator.players.Length)
				return;
			// Any player that isn't PLAYABLE uses the NPC counter and animator.
			if (m_Simulator.players[pi].id.type == ProfileType.PLAYABLE)
			{
				if (dismiss)
				{
					m_PlayerFreezeEffectCount = Math.Max(0, m_PlayerFreezeEffectCount - 1);
					if (m_PlayerFreezeEffectCount == 0 && m_PlayerFreezeEffectFeedback != null)
					{
						m_PlayerFreezeEffectFeedback.SetTrigger(m_HideFreezeEffect);
					}
				}
				else
				{
					if (m_PlayerFreezeEffectCount == 0)
					{
						if (m_PlayerFreezeEffectFeedback != null)
						{
							m_PlayerFreezeEffectFeedback.SetTrigger(m_ShowFreezeEffect);
						}
						// Raised only on the first stacked freeze of the playable side, not on
						// later ones.
						GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_PLAYERHAND_FROZEN, true);
					}
					m_PlayerFreezeEffectCount++;
				}
			}
			else
			{
				if (dismiss)
				{
					m_NpcFreezeEffectCount = Math.Max(0, m_NpcFreezeEffectCount - 1);
					if (m_NpcFreezeEffectCount == 0 && m_NpcFreezeEffectFeedback != null)
					{
						m_NpcFreezeEffectFeedback.SetTrigger(m_HideFreezeEffect);
					}
				}
				else
				{
					if (m_NpcFreezeEffectCount == 0 && m_NpcFreezeEffectFeedback != null)
					{
						m_NpcFreezeEffectFeedback.SetTrigger(m_ShowFreezeEffect);
					}
					m_NpcFreezeEffectCount++;
				}
			}
		}

		public void SetPlayerEnergyLevelInMatchSimulator(PlayerProfileId playerId, float energyValue)
		{
			m_Simulator.SetPlayerEnergyLevel(playerId, energyValue);
		}

		public MatchLog matchLog
		{
			get { return m_Simulator.matchLog; }
		}

		public IPlayerProfileDB playerProfiles
		{
			// The cast gives both branches of the conditional a common type; the result is null
			// until StartSimulation runs.
			get { return m_Simulator != null ? m_Simulator : (IPlayerProfileDB)null; }
		}

		public IPlayerContextDB playerContextsDB
		{
			get { return m_Simulator != null ? m_Simulator : (IPlayerContextDB)null; }
		}

		public MatchLog GetMatchLog ()
		{
			if (m_Simulator != null)
			{
				return m_Simulator.matchLog;
			}
			return null;
		}

        public List<MatchKeyMoment> currentKeyMoments {
            get {
                return m_currentKeyMoments;
            }
        }

        public PlayerProfileId leadingPlayerId {
            get { return  m_Simulator != null ? m_Simulator.leadingPlayerId : null; }
        }

        public string surfaceId
        {
            get { return  m_Simulator != null ? m_Simulator.surfaceId : null; }
        }

        public MatchLog StartingMatchLogs { get; set; }

        IPlayerProfileDB IMatchState.playerProfiles { get { return playerProfiles; } }

        IPlayerContextDB IMatchState.playerContextsDB { get { return playerContextsDB; } }

        List<MatchKeyMoment> IMatchState.currentKeyMoments { get { return currentKeyMoments; } }

        PlayerProfileId IMatchState.leadingPlayerId { get { return leadingPlayerId; } }

        string IMatchState.surfaceId { get { return surfaceId; } }

        /// <summary>
        /// Its contents are replaced in place on each step, so anyone holding currentKeyMoments
        /// sees the latest key moments.
        /// </summary>
        List<MatchKeyMoment> m_currentKeyMoments = new List<MatchKeyMoment>();

		/// <summary>
		/// Does nothing while a simulation is already running, so a second call can't rebuild the
		/// simulator mid-match.
		/// </summary>
		public void StartSimulation()
		{
			if (!m_SimulationRunning)
			{
				// Without an override, difficulty comes from the played-match count, which is -1
				// when the game state is unavailable.
				m_DifficultyConfiguration = m_DifficultyConfigurationOverride ? m_DifficultyConfigurationOverride : GameConfiguration.GetMatchDifficultyConfiguration(GetPlayedMatchesCount());

				simulatedStepDate                 = 0;
				m_SimulationRunning               = true;
				m_GameEventSimulator              = new GameEventSimulator();
				MatchSimulator.Builder builder    = new MatchSimulator.Builder();
				builder.SetSkillInterpolation(GameConfiguration.skillInterpolation);
				if (m_Tournament != null)
				{
					builder.SetTieBreakEnabledLastSet(m_Tournament._source.tieBreakEnabledInLastSet);
				}

				m_ParticipantProfiles.Clear();
				m_ParticipantTennisLevel.Clear();
				m_ParticipantContexts.Clear();
				
				for (int i = 0; i < participants.Count; ++i)
				{
					var profile = Game.currentGameState.playerProfileDB.GetPlayerProfile(participants[i].profileId);
					
					// A participant whose profile is not found is skipped entirely: it gets no
					// context, no simulator slot and no energy bar.
					if (!profile)
						continue;
					
					if (profile.id.type == ProfileType.NONPLAYABLE && ! profile.isASpecialNPC)
					{
						// Generate skills for non player
                        // the second test here is to prevent recreating skills to random local NPC
						ProtoSerializer protoSerializer = new ProtoSerializer();
						// The deep clone means the newly generated skills are written to a copy,
						// not to the profile object the database returned.
						PlayerProfile copy		        = protoSerializer.DeepClone (profile) as PlayerProfile;
						copy.skills                     = GameConfiguration.skillInterpolation.CreateSkillFor(copy.gameplay.rank, true, true, copy.isASpecialNPC);
						profile                 = copy;
					}
					
					DataModelView.PlayerProfile playerProfile        = Game.gameState.players.GetById((DataModelView.PlayerProfile.Id)profile.id);
					m_ParticipantProfiles.Add(profile);
					m_ParticipantTennisLevel.Add(0f);
					PlayerContext context              = new PlayerContext(playerProfile);
					m_ParticipantContexts.Add (context);
					builder.AddPlayer(profile, context, participants[i].teamId);
					m_GameEventSimulator.AddPlayer(profile, participants[i].teamId);
					
					// Outside test matches, the playable profile drives the player's bar and
					// m_MyPlayerIndex, and every other profile drives the opponent bar. In test
					// matches, the first participant drives the player bar and the rest drive the
					// opponent bar.
					if (!PersistentData.Instance.IsTestMatch)
					{
						if (profile.id.type == ProfileType.PLAYABLE)
						{
							// Stores the participants index, which GameEventSimulator and the
							// event win flag compare against the player indices in the point log.
							m_MyPlayerIndex = i;
							
							if (m_MyPlayerEnergyBarView != null)
							{
								m_MyPlayerEnergyBarView.value = profile;
							}
						}
						else if(m_MyOpponentEnergyBarView != null)
						{
							m_MyOpponentEnergyBarView.value = profile;
						}
					}
					else if(i == 0)
					{
						m_MyPlayerEnergyBarView.value = profile;
					}
					else
					{
						m_MyOpponentEnergyBarView.value = profile;
					}
				}

				string trainingSurface = string.Empty;
				// Grinding matches take the surface from the current grinding opponent and drop
				// the tournament, so GetRules below falls back to GameConfiguration.tennisRules.
				if (PersistentData.Instance.GrindingMatchStarted)
				{
					trainingSurface = PersistentData.Instance.GetCurrentGrindingOpponent().TrainingSurfaceId;
					m_Tournament = null;
				}
				else if(m_Tournament != null)
				{
					trainingSurface = m_Tournament.surfaceId;
				}
				// GetRules is evaluated here, after the grinding branch may have cleared
				// m_Tournament.
				m_Simulator = builder
					.SetEnergySimulationMode(m_EnergySimulationMode)
					.SetEnergySimulationConfiguration(GameConfiguration.energyConfiguration)
					.SetSkillInterpolation(GameConfiguration.skillInterpolation)
					.SetEconomicsConfigurationObject(GameConfiguration.economicsConfigurationObject)
                    .SetPointWonDecision(GameConfiguration.pointWonDecisionConfiguration)
					.SetSimulationDepth(MatchSimulator.SimulationDepth.Point)
					.SetSurfaceId(trainingSurface)
					.SetMatchGameplayConfiguration(GameConfiguration.matchGameplayConfigurationObject)
					.SetPointSimulationConfiguration(GameConfiguration.pointSimulationConfiguration)
					.SetTimeSimulationConfiguration(GameConfiguration.timeSimulationConfiguration)
					.SetTennisRules(GetRules())
					.SetPlayerProfileConfiguration(GameConfiguration.playerProfileConfiguration)
					.SetDifficultyConfiguration(m_DifficultyConfiguration)
					.Build();

				// Seeds the new simulator with earlier match logs when any were supplied.
				if(StartingMatchLogs)
				{
					m_Simulator.SetMatchLogs(StartingMatchLogs);
				}

				m_GameEventSimulator.SetEventDefinitions(GameConfiguration.gameEventDefinitions);

                // Must run after Build because it reads the simulator's builder state.
                SetUpOpponentsBaseEnergy();
                
				m_OnSimulationStart.Invoke();
				
				// Energy recovery stays paused until Update sees the simulator finish.
				EnergyRecovery.PauseRecovery(true);
			}
		}

        /// <summary>
        /// Sets the opponent's starting energy relative to the player's. It adds a random offset
        /// from the first energy range that matches the active tournament category and the
        /// opponent's rank, clamps the result to 0..100, then raises it to the range's minimum for
        /// the current round. Example: player energy 60 and a range of -10 to 10 give 50 to 69,
        /// because System.Random.Next excludes its upper bound; with a round minimum of 65, a roll
        /// giving 52 becomes 65.
        /// </summary>
        private void SetUpOpponentsBaseEnergy()
        {
	        var myPlayer = GetPlayerProfile(GetPlayerIndexByType(ProfileType.PLAYABLE));
	        if (PersistentData.Instance.IsTestMatch)
		        myPlayer = GetPlayerProfile(0);

            // With no playable profile, or no profile at index 0 in a test match, energies stay
            // unchanged.
            if (myPlayer == null)
                return;

			PlayerProfile opponentProfile = null;
			// Outside test matches, the opponent comes from the simulator builder's player list
			// rather than from m_ParticipantProfiles.
			for (int i = 0; i < m_Simulator.builder.state.players.Count; i++)
			{
				if (m_Simulator.builder.state.players[i].id.type == ProfileType.NONPLAYABLE)
				{
					opponentProfile = m_Simulator.builder.state.players[i];
					break;
		        }
			}
			if (PersistentData.Instance.IsTestMatch)
				opponentProfile = GetPlayerProfile(1);
			
			if (opponentProfile == null)
				return;

			OpponentEnergyRange[] opponentEnergyRanges = GameConfiguration.opponentEnergyRanges;
			OpponentEnergyRange prefix = null;

            // Grinding matches use no range, so the opponent keeps its energy.
            if (PersistentData.Instance.GrindingMatchStarted == true)
            {
				prefix = null;
            }
            else
            {
				for (int i = 0; i < opponentEnergyRanges.Length; ++i)
				{
					OpponentEnergyRange range = opponentEnergyRanges[i];

					if (range.tournamentCategory != Tournaments.GetActiveTournament().definition.categoryId)
					{
						continue;
					}

					// Both rank bounds are inclusive, and ranges are checked in array order, so
					// the first match wins.
					if (opponentProfile.gameplay.rank <= range.opponentMaxRank && opponentProfile.gameplay.rank >= range.opponentMinRank)
					{
						prefix = range;
						break;
					}
				}
			}

            
            // When no range matches, the opponent's energy stays unchanged.
            if (prefix == null)
				return;

			var randomizer = new System.Random();
            var energy = myPlayer.gameplay.energy + randomizer.Next((int)prefix.lowerBoundEnergyRange,(int)prefix.higherBoundEnergyRange);
            energy = Mathf.Min(energy, 100.0f);
            energy = Mathf.Max(energy, 0.0f);

			int currentRound = Tournaments.GetActiveTournamentInstance()._source.GetLastTurnOf(myPlayer.id, false) - 1; // We offset by one as the player already won the set and their "LastTourn" counted is the next one
			float minEnergyForOpponent = prefix.minEnergyByRound[currentRound];
            energy = Mathf.Max(energy , minEnergyForOpponent);

            opponentProfile.gameplay.energy = energy;
        }
		
		/// <summary>
		/// Tournament rules when a tournament is set, otherwise the game-wide defaults.
		/// </summary>
		internal TennisRules GetRules()
		{
			TennisRules rules;
			if (m_Tournament == null)
			{
				rules = GameConfiguration.tennisRules;
			}
			else
			{
				rules = m_Tournament.GetTennisRules();
			}
            return rules;
		}
		
		internal float GetLastPlayerRallyWeight(PlayerProfileId playerId)
		{
			return m_Simulator.GetLastPlayerRallyWeight(playerId);
		}
		
		/// <summary>
		/// Out-of-range indices, including the -1 returned by the index lookups, give null.
		/// </summary>
		internal PlayerProfile GetPlayerProfile(int playerIndex)
		{
			if (playerIndex < 0 || playerIndex >= m_ParticipantProfiles.Count)
				return null;
			return m_ParticipantProfiles[playerIndex];
		}

		internal PlayerProfile GetPlayerProfile(PlayerProfileId playerId)
		{
			for (int i = 0; i < m_ParticipantProfiles.Count; i++)
			{
				if (m_ParticipantProfiles[i].id == playerId)
					return m_ParticipantProfiles[i];
			}
			return null;
		}

		/// <summary>
		/// In a two-player match this gives the other player; with more players it gives the first
		/// profile whose id differs.
		/// </summary>
		internal PlayerProfile GetFirstOtherPlayerProfile(PlayerProfileId excludedPlayerId)
		{
			for (int i = 0; i < m_ParticipantProfiles.Count; i++)
			{
				if (m_ParticipantProfiles[i].id != excludedPlayerId)
					return m_ParticipantProfiles[i];
			}
			return null;
		}
		
		/// <summary>
		/// Same bounds rule as GetPlayerProfile; contexts are indexed like the profiles.
		/// </summary>
		internal PlayerContext GetPlayerContext(int playerIndex)
		{
			if (playerIndex < 0 || playerIndex >= m_ParticipantContexts.Count)
				return null;
			return m_ParticipantContexts[playerIndex];
		}
		
		internal void SetMatchDifficultyOverride(MatchDifficultyConfiguration configuration)
		{
			m_DifficultyConfigurationOverride = configuration;
		}
		
		/// <summary>
		/// While paused, Update returns at once, so neither displayed events nor simulation steps
		/// advance.
		/// </summary>
		public void TogglePause()
		{
			m_SimulationPaused = ! m_SimulationPaused;
		}
		
		public void TogglePause(bool paused)
		{
			m_SimulationPaused = paused;
		}
		
		private void Awake()
		{
		}
		
		/// <summary>
		/// The order matters: the display queue is served first, the event-end callback fires once
		/// that queue is empty, and the simulator steps only when nothing is waiting to be shown.
		/// This gives at most one step per frame outside skip mode.
		/// </summary>
		void Update()
		{
			if (m_SimulationPaused)
				return;
            var sim_speed_multiplier = 1.0f;

		    if (Game.isAvailable && Game.currentGameState != null && Game.currentGameState.settings != null)
		    {
				sim_speed_multiplier = Game.currentGameState.settings.simulationSpeedMultiplier;
			}
				
			
			if (m_NextEventInsertDate < UnityEngine.Time.time && m_EventQueue.Count > 0)
			{
				GameEventViewModel next   = m_EventQueue.Dequeue();
				// The wait before the next event is delay × m_DelayScale × the settings
				// multiplier; for example, 2 × 1.5 × 2 gives 6 seconds.
				m_NextEventInsertDate     = Time.time + next.delay * m_DelayScale * sim_speed_multiplier ;
				// The list scrolls only when it accepts the insertion at the top.
				if (m_EventList && m_EventList.TryInsertAt(0, next))
				{
					m_EventList.ScrollTo(0.0f);
				}
			}

			// On the frame the simulation ends, this check has already run, so the callback fires
			// on a later frame once the queued events have drained.
			if (m_EventQueue.Count == 0 && m_ShouldTriggerEventComplete)
			{
				m_ShouldTriggerEventComplete = false;
				
				m_OnSimulationEventEnd.Invoke();
			}

			if (m_SimulationRunning && m_EventQueue.Count == 0)
			{
				if (!PersistentData.Instance.SkipMatch)
				{
					if (m_Simulator.HasNext())
					{
						SimulateStep();
						RefreshViews();
					}
					else
					{
						m_SimulationRunning          = false;
						m_ShouldTriggerEventComplete = true;
						
						EnergyRecovery.PauseRecovery(false);
						m_OnSimulationEnd.Invoke();

						// Hides both freeze animations at match end, whatever their counters hold.
						if (m_PlayerFreezeEffectFeedback != null)
						{
							m_PlayerFreezeEffectFeedback.SetTrigger(m_HideFreezeEffect);
						}
						
						if (m_NpcFreezeEffectFeedback != null)
						{
							m_NpcFreezeEffectFeedback.SetTrigger(m_HideFreezeEffect);
						}
					}
				}
				else
				{
					// Skipping runs all remaining steps in one frame without refreshing the energy
					// bars; events queued by those steps still pass through the display queue
					// before the event-end callback.
					while (m_Simulator.HasNext())
					{
						SimulateStep();
					}
					m_SimulationRunning          = false;
					m_ShouldTriggerEventComplete = true;
					
					EnergyRecovery.PauseRecovery(false);
					m_OnSimulationEnd.Invoke();
				}
			}
		}
		
		void Start()
		{
			if (m_StartOnStart)
			{
				StartSimulation();
			}
		}
		
		/// <summary>
		/// True when the match, set and game logs are all present, nobody has won the match or the
		/// current set, and the set count equals the number of the deciding set. With minSetToWin
		/// 2, (2 − 1) × 2 + 1 = 3, so it holds during the third set.
		/// </summary>
		bool ComputeFinalSet(MatchSimulator.StepLog logs, TennisRules rules)
		{
			if (logs.setLog == null || logs.matchLog == null || logs.gameLog == null)
				return false;

			if (logs.matchLog.hasAWinner)
				return false;

			if (logs.setLog.hasAWinner)
				return false;
				
			if ((rules.match.minSetToWin - 1) * 2 + 1 != logs.matchLog.setLogs.Count )
				return false;
             
			return true;
				
		}
		
		/// <summary>
		/// Index into m_ParticipantProfiles of the first profile with the given type, or -1.
		/// </summary>
		public int GetPlayerIndexByType(ProfileType type)
		{			
			for (int i = 0; i < m_ParticipantProfiles.Count; ++i)
			{
				if (m_ParticipantProfiles[i].id.type == type)
					return i;
			}
			return -1;
		}
		
		public int GetPlayerIndexByProfile(PlayerProfileId type)
		{			
			for (int i = 0; i < m_ParticipantProfiles.Count; ++i)
			{
				if (m_ParticipantProfiles[i].id == type)
					return i;
			}
			return -1;
		}
		
		/// <summary>
		/// Builds the list in a pooled buffer and copies it into m_currentKeyMoments; a step
		/// without a game log leaves the previous key moments in place.
		/// </summary>
		private void SetCurrenKeyMoments(MatchSimulator.StepLog logs) {
			List<MatchKeyMoment> list = ListPool<MatchKeyMoment>.Get();

			if (logs.gameLog == null)
				return;

			if (logs.gameLog.gameType == GameLog.GameType.TieBreak)
				list.Add(MatchKeyMoment.TieBreak);

			if (ComputeFinalSet(logs, m_Simulator.GetRules()))
				list.Add(MatchKeyMoment.FinalSet);

			m_currentKeyMoments.Clear();
			m_currentKeyMoments.AddRange(list);

			ListPool<MatchKeyMoment>.Release(list);
        }
		
		/// <summary>
		/// Shared argument buffer for event text, overwritten on every step: the two game scores,
		/// the set scores once the game is won, the set count, then the server, receiver, winner
		/// and the player after the winner.
		/// </summary>
		private object[] DoStartSimulation_Coroutine_FormatValues = new object[9];
		private void SimulateStep()
		{
			simulatedStepDate++;
			// FTUE matches pass the step number to Next; other matches pass -1.
			int n = m_IsFTUE ? simulatedStepDate : -1; //FTUE
			MatchSimulator.StepLog logs = m_Simulator.Next(-1f, -1f, false, n, true);
			mLogs = logs;
			UIHelpers.SetViewValue<MatchSimulator.StepLog>(m_StepLogs, logs);
			m_ParticipantProfilesClone.Clear();
			m_ParticipantProfilesClone.AddRange(m_ParticipantProfiles);
			UIHelpers.SetViewValue<List<PlayerProfile>>(m_StepLogsPlayerProfiles, m_ParticipantProfilesClone);
			TennisRules rules = m_Simulator.GetRules();
			UIHelpers.SetViewValue<TennisRules>(m_TennisRulesView, rules);
			
			SetCurrenKeyMoments(logs);
			
			if (onStepSimulated != null)
			{
				onStepSimulated.Invoke(logs);
			}

			GameEventSimulator.Event[] gameEvents = m_GameEventSimulator.CalculateEvents(logs, m_MyPlayerIndex, null);
			// The comparison r − l sorts by descending priority, so for priorities 3 and 7 the
			// event with 7 comes first.
			Array.Sort(gameEvents, (GameEventSimulator.Event l, GameEventSimulator.Event r) => r.priority - l.priority);

			string playerInitialScore, otherInitialScore;
			// The game scores come from the game log together with the serving team index.
			GameLogView.GetScoreFromLog(logs.gameLog, logs.pointLog.servingTeamIndex, out playerInitialScore, out otherInitialScore);

			DoStartSimulation_Coroutine_FormatValues[0] = playerInitialScore;
			DoStartSimulation_Coroutine_FormatValues[1] = otherInitialScore;
			// Set scores are filled in only once the current game has a winner; otherwise these
			// slots hold empty strings.
			DoStartSimulation_Coroutine_FormatValues[2] = logs.gameLog.hasAWinner ? logs.setLog.teamSetScores[0].ToString() : string.Empty;
			DoStartSimulation_Coroutine_FormatValues[3] = logs.gameLog.hasAWinner ? logs.setLog.teamSetScores[1].ToString() : string.Empty;
			DoStartSimulation_Coroutine_FormatValues[4] = logs.matchLog.setLogs.Count;
			DoStartSimulation_Coroutine_FormatValues[5] = m_ParticipantProfiles[logs.pointLog.servingPlayerIndex].personal.fullName;
			DoStartSimulation_Coroutine_FormatValues[6] = m_ParticipantProfiles[logs.pointLog.receivingPlayerIndex].personal.fullName;
			DoStartSimulation_Coroutine_FormatValues[7] = m_ParticipantProfiles[logs.pointLog.winningPlayerIndex].personal.fullName;
			// The index wraps around the participant count, so with two players a winner at index
			// 1 gives index 0, the loser.
			DoStartSimulation_Coroutine_FormatValues[8] = m_ParticipantProfiles[(logs.pointLog.winningPlayerIndex + 1) % m_Participants.Count].personal.fullName;

			List<GameEventViewModel> viewEvents = ListPool<GameEventViewModel>.Get();
			// Enqueue the highest priority event with respect to the editor configured display probability
			if (gameEvents.Length > 0)
			{
				GameEventSimulator.Event evt = gameEvents[0];
				// Compared with m_MyPlayerIndex, the participants index stored at start.
				evt.wonByPlayer              = logs.pointLog.winningPlayerIndex == m_MyPlayerIndex;
				m_RawEventQueue.Enqueue(evt);
				
				// A displayPercentage of 30 passes about 30 percent of the time;
				// m_AlwaysShowEvents skips the roll.
				float randomValue            = UnityEngine.Random.Range(0.0f, 100.0f);
				if (m_AlwaysShowEvents || randomValue < evt.displayPercentage)
				{
					GameEventViewModel view = GameEventViewModel.From(gameEvents[0],
																		gameEvents[0].realtimeDelay,
																		logs.pointLog.winningPlayerIndex == m_MyPlayerIndex,
																		m_MyPointColor,
																		m_OtherPointColor,
																		logs.gameLog.hasAWinner,
																		DoStartSimulation_Coroutine_FormatValues);
					viewEvents.Add(view);
				}
			}
			
			// At most one view model is added per step.
			for (int i = 0; i < viewEvents.Count; ++i)
			{
				m_EventQueue.Enqueue(viewEvents[i]);
			}
			
			ListPool<GameEventViewModel>.Release(viewEvents);
		}

		/// <summary>
		/// -1 tells the difficulty lookup that the game state is unavailable.
		/// </summary>
		private int GetPlayedMatchesCount()
		{
			return IsGameStateValid() ? Game.currentGameState.appStatistics.playedMatchesCount : -1;
		}


		/// <summary>
		/// Relies on the implicit bool conversion of the game state and statistics objects.
		/// </summary>
		private static bool IsGameStateValid()
		{
			return Game.isAvailable && 
			       Game.currentGameState && 
			       Game.currentGameState.appStatistics;
		}

		private void RefreshViews()
		{
			RefreshEnergyBarView();
		}

		/// <summary>
		/// Every non-playable player in the simulator state is written to the single opponent bar,
		/// so with several of them the last in the list is shown.
		/// </summary>
		private void RefreshEnergyBarView()
		{
			for (int i = 0; i < m_Simulator.builder.state.players.Count; i++)
			{
				if (m_Simulator.builder.state.players[i].id.type == ProfileType.PLAYABLE)
				{
					if (m_MyPlayerEnergyBarView != null)
					{
						m_MyPlayerEnergyBarView.value = m_Simulator.builder.state.players[i];
					}
				}
				else {
					if (m_MyOpponentEnergyBarView != null){
						m_MyOpponentEnergyBarView.value = m_Simulator.builder.state.players[i];
					}
				}
			}
		}

		/// <summary>
		/// The explicit interface members forward to the public members or to the simulator.
		/// </summary>
		int IMatchState.GetPlayerEnergyLevel(PlayerProfileId playerProfileId)
		{
			return GetPlayerEnergyLevel(playerProfileId);
		}

		bool IMatchState.HasPlayerLowTL(PlayerProfileId playerProfileId, bool withLastCardPut)
		{
			return m_Simulator.HasPlayerLowTL(playerProfileId, withLastCardPut);
		}

		bool IMatchState.HasPlayerHighTL(PlayerProfileId playerProfileId, bool withLastCardPut)
		{
			return m_Simulator.HasPlayerHighTL(playerProfileId, withLastCardPut);
		}

		/// <summary>
		/// Serializable so the per-step callback can be wired in the inspector.
		/// </summary>
		[Serializable]
		public class SimulationStepEvent : UnityEvent<MatchSimulator.StepLog>
		{
		}

		[SerializeField] private UnityEvent m_OnSimulationStart = new UnityEvent();
		[SerializeField] private UnityEvent m_OnSimulationEnd = new UnityEvent();
		[SerializeField] private UnityEvent m_OnSimulationEventEnd = new UnityEvent();
		[SerializeField] private SimulationStepEvent m_OnStepSimulated = new SimulationStepEvent();
		/// <summary>
		/// Groups a step log with its raw events and their view models.
		/// </summary>
		private class SimulationEvents
		{
			public class Step
			{
				public MatchSimulator.StepLog stepLog;
				public List<GameEventSimulator.Event> gameEvents = new List<GameEventSimulator.Event>();
				public List<GameEventViewModel> gameEvenViews = new List<GameEventViewModel>();
			}
			
			public List<Step> steps = new List<Step>();
		}

	}
}
