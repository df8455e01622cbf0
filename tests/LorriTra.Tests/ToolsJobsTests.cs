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
        [Fact]
        public void A_button_sound_reaches_the_audio_source_with_its_configured_clip_and_volume()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);

            // The profile creation's button plays its sound as it submits.
            BootTests.Enter("/createprofile#submit");

            AudioSource effects = Array.Find(UnityEngine.Object.FindObjectOfType<UnityAudio>().GetComponents<AudioSource>(), source => source.oneShotClip != null);
            Assert.Equal("sfx_create_player_created", effects.oneShotClip.name);
            Assert.Equal(0.8f, effects.oneShotVolume);
        }

        [Fact]
        public void In_a_development_build_a_debug_action_changes_the_currency_and_in_a_release_build_the_panel_is_absent()
        {
            Environment.SetEnvironmentVariable("UNITY_DEVELOPMENT_BUILD", "1");
            try
            {
                BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
                BootTests.Enter("/createprofile#submit", "press IsDebugBuild.ChangeInputSC 5000", "press IsDebugBuild.SetSC");
            }
            finally
            {
                Environment.SetEnvironmentVariable("UNITY_DEVELOPMENT_BUILD", null);
            }
            Assert.Equal(5000, Game.currentGameState.playerProfileDB.player.currency.softCurrency);

            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);

            Assert.Contains("press: no active IsDebugBuild", BootTests.Enter("/createprofile#submit", "press IsDebugBuild.ChangeInputSC 5000"));
        }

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
            Text winners = Array.Find(UnityEngine.Object.FindObjectsOfType<Text>(), text => text.text == "WINNERS");
            Assert.NotEmpty(winners.transform.parent.Find("m_PlayersText").GetComponent<Text>().text);
        }
    }
}
