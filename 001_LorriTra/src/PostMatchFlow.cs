/*
 * Drives the screen shown after a match by routing each request to a subflow, to the match-facts
 * popup, to the next screen, or to the main post-match display. On the main path it stores the
 * request's match, finds the first PLAYABLE participant, and passes the result and players to a
 * PostMatchFlowView found in the scene. Outside test matches it also builds or reuses the
 * earnings, refreshes achievements, collects the earnings, saves, and forwards to a level-up route
 * when the profile can level up. Fields kept between dispatches (current match, cached grinding
 * earning, open match facts, FTUE flag) let a repeated dispatch skip the result sound and the
 * second collection.
 */
using System.Collections.Generic;
using LorriTra.DataModel;

namespace LorriTra
{
	using UnityEngine;

	public class PostMatchFlow : AppFlow
	{
		[Header("Camera")]
		[SerializeField]
		private Camera m_DisabledCamera;

		[Header("Navigation")]
		[SerializeField]
		private string m_MatchPostKey = "match";

		[SerializeField]
		private string m_TournamentPostKey = "tournament";

		[SerializeField]
		private string m_RoundPostKey = "round";

		[SerializeField]
		private string m_PostKeyForFTUEForMainRoute = "FTUE";

		[Header("Actions")]
		[Header("Post Match")]
		[SerializeField]
		private string m_HashPostMatch = "#postmatch";

		[Header("Next")]
		[SerializeField]
		private string m_HashForNextAction = "#next";

		[SerializeField]
		private string m_DispatchRouteForNextAction = string.Empty;

		[SerializeField]
		private string m_DispatchRouteForNextActionGrinding = "/home/grindingdetails";

		[SerializeField]
		private string m_DispatchRouteForNextActionDuringFTUE = string.Empty;

		[Header("Level Up")]
		[SerializeField]
		private string m_DispatchRouteForLevelUp = string.Empty;

		[SerializeField]
		private string m_PostKeyMatchForLevelUp = "match";

		[SerializeField]
		private string m_PostKeyTournamentForLevelUp = "tournament";

		[SerializeField]
		private string m_PostKeyPlayerProfileForLevelUp = "playerProfile";

		[SerializeField]
		private string m_PostKeyPlayerEarningsForLevelUp = "playerEarnings";

		[SerializeField]
		private string m_PostKeyRequestOverrideForLevelUp = "requestOverride";

		[Header("Music")]
		[SerializeField]
		private string m_VictoryMusicId = "ID_AUDIO_MUSIC_GAMEOVER_VICTORY";

		[SerializeField]
		private string m_DefeatMusicId = "ID_AUDIO_MUSIC_GAMEOVER_DEFEAT";

		[SerializeField]
		private string m_VictoryMusicHittingPartnerIndoorId = "ID_AUDIO_MUSIC_GAMEOVER_VICTORY_HITTING_PARTNER_INDOOR";

		[SerializeField]
		private string m_DefeatMusicHittingPartnerIndoorId = "ID_AUDIO_MUSIC_GAMEOVER_DEFEAT_HITTING_PARTNER_INDOOR";

		[SerializeField]
		private string m_VictoryMusicHittingPartnerOutdoorId = "ID_AUDIO_MUSIC_GAMEOVER_VICTORY_HITTING_PARTNER_OUTDOOR";

		[SerializeField]
		private string m_DefeatMusicHittingPartnerOutdoorId = "ID_AUDIO_MUSIC_GAMEOVER_DEFEAT_HITTING_PARTNER_OUTDOOR";

		/// <summary>
		/// Looked up by the active tournament's categoryId in PlayMusic; a category with no entry
		/// plays nothing.
		/// </summary>
		private Dictionary<string, string> m_CategoryMusicsDictionary = new Dictionary<string, string>();

		/// <summary>
		/// Makes the FTUE analytics step fire at most once for this component, even if later
		/// dispatches carry the FTUE flag again.
		/// </summary>
		private bool m_FTUEAnalyticsDispatched = false;

