/*
 * Simulates one tennis point and returns its PointLog. SimulatePoint gets a serve outcome from
 * ServiceSimulator, may replace it with a forced ace or double fault from an FTUE step or
 * PersistentData debug flags, and for a first or second serve runs a rally. Before the rally it
 * compares both players' tennis levels to fetch a TennisLevelModifier and writes the serve impact
 * into a temporary Service modifier on the server's context, removing it once SimulateRally has
 * drawn the winner. SimulateRally builds one weight per player through CalculateContextualWeight,
 * which briefly adds Current and Other tags to the players' tag sets. The code assumes two
 * players, with the playable one at index 0 or 1.
 */
using System.Collections.Generic;
using LorriTra.DataModel;
using LorriTra.Internal;
using LorriTra._Players;

namespace LorriTra.Tennis
{
	public static class PointSimulator
	{
		/// <summary>
		/// Simulates a point of tennis.
		/// For a simulation to actually produce two different results from the same inputs, there must be a random number involved.
		/// </summary>
		/// <param name="state">State of the match simulation that will be updated during the simulation</param>
		/// <param name="pointSimulationConfig">Configuration of the point simulation to use</param>
		/// <param name="matchGameplayConfiguration">Configuration of match gameplay defining tags behaviours</param>
		public static PointLog SimulatePoint(
			ref MatchSimulator.State state,
			PointSimulationConfiguration pointSimulationConfig,
			PlayerProfileConfiguration playerProfileConfiguration,
			MatchGameplayConfigurationObject matchGameplayConfiguration,
		    List<float> playerWeights,
			NumberTable report = null,
			FTUEMatchScriptStep FTUEStep = null)
		{
			// ret.report refers to the NumberTable the caller passed, so entries written later in
			// the point are reachable from the returned log.
			PointLog ret = new PointLog();
			ret.isPunchPoint = false;
			ret.report = report;
			// === Serving ===
			if (report) { report.PushPrefix("Serve"); report.PushPrefix(state.serverIndex.ToString()); }
			ret.servingPlayerIndex = state.serverIndex;
			ret.receivingPlayerIndex = state.receiverIndex;
			ret.servingTeamIndex = state.playerTeams[state.serverIndex];
			ret.receivingTeamIndex = state.playerTeams[state.receiverIndex];
			// The serve is simulated on every call, so its report entries and random draws happen
			// even when an override below replaces the result.
			ret.serviceResult = ServiceSimulator.SimulateServe(state.players, state.playerContexts, state.playerTags, pointSimulationConfig.serveConfiguration, report);
			if (report) { report.PopPrefix(); report.PopPrefix(); }

			SkillCalculationHelper.SkillWeightToSkillModifierDefinition[] receiverImpact = null;

			// Overrides are tried in this order and at most one applies: the FTUE step, then the
			// auto-win, auto-lose and force-final-set flags.
			if (FTUEStep != null)
			{
				ret.serviceResult = AutoWinOrLoseForPlayer(state, FTUEStep.playerScored);
			}
			else if (PersistentData.Instance.AutoWinMatch)
			{
				ret.serviceResult = AutoWinOrLoseForPlayer(state, true);
			}
			else if (PersistentData.Instance.AutoLoseMatch)
			{
				ret.serviceResult = AutoWinOrLoseForPlayer(state, false);
			}
			else if (PersistentData.Instance.ForceFinalSet) 
			{
				// The playable player's index is compared with each score entry's teamNumber
				// below, so player index and team number are treated as the same value.
				int playerIndex = state.players[0].id.type == DataModel.ProfileType.PLAYABLE ? 0 : 1;
				// force the player to lose when up and to win when down
				if (state.teamMatchScores.scoreEntries.Count > 0)
				{
					if (state.teamMatchScores.scoreEntries.Count > 1)
					{
						if (state.teamMatchScores.scoreEntries[0].score > state.teamMatchScores.scoreEntries[1].score)
						{
							if (state.teamMatchScores.scoreEntries[0].teamNumber == playerIndex)
							{
								ret.serviceResult = AutoWinOrLoseForPlayer(state, false);
							}
							else
							{
								ret.serviceResult = AutoWinOrLoseForPlayer(state, true);
							}
						}
						else if (state.teamMatchScores.scoreEntries[0].score < state.teamMatchScores.scoreEntries[1].score)
						{
							if (state.teamMatchScores.scoreEntries[0].teamNumber == playerIndex)
							{
								ret.serviceResult = AutoWinOrLoseForPlayer(state, true);
							}
							else
							{
								ret.serviceResult = AutoWinOrLoseForPlayer(state, false);
							}
						}
					}
					else
					{
						// With a single entry, that entry's team is treated as ahead and forced to
						// lose.
						if (state.teamMatchScores.scoreEntries[0].teamNumber == playerIndex)
						{
							ret.serviceResult = AutoWinOrLoseForPlayer(state, false);
						}
						else
						{
							ret.serviceResult = AutoWinOrLoseForPlayer(state, true);
						}
					}
				}
			}

			// Ace and DoubleFault settle the point without a rally; the two serve results pick the
			// skill impact applied before the rally.
			switch (ret.serviceResult)
			{
				case ServiceResult.Ace:
					ret.winningPlayerIndex = state.serverIndex;
					break;
				case ServiceResult.DoubleFault:
					ret.winningPlayerIndex = state.receiverIndex;
					break;
				case ServiceResult.FirstService:
					receiverImpact = pointSimulationConfig.serveConfiguration.serveSecondDecision._1stServeSkillImpact;
					break;
				case ServiceResult.SecondService:
					receiverImpact = pointSimulationConfig.serveConfiguration.serveSecondDecision._2ndServeSkillImpact;
					break;
			}

			if (ret.serviceResult == ServiceResult.FirstService || ret.serviceResult == ServiceResult.SecondService)
			{
				int playerIndex = state.players[0].id.type == DataModel.ProfileType.PLAYABLE ? 0 : 1;
				int otherIndex = (playerIndex + 1) % 2;
				// === Find tennis level ratio between players ===
				float levelPlayer = playerProfileConfiguration.CalculateTennisLevel(state.players[playerIndex], state.playerContexts[playerIndex], true, SimulationProperties.CONTEXT_TAGS_SIMULATED_RALLY, null, false);
				float levelOpponent = playerProfileConfiguration.CalculateTennisLevel(state.players[otherIndex], state.playerContexts[otherIndex], true, SimulationProperties.CONTEXT_TAGS_SIMULATED_RALLY, null, false);

				// === Apply rule impact ===
				float ratio = 100 * (levelOpponent - levelPlayer) / levelPlayer;
				TennisLevelModifier tennisLevelModifier;

				// ratio is the percent by which the opponent's level exceeds the player's: levels
				// 50 and 60 give 20, 50 and 40 give -20, and a player level of 0 gives an infinite
				// or NaN float rather than an exception. A failed lookup is only logged;
				// SimulateRally skips the level adjustment when the modifier is null.
				if (!matchGameplayConfiguration.TryGetTennisLevelModifier(TennisLevelModifierContext.CONSTANT, ratio, out tennisLevelModifier))
				{
					UnityEngine.Debug.LogError("Cant find modifier " + ratio + " " + tennisLevelModifier);
				}

				// The impact is written into the server's context through the Service modifier
				// from GetSkillImpactModifierIn and is computed with the Rally tag, so it feeds
				// the rally weights.
				if (receiverImpact != null && state.serverIndex >= 0 && state.serverIndex < state.playerContexts.Count)
				{
					SkillsModifier receiverServiceModifier = GetSkillImpactModifierIn(state.serverIndex, state.playerContexts); 

					if (report) { report.PushPrefix(ret.serviceResult == ServiceResult.FirstService ? "1stServeImpact" : "2ndServeImpact"); report.PushPrefix(state.serverIndex.ToString()); }
					SkillCalculationHelper.CalculateSkillModifier(ref receiverServiceModifier, receiverImpact, state.players, state.playerContexts, state.playerTags, report, new string[] { SimulationProperties.Step.Rally.ToString() });
					if (report) { report.PopPrefix(); report.PopPrefix(); }
				}

				if (report) { string rallyPrefix = "Rally1stServe"; if(ret.serviceResult == ServiceResult.SecondService) { rallyPrefix = "Rally2ndServe"; } report.PushPrefix(rallyPrefix); }
				ret.winningPlayerIndex = SimulateRally(state, pointSimulationConfig.rallyConfiguration, tennisLevelModifier, playerWeights, report);
				if (report) { report.PopPrefix(); }

				// Removing the Service modifier after the rally keeps this serve's impact out of
				// the next point.
				if (state.serverIndex >= 0 && state.serverIndex < state.playerContexts.Count)
				{
					state.playerContexts[state.serverIndex].RemoveSkillModifier(SimulationProperties.TAG_SERVICE_MODIFIER);
				}
			}

			// For Ace and DoubleFault the switch set the winner; for first and second serves
			// SimulateRally did.
			ret.winningTeamIndex = state.playerTeams[ret.winningPlayerIndex];

			return ret;
		}

