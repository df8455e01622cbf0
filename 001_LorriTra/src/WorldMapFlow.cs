/*
 * Routes router requests for the world map and decides what each one shows. ParseRequest sorts a
 * request into a RequestMatch. PrepareDispatch locates the WorldMapFlowView before any request
 * type that shows it. Dispatch then dismisses open subflows and either shows the map or a popup,
 * or hands the request to one of the serialized FTUE or energy subflows. A private State records
 * what is on screen, and each change runs OnStateEnd for the old state before OnStateStart for the
 * new one. Starting a tournament, opening the bracket and playing a match leave this flow through
 * Router.DispatchTo followed by ExitFlow.
 */
namespace LorriTra {
	using System;
	using System.Text.RegularExpressions;
	using UnityEngine;
	using LorriTra.DataModel;

	/**
	 * Manages the flow of the WorldMapFlowView:
	 *   - Requests come from the router
	 *   - Processes to data and transfers results to the view
	 *   - Handles view events and acts accordingly.
	 */
	public class WorldMapFlow : AppFlow<bool> {
		[Header("Subflow")]
		[SerializeField] private PopupEnergyAppFlow m_PopupEnergyAppFlow				= null;
		[SerializeField] private FTUECreateProfileAppFlow m_FTUECreateProfileAppFlow	= null;
		[SerializeField] private FTUEGetStaffAppFlow m_FTUEGetStaffAppFlow				= null;
		[SerializeField] private FTUEFirstTournamentSelectAppFlow m_FTUEFirstTournamentSelectAppFlow = null;
		[SerializeField] private FTUEFirstTournamentStartAppFlow m_FTUEFirstTournamentStartAppFlow = null;
		[SerializeField] private FTUEFirstMatchCompletedPopupAppFlow m_FTUEFirstMatchCompletedPopupAppFlow = null;
		[SerializeField] private NotificationAuthorizationPopupAppFlow m_FTUENotificationAuthorizationPopupAppFlow = null;

		/// <summary>
		/// ParseRequest compares this against request.url exactly. This URL also satisfies the
		/// show-tournament regex, with "inProgress" as the id, but the in-progress branch is tested
		/// first in the else-if chain. With no active tournament, it therefore never reaches the
		/// start-tournament branch.
		/// </summary>
		internal const string URL_SHOW_TOURNAMENT_IN_PROGRESS = "tournament/show/inProgress";
		internal const string URL_SHOWTOURNAMENT = "tournament/show/{0}";

		/// <summary>
		/// Only the end is anchored, so any URL ending in tournament/show/&lt;word&gt; matches. For
		/// example, "tournament/show/abc1" yields tournamentId "abc1", while "tournament/show/a-b"
		/// fails because \w excludes '-'.
		/// </summary>
		private static readonly Regex REGEX_URL_SHOWTOURNAMENT = new Regex(@"tournament/show/(?<tournamentId>\w+)$");

		/// <summary>
		/// Cached view, found lazily by EnsureInstanteIsLive. It stays null until the first lookup
		/// succeeds.
		/// </summary>
		private WorldMapFlowView m_Instance = null;

		/// <summary>
		/// The setter ignores an assignment to the current state, so re-entering a state does not
		/// re-run its end and start hooks. ForceCurrentState is the path that always runs them.
		/// </summary>
		private State currentState {
			get {
				return this.m_CurrentState;
			}
			set {
				if (m_CurrentState == value)
					return;
				// The end hook runs before the field changes and the start hook after. A popup
				// from the old state is therefore dismissed before the new view setup runs.
				var previousState = m_CurrentState;
				OnStateEnd(previousState, value);
				m_CurrentState = value;
				OnStateStart(previousState, value);
			}
		}
		private State m_CurrentState = State.None;

		/// <summary>
		/// Used for the map cases so that showing the map again, while already in that state, still
		/// dismisses popups and resets the map view.
		/// </summary>
		private void ForceCurrentState(State newState) {
			var previousState = m_CurrentState;
			OnStateEnd(previousState, newState);
			m_CurrentState = newState;
			OnStateStart(previousState, newState);
		}

		/// <summary>
		/// Only MapStartTournament, MapTournamentInProgress and the two first-tournament FTUE
		/// states have start behaviour. OnStateEnd dismisses the popup or subflow tied to most of
		/// the others.
		/// </summary>
		internal enum State {
			None,
			MapStartTournament,
			MapTournamentInProgress,
			StartTournamentPopup,
			ContinueTournamentPopup,
			EnergyPopup,
			FTUECreateProfileAppFlow,
			FTUEGetStaffAppFlow,
			FTUEFirstTournamentSelectAppFlow,
			FTUEFirstTournamentStartAppFlow,
			FTUEFirstMatchCompletedPopupAppFlow,
			FTUENotificationAuthorizationPopupAppFlow
		}

