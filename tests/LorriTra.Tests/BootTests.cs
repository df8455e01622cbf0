using System;
using System.IO;
using LorriTra.Start;
using UnityEngine;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>
    /// The start's boot from a fresh persistent data folder (and again in the same folder), with the live-ops server's files beside the tests.
    /// </summary>
    [Collection("Engine")]
    public class BootTests
    {
        [Fact]
        public void A_new_player_is_sent_from_boot_to_create_profile()
        {
            StringWriter routes = new StringWriter();
            StringWriter errors = new StringWriter();
            TextWriter stderr = Console.Error;
            Console.SetError(errors);
            try
            {
                Boot(NewFolder(), routes);
            }
            finally
            {
                Console.SetError(stderr);
            }

            Assert.Equal(new[] { "route: /boot", "route: /createprofile" }, Lines(routes));
            // The one exception logged is the game's own catch of an AppsFlyer event whose advertising id is null:
            // this platform has none (Application.RequestAdvertisingIdentifierAsync answers false).
            string[] logged = errors.ToString().Split('\n');
            for (int i = 0; i < logged.Length; i++)
            {
                if (logged[i].StartsWith("Exception:"))
                {
                    Assert.Contains("at LorriTra.AppAnalytics.AppFlyerAnalyticsEvent", logged[i + 1]);
                }
            }
        }

        [Fact]
        public void A_career_with_staff_and_a_training_boots_again_to_home()
        {
            string folder = NewFolder();
            Boot(folder, TextWriter.Null);
            Router.DispatchTo(new _Router.Request("/createprofile#submit"));
            // As the staff hire and training start popups do.
            DataModelView.PlayerProfile player = Game.gameState.players.firstPlayer;
            Assert.Equal(DataModelView.CanHireStaffResult.Reason.None, player.inventory.HireStaff(DataModelView.StaffClass.GetById("ID_STAFF_TENNIS_COACH_1")).reasons);
            Assert.Equal(DataModelView.CanStartTrainingResult.Reason.None,
                player.inventory.StartTraining(DataModelView.TrainingClass.GetById("ID_TRAINING_POWER_1"), new DateTime(), false).reasons);
            Game.SaveGameState();

            StringWriter routes = new StringWriter();
            Boot(folder, routes);

            Assert.Equal(new[] { "route: /boot", "route: /home" }, Lines(routes));
            Assert.Single(Game.currentGameState.playerProfileDB.player.inventory.inventoryStaff);
            Assert.Single(Game.currentGameState.playerProfileDB.player.inventory.inventoryTrainings);
        }

        [Fact]
        public void A_relaunch_after_a_session_that_ended_before_home_shows_the_send_save_popup()
        {
            string folder = NewFolder();
            Boot(folder, TextWriter.Null);

            StringWriter routes = new StringWriter();
            Boot(folder, routes);

            Assert.Empty(Lines(routes));
            Assert.True(UnityEngine.Object.FindObjectOfType<SendSavePopupBoot>().isActiveAndEnabled);
            Assert.NotNull(UnityEngine.Object.FindObjectOfType<ErrorSendSave>());
        }

        [Fact]
        public void After_the_tutorial_a_save_reaches_disk_through_the_save_feedback()
        {
            Boot(NewFolder(), TextWriter.Null);
            Router.DispatchTo(new _Router.Request("/createprofile#submit"));
            // As the world map marks the tutorial completed.
            Game.currentGameState.appStatistics.ftue.performedActions |= DataModel.AppStatistics.FTUE.FTUEType.FTUECompleted;
            Game.currentGameState.playerProfileDB.player.personal.lastName = "Saved";
            Game.SaveGameState();

            Assert.True(Game.LoadGameState(Tennis.BootGame.savegameId));
            Assert.Equal("Saved", Game.currentGameState.playerProfileDB.player.personal.lastName);
        }

        internal static void Boot(string folder, TextWriter routes)
        {
            Engine.Reset();
            Program.Boot(folder, routes);
        }

        /// <summary>As the start's loop: each line handled at the start of a frame, one a frame; returns what the lines printed.</summary>
        internal static string Enter(params string[] lines)
        {
            StringWriter output = new StringWriter();
            foreach (string line in lines)
            {
                Program.HandleLine(line, output);
                Engine.Step(1f / 30f);
            }
            return output.ToString();
        }

        /// <summary>
        /// Lets the game run as Engine.Run does, as a player who taps on through the steps of the tutorial's first match
        /// (FTUEFirstMatchFlow pauses the match on each) and plays the tactic card that a step asks for.
        /// </summary>
        internal static void Play(int frames, float deltaTime)
        {
            for (int frame = 0; frame < frames; frame++)
            {
                Engine.Step(deltaTime);
                if (UnityEngine.Object.FindObjectOfType<FTUEFirstMatchFlowView>() == null)
                {
                    continue;
                }
                string screen = Enter("screen");
                if (screen.Contains("FTUEFirstMatchView(Clone)/m_Message"))
                {
                    if (screen.Contains("Play this tactic card"))
                    {
                        Enter("press StadiumCanvas/MatchSimulationView/PLAYABLEHand/TacticCard(Clone)/MatchTacticCardGUIView.TriggerTacticCard false");
                    }
                    Enter("$#complete");
                }
            }
        }

        /// <summary>
        /// "#next" from a match's post match. A match that the tutorial started leads to its popup after a match, which sends a
        /// player whose tutorial has not reached the staff to the staff; that player goes back to the draw from the world map.
        /// </summary>
        internal static void NextFromThePostMatch()
        {
            Enter("$#next");
            if (Router.history[Router.history.Count - 1].url == "/home/ftue/firstmatchcompleted")
            {
                Enter("/home", "tournament/show/inProgress", "press WorldMapContinueTournamentPopupView.GoToBracket");
            }
        }

        /// <summary>
        /// "#startmatch" from the draw. Short of energy, the draw shows the energy popup instead, where the player buys and
        /// drinks energy drinks until the match starts.
        /// </summary>
        internal static void StartMatch()
        {
            Enter("$#startmatch");
            for (int drink = 0; drink < 4 && Router.history[Router.history.Count - 1].url == "/tournament/bracket/energy"; drink++)
            {
                Enter("press PurchaseView.ApplyEffectSwitch true", "press PurchaseView.consumeEnergyDrink", "/tournament/bracket", "$#startmatch");
            }
        }

        internal static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "LorriTraTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        static string[] Lines(StringWriter writer)
        {
            return writer.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