		/// <summary>
		/// Turns a required outcome for the playable player into a serve result that ends the
		/// point: if that player serves, Ace wins and DoubleFault loses; if the opponent serves,
		/// the mapping flips.
		/// </summary>
		private static ServiceResult AutoWinOrLoseForPlayer(MatchSimulator.State state, bool playerMustWin)
		{
			int playerIndex = state.players[0].id.type == DataModel.ProfileType.PLAYABLE ? 0 : 1;
			if (state.serverIndex == playerIndex)
			{
				return playerMustWin ? ServiceResult.Ace : ServiceResult.DoubleFault;
			}
			else
			{
				return playerMustWin ? ServiceResult.DoubleFault : ServiceResult.Ace;
			}

		}

		/// <summary>
		/// Fetches modifiers stored under the Service key in the server's context; with none,
		/// creates one tagged Rally and adds it to the context, otherwise reuses the first. Only
		/// the temporary list returns to the pool; the modifier stays held by the context.
		/// </summary>
		private static SkillsModifier GetSkillImpactModifierIn(int serverIndex, List<PlayerContext> playerContexts)
		{
			SkillsModifier serviceModifier = null;
			List<SkillsModifier> tmpModifiers = ListPool<SkillsModifier>.Get();
			playerContexts[serverIndex].GetSkillModifiers(SimulationProperties.TAG_SERVICE_MODIFIER, tmpModifiers);
			if (tmpModifiers.Count == 0)
			{
				serviceModifier = new SkillsModifier();

                serviceModifier.source = SimulationProperties.TAG_SERVICE_MODIFIER;
                serviceModifier.tags.Add(SimulationProperties.Step.Rally.ToString());

				tmpModifiers.Add(serviceModifier);
				playerContexts[serverIndex].AddSkillModifier(serviceModifier);
			}
			else
			{
				serviceModifier = tmpModifiers[0];
			}

			ListPool<SkillsModifier>.Release(tmpModifiers);
			return serviceModifier;
		}