		[Header("Routing")]
		[SerializeField] private string m_ActionRoute_TournamentBracket = "/tournament/bracket";
		[SerializeField] private string m_ActionRoute_PlayMatch = "/tournament/match/play";
		[SerializeField] private string m_PostKey_Match = "match";
		[SerializeField] private string m_PostKey_Tournament = "tournament";
		[SerializeField] private string m_ActionRoute_PlayMatchFTUE = "/match/play";
		[SerializeField] private string m_PostKey_FTUE = "FTUE";

		/// <summary>
		/// True only when the create-profile subflow exists and claims the request. No other part
		/// of ParseRequest is consulted.
		/// </summary>
		public bool IsCharacterCreationRequest(_Router.Request request){
			return this.m_FTUECreateProfileAppFlow != null && this.m_FTUECreateProfileAppFlow.Match (request);
		}


		/// <summary>
		/// Only these request types need the view located before Dispatch runs. The FTUE
		/// create-profile, get-staff, tournament-start and first-match cases, and forwarding, are
		/// not listed.
		/// </summary>
		internal override void PrepareDispatch(_Router.Request request) {
			RequestMatch requestMatch = this.ParseRequest(request);
			switch(requestMatch.type) {
				case RequestMatch.Type.ShowMapStartTournament:
				case RequestMatch.Type.ShowMapContinueTournament:
				case RequestMatch.Type.ShowPopupStartTournament:
				case RequestMatch.Type.ShowPopupTournamentInProgress:
				case RequestMatch.Type.ShowPopupNotEnoughEnergy:
				case RequestMatch.Type.ShowFTUEFirstTournamentSelectAppFlow:
				case RequestMatch.Type.ShowFTUENotificationAuthorizationPopupAppFlow:
					this.EnsureInstanteIsLive();
					break;
			}
		}