		/// <summary>
		/// Set by the #postmatch action; the next main dispatch reads it to skip instance.Show()
		/// once and then clears it.
		/// </summary>
		private bool m_MatchFactsOpen = false;

		/// <summary>
		/// Grinding earning computed on the first dispatch of a grinding match; later dispatches
		/// reuse it marked collected, so it is not collected or counted for achievements twice.
		/// Dismiss clears it.
		/// </summary>
		private PlayerProfile.PlayerEarning grindingEarning;

		private bool m_IsFTUE;

		/// <summary>
		/// Last match shown; the main path compares it with the incoming match before overwriting
		/// it.
		/// </summary>
		private TournamentMatch m_TournamentMatch;

		private PostMatchFlowView m_Instance;

		internal override void PrepareDispatch(_Router.Request request)
		{

		}

		/// <summary>
		/// Claims the request when the base route matches or GetSubflowForRequest yields a subflow
		/// for it.
		/// </summary>
		internal override bool Match(_Router.Request request)
		{
			if (base.Match(request) || GetSubflowForRequest(request))
				return true;
			return false;
		}

		internal override void Dispatch(_Router.Request request)
		{
			m_IsFTUE = request.HasPostValue<bool>(m_PostKeyForFTUEForMainRoute) ? request.GetPost<bool>(m_PostKeyForFTUEForMainRoute) : m_IsFTUE;
			if (!m_FTUEAnalyticsDispatched && m_IsFTUE)
			{
				m_FTUEAnalyticsDispatched = true;
				AppAnalytics.FtueShowStep(AppAnalytics.StepName.ftuePostMatch1stMatchFinished);
				KeepAliveAnalytics.Instance.m_CurrentFtueStepName = AppAnalytics.StepName.ftuePostMatch1stMatchFinished;
			}

			// A subflow handles the request first, and this flow still runs its own handling below
			// when the base URL also matches.
			var subflow = GetSubflowForRequest(request);
			if (subflow != null)
			{
				subflow.Dispatch(request);
			}

			if (IsURLMatching(request.baseURL))
			{
				if (request.hash == m_HashPostMatch)
				{
					if (instance)
					{
						m_MatchFactsOpen = true;
						instance.ShowMatchFacts(m_TournamentMatch);
					}
				}
				else if (request.hash == m_HashForNextAction)
				{
					_Router.Request dispatchRequest = new _Router.Request(m_DispatchRouteForNextAction);
					if (m_IsFTUE)
					{
						dispatchRequest.url = m_DispatchRouteForNextActionDuringFTUE;
					}
					else if (PersistentData.Instance.GrindingMatchStarted)
					{
						dispatchRequest.url = m_DispatchRouteForNextActionGrinding;
						// The grinding flags are cleared here, so the next match is not treated as
						// grinding or as a test match.
						dispatchRequest.SetPost("ShowInstantlyPostKey", true);
						PersistentData.Instance.GrindingMatchStarted = false;
						PersistentData.Instance.IsTestMatch = false;
					}

					PersistentData.Instance.SetLoadingScreenAnalytics();

					if (!m_IsFTUE)
					{
						// The save is skipped while the FTUE flag is set.
						Game.SaveGameStateNoFeedback();
					}

					if (m_DisabledCamera)
					{
						m_DisabledCamera.gameObject.SetActive(true);
						GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_CAMERA_SWITCH, m_DisabledCamera);
					}

					Router.DispatchTo(dispatchRequest);
				}
				else
				{
					Tournament tournament = null;
					// Never read from the request here, so the level-up override carries 0.
					int round = 0;

					if (request.HasPostValue<Tournament>(m_TournamentPostKey))
					{
						tournament = request.GetPost<Tournament>(m_TournamentPostKey);

						int myTeamIndex = tournament.GetCurrentPlayerTurnIndex();
						if (instance)
							instance.SetTournament(tournament, myTeamIndex);
					}

					// Null when there is no game state or profile DB, which skips the whole
					// earnings and level-up block below.
					PlayerProfile playerProfile = Game.currentGameState && Game.currentGameState.playerProfileDB ? Game.currentGameState.playerProfileDB.player : null;

					if (instance)
						instance.DismissMatchFactsPopup();


					bool playResultSFX = true;
					if (instance)
					{
						AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.PostMatch);
						instance.gameObject.SetActive(true);

						instance.owner = this;

						if (!m_MatchFactsOpen)
							instance.Show();
						else
							m_MatchFactsOpen = false;

						// The view gets the match carried by this request, since
						// m_TournamentMatch is assigned further down.
						UIHelpers.SetViewValue<TournamentMatch>(instance.transform, request.GetPost<TournamentMatch>(m_MatchPostKey));

						// Bug #55705
						Time.timeScale = 1f;
					}

					// Read before m_TournamentMatch is overwritten: the first dispatch with match
					// M compares null to M and plays the sound, and a later dispatch with the same
					// M, such as a replayed level-up override, stays silent.
					playResultSFX = m_TournamentMatch != request.GetPost<TournamentMatch>(m_MatchPostKey);

					m_TournamentMatch = request.GetPost<TournamentMatch>(m_MatchPostKey);

					if (m_TournamentMatch && instance && m_TournamentMatch.participants != null)
					{
						int myPlayerIndex = -1;
						int myTeamIndex = -1;

						// Finds the first participant whose profile is PLAYABLE; with none
						// found, both indices stay -1 and victory is false.
						for (int p = 0; p < m_TournamentMatch.participants.Count; p++)
						{
							if (m_TournamentMatch.participants[p] && m_TournamentMatch.participants[p].profileId && m_TournamentMatch.participants[p].profileId.type == ProfileType.PLAYABLE)
							{
								myPlayerIndex = p;
								myTeamIndex = m_TournamentMatch.participants[p].teamId;
								break;
							}
						}

						// With no PLAYABLE participant, myPlayerIndex is -1 and victory depends on
						// winningPlayerIndex also being -1; without a match log it is false.
						bool victory = m_TournamentMatch.matchLog ? m_TournamentMatch.matchLog.winningPlayerIndex == myPlayerIndex : false;

						instance.SetMyTeamIndex(myTeamIndex);

						instance.DisplayResult(m_TournamentMatch, myPlayerIndex, myTeamIndex);

						// DisplayPlayers reads m_Instance directly, which the instance getter has
						// filled by this point.
						DisplayPlayers();

						// Test matches skip earnings, achievements, saving and level-up, but still
						// get the result sound.
						if (playerProfile && !PersistentData.Instance.IsTestMatch)
						{
							PlayerProfile.PlayerEarning myTeamEarning = m_TournamentMatch.matchLog ? m_TournamentMatch.matchLog.GetEarning(playerProfile.id) : null;

							// Converts a percentage into a fraction, so a bonus of 10 becomes 0.1.
							float scBonus = GameConfiguration.endOfCareerParameters.GetScBonusForCareer(Game.currentGameState.currentCareer) / 100f;
							float communityScBonus = CommunityGiftManager.Instance.GetMatchScBonus();

							if (PersistentData.Instance.GrindingMatchStarted)
							{
								if (grindingEarning != null)
								{
									myTeamEarning = grindingEarning;
									myTeamEarning.collected = true;
								}
								else
								{
									myTeamEarning = new PlayerProfile.PlayerEarning();
									PersistentData.GrindingOpponent opponent = PersistentData.Instance.GrindingPartners[PersistentData.Instance.GrindingPlayerIndex];

									// Example: a 1000 reward with scBonus 0.1 becomes 1100, and
									// with communityScBonus 1.5 it becomes 1650; a salary percent
									// of 0.2 then gives a staff salary entry of -330 next to a
									// reward entry of 1650.
									float baseAmountWon = victory ? opponent.RewardVictorySC : opponent.RewardDefeatSC;
									baseAmountWon += scBonus * baseAmountWon;
									baseAmountWon *= communityScBonus;

									float salaryPercent = PlayerHelpers.GetStaffSalaryPercent();
									int opponentStaffSalary = Mathf.RoundToInt(-salaryPercent * baseAmountWon);
									myTeamEarning.AddSoftCurrencyEntry(EarningType.STAFF_SALARY, opponentStaffSalary);
									myTeamEarning.AddSoftCurrencyEntry(EarningType.MATCH_SOFT_CURRENCY_REWARD, Mathf.RoundToInt(baseAmountWon));
									myTeamEarning.AddExperienceEntry(EarningType.MATCH_EXPERIENCE_REWARD, opponent.RewardXP);

									// Sets the bit for the opponent's index, so index 3 ORs in 8;
									// the mask is reset to 0 after an official tournament match.
									Game.currentGameState.grindingBestDealsUsed |= 1 << PersistentData.Instance.GrindingPlayerIndex;
									grindingEarning = myTeamEarning;
								}
							}

							// Only a freshly computed grinding earning is uncollected, so these
							// achievements count once per grinding match.
							if(PersistentData.Instance.GrindingMatchStarted && !myTeamEarning.collected)
							{
								List<string> args = new List<string>();
								string opponentName;

								var grindingOpponent = PersistentData.Instance.GrindingPartners[PersistentData.Instance.GrindingPlayerIndex];
								opponentName = grindingOpponent.OpponentProfile.personal.fullName;
								args.Add(opponentName);
								
								AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.PlayGrindingWithDifferentOpponents, args, false);
								AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.PlayGrinding, 1);
							}

							// myTeamEarning is null when a non-grinding match has no match log,
							// and then nothing is collected.
							if (myTeamEarning &&
							    !myTeamEarning.collected)
							{
								PlayerProfile playerA = Game.currentGameState.playerProfileDB.GetPlayerProfile(m_TournamentMatch.participants[0].profileId);
								PlayerProfile playerB = Game.currentGameState.playerProfileDB.GetPlayerProfile(m_TournamentMatch.participants[1].profileId);
								// Assumes exactly two participants and that one of them is the
								// local player; whichever is not PLAYABLE is the opponent.
								PlayerProfile opponentProfile = playerA.id.type != ProfileType.PLAYABLE ? playerA : playerB;

								if (victory)
								{
									if (PlayerHelpers.CurrentMatchIsOfficialTournament())
									{
										AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinTournamentMatches, 1);
									}

									string currentMatchSurface = string.Empty;
									bool currentMatchAgainstBetterOpponentThanPlayer = false;
									if (PlayerHelpers.CurrentMatchIsGrindingMatch())
									{
										currentMatchSurface = PersistentData.Instance.GetCurrentGrindingOpponent().TrainingSurfaceId;
										PersistentData.GrindingOpponent currentOpponent = PersistentData.Instance.GrindingPartners[PersistentData.Instance.GrindingPlayerIndex];
										// A smaller rank number counts as the better player here.
										if (currentOpponent != null && currentOpponent.OpponentProfile != null && currentOpponent.OpponentProfile.gameplay.rank < playerProfile.gameplay.rank)
										{
											currentMatchAgainstBetterOpponentThanPlayer = true;
										}
									}
									else if (PlayerHelpers.CurrentMatchIsOfficialTournament() && 
										Tournaments.GetActiveTournament() != null && 
										Tournaments.GetActiveTournament().definition != null)
									{
										currentMatchSurface = Tournaments.GetActiveTournament().definition.surfaceId;
										if (opponentProfile != null && opponentProfile.gameplay.rank < playerProfile.gameplay.rank)
										{
											currentMatchAgainstBetterOpponentThanPlayer = true;
										}
									}

									// Event tournaments count neither the surface win nor the
									// higher-ranked win.
									if (!PlayerHelpers.CurrentMatchIsEventTournament())
									{
										AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinMatchesOnSurfaceType, new List<string>() { currentMatchSurface }, false);
										if (currentMatchAgainstBetterOpponentThanPlayer)
										{
											AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BeatHigherRankedPlayer, 1);
										}
									}
								}