		/// <summary>
		/// Returns the winning player index. playerWeights is cleared before the weights are
		/// computed, so it must be non-null; on return it holds the final weights.
		/// </summary>
		private static int SimulateRally(MatchSimulator.State state, RallySimulationConfiguration configuration, TennisLevelModifier tennisLevelModifier, List<float> playerWeights, NumberTable report)
		{
			// === Compute weights for each contestant ===
			List<float> weights = ListPool<float>.Get();
			int playerIndex = state.players[0].id.type == DataModel.ProfileType.PLAYABLE ? 0 : 1;
			int otherIndex = (playerIndex + 1) % 2;

			List<string> playerReportTags = ListPool<string>.Get();
			// Labels each player OnServe or OnReturn from the Server tag in their tag set; the
			// labels only shape report keys.
			for (int i = 0; i < state.playerTags.Count; ++i)
			{
				playerReportTags.Add(state.playerTags[i].Contains(SimulationProperties.TAG_SERVER) ? SimulationProperties.REPORT_PREFIX_ONSERVE : SimulationProperties.REPORT_PREFIX_ONRETURN);
			}

			playerWeights.Clear();
			CalculateContextualWeight(state.players, state.playerContexts, state.playerTags, configuration.rallyWeightDefinition, weights, report, SimulationProperties.REPORT_PREFIX_RALLYCONTEXTUALWEIGHT, true, playerReportTags);
			ListPool<string>.Release(playerReportTags);

			// === Apply tennis level rule modifier ===
			if (tennisLevelModifier != null)
			{
				// Linear rule adjustment per side: weight 10 with factor 1.2 and offset 2 becomes
				// 14. Weights follow player order, so playerIndex addresses the playable player's
				// weight.
				weights[playerIndex] = weights[playerIndex] * tennisLevelModifier.factorPlayer + tennisLevelModifier.offsetPlayer;
				weights[otherIndex] = weights[otherIndex] * tennisLevelModifier.factorOpponent + tennisLevelModifier.offsetOpponent;

				if(PersistentData.Instance.IsTestMatch)
				{
					PersistentData.Instance.playersWeights[playerIndex].RallyAfterTL = weights[playerIndex];
					PersistentData.Instance.playersWeights[otherIndex].RallyAfterTL = weights[otherIndex];
				}
			}
			else
			{
				UnityEngine.Debug.LogError("tennisLevelModifier == null " + tennisLevelModifier);
			}

			if (report)
			{
				// Each adjusted weight is logged under player index, ContextualWeight and OnServe
				// or OnReturn, here chosen by serverIndex rather than by tags.
				for (int i = 0; i < weights.Count; ++i)
				{
					report.PushPrefix(i.ToString());
					report.PushPrefix(SimulationProperties.REPORT_PREFIX_RALLYCONTEXTUALWEIGHT);
					report.PushPrefix(state.serverIndex == i ? SimulationProperties.REPORT_PREFIX_ONSERVE : SimulationProperties.REPORT_PREFIX_ONRETURN);
					report.Add(SimulationProperties.REPORT_PREFIX_TLRULE_CONSTANT, weights[i]);
					report.PopPrefix();
					report.PopPrefix();
					report.PopPrefix();
				}
			}


			// Weights are in player order, so the index RandomIn returns is the rally winner.
			int index = Helpers.RandomIn(weights);

			// The copy is taken before Release because the pooled list can be handed out again
			// afterwards.
			if (playerWeights != null)
			{
				playerWeights.Clear();
				playerWeights.AddRange(weights);
			}

			if (PersistentData.Instance.IsTestMatch)
			{
				for (int i = 0; i < weights.Count; ++i)
				{
					// Reads from playerWeights, which holds a copy of weights at this point.
					PersistentData.Instance.playersWeights[i].RallyFinal = playerWeights[i];
				}
			}

			ListPool<float>.Release(weights);
			return index;
		}