		internal override void Dispatch(_Router.Request request) {
			// Clears this persistent flag on every dispatched request, including ones that match
			// nothing.
			PersistentData.Instance.WimbledonOfficialMatchStarted = false;
			RequestMatch requestMatch = this.ParseRequest(request);
			switch(requestMatch.type) {
				// The generic subflow found by GetSubflowForRequest gets the request directly.
				// Other subflows are not dismissed and the state is left unchanged.
				case RequestMatch.Type.ForwardToSubflow: {
					this.ForwardToSubflow(requestMatch.subflow, request);
					break;
				}
				case RequestMatch.Type.None: {
					break;
				}
				case RequestMatch.Type.ShowMapStartTournament:
					this.DismissSubflows();
					// Send NewWeek event here if not done at the start 
					if (Game.gameState != null && !Game.gameState.flow.HasSendNewWeekEventFor(Game.gameState.time.seasonNb, Game.gameState.time.weekNb)) {
						DataModelView.PlayerProfile homePlayerProfile = PlayerHelpers.GetManagedPlayerProfile();
						if (homePlayerProfile != null)
						{
							int rank = Game.gameState.ranking.GetRankOf(homePlayerProfile.id);
							float tennisLevel= Players.CalculateTennisLevel(homePlayerProfile._source, new Tennis.PlayerContext(homePlayerProfile));
							AppAnalytics.NewWeekStarted(PlayerHelpers.GetCareerNb(), Game.gameState.time.seasonNb, Game.gameState.time.weekNb,
								homePlayerProfile.inventory.experienceLevel, rank, tennisLevel, Mathf.RoundToInt(homePlayerProfile.inventory.energy),
								homePlayerProfile.inventory.softCurrency, homePlayerProfile.inventory.hardCurrency, PlayerHelpers.GetTotalTimePlayedInHours(),
								PlayerHelpers.GetCalendarTimePlayedInDays(), PlayerHelpers.GetScoreForRank(1));
							Game.gameState.flow.SetNewWeekEventSent(Game.gameState.time.seasonNb, Game.gameState.time.weekNb);
						}
					}
					// StartMainState shows the view and may finish the FTUE. The forced state
					// change then refreshes the map even if the state was already
					// MapStartTournament.
					this.StartMainState(State.MapStartTournament);
					this.ForceCurrentState(State.MapStartTournament);
					break;
				case RequestMatch.Type.ShowMapContinueTournament:
					this.DismissSubflows();
					this.StartMainState(State.MapTournamentInProgress);
					this.ForceCurrentState(State.MapTournamentInProgress);
					break;
				case RequestMatch.Type.ShowPopupStartTournament:
					this.DismissSubflows();
					// The popup is started before the state is set, so coming from
					// ContinueTournamentPopup dismisses that popup afterwards. Coming from
					// StartTournamentPopup is a no-op assignment, so the new popup is kept.
					this.StartStartTournamentPopup(requestMatch.tournamentDefinition);
					this.currentState = State.StartTournamentPopup;
					AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.WorldMapTournament);
					break;
				case RequestMatch.Type.ShowPopupTournamentInProgress:
					this.DismissSubflows();
					// StartInProgressPopup sets the state itself, and may instead clear the
					// tournament and route home.
					this.StartInProgressPopup();
					AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.WorldMapTournament);
					break;
				case RequestMatch.Type.ShowFTUECreateProfileAppFlow:
					this.DismissSubflows();
					// The state is set first so the previous subflow is dismissed before this one
					// receives the request.
					this.currentState = State.FTUECreateProfileAppFlow;
					if (this.m_FTUECreateProfileAppFlow) {
						// For a create URL, when the player is not being edited from the profile,
						// the subflow is dismissed before it receives the request.
						if (request.url.Contains("createProfile/create") && !PersistentData.Instance.EditPlayerFromPlayerProfile) {
							this.m_FTUECreateProfileAppFlow.Dismiss();
						}
						this.m_FTUECreateProfileAppFlow.Dispatch(request);
					}
					break;
				case RequestMatch.Type.ShowFTUEFirstMatchCompletedPopupAppFlow:
					this.DismissSubflows();
					// The state is set before StartMainState, so the FTUE completion check and
					// view display run but OnStateStart's map setup does not. The state stays on
					// the popup subflow.
					this.currentState = State.FTUEFirstMatchCompletedPopupAppFlow;
					this.StartMainState(State.MapTournamentInProgress);
					if (this.m_FTUEFirstMatchCompletedPopupAppFlow) {
						this.m_FTUEFirstMatchCompletedPopupAppFlow.Dispatch(request);
					}
					break;
				case RequestMatch.Type.ShowFTUEGetStaffAppFlow:
					this.DismissSubflows();
					// After the get-staff subflow receives the request, campaigns are initialized.
					// A reminder system is created only when the manager exists and the game state
					// has none yet.
					this.currentState = State.FTUEGetStaffAppFlow;
					this.StartMainState(State.MapStartTournament);
					if (this.m_FTUEGetStaffAppFlow) {
						this.m_FTUEGetStaffAppFlow.Dispatch(request);
					}
                    LogManager.DebugLog("FTUE SET CAMPAIGNS", "Helpshift");
                    HelpshiftManager.Instance.InitCampaigns();
					if(ReminderManager.Instance != null && Game.currentGameState.reminderSystem == null)
					{
						ReminderManager.Instance.InitReminderInGameState();
					}
					break;
				case RequestMatch.Type.ShowFTUEFirstTournamentSelectAppFlow:
					this.DismissSubflows();
					this.StartMainState(State.MapStartTournament);
					this.currentState = State.FTUEFirstTournamentSelectAppFlow;
					if (this.m_FTUEFirstTournamentSelectAppFlow) {
						this.m_FTUEFirstTournamentSelectAppFlow.Dispatch(request);
					}
					break;
				case RequestMatch.Type.ShowFTUEFirstTournamentStartAppFlow:
					this.DismissSubflows();
					// Runs only when ParseRequest resolved a definition. The tutorial bit is set,
					// the tournament is created without the bracket route, and its next match is
					// played at once. PlayNextMatch may still divert to the energy popup. The
					// state is not changed here.
					if (requestMatch.tournamentDefinition) {
						Game.currentGameState.appStatistics.ftue.performedActions |= AppStatistics.FTUE.FTUEType.TournamentStarted;
						this.StartTournament(requestMatch.tournamentDefinition, true);
						Tournament tournament = Tournaments.GetActiveTournament();
						this.PlayNextMatch(tournament, true);
					}
					break;
				case RequestMatch.Type.ShowFTUENotificationAuthorizationPopupAppFlow:
					this.DismissSubflows();
					this.currentState = State.FTUENotificationAuthorizationPopupAppFlow;
					this.StartMainState(State.MapStartTournament);
					// The notification subflow's Match is tested again before dispatch, so a
					// request classified here can still go undelivered.
					if (this.m_FTUENotificationAuthorizationPopupAppFlow && this.m_FTUENotificationAuthorizationPopupAppFlow.Match(request)) {
						this.m_FTUENotificationAuthorizationPopupAppFlow.Dispatch(request);
					}
					break;
				case RequestMatch.Type.ShowPopupNotEnoughEnergy:
					this.DismissSubflows();
					// The state becomes EnergyPopup only if the subflow exists. Otherwise the
					// request is dropped after dismissing the other subflows.
					if (this.m_PopupEnergyAppFlow) {
						this.m_PopupEnergyAppFlow.Dispatch(request);
						this.currentState = State.EnergyPopup;
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Leaving through State.None runs OnStateEnd for the previous state, which closes its
		/// popup or subflow. OnStateStart does nothing for None.
		/// </summary>
		internal override void Dismiss() {
			if(this.EnsureInstanteIsLive()) {
				this.m_Instance.Dismiss();
			}
			this.currentState = State.None;
		}

		/// <summary>
		/// The energy check comes first. When the popup must show, the flow routes to it and does
		/// not exit, so the match can be retried later. Only after the argument and game checks
		/// pass does it route to the match with its posts, and then call ExitFlow. The FTUE path
		/// uses its own route and adds the FTUE bool post.
		/// </summary>
		internal void PlayNextMatch(Tournament tournament, bool isFTUE = false) {
			if (this.m_PopupEnergyAppFlow
				&& GameConfiguration.energyConfiguration != null
				&& Game.currentGameState.playerProfileDB
				&& Game.currentGameState.playerProfileDB.player
				&& GameConfiguration.energyConfiguration.MustShowEnergyPopupBeforeMatchStart(Game.currentGameState.playerProfileDB.player)) {
				Router.DispatchTo(new _Router.Request(this.m_PopupEnergyAppFlow.mainRoute), true);
			} else if(!tournament || !Game.isAvailable || !Game.currentGameState || !Game.currentGameState.playerProfileDB || !Game.currentGameState.playerProfileDB.player) {
				UnityEngine.Debug.LogWarning("Invalid argument", this);
			} else {
				TournamentMatch nextMatch = tournament.GetNextMatchToPlayFor(Game.currentGameState.playerProfileDB.player.id);
				// These run before the route dispatch: the launch event is pushed, top
				// notifications are suppressed, and loading-screen analytics are set.
				GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_WORLDMAP_MATCH_LAUNCH, true);
				PersistentData.Instance.AllowTopNotificationDisplay = false;
				PersistentData.Instance.SetLoadingScreenAnalytics();
				if (isFTUE) {
					Router.DispatchTo(new _Router.Request(this.m_ActionRoute_PlayMatchFTUE)
						  .SetPost<TournamentMatch>(this.m_PostKey_Match, nextMatch)
						  .SetPost<Tournament>(this.m_PostKey_Tournament, tournament)
						  .SetPost<bool>(this.m_PostKey_FTUE, isFTUE)
						  , true);
					this.ExitFlow(true);
				} else {
					Router.DispatchTo(new _Router.Request(this.m_ActionRoute_PlayMatch)
						   .SetPost<TournamentMatch>(this.m_PostKey_Match, nextMatch)
						   .SetPost<Tournament>(this.m_PostKey_Tournament, tournament)
						   , true);
					this.ExitFlow(true);
				}

			}
		}

