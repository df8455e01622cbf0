/*
 * Plays tournament matches, weeks, seasons and grinding through typed commands, then checks
 * scores, rewards, ranking, calendar and routes in the game state. Most tests start with
 * EnterTournament, which boots a new folder, creates a profile and enters STRANDVIK_CLUB from the
 * world map. PlayMatch starts and plays the player's next match and passes a level-up popup.
 * PlayWeek repeats PlayMatch to the tournament's end, then runs the week's end and narration.
 * PlayClubWeek finds the current week's club tournament, enters it and calls PlayWeek. Time moves
 * through Engine.Step, Engine.Run and BootTests.Play, and Router.history shows where the flow
 * ended.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LorriTra.DataModel;
using UnityEngine;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>The tournament week and season, the calendar, a match and grinding, typed on the start's console.</summary>
    [Collection("Engine")]
    public class TournamentJobsTests
    {
        /// <summary>
        /// Soft currency, XP and tactic cards are noted before the match. After one card and the
        /// whole match, the earning in the match log must be collected, positive and equal to the
        /// currency gains. One card must be gone, energy must be below 100, and the rest of the
        /// round must be played with a next round drawn.
        /// </summary>
        [Fact]
        public void A_tournament_match_ends_with_a_score_and_credits_its_XP_and_SC_and_spends_energy()
        {
            PlayerProfile player = EnterTournament(BootTests.NewFolder());
            int softCurrency = player.currency.softCurrency;
            int experience = player.currency.experience;
            // Cards are counted as the sum of each instance's count, so using one card lowers the
            // total by one, whichever instance it came from.
            int tactics = player.inventory.tacticInstances.Sum(tactic => tactic.count);

            // The player plays a card of its hand as the match begins.
            TournamentMatch match = Tournaments.GetActiveTournament().GetNextMatchToPlayFor(player.id);
            BootTests.StartMatch();
            // Ten frames of 1/30 s run before the card press.
            Engine.Run(10, 1f / 30f);
            BootTests.Enter("press MatchTacticCardGUIView.TriggerTacticCard false");
            BootTests.Play(300, 0.5f);

            PlayerProfile.PlayerEarning earning = match.matchLog.GetEarning(player.id);
            Assert.True(match.matchLog.hasAWinner);
            Assert.True(match.matchLog.setLogs.TrueForAll(set => set.hasAWinner));
            Assert.True(earning.collected && earning.GetSoftCurrency() > 0 && earning.GetExperience() > 0);
            Assert.Equal(softCurrency + earning.GetSoftCurrency(), player.currency.softCurrency);
            Assert.Equal(experience + earning.GetExperience(), player.currency.experience);
            Assert.True(player.gameplay.energy < 100);
            Assert.Equal(tactics - 1, player.inventory.tacticInstances.Sum(tactic => tactic.count));
            // The other matches of the round were played and the next round drawn.
            Tournament tournament = Tournaments.GetActiveTournament();
            // matchLog is tested as a bool first, so hasAWinner is read only when that test
            // passes.
            Assert.True(tournament.turns[0].matches.TrueForAll(m => m.matchLog && m.matchLog.hasAWinner));
            // More than one turn means the second round has been drawn.
            Assert.True(tournament.turns.Count > 1);
        }

        /// <summary>
        /// The tutorial's first match is played from STRANDVIK_CLUB, then the next match from the
        /// draw. That match must not be the tutorial kind, and the route right after its post-match
        /// next must be /tournament/bracket.
        /// </summary>
        [Fact]
        public void The_first_match_from_the_draw_after_the_tutorial_s_first_match_is_a_normal_match_whose_next_goes_back_to_the_draw()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
            BootTests.Enter("/createprofile#submit", "$#complete", "/home/tournament/show/STRANDVIK_CLUB");
            BootTests.Play(300, 0.5f);
            BootTests.NextFromThePostMatch();

            BootTests.StartMatch();
            BootTests.Play(300, 0.5f);
            Assert.False(Object.FindObjectOfType<Tennis.SimulationRunner>().IsFTUE);
            BootTests.Enter("$#next");
            // FindLastIndex picks the latest post-match next; the route after it is the one
            // checked.
            int next = Router.history.FindLastIndex(request => request.url == "/match/postmatch#next");
            Assert.Equal("/tournament/bracket", Router.history[next + 1].url);
        }

        /// <summary>
        /// Steps half a second at a time until the first set has a winner, then reboots the same
        /// folder. That boot must route to the anti-cheat screen; once it is dismissed, the match
        /// is played out from where it stopped.
        /// </summary>
        [Fact]
        public void A_match_cut_off_by_the_session_s_end_resumes_on_the_next_boot_where_it_was()
        {
            string folder = BootTests.NewFolder();
            EnterTournament(folder);
            BootTests.Enter("$#startmatch");
            // The session ends once the first set is over.
            Tennis.SimulationRunner runner = Object.FindObjectOfType<Tennis.SimulationRunner>();
            // Stops at the first step where a log exists and its first set has a winner. After 300
            // steps without that, the test goes on with whatever log there is.
            for (int frame = 0; frame < 300 && !(runner.GetMatchLog() != null && runner.GetMatchLog().setLogs.Count > 0 && runner.GetMatchLog().setLogs[0].hasAWinner); frame++)
            {
                Engine.Step(0.5f);
            }
            // Kept for comparison: every set already won in this log must end with the same score.
            MatchLog cut = runner.GetMatchLog();

            StringWriter routes = new StringWriter();
            BootTests.Boot(folder, routes);
            BootTests.Enter("press AntiCheatInMatchAppFlowView.OnOkButtonClicked");
            BootTests.Play(300, 0.5f);

            Assert.Contains("route: /match/anticheat", routes.ToString());
            PlayerProfile player = Game.currentGameState.playerProfileDB.player;
            // The player's match in the first round, found by participant id.
            MatchLog resumed = Tournaments.GetActiveTournament().turns[0].matches.Find(m => m.participants.Exists(p => p.profileId == player.id)).matchLog;
            Assert.True(resumed.hasAWinner);
            for (int i = 0; i < cut.setLogs.Count; i++)
            {
                SetLog set = cut.setLogs[i];
                if (set.hasAWinner)
                {
                    // Scores are compared as "a-b" strings, so a failure shows both scores, for
                    // example 6-3 against 6-4.
                    Assert.Equal(set.teamSetScores[0] + "-" + set.teamSetScores[1], resumed.setLogs[i].teamSetScores[0] + "-" + resumed.setLogs[i].teamSetScores[1]);
                }
                // Every set, finished or not, must have at least as many games after resuming as
                // when cut. A set cut at 3-2 can end 6-4, but not 2-2.
                Assert.True(resumed.setLogs[i].teamSetScores[0] + resumed.setLogs[i].teamSetScores[1] >= set.teamSetScores[0] + set.teamSetScores[1]);
            }
            // Once the resumed match ends, the match log kept in PlayerPrefs under
            // ANTICHEAT_MATCH_LOG must be gone.
            Assert.False(PlayerPrefs.HasKey("ANTICHEAT_MATCH_LOG"));
        }

        /// <summary>
        /// Plays the first tournament and its week. Then it checks the week counter, the points for
        /// the round reached, and the rank against a count made here from the ranking entries.
        /// </summary>
        [Fact]
        public void A_tournament_played_to_its_end_and_the_week_after_it_move_the_rank_the_points_and_the_week()
        {
            PlayerProfile player = EnterTournament(BootTests.NewFolder());
            Tournament tournament = Tournaments.GetActiveTournament();

            PlayWeek(player);

            Assert.Equal(2, Game.currentGameState.currentWeek);
            // The club's points for the round the player reached: 1, 4, 8 and 15 for a loss in the first round, quarter,
            // semi-final and final, 25 for the title.
            int played = tournament.turns.Count(turn => turn.matches.Exists(match => match.IsParticipant(player.id)));
            Assert.Equal(tournament.GetWinner() == player.id ? 25 : new[] { 1, 4, 8, 15 }[played - 1], player.gameplay.score);
            // The week's ranking placed the player by its points among all: after those with more points, and those with as
            // many whose id sorts after its own.
            int place = 1 + Game.currentGameState.ranking.entries.Count(entry => entry.profileId != player.id
                && (entry.score > player.gameplay.score || (entry.score == player.gameplay.score && string.Compare(entry.profileId.id, player.id.id) > 0)));
            // Example: at 10 points, with two entries at 12, one at 10 whose id sorts after the
            // player's and one at 10 sorting before, place is 1 + 3 = 4.
            Assert.Equal(place, player.gameplay.rank);
            // No tournament is active once the week is over.
            Assert.Null(Tournaments.GetActiveTournament());
            Assert.Equal("/home", Router.history[Router.history.Count - 1].url);
        }

        /// <summary>
        /// Wins a club title every week with the debug auto-win until season 1 ends. Then it checks
        /// season 2 week 1, the player one year older, the skipped finals logged, and the
        /// retirement screen pairing each retired NPC with a newcomer. After that, more titles
        /// bring the rank to 200 or better, and the category popup must appear once on the way
        /// home.
        /// </summary>
        [Fact]
        public void The_season_s_last_week_leads_to_the_next_season_shows_the_NPCs_retiring_and_their_successors_and_a_category_opened_on_the_way_home()
        {
            // Set inside the lambdas and read after them.
            PlayerProfile player = null;
            int age = 0;
            List<string> rankedBefore = null;
            string screen = null;
            // A club title each week to the season's end (the development build's debug panel wins the matches), which comes
            // before its finals week: the player, far from the best eight of all or of the young, is not qualified for them.
            RewardsJobsTests.InDevelopmentBuild(() =>
            {
                player = EnterTournament(BootTests.NewFolder());
                age = player.personal.age;
                // Pressed once; the loop below relies on its wins holding for every week of this
                // session.
                BootTests.Enter("press IsDebugBuild.OnClickAutoWinMatch");
                PlayWeek(player);
                // At most weeks 2 to 8, stopping as soon as the season number changes.
                // rankedBefore therefore holds the ranking from the start of the last week played
                // in season 1.
                for (int week = 2; week <= 8 && Game.currentGameState.currentSeason == 1; week++)
                {
                    // Copied to a list before the week, because the ranking after the season
                    // change is compared with it.
                    rankedBefore = Game.currentGameState.ranking.entries.Select(entry => entry.profileId.id).ToList();
                    PlayClubWeek(player);
                }
                // The screen is dumped inside the development build, while the retirement screen
                // is up.
                screen = BootTests.Enter("screen");
            });

            Assert.Equal(2, Game.currentGameState.currentSeason);
            Assert.Equal(1, Game.currentGameState.currentWeek);
            Assert.Equal(age + 1, player.personal.age);
            // The finals week that the player skipped still has its winners, simulated as the calendar passed it.
            Assert.Contains(Game.currentGameState.tournamentLogsDB.weekLogs, log => log.seasonNumber == 1 && log.weekNumber == Tournaments.GetSeasonMaxWeek(1));
            Assert.Equal("/npcretirement", Router.history[Router.history.Count - 1].url);
            // The NPCs at their retirement age left the ranking, each shown with the newcomer who took its place.
            List<string> ranked = Game.currentGameState.ranking.entries.Select(entry => entry.profileId.id).ToList();
            // Except keeps ids found in one list and not the other. Equal counts, with an
            // unchanged ranking size, pair retirements and newcomers one for one.
            List<string> retired = rankedBefore.Except(ranked).ToList();
            List<string> newcomers = ranked.Except(rankedBefore).ToList();
            Assert.NotEmpty(retired);
            Assert.Equal(retired.Count, newcomers.Count);
            Assert.Equal(rankedBefore.Count, ranked.Count);
            foreach (string id in retired)
            {
                // Retired NPCs are still found in the profile database by their id.
                PlayerProfile npc = Game.currentGameState.playerProfileDB.GetPlayerProfile(id, ProfileType.NONPLAYABLE);
                Assert.True(npc.personal.age >= npc.retirementAge);
                // The name is built the same way as the screen's text, so the two strings can
                // match.
                Assert.Contains("/m_RetiringName: " + PlayerHelpers.GetFullName(npc.personal, true), screen);
            }
            foreach (string id in newcomers)
            {
                Assert.Contains("/m_NewcomerName: " + PlayerHelpers.GetFullName(Game.currentGameState.playerProfileDB.GetPlayerProfile(id, ProfileType.NONPLAYABLE).personal, true), screen);
            }
            // The retirement screen is left before any further weeks are played.
            BootTests.Enter("press NPCRetirementAppFlowView.OnClickNext");

            // Titles take the rank past the regional category's 200 (the season's last or the next): back home, its popup
            // announces it.
            RewardsJobsTests.InDevelopmentBuild(() =>
            {
                // At most three more club weeks, stopping as soon as the rank is 200 or better.
                for (int week = 0; week < 3 && player.gameplay.rank > 200; week++)
                {
                    PlayClubWeek(player);
                }
            });
            Assert.True(player.gameplay.rank <= 200);
            // The last route is the unlock popup, not /home.
            Assert.Equal("/home/newTournamentCategoryUnlocked", Router.history[Router.history.Count - 1].url);
            Assert.Contains("Regional", BootTests.Enter("screen"));
            BootTests.Enter("press NewTournamentCategoryUnlockedAppFlowView.Exit");
            Assert.Equal("/home", Router.history[Router.history.Count - 1].url);
            // Closing the popup leaves no pending category name.
            Assert.Equal(string.Empty, Game.currentGameState.newUnlockedTournamentCategory);
        }

        /// <summary>
        /// Ages the NPCs ranked above the player so that only those just above, as many as the
        /// finals take, are at the age limit. With them filling the places, the player must not
        /// qualify.
        /// </summary>
        [Fact]
        public void A_young_player_with_as_many_young_players_just_above_as_the_next_gen_finals_take_is_not_qualified_for_them()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
            BootTests.Enter("/createprofile#submit");
            PlayerProfile player = Game.currentGameState.playerProfileDB.player;
            TournamentCategorySpecificRules rules = GameConfiguration.tournamentCategorySpecificRulesObject.GetDefinition("ID_TOURNAMENT_FINALS_NEXTGEN");
            // Only the players ranked just above the player are young enough, as many as the finals take.
            for (int rank = 1; rank < player.gameplay.rank; rank++)
            {
                PlayerProfile npc = Game.currentGameState.playerProfileDB.GetPlayerProfile(Game.currentGameState.ranking.GetRank(rank).profileId);
                npc.personal.age = rules.ageLimitForBestPlayers + (rank < player.gameplay.rank - rules.bestPlayersCount ? 1 : 0);
            }

            Assert.False(PlayerHelpers.IsQualifiedForNextGenFinals());
        }

        /// <summary>
        /// Plays the first week, then opens the calendar and the details of that week.
        /// </summary>
        [Fact]
        public void The_calendar_shows_the_season_s_weeks_and_the_result_of_the_week_played_and_its_details()
        {
            PlayerProfile player = EnterTournament(BootTests.NewFolder());
            Tournament tournament = Tournaments.GetActiveTournament();
            // The rank before the week; the details must show it as the start of the rank change.
            int rank = player.gameplay.rank;
            PlayWeek(player);

            BootTests.Enter("/home/calendar");
            // Ten frames of 1/30 s let the calendar fill before the dump.
            Engine.Run(10, 1f / 30f);
            string screen = BootTests.Enter("screen");

            // The calendar's saved entry for season 1's STRANDVIK_CLUB must exist.
            TournamentCalendarSave played = Game.currentGameState.calendarTournaments.Find(save => save.seasonNumber == 1 && save.tournamentDefinitionId == "STRANDVIK_CLUB");
            Assert.NotNull(played);
            // item_0 is week 1, with the tournament's name and the points gained; item_1 is
            // labelled Week 2.
            Assert.Contains("Years/Item: 1/Weeks/item_0/m_TournamentName: Strandvik Club Open", screen);
            Assert.Contains("Years/Item: 1/Weeks/item_0/m_PointsEarned: +" + player.gameplay.score + " pt", screen);
            Assert.Contains("Years/Item: 1/Weeks/item_1/m_Week: Week 2", screen);

            // The played week's button: its details, the round reached, the points won and the rank before and after.
            BootTests.Enter("press Canvas/CalendarMainPageView/Years/Item: 1/Weeks/item_0/TournamentSimpleView.SendDatasToPersistant", "/home/calendar/details");
            Engine.Run(10, 1f / 30f);
            screen = BootTests.Enter("screen");

            // The number of the player's saved matches picks the round name: three matches lost in
            // the semi-final gives index 2. A title gives Winner.
            string round = tournament.GetWinner() == player.id ? "Winner" : new[] { "Round of 16", "Quarter-final", "Semi-final", "Final" }[played.playerTournamentMatchs.Count - 1];
            Assert.Contains("CalendarDetailsView(Clone)/RankingPoints/m_CurrentBracketPosition: " + round, screen);
            // "pt" only for exactly 1 point, "pts" otherwise, as in 4 pts.
            Assert.Contains("CalendarDetailsView(Clone)/RankingPoints/m_CurrentPointsWon: " + player.gameplay.score + (player.gameplay.score == 1 ? " pt" : " pts"), screen);
            Assert.Contains("CalendarDetailsView(Clone)/RankingPoints/m_RankVariation: " + rank + " to " + player.gameplay.rank, screen);
        }

        /// <summary>
        /// Records when each game ends. After six games it switches to very fast, then checks the
        /// gaps against 0.5 s per game at normal speed and 0.125 s at very fast.
        /// </summary>
        [Fact]
        public void The_simulation_speed_chosen_in_the_match_paces_its_feed_after_each_game()
        {
            PlayerProfile player = EnterTournament(BootTests.NewFolder());
            PlayWeek(player);
            // The speed choice is open from the second week.
            TournamentDefinition club = System.Array.Find(Tournaments.GetTournaments(1, 2), definition => definition.categoryId == "ID_CATEGORY_CLUB");
            BootTests.Enter("/home/tournament/show/" + club.tournamentDefinitionId, "press WorldMapStartTournamentPopupView.StartTournament");
            BootTests.StartMatch();
            Tennis.SimulationRunner runner = Object.FindObjectOfType<Tennis.SimulationRunner>();
            List<float> ends = new List<float>();
            int fast = -1;
            // At most 9000 frames of 1/30 s, 300 s of game time, or until the match has a winner.
            for (int frame = 0; frame < 9000 && !(runner.GetMatchLog() != null && runner.GetMatchLog().hasAWinner); frame++)
            {
                Engine.Step(1f / 30f);
                // A game has ended when the games summed over all sets exceed the ends recorded so
                // far. Time.time at that frame is stored, so ends[i] is the end of game i + 1.
                if (runner.GetMatchLog() != null && runner.GetMatchLog().setLogs.Sum(set => set.teamSetScores[0] + set.teamSetScores[1]) > ends.Count)
                {
                    ends.Add(Time.time);
                }
                // Runs only once, after the sixth end; fast keeps index 6, where the very fast
                // timing begins.
                if (ends.Count == 6 && fast < 0)
                {
                    // The very fast toggle, after six games at the normal speed.
                    BootTests.Enter("press StadiumCanvas/MatchSimulationView/Speeds/ID_MATCH_SPEED_VERY_FAST/MatchSpeedChoice.OnSpeedChoice true");
                    fast = ends.Count;
                }
            }

            // Very fast is stored as the 0.25 multiplier.
            Assert.Equal(0.25f, Game.currentGameState.settings.simulationSpeedMultiplier);
            // The normal-speed check measures the five gaps from ends[0] to ends[5] against 4 ×
            // 0.5 = 2 s.
            Assert.True(runner.GetMatchLog().hasAWinner);
            // After each game the feed holds the match for its event's half second times the speed: at the normal speed the
            // six games took at least that, at the very fast one the others took less than the normal speed allows.
            Assert.True(ends[5] - ends[0] >= 4 * 0.5f, string.Join(" ", ends));
            // With 20 ends and fast at 6, the games after ends[6] must take under 12 × 0.5 = 6 s
            // and at least 12 × 0.125 = 1.5 s.
            Assert.True(ends[ends.Count - 1] - ends[fast] < (ends.Count - fast - 2) * 0.5f, string.Join(" ", ends));
            Assert.True(ends[ends.Count - 1] - ends[fast] >= (ends.Count - fast - 2) * 0.125f, string.Join(" ", ends));
        }

        /// <summary>
        /// Plays grinding matches while energy is at or above the low-energy threshold, checking
        /// each one's rewards against its partner's. The next press, below the threshold, must
        /// start no match, pay nothing and route to the energy popup.
        /// </summary>
        [Fact]
        public void A_grinding_match_credits_its_partner_s_rewards_and_one_without_the_energy_is_refused()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
            BootTests.Enter("/createprofile#submit", "/home/grindingdetails");
            PlayerProfile player = Game.currentGameState.playerProfileDB.player;
            // The threshold is the configured energy percentage at the LowEnergy index of the
            // thresholds.
            float lowEnergy = GameConfiguration.energyThresholds[(int)Tennis.Energy_Threshold_Alert.LowEnergy].energyPercentage;

            while (player.gameplay.energy >= lowEnergy)
            {
                int softCurrency = player.currency.softCurrency;
                int experience = player.currency.experience;
                float energy = player.gameplay.energy;
                BootTests.Enter("press GrindingOpponentView.Play");
                // Read after the press, so the rewards compared are those of the partner actually
                // played.
                PersistentData.GrindingOpponent partner = PersistentData.Instance.GetCurrentGrindingOpponent();
                BootTests.Play(300, 0.5f);

                // The soft currency gained is either the win or the loss reward, since the result
                // is not fixed; XP is the same either way.
                Assert.Contains(player.currency.softCurrency - softCurrency, new[] { partner.RewardVictorySC, partner.RewardDefeatSC });
                Assert.Equal(experience + partner.RewardXP, player.currency.experience);
                Assert.True(player.gameplay.energy < energy);
                // After $#next the flow must be back on the grinding details, ready for the next
                // loop.
                BootTests.Enter("$#next");
                Assert.Equal("/home/grindingdetails", Router.history[Router.history.Count - 1].url);
            }
            int refusedSoftCurrency = player.currency.softCurrency;
            BootTests.Enter("press GrindingOpponentView.Play");
            // Played the same way as a real match, so any start would show up in the checks.
            BootTests.Play(300, 0.5f);

            Assert.False(PersistentData.Instance.GrindingMatchStarted);
            Assert.Equal(refusedSoftCurrency, player.currency.softCurrency);
            // The refusal shows the energy popup.
            Assert.Equal("/home/energy", Router.history[Router.history.Count - 1].url);
        }

        /// <summary>
        /// Simulates the first round's matches directly and checks every set and match against the
        /// rules. A set must be 6-0 to 6-4, 7-5 or 7-6; the winner must have exactly 2 sets and the
        /// loser fewer.
        /// </summary>
        [Fact]
        public void Simulated_matches_keep_the_rules_sets_of_six_games_by_two_or_a_tie_break_and_two_sets_to_win()
        {
            EnterTournament(BootTests.NewFolder());
            Tournament tournament = Tournaments.GetActiveTournament();

            // The rules come from the tournament's sets-to-win setting; the last argument is
            // passed as false.
            Tournaments.SimulateMatches(Game.currentGameState.playerProfileDB, tournament.turns[0], PersistentData.Instance.GetTennisRules(tournament.definition.setsGagnants), tournament, false);

            foreach (TournamentMatch match in tournament.turns[0].matches)
            {
                int[] setsWon = new int[2];
                foreach (SetLog set in match.matchLog.setLogs)
                {
                    // The side with more games wins the set; an equal score counts as side 1 and
                    // fails the check below.
                    int winner = set.teamSetScores[0] > set.teamSetScores[1] ? 0 : 1;
                    int won = set.teamSetScores[winner];
                    int lost = set.teamSetScores[1 - winner];
                    // Accepts 6-0 to 6-4, 7-5 and 7-6; scores such as 6-5 or 8-6 fail.
                    Assert.True((won == 6 && lost <= 4) || (won == 7 && (lost == 5 || lost == 6)), won + "-" + lost);
                    setsWon[winner]++;
                }
                Assert.Equal(2, setsWon[match.matchLog.winningTeamIndex]);
                Assert.True(setsWon[1 - match.matchLog.winningTeamIndex] < 2);
            }
        }

        /// <summary>
        /// Plays the tournament to its end, then sets MustSkipNarration before the week's end, so
        /// no narration press is sent. The week must move by one, the season and age must stay, and
        /// the flow must end on /home.
        /// </summary>
        [Fact]
        public void A_week_whose_narration_is_skipped_moves_on_one_week_with_no_debug_skip_set()
        {
            PlayerProfile player = EnterTournament(BootTests.NewFolder());
            int age = player.personal.age;
            for (int round = 0; round < 8 && !Tournaments.GetActiveTournament().isOver; round++)
            {
                PlayMatch(player);
                BootTests.NextFromThePostMatch();
            }

            BootTests.Enter("$#next");
            // Set on PersistentData between the two routes, after the post match's next.
            PersistentData.Instance.MustSkipNarration = true;
            BootTests.Enter("/endofweek#next");

            Assert.Equal(1, Game.currentGameState.currentSeason);
            Assert.Equal(2, Game.currentGameState.currentWeek);
            // The age is unchanged because no season change happened.
            Assert.Equal(age, player.personal.age);
            Assert.Equal("/home", Router.history[Router.history.Count - 1].url);
        }

        /// <summary>A new career that enters the first tournament of the week from the world map; returns the player.</summary>
        static PlayerProfile EnterTournament(string folder)
        {
            BootTests.Boot(folder, TextWriter.Null);
            // STRANDVIK_CLUB is entered by its id; callers read the tournament from
            // GetActiveTournament afterwards.
            BootTests.Enter("/createprofile#submit", "/home/tournament/show/STRANDVIK_CLUB", "press WorldMapStartTournamentPopupView.StartTournament");
            return Game.currentGameState.playerProfileDB.player;
        }

        /// <summary>Enters the week's club tournament from the world map and plays its week.</summary>
        static void PlayClubWeek(PlayerProfile player)
        {
            // Picks the club-category definition among the current season and week's tournaments.
            // If there is none, Find returns null and the next line throws.
            TournamentDefinition club = System.Array.Find(Tournaments.GetTournaments(Game.currentGameState.currentSeason, Game.currentGameState.currentWeek),
                definition => definition.categoryId == "ID_CATEGORY_CLUB");
            BootTests.Enter("/home/tournament/show/" + club.tournamentDefinitionId, "press WorldMapStartTournamentPopupView.StartTournament");
            PlayWeek(player);
        }

        /// <summary>Plays the player's tournament to its end, then the week's end and its narration, back to the home.</summary>
        static void PlayWeek(PlayerProfile player)
        {
            // At most 8 rounds, stopping once the active tournament is over; a four-round club
            // bracket needs four.
            for (int round = 0; round < 8 && !Tournaments.GetActiveTournament().isOver; round++)
            {
                PlayMatch(player);
                BootTests.NextFromThePostMatch();
            }
            // The post match's next, the week's end, then the narration's end, in that order.
            BootTests.Enter("$#next", "/endofweek#next", "press CalendarNarrationView.EndNarration");
        }

        /// <summary>Plays the player's next match from the bracket, up to its post match (past a level-up popup); returns the match.</summary>
        static TournamentMatch PlayMatch(PlayerProfile player)
        {
            // Fetched before the match starts; afterwards the next match would be a different one.
            TournamentMatch match = Tournaments.GetActiveTournament().GetNextMatchToPlayFor(player.id);
            BootTests.StartMatch();
            BootTests.Play(300, 0.5f);
            // A level-up may come between the match and its post match; its next is sent so
            // callers continue from the post match.
            if (Router.history[Router.history.Count - 1].url == "/home/levelup")
            {
                BootTests.Enter("$#next");
            }
            return match;
        }
    }
}