								if (PlayerHelpers.CurrentMatchIsOfficialTournament())
								{
									AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BeatPlayerBeforeRetirement, new List<string>() { opponentProfile.id.id }, victory);
									PlayerHelpers.IncrementMatchPlayedForRecommendationEligibility();
								}

								if (!PlayerHelpers.CurrentMatchIsEventTournament())
								{
									// Event currency is added before Collect so that it is part of
									// the collected earning.
									var inGameEventCurrencyRewards = InGameEventsManager.Instance.GetMatchRewardForCurrentEvent(victory, PersistentData.Instance.GrindingMatchStarted);
									foreach (var inGameEventCurrencyReward in inGameEventCurrencyRewards)
									{
										myTeamEarning.AddEventCurrencyEntry(inGameEventCurrencyReward);
									}

									if (PlayerHelpers.CurrentMatchIsGrindingMatch())
									{
										grindingEarning = myTeamEarning;
									}
								}
								// Runs only for an uncollected earning; the cached grinding
								// earning is marked collected on reuse and never reaches this call
								// again.
								myTeamEarning.Collect(playerProfile);
							}


							// After an official tournament match outside FTUE, grinding opponents
							// get a new seed, the best-deals mask is cleared, and a refresh is
							// requested.
							if (Game.currentGameState != null && PlayerHelpers.CurrentMatchIsOfficialTournament() && !m_IsFTUE)
							{
								// Seeds Unity's random generator from the clock, then draws a seed
								// from 0 to 99999, since the int upper bound is exclusive.
								Random.InitState((int)System.DateTime.Now.Ticks);
								Game.currentGameState.grindingOpponentsSeed = Random.Range(0, 100000);
								Game.currentGameState.grindingBestDealsUsed = 0;
								PersistentData.Instance.MustRefreshGrindingOpponents = true;
							}

							// The save-end listener is removed before this save, and the reset it
							// would run is called directly after the save.
							GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_SAVE_END, global::AntiCheatMatchManager.Instance.OnSaveEndingResetAnticheatInfos);
							Game.SaveGameStateNoFeedback();
							global::AntiCheatMatchManager.Instance.ResetAllDatasSavedInPlayerPref();

							// The override replays this flow's main route with the current data,
							// and the level-up route receives it together with the level-up
							// earning.
							if (Economics.CanLevelUp(playerProfile))
							{
								PlayerProfile.PlayerEarning playerLevelUpEarningForCareer = Economics.LevelUp(playerProfile);

								_Router.Request requestOverride =
									new _Router.Request(mainRoute).
										SetPost<bool>(m_PostKeyForFTUEForMainRoute, m_IsFTUE).
										SetPost<TournamentMatch>(m_MatchPostKey, m_TournamentMatch).
										SetPost<Tournament>(m_TournamentPostKey, tournament).
										SetPost<int>(m_RoundPostKey, round);

								_Router.Request postMatchRequest = new _Router.Request(m_DispatchRouteForLevelUp)
									.SetPost(m_PostKeyMatchForLevelUp, m_TournamentMatch)
									.SetPost(m_PostKeyPlayerEarningsForLevelUp, playerLevelUpEarningForCareer)
									.SetPost(m_PostKeyPlayerProfileForLevelUp, playerProfile)
									.SetPost(m_PostKeyRequestOverrideForLevelUp, requestOverride)
									.SetPost(m_PostKeyTournamentForLevelUp, tournament);

								Router.ForwardTo(postMatchRequest);
							}
						}

						if (playResultSFX)
						{
							PlayMatchResultSFX();
						}
					}
				}
			}
		}

		/// <summary>
		/// Clearing the cached earning makes the next grinding match compute its earning afresh.
		/// </summary>
		internal override void Dismiss()
		{
			base.Dismiss();
			grindingEarning = null;
		}

		/// <summary>
		/// Re-finds the view when the cached reference is null or destroyed, since Unity's
		/// Equals(null) is true for destroyed objects; FindObjectOfType may return null, so callers
		/// test the result.
		/// </summary>
		PostMatchFlowView instance
		{
			get
			{
				if (m_Instance != null && !m_Instance.Equals(null))
				{
					return m_Instance;
				}

				return m_Instance = FindObjectOfType<PostMatchFlowView>();
			}
		}

		/// <summary>
		/// Victory defaults to true when there is no match, log or winner; otherwise it depends on
		/// whether the winner's profile is PLAYABLE, not on the index comparison Dispatch uses.
		/// </summary>
		void PlayMatchResultSFX()
		{
			bool victory = true;
			if (m_TournamentMatch && m_TournamentMatch.matchLog && m_TournamentMatch.matchLog.hasAWinner)
			{
				int winningPlayerIndex = m_TournamentMatch.matchLog.winningPlayerIndex;
				PlayerProfileId winningPlayerProfileId = m_TournamentMatch.participants[winningPlayerIndex].profileId;
				victory = winningPlayerProfileId.type == ProfileType.PLAYABLE;
			}

			string musicId = victory ? m_VictoryMusicId : m_DefeatMusicId;

			if (PersistentData.Instance.GrindingMatchStarted)
			{
				PersistentData.GrindingOpponent currentOpponent = PersistentData.Instance.GetCurrentGrindingOpponent();
				if (currentOpponent != null)
				{
					// Any other surface id picks the outdoor variant.
					if (currentOpponent.TrainingSurfaceId == "id_SURFACE_INDOOR")
					{
						musicId = victory ? m_VictoryMusicHittingPartnerIndoorId : m_DefeatMusicHittingPartnerIndoorId;
					}
					else
					{
						musicId = victory ? m_VictoryMusicHittingPartnerOutdoorId : m_DefeatMusicHittingPartnerOutdoorId;
					}
				}
			}


			// Ambiance sounds are stopped before the result music starts.
			Audio.StopImmediatlyAllSFXAmbiance();
			Audio.Play(musicId);
		}

		[System.Serializable]
		private struct CategoryClipIdKeyValue
		{
			public string categoryId;
			public string clipId;
		}

		/// <summary>
		/// When any prerequisite is missing, a fixed id plays only for grinding matches and the
		/// method returns; otherwise the active tournament's category selects the music.
		/// </summary>
		void PlayMusic()
		{
			if (m_CategoryMusicsDictionary == null || 
				!Game.isAvailable || 
				!Game.currentGameState || 
				!Game.hasActiveTournament || 
				!Tournaments.GetActiveTournament().definition ||
				!GameConfiguration.isAvailable ||
				GameConfiguration.audioConfObj == null)
			{
				if (PersistentData.Instance.GrindingMatchStarted)
				{
					Audio.Play("ID_AUDIO_PREMATCH_TOURNAMENT_GRANDSLAM");
				}

				return;
			}

			string categoryId = Tournaments.GetActiveTournament().definition.categoryId;

			if(m_CategoryMusicsDictionary.ContainsKey(categoryId))
			{
				string musicId = m_CategoryMusicsDictionary[categoryId];

				Audio.Play(musicId);
			}
		}

		/// <summary>
		/// Needs at least two participants and a profile DB; a first player with no id counts as
		/// the opponent, and the second player always gets the opposite flag.
		/// </summary>
		void DisplayPlayers()
		{
			if (!m_TournamentMatch || 
				!m_Instance || 
				m_TournamentMatch.participants == null || 
				m_TournamentMatch.participants.Count < 2 || 
				!Game.isAvailable || 
				!Game.currentGameState || 
				!Game.currentGameState.playerProfileDB)
			{
				return;
			}

			PlayerProfile playerA = Game.currentGameState.playerProfileDB.GetPlayerProfile(m_TournamentMatch.participants[0].profileId);
			PlayerProfile playerB = Game.currentGameState.playerProfileDB.GetPlayerProfile(m_TournamentMatch.participants[1].profileId);
			bool isPlayerAOpponent = playerA.id ? playerA.id.type != ProfileType.PLAYABLE : true;

			m_Instance.DisplayPlayer(playerA, isPlayerAOpponent);
			m_Instance.DisplayPlayer(playerB, !isPlayerAOpponent);
		}
	}
}