		/// <summary>
		/// A null or destroyed tournament only logs. Otherwise the flow routes to the bracket with
		/// the tournament posted and exits.
		/// </summary>
		internal void GoToBracket(Tournament tournament) {
			if(!tournament) {
				UnityEngine.Debug.LogWarning("Invalid argument", this);
			} else {
				Router.DispatchTo(new _Router.Request(this.m_ActionRoute_TournamentBracket)
					.SetPost<Tournament>("tournament", tournament),
					true);
				this.ExitFlow(true);
			}
		}

		/// <summary>
		/// Builds a tournament from the definition and current game state, then makes it the active
		/// Normal tournament. The seed is reset and everything is saved before the optional bracket
		/// route. The FTUE start path passes skipBracket so it can go straight to PlayNextMatch
		/// instead.
		/// </summary>
		internal void StartTournament(TournamentDefinition tournamentDefinition, bool skipBracket = false) {
			if(!tournamentDefinition) {
				UnityEngine.Debug.LogWarning("Invalid argument", this);
			} else {
				var tournament = Tournaments.CreateTournamentFrom(tournamentDefinition,
																  Game.currentGameState.ranking,
																  Game.currentGameState.playerProfileDB,
																  Game.currentGameState.currentSeason,
																  Game.currentGameState.currentWeek,
																  GameConfiguration.tournamentCategorySpecificRulesObject,
																  Game.currentGameState.tournamentGroupNamesSeed);
				Tournaments.SetActiveTournament(tournament, Tournament.TournamentType.Normal);
				Tournaments.SetCurrentActiveTournamentType(Tournament.TournamentType.Normal);
				if(!Game.currentGameState.oneTimeMTFUpdateCheck) {
					Game.currentGameState.oneTimeMTFUpdateCheck = true;
				}
				// The group-name seed is used once by CreateTournamentFrom and then zeroed. The
				// save on the next line persists the zero.
				Game.currentGameState.tournamentGroupNamesSeed = 0;
				Game.SaveGameState();
				if (!skipBracket) {
					this.GoToBracket(Tournaments.GetActiveTournament());
				}
			}
		}