		/// <summary>
		/// Recomputes each weight in place from its raw weight, current weight and the next
		/// player's raw weight; with two players (i + 1) % 2 is the opponent, so i = 1 reads
		/// rawWeights[0]. rawWeights needs at least weights.Count entries.
		/// </summary>
		public static void CalculateWeightInPlace(MinMaxRandom configuration, List<float> weights, List<float> rawWeights, NumberTable report)
		{
			for (int i = 0; i < weights.Count; ++i)
			{
				if (report)
				{
					report.PushPrefix(i.ToString());
					report.PushPrefix(SimulationProperties.REPORT_PREFIX_RALLYRANDOMWEIGHT);
				}

				weights[i] = configuration.CalculateWeight(rawWeights[i], weights[i], rawWeights[(i + 1) % weights.Count], report);

				if (report)
				{
					report.PopPrefix();
					report.PopPrefix();
				}
			}
		}

		public static List<float> CalculateContextualWeight(
			List<PlayerProfile> players,
			List<PlayerContext> playerContexts,
			List<HashSet<string>> playerTags,
			SkillCalculationHelper.SkillWeightDefinition configuration,
			List<float> weights,
			NumberTable report,
			string reportPrefix,
			bool useContext,
			List<string> playerReportTags = null)
		{
			// Player i is tagged Current and every other player Other before its weight is
			// computed; apart from the test-match record, these tags are the only input that
			// changes between iterations, so they tell CalculateSkillWeight whose weight it is.
			for (int i = 0; i < players.Count; ++i)
			{
				for (int j = 0; j < players.Count; ++j)
				{
					if (i == j)
					{
						playerTags[j].Remove(SimulationProperties.TAG_OTHER);
						playerTags[j].Add(SimulationProperties.TAG_CURRENT);
					}
					else
					{
						playerTags[j].Add(SimulationProperties.TAG_OTHER);
						playerTags[j].Remove(SimulationProperties.TAG_CURRENT);
					}
				}

				// The optional third prefix is pushed and popped under the same condition, keeping
				// the prefix stack balanced.
				if (report)
				{
					report.PushPrefix(i.ToString());
					report.PushPrefix(reportPrefix);
					if (playerReportTags != null && i < playerReportTags.Count)
					{
						report.PushPrefix(playerReportTags[i]);
					}
				}

				float playerWeight = 0f;

				// With useContext the rally context tags are passed; without it only the
				// training-impact tag is.
				if (useContext)
				{
					playerWeight = SkillCalculationHelper.CalculateSkillWeight(configuration, players, playerContexts, playerTags, report, SimulationProperties.CONTEXT_TAGS_SIMULATED_RALLY, null, (PersistentData.Instance.IsTestMatch ? PersistentData.Instance.playersWeights[i] : null), PlayerContext.SkillWeightType.All);
				}
				else
				{
					playerWeight = SkillCalculationHelper.CalculateSkillWeight(configuration, players, playerContexts, playerTags, report, new string[] { SimulationProperties.TAG_TRAINING_IMPACT_ONLY }, null, (PersistentData.Instance.IsTestMatch ? PersistentData.Instance.playersWeights[i] : null), PlayerContext.SkillWeightType.All);
				}


				if (report)
				{
					if (playerReportTags != null && i < playerReportTags.Count)
					{
						report.PopPrefix();
					}
					report.PopPrefix();
					report.PopPrefix();
				}

				// Weights are appended, so the list should be empty on entry for entry i to match
				// player i.
				weights.Add(playerWeight);
			}

			// Current and Other are stripped from every tag set so they do not reach later
			// calculations that read the same sets, such as ServiceSimulator.
			for (int i = 0; i < players.Count; ++i)
			{
				playerTags[i].Remove(SimulationProperties.TAG_OTHER);
				playerTags[i].Remove(SimulationProperties.TAG_CURRENT);
			}

			return weights;
		}
	}
}
