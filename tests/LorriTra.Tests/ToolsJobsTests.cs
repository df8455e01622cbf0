/*
 * Checks audio, the debug panel, the tournament simulation tool and analytics output. Each test
 * boots a scratch folder, types commands, then reads scene components, game state or captured
 * console lines. The analytics test boots the same folder twice, so its second half checks what a
 * saved career sends on start. Logged swaps Console.Out for a buffer around an action and returns
 * the lines. The development-build test sets its environment variable only around its first boot
 * and clears it in finally.
 */
using System;
using System.IO;
using LorriTra._Audio;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>Audio, analytics and the debug and dev tools, typed on the start's console.</summary>
    [Collection("Engine")]
    public class ToolsJobsTests
    {
        /// <summary>
        /// The submit's sound is read from the AudioSource that played a one-shot clip. All sources
        /// start unmuted; after both switches are off, the sound played on leaving settings still
        /// lands on that same source, now muted.
        /// </summary>
        [Fact]
        public void A_button_sound_reaches_the_audio_source_with_its_configured_clip_and_volume_and_a_muted_switch_silences_it()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);

            // The profile creation's button plays its sound as it submits.
            BootTests.Enter("/createprofile#submit");

            AudioSource[] sources = UnityEngine.Object.FindObjectOfType<UnityAudio>().GetComponents<AudioSource>();
            // The effects source is the one holding a one-shot clip; the same reference is checked
            // again after the switches.
            AudioSource effects = Array.Find(sources, source => source.oneShotClip != null);
            Assert.Equal("sfx_create_player_created", effects.oneShotClip.name);
            Assert.Equal(0.8f, effects.oneShotVolume);
            Assert.All(sources, source => Assert.False(source.mute));

            // The settings' switches mute the effects and the music; leaving the settings plays its sound on the muted source.
            BootTests.Enter("/home/settings", "press SettingsAppFlowView.ToggleSounds false", "press SettingsAppFlowView.ToggleMusic false", "/home");

            Assert.Equal("sfx_settings_disappears", effects.oneShotClip.name);
            // With both switches off, every source must be muted, not only the effects one.
            Assert.All(sources, source => Assert.True(source.mute));
        }

        /// <summary>
        /// The variable is set only around the first boot. The second boot, without it, must leave
        /// no IsDebugBuild for press to find.
        /// </summary>
        [Fact]
        public void In_a_development_build_a_debug_action_changes_the_currency_and_in_a_release_build_the_panel_is_absent()
        {
            Environment.SetEnvironmentVariable("UNITY_DEVELOPMENT_BUILD", "1");
            try
            {
                BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
                // The amount is typed into the panel's input first, then applied by the set press.
                BootTests.Enter("/createprofile#submit", "press IsDebugBuild.ChangeInputSC 5000", "press IsDebugBuild.SetSC");
            }
            finally
            {
                Environment.SetEnvironmentVariable("UNITY_DEVELOPMENT_BUILD", null);
            }
            // Checked after the variable is cleared; the value was set during the first session.
            Assert.Equal(5000, Game.currentGameState.playerProfileDB.player.currency.softCurrency);

            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);

            // Enter returns the console's reply, which names the target that press could not find.
            Assert.Contains("press: no active IsDebugBuild", BootTests.Enter("/createprofile#submit", "press IsDebugBuild.ChangeInputSC 5000"));
        }

        /// <summary>
        /// Picks the club category, the hard surface and a tournament, and asks for 3 simulations.
        /// After 5 frames there must be 3 stored results, all on the hard surface, and a non-empty
        /// player text beside the WINNERS label.
        /// </summary>
        [Fact]
        public void The_tournament_simulation_tool_simulates_the_chosen_tournament_and_shows_its_winners()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);

            BootTests.Enter("/createprofile#submit", "/home/tournamentsimulationtool", "press TournamentSimulationTooAppFlowView.ChooseCategory ID_CATEGORY_CLUB",
                "press TournamentSimulationTooAppFlowView.ChooseSurface id_SURFACE_HARD", "press ToolTournamentTournamentChoose.OnClickThisItem",
                "press TournamentSimulationTooAppFlowView.OnScrollNumberSimulation 3", "press TournamentSimulationTooAppFlowView.OnClickSimulate");
            Engine.Run(5, 1f / 30f);

            Assert.Equal(3, TournamentSimulationToolSimulator.Instance.StockedResults.Count);
            Assert.All(TournamentSimulationToolSimulator.Instance.StockedResults, tournament => Assert.Equal("id_SURFACE_HARD", tournament.definition.surfaceId));
            // The label is found by its text; its sibling m_PlayersText holds the names.
            Text winners = Array.Find(UnityEngine.Object.FindObjectsOfType<Text>(), text => text.text == "WINNERS");
            Assert.NotEmpty(winners.transform.parent.Find("m_PlayersText").GetComponent<Text>().text);
        }

        /// <summary>
        /// In the first session, a new career passes $#complete, and the week-start event's lines
        /// are checked per sink against the current soft currency. In the second session on the
        /// same folder, only the keep-alive line is expected, from one sink.
        /// </summary>
        [Fact]
        public void An_event_sent_on_a_route_reaches_the_targets_of_its_mask_with_the_state_values_and_the_keep_alive_goes_on()
        {
            string folder = BootTests.NewFolder();
            BootTests.Boot(folder, TextWriter.Null);

            string[] logged = Logged(() => BootTests.Enter("/createprofile#submit", "$#complete"));

            // newWeekStarted goes to the default mask: DeltaDNA, Facebook and Crashlytics (Answers), not AppsFlyer.
            string softCurrency = Game.currentGameState.playerProfileDB.player.currency.softCurrency.ToString();
            Assert.Contains(logged, line => line.StartsWith("Facebook> app event newWeekStarted ") && line.Contains("\"playerSC\":" + softCurrency + ","));
            Assert.Contains(logged, line => line.StartsWith("Answers> newWeekStarted ") && line.Contains("playerSC=" + softCurrency + ","));
            Assert.Contains(logged, line => line.StartsWith("DeltaDNA> newWeekStarted ") && line.Contains("playerSC=" + softCurrency + ","));
            Assert.DoesNotContain(logged, line => line.StartsWith("AppsFlyer> event newWeekStarted "));

            // The saved career's keep-alive goes to DeltaDNA alone.
            logged = Logged(() =>
            {
                BootTests.Boot(folder, TextWriter.Null);
                // The keep-alive is looked for after five frames of 1/30 s past the boot.
                Engine.Run(5, 1f / 30f);
            });
            Assert.Contains(logged, line => line.StartsWith("DeltaDNA> keepAlive [") && line.Contains("playerSC=" + softCurrency + ","));
            Assert.DoesNotContain(logged, line => line.StartsWith("Facebook> app event keepAlive "));
            // The segment that the server gave the save goes out as the segment's id, not as its tags.
            Assert.Equal("default_segment", PlayerHelpers.GetSegmentationId());
        }

        /// <summary>The lines that the game and its stand-ins log while the action runs.</summary>
        static string[] Logged(Action action)
        {
            // Console.Out is restored in finally, so an exception in the action cannot leave later
            // output going into this buffer.
            StringWriter output = new StringWriter();
            TextWriter stdout = Console.Out;
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(stdout);
            }
            // Splitting on Environment.NewLine leaves an empty last entry when the output ends
            // with a newline.
            return output.ToString().Split(Environment.NewLine);
        }
    }
}