		/// <summary>
		/// Any classification other than None counts as a match, including forwarding to a generic
		/// subflow. Match, PrepareDispatch and Dispatch each parse again against the game state at
		/// that moment.
		/// </summary>
		internal override bool Match(_Router.Request request) {
			return this.ParseRequest(request).type != RequestMatch.Type.None;
		}

		/// <summary>
		/// Checks run in a fixed priority order and the first hit wins: the FTUE subflows, the
		/// world map base URL, the in-progress URL, start-tournament URLs, the energy popup, then
		/// generic subflows. A request whose branch fails its game checks falls through to the
		/// later tests.
		/// </summary>
		private RequestMatch ParseRequest(_Router.Request request) {
			if (this.m_FTUECreateProfileAppFlow && this.m_FTUECreateProfileAppFlow.Match(request)) {
				// Subflow: FTUE character creation 
				return new RequestMatch(RequestMatch.Type.ShowFTUECreateProfileAppFlow);
			}
			if (this.m_FTUEGetStaffAppFlow && this.m_FTUEGetStaffAppFlow.Match(request)) {
				// Subflow: FTUE get staff 
				return new RequestMatch(RequestMatch.Type.ShowFTUEGetStaffAppFlow);
			}
			if (this.m_FTUENotificationAuthorizationPopupAppFlow && this.m_FTUENotificationAuthorizationPopupAppFlow.Match(request)) {
				// Subflow: Notification Authorization
				return new RequestMatch(RequestMatch.Type.ShowFTUENotificationAuthorizationPopupAppFlow);
			}

			if (this.m_FTUEFirstTournamentSelectAppFlow && this.m_FTUEFirstTournamentSelectAppFlow.Match(request)) {
				// Subflow: FTUE first tournament select
				return new RequestMatch(RequestMatch.Type.ShowFTUEFirstTournamentSelectAppFlow);
			}

			//Show popup -> Show the first match completed
			if(this.m_FTUEFirstMatchCompletedPopupAppFlow && this.m_FTUEFirstMatchCompletedPopupAppFlow.Match(request)) {
				return new RequestMatch(RequestMatch.Type.ShowFTUEFirstMatchCompletedPopupAppFlow);
			}

			System.Text.RegularExpressions.Match match = null;
			bool isStartTournamentRequest = ParseStartTournamentRequest(request, out match);
			// For start-tournament URLs the FTUE start subflow is consulted further down instead,
			// where the resolved definition can be attached.
			if (isStartTournamentRequest == false && this.m_FTUEFirstTournamentStartAppFlow && this.m_FTUEFirstTournamentStartAppFlow.Match(request)) {
				// Subflow : FTUE start tournament
				return new RequestMatch(RequestMatch.Type.ShowFTUEFirstTournamentStartAppFlow);
			}

			if (this.IsURLMatching(request.baseURL)) {
				// Subflow :  Show World map
				if(Game.isAvailable && Game.currentGameState) {
					if(Game.hasOfficialActiveTournament) {
						return new RequestMatch(RequestMatch.Type.ShowMapContinueTournament, tournament: Tournaments.GetActiveTournament());
					} else {
						return new RequestMatch(RequestMatch.Type.ShowMapStartTournament);
					}
				}			
			} else if (request.url == URL_SHOW_TOURNAMENT_IN_PROGRESS) {
				//Show popup -> Show Tournament in Progress
				if(Game.isAvailable && Game.currentGameState && Game.hasOfficialActiveTournament) {
					return new RequestMatch( RequestMatch.Type.ShowPopupTournamentInProgress, tournament: Tournaments.GetActiveTournament());
				}
			} else if (isStartTournamentRequest) {
				// Show popup -> Start Tournament
				TournamentDefinition tournamentDefinition = ParseStartTournament(request, match);
				// An id that resolves to no definition falls through to the later checks rather
				// than showing an empty popup.
				if (tournamentDefinition) {
				if (m_FTUEFirstTournamentStartAppFlow && m_FTUEFirstTournamentStartAppFlow.Match(request))
					return new RequestMatch(RequestMatch.Type.ShowFTUEFirstTournamentStartAppFlow,tournamentDefinition: tournamentDefinition);
				return new RequestMatch(RequestMatch.Type.ShowPopupStartTournament, tournamentDefinition: tournamentDefinition);
				}
			}

			if (this.m_PopupEnergyAppFlow && this.m_PopupEnergyAppFlow.Match(request)) {
				// Show popup -> Show not enough energy popup
				return new RequestMatch(RequestMatch.Type.ShowPopupNotEnoughEnergy);
			}
			// Search between the subflows
			AppFlow subflow = this.GetSubflowForRequest(request);
			if(subflow != null) {
				return new RequestMatch(subflow);
			}

			return new RequestMatch(RequestMatch.Type.None);
		}

		/// <summary>
		/// Called only after the regex succeeded, so the tournamentId group exists. A non-null
		/// posted "tournamentDefinition" wins. Otherwise the id is looked up in the current season,
		/// so "tournament/show/abc" becomes GetTournament(season, "abc").
		/// </summary>
		private static TournamentDefinition ParseStartTournament(_Router.Request request, System.Text.RegularExpressions.Match match) {
			TournamentDefinition tournamentDefinition = null;
			if (!(request.HasPostValue<TournamentDefinition>("tournamentDefinition") && (tournamentDefinition = request.GetPost<TournamentDefinition>("tournamentDefinition")))) {
				tournamentDefinition = Tournaments.GetTournament(Game.currentGameState.currentSeason, match.Groups["tournamentId"].Value);
			}

			return tournamentDefinition;
		}

		/// <summary>
		/// match is always assigned, even when the game is unavailable and the method returns
		/// false.
		/// </summary>
		private static bool ParseStartTournamentRequest(_Router.Request request, out System.Text.RegularExpressions.Match match) {
			return ((match = REGEX_URL_SHOWTOURNAMENT.Match(request.url)).Success) && Game.isAvailable && Game.currentGameState;
		}

		/// <summary>
		/// If no view can be found, nothing is shown, but Dispatch still switches the state to
		/// StartTournamentPopup.
		/// </summary>
		private void StartStartTournamentPopup(TournamentDefinition tournament) {
			if(!this.EnsureInstanteIsLive()) {
				return;
			}
			Tournaments.SetCurrentActiveTournamentType(Tournament.TournamentType.Normal);
			this.m_Instance.Show();
			this.m_Instance.StartPopupStartTournament(tournament, Game.currentGameState.playerProfileDB.player);
		}

		private void StartInProgressPopup() {
			if(!this.EnsureInstanteIsLive()) {
				return;
			}
			// The active tournament must still have a next match for the player. If it has none,
			// it is cleared and the flow routes to /home without touching the state.
			Tournaments.SetCurrentActiveTournamentType(Tournament.TournamentType.Normal);
			// invalid state!
			Tournament tournament = Tournaments.GetActiveTournament();
			if(tournament != null) {
				TournamentMatch match = tournament.GetNextMatchToPlayFor(Game.currentGameState.playerProfileDB.player.id);
				if(match == null) {
					UnityEngine.Debug.LogError("ERROR> invalid active tournament! Resetting the active tournament");
					Tournaments.SetActiveTournament(null, Tournament.TournamentType.Normal);
					Router.DispatchTo(new _Router.Request("/home"), true);
					return;
				}
			}
			this.m_Instance.StartPopupContinueTournament(Tournaments.GetActiveTournament(), Game.currentGameState.playerProfileDB.player);
			this.currentState = State.ContinueTournamentPopup;

		}

		/// <summary>
		/// Entering either map state for the first time after the first match marks the tutorial
		/// completed. That happens once, because FTUECompleted is set before the rest runs. It
		/// then merges purchases restored during the tutorial, saves, and clears the stored list.
		/// The list is cleared after the save, so restored items are not lost if the state is never
		/// saved.
		/// </summary>
		private void StartMainState(State state) {
			// Send Ftue perfomed statistics state
			if (state == State.MapStartTournament || state == State.MapTournamentInProgress) {
				if (Game.currentGameState != null && Game.currentGameState.appStatistics != null && Game.currentGameState.appStatistics.ftue != null && PlayerHelpers.WasFtuePerformed(AppStatistics.FTUE.FTUEType.StaffAndTrainingCompletedPopupRead, true) &&
					!PlayerHelpers.WasFtuePerformed(AppStatistics.FTUE.FTUEType.FTUECompleted, true)) {
					Game.currentGameState.appStatistics.ftue.performedActions |= AppStatistics.FTUE.FTUEType.FTUECompleted;
					if (Game.currentGameState.playerProfileDB != null && Game.currentGameState.playerProfileDB.player != null &&
						Game.currentGameState.playerProfileDB.player.inventory != null &&
						Game.currentGameState.playerProfileDB.player.inventory.nonConsumableIapList != null) {
						// Each restored identifier is added once. Identifiers already in the
						// inventory are only logged.
						var restoredPackage = PlayerPrefsX.GetStringArray(PersistentData.Instance.KeyPlayerPrefExternalPurchaseRestoredFTUE);
						foreach(var item in restoredPackage) {
							if(Game.currentGameState.playerProfileDB.player.inventory.nonConsumableIapList.Contains(item)) {
								UnityEngine.Debug.LogError("Already contains " + item + " " + Game.currentGameState.playerProfileDB.player.inventory.nonConsumableIapList.Count);
							} else {
								UnityEngine.Debug.LogError(" Apply " + item + " " + Game.currentGameState.playerProfileDB.player.inventory.nonConsumableIapList.Count);
							Game.currentGameState.playerProfileDB.player.inventory.nonConsumableIapList.Add(item);
							}
						}
					} else
						UnityEngine.Debug.LogError("Critical no player " + PlayerPrefsX.GetStringArray(PersistentData.Instance.KeyPlayerPrefExternalPurchaseRestoredFTUE).Length);

                    BankManager.Instance.ApplySpecialCoach();

					Game.SaveGameState();
					PlayerPrefsX.SetStringArray(PersistentData.Instance.KeyPlayerPrefExternalPurchaseRestoredFTUE, new string[] {});
                    AppAnalytics.FtueShowStep(AppAnalytics.StepName.ftueWMTutorialCompleted);
                    AppAnalytics.afFtueCompleted();
					KeepAliveAnalytics.Instance.m_CurrentFtueStepName = AppAnalytics.StepName.ftueWMTutorialCompleted;
				    AdsUnitTimerManager.Instance.CreateTimers();
				}
			}

			// The view is shown on every call, whether or not the FTUE completion block ran.
			// Season time is set only when a game state exists.
			if(!this.EnsureInstanteIsLive()) {
				return;
			}
			this.m_Instance.Show();
			if(Game.currentGameState) {
				this.m_Instance.SetSeasonTime(Game.currentGameState.currentSeason, Game.currentGameState.currentWeek);
			}
		}

		/// <summary>
		/// A destroyed cached view compares equal to null under Unity's operator, so it is looked
		/// up again. FindObjectsOfTypeAll also returns inactive objects, and the first result is
		/// taken. Ownership is reassigned on every call. The result is Unity's bool conversion,
		/// which is false for null or destroyed views.
		/// </summary>
		private bool EnsureInstanteIsLive() {
			if(this.m_Instance == null) {
				UnityEngine.Object[] instances = Resources.FindObjectsOfTypeAll(typeof(WorldMapFlowView));
				if(instances != null && instances.Length >= 1) {
					this.m_Instance = (WorldMapFlowView)instances[0];
				} else {
					Debug.LogError("cant find WorldMapFlowView");
				}
			}
			if(this.m_Instance) {
				this.m_Instance.owner = this;
			}
			return this.m_Instance;
		}

		/// <summary>
		/// Only the state being entered matters here. Both select states reset the map and close
		/// the two tournament popups, while the FTUE start state only resets the map.
		/// </summary>
		private void OnStateStart(State previousState, State nextState) {
			switch(nextState) {
				case State.MapStartTournament:
				case State.FTUEFirstTournamentSelectAppFlow:
					if(this.m_Instance) {
						this.m_Instance.SetWorldMapSelectTournament();
						this.m_Instance.DismissPopupContinueTournament();
						this.m_Instance.DismissPopupStartTournament();
					}
					break;
				case State.FTUEFirstTournamentStartAppFlow:
					if (this.m_Instance) {
						this.m_Instance.SetWorldMapSelectTournament();
					}
					break;
				case State.MapTournamentInProgress:
					if(this.m_Instance) {
						this.m_Instance.SetWorldMapTournamentInProgress(tournament: Tournaments.GetActiveTournament());
						this.m_Instance.DismissPopupContinueTournament();
						this.m_Instance.DismissPopupStartTournament();
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Tournament popups stay open when the next state is EnergyPopup. For example,
		/// StartTournamentPopup to EnergyPopup keeps the start popup under the energy popup, while
		/// StartTournamentPopup to None closes it.
		/// </summary>
		private void OnStateEnd(State previousState, State nextState) {
			switch(previousState) {
				case State.None:
					break;
				case State.MapStartTournament:
					break;
				case State.MapTournamentInProgress:
					break;
				case State.StartTournamentPopup:
					if(this.m_Instance && nextState != State.EnergyPopup) {
						this.m_Instance.DismissPopupStartTournament();
					}
					break;
				case State.ContinueTournamentPopup:
					if(this.m_Instance && nextState != State.EnergyPopup) {
						this.m_Instance.DismissPopupContinueTournament();
					}
					break;
				case State.EnergyPopup:
					if(this.m_PopupEnergyAppFlow) {
						this.m_PopupEnergyAppFlow.Dismiss();
					}
					break;
				case State.FTUECreateProfileAppFlow:
					if(this.m_FTUECreateProfileAppFlow) {
						this.m_FTUECreateProfileAppFlow.Dismiss();
					}
					break;
				case State.FTUEFirstMatchCompletedPopupAppFlow:
					if(this.m_FTUEFirstMatchCompletedPopupAppFlow) {
						this.m_FTUEFirstMatchCompletedPopupAppFlow.Dismiss();
					}
					break;
				case State.FTUEGetStaffAppFlow:
					if(this.m_FTUEGetStaffAppFlow) {
						this.m_FTUEGetStaffAppFlow.Dismiss();
					}
					break;
				case State.FTUEFirstTournamentSelectAppFlow:
					if(this.m_FTUEFirstTournamentSelectAppFlow) {
						this.m_FTUEFirstTournamentSelectAppFlow.Dismiss();
					}
					break;
				case State.FTUEFirstTournamentStartAppFlow:
					if (this.m_FTUEFirstTournamentStartAppFlow) {
						this.m_FTUEFirstTournamentStartAppFlow.Dismiss();
					}
					break;

				case State.FTUENotificationAuthorizationPopupAppFlow:
					if (this.m_FTUENotificationAuthorizationPopupAppFlow) {
						this.m_FTUENotificationAuthorizationPopupAppFlow.Dismiss();
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// The value ParseRequest returns. Each constructor chains to this() so every field starts
		/// at its default before the chosen ones are set.
		/// </summary>
		struct RequestMatch {
			internal enum Type {
				None,
				ShowMapStartTournament,
				ShowMapContinueTournament,
				ShowPopupStartTournament,
				ShowPopupTournamentInProgress,
				ShowPopupNotEnoughEnergy,
				ShowFTUECreateProfileAppFlow,
				ShowFTUEGetStaffAppFlow,
				ShowFTUEFirstTournamentSelectAppFlow,
				ShowFTUEFirstTournamentStartAppFlow,
				ShowFTUEFirstMatchCompletedPopupAppFlow,
				ShowFTUENotificationAuthorizationPopupAppFlow,
				ActionPrevious,
				ForwardToSubflow
			}

			internal readonly Type type;
			internal readonly Tournament tournament;
			internal readonly TournamentDefinition tournamentDefinition;
			internal readonly TournamentMatch match;
			internal readonly AppFlow subflow;

			internal RequestMatch(Type type, Tournament tournament = null, TournamentDefinition tournamentDefinition = null, TournamentMatch match = null) : this() {
				this.type = type;
				this.tournament = tournament;
				this.tournamentDefinition = tournamentDefinition;
				this.match = match;
			}

			/// <summary>
			/// The subflow form always has type ForwardToSubflow. Its tournament-related fields
			/// stay null.
			/// </summary>
			internal RequestMatch(AppFlow subflow) : this() {
				this.type = Type.ForwardToSubflow;
				this.subflow = subflow;
			}
		}
	}
}
