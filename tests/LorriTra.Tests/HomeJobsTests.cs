using System.IO;
using LorriTra.DataModel;
using FTUEType = LorriTra.DataModel.AppStatistics.FTUE.FTUEType;
using UnityEngine;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>The career, the home hub and the tutorial, typed on the start's console.</summary>
    [Collection("Engine")]
    public class HomeJobsTests
    {
        const string k_Profile = "type Canvas/CreateProfileView(Clone)/";
        /// <summary>The view of the profile's edit and of a new career's profile.</summary>
        const string k_HomeProfile = "Canvas/FTUECreateProfile/CreateProfileView(Clone)/";

        /// <summary>Boots in a new folder, where Ada Lovelace's career is created; returns the folder.</summary>
        static string AdaLovelacesCareer()
        {
            string folder = BootTests.NewFolder();
            BootTests.Boot(folder, TextWriter.Null);
            BootTests.Enter(k_Profile + "m_TextFirstName Ada", k_Profile + "m_TextLastName Lovelace", "/createprofile#submit");
            Engine.Run(30, 1f / 30f);
            return folder;
        }

        [Fact]
        public void A_paid_edit_takes_its_HC_and_one_without_the_HC_is_refused()
        {
            string folder = AdaLovelacesCareer();
            int hardCurrency = Game.currentGameState.playerProfileDB.player.currency.hardCurrency;
            int price = GameConfiguration.playerProfileParametersObject.GetPriceForEditTime(0);

            BootTests.Enter("/home/playerprofile", "press PlayerProfileAppFlowView.OnEditPlayerNameClicked", "type " + k_HomeProfile + "m_TextLastName Byron",
                "press CreateProfileFlowViewNEW.OnClickOnEditProfile", "press CreateProfileFlowViewNEW.OnClickConfirmEdit", "press CreateProfileFlowViewNEW.OnEndSavedAnimation",
                "type " + k_HomeProfile + "m_TextLastName King", "press CreateProfileFlowViewNEW.OnClickConfirmEdit");
            BootTests.Boot(folder, TextWriter.Null);

            // The second edit costs more than what the first one leaves.
            Assert.True(price > 0 && hardCurrency - price < GameConfiguration.playerProfileParametersObject.GetPriceForEditTime(1));
            PlayerProfile player = Game.currentGameState.playerProfileDB.player;
            Assert.Equal("Ada Byron", player.personal.firstName + " " + player.personal.lastName);
            Assert.Equal(hardCurrency - price, player.currency.hardCurrency);
            Assert.Equal(1, Game.currentGameState.nbTimesPlayerNameEdited);
        }

        [Fact]
        public void A_new_career_after_retirement_carries_over_its_share_and_the_old_one_is_backed_up()
        {
            string folder = AdaLovelacesCareer();
            PlayerProfile retired = Game.currentGameState.playerProfileDB.player;

            BootTests.Enter("/home/endOfCareer", "press EndOfCareerAppFlowView.ShowConfirmPopup", "press EndOfCareerAppFlowView.StartRetirement",
                "/home/newcareerftue/pre", "press NewCareerFTUE_PreCreationAppFlowView.NextState", "press NewCareerFTUE_PreCreationAppFlowView.NextState",
                "type " + k_HomeProfile + "m_TextFirstName Grace", "type " + k_HomeProfile + "m_TextLastName Hopper",
                "press " + k_HomeProfile + "Countries/m_Content/Item: 25/CountryItemView.Select", "press " + k_HomeProfile + "MainHand/RightHanded/Toggle.set_isOn true",
                "press " + k_HomeProfile + "BackHand/TwoHanded/Toggle.set_isOn true", "$#submit");
            BootTests.Enter("press NewCareerFTUE_PostCreationAppFlowView.NextState", "press NewCareerFTUE_PostCreationAppFlowView.NextState",
                "press NewCareerFTUE_PostCreationAppFlowView.NextState", "press NewCareerFTUE_PostCreationAppFlowView.NextState");
            StringWriter routes = new StringWriter();
            BootTests.Boot(folder, routes);

            Assert.EndsWith("route: /home", routes.ToString().Trim());
            PlayerProfile player = Game.currentGameState.playerProfileDB.player;
            Assert.Equal("Grace Hopper ESP RightHanded TwoHanded", string.Join(" ", player.personal.firstName, player.personal.lastName,
                player.personal.countryCode, player.personal.mainHand, player.personal.backHand));
            Assert.Equal(2, Game.currentGameState.currentCareer);
            // Ada retires with the currencies that a new player starts with; the new player gets them and the share of hers
            // that the end-of-career rules carry over.
            EndOfCareerParametersObject share = GameConfiguration.endOfCareerParameters;
            int hardCurrency = retired.currency.hardCurrency, softCurrency = retired.currency.softCurrency;
            Assert.Equal(hardCurrency + (int)System.Math.Round(share.GetByIdSimpleValue("ID_HC_TRANSFERT_PERCENT") / 100f * hardCurrency), player.currency.hardCurrency);
            Assert.Equal(softCurrency + (int)System.Math.Round(share.GetByIdSimpleValue("ID_SC_TRANSFERT_PERCENT") / 100f * softCurrency), player.currency.softCurrency);
            Assert.Equal("Lovelace", Game.currentGameState.careerHistory[0].oldPlayer.personal.lastName);
            Assert.Equal("Lovelace", UserData.LoadSavegame("TOP_SEED_SAVE_CAREER_1").playerProfileDB.player.personal.lastName);
        }

        [Fact]
        public void The_home_shows_its_header_and_the_weeks_tournaments_and_its_bar_s_routes_switch_its_state()
        {
            AdaLovelacesCareer();
            string screen = BootTests.Enter("screen");

            foreach (string line in new[] { "m_Name: Ada Lovelace", "m_SoftCurrencyText: 1000", "m_HardCurrencyText: 50", "m_EnergyValueText: 100", "m_Rank: ",
                "m_ExperienceRequiredForNextLevelValueText: ", "m_TournamentDefinitionNameText: Strandvik", "m_TournamentDefinitionNameText: Seeberg" })
            {
                Assert.Contains(line, screen);
            }
            Transform bar = GameObject.FindWithTag("MainMenuNavigationBar").transform;
            Assert.Equal("Button World Tour", bar.GetChild(bar.childCount - 1).name);
            // Each of the bar's routes selects its button and shows its section's view.
            foreach ((string route, string button, System.Type view) in new[] { ("/home/staff", "Button Staff", typeof(StaffAppFlowView)),
                ("/home/trainings", "Button Training", typeof(TrainingAppFlowView)), ("/home/tactics", "Button Tactics", typeof(TacticsAppFlowView)),
                ("/home/equipment", "Button Equipment", typeof(EquipmentAppFlowView)), ("/home", "Button World Tour", typeof(WorldMapFlowView)) })
            {
                BootTests.Enter(route);
                Engine.Run(10, 1f / 30f);
                Assert.Equal(button, bar.GetChild(bar.childCount - 1).name);
                Assert.NotNull(Object.FindObjectOfType(view));
            }
        }

        [Fact]
        public void A_match_whose_XP_reaches_the_next_level_shows_the_level_up_and_credits_its_reward()
        {
            PlayerProfile player = null;
            int hardCurrency = 0;
            // In a development build, the debug panel credits the XP of all but the last points of level 1; the match brings
            // the rest.
            RewardsJobsTests.InDevelopmentBuild(() =>
            {
                AdaLovelacesCareer();
                player = Game.currentGameState.playerProfileDB.player;
                hardCurrency = player.currency.hardCurrency;
                BootTests.Enter("press IsDebugBuild.ChangeInputXP 91", "press IsDebugBuild.CreditXP", "/home/tournament/show/STRANDVIK_CLUB", "$#startmatch");
                BootTests.Play(300, 0.5f);
            });

            Assert.Equal("/home/levelup", Router.history[Router.history.Count - 1].url);
            Assert.NotNull(Object.FindObjectOfType<LevelUpMainMenuFlowView>());
            Assert.Equal(2, player.currency.experienceLevel);
            Assert.Equal(hardCurrency + GameConfiguration.economicsConfigurationObject.GetHardCurrencyRewardForXPLevel(2), player.currency.hardCurrency);
        }

        [Fact]
        public void The_tutorials_steps_advance_their_flags_and_resume_after_a_relaunch()
        {
            string folder = AdaLovelacesCareer();
            // The first match, with its script's steps: the tap that resumes it, then the tactic card to play.
            BootTests.Enter("$#complete", "/home/tournament/show/STRANDVIK_CLUB");
            Assert.Contains("m_MessageBottom: The higher tennis level", RunUntil("m_MessageBottom: The higher tennis level"));
            BootTests.Enter("$#complete");
            RunUntil("m_MessageBottom: Play this tactic card");
            BootTests.Enter("press " + k_Card + "MatchTacticCardGUIView.TriggerTacticCard false", "$#complete");
            Assert.True(Done(FTUEType.TournamentSelectedOnWorldMap | FTUEType.TournamentStarted | FTUEType.MatchTacticUsed));
            RunUntil("m_WinnerFullNameText: Ada Lovelace");
            BootTests.Enter("$#next");
            Assert.True(Done(FTUEType.MatchCompleted));

            // A relaunch before the staff's step shows the popup after the first match again, which leads to the staff.
            Assert.Contains("route: /home/ftue/firstmatchcompleted", Relaunch(folder));
            BootTests.Enter("$#next", "/home/staff", "/staff/TENNIS_COACH");
            Engine.Run(5, 1f / 30f);
            BootTests.Enter("press StaffClassRouteView.Dispatch");
            Assert.True(Done(FTUEType.StaffHiringNegociationStarted) && !Done(FTUEType.StaffHiringNegociationCompleted));
            Assert.EndsWith("route: /home/staff", Relaunch(folder).Trim());
            Engine.Run(5, 1f / 30f);
            BootTests.Enter("press " + k_CoachPage + "DispatchStaffInstanceView.DispatchTo $#speedUpStaff");
            Engine.Run(5, 1f / 30f);
            Assert.True(Done(FTUEType.StaffHiringNegociationCompleted));

            // The training: started at once from its details in the tutorial, then sped up there.
            BootTests.Enter("/home/trainings", "/home/training/Technical/details/ID_TRAINING_FOREHAND", "$#startImmediate");
            Engine.Run(5, 1f / 30f);
            Assert.True(Done(FTUEType.TrainingStarted) && !Done(FTUEType.TrainingCompleted));
            BootTests.Enter("/home/training/Technical/details/ID_TRAINING_FOREHAND", "$#speedup", "$#accept");
            Engine.Run(5, 1f / 30f);
            BootTests.Enter("/home/training/Technical", "/home");
            Assert.True(Done(FTUEType.TrainingCompleted | FTUEType.StaffAndTrainingCompletedPopupRead | FTUEType.FTUECompleted | FTUEType.NotificationRequestAnswered));
            Assert.Equal(1, PlayerPrefs.GetInt("FTUE_ENDED"));

            // The next match, from the draw, is the energy match.
            BootTests.Enter("tournament/show/inProgress", "press WorldMapContinueTournamentPopupView.GoToBracket", "$#startmatch");
            for (int i = 0; i < 300 && !Object.FindObjectOfType<FTUEEnergyMatchFlowView>(); i++)
            {
                Engine.Step(1f / 30f);
            }
            BootTests.Enter("$#complete");
            Assert.True(Done(FTUEType.TournamentMatchStarted | FTUEType.MatchEnergyDrinkUsed));
            Relaunch(folder);
            Assert.True(Done((FTUEType)((1 << 13) - 1)));
        }

        /// <summary>The tactic card that the tutorial's first match asks for, the first of the player's hand.</summary>
        const string k_Card = "StadiumCanvas/MatchSimulationView/PLAYABLEHand/TacticCard(Clone)/";
        /// <summary>The tennis coach's page on the staff screen.</summary>
        const string k_CoachPage = "Canvas/StaffView(Clone)/StaffCategories/Item: 0/Pager/Pages/Item: 1/";

        /// <summary>Whether the tutorial's steps are all recorded in the game state.</summary>
        static bool Done(FTUEType steps)
        {
            return (Game.currentGameState.appStatistics.ftue.performedActions & steps) == steps;
        }

        /// <summary>Boots again in the folder; returns the routes printed.</summary>
        static string Relaunch(string folder)
        {
            StringWriter routes = new StringWriter();
            BootTests.Boot(folder, routes);
            return routes.ToString();
        }

        /// <summary>Lets the game run until the screen shows the line, at most a few minutes of play; returns the screen.</summary>
        static string RunUntil(string line)
        {
            string screen = string.Empty;
            for (int i = 0; i < 600 && !screen.Contains(line); i++)
            {
                Engine.Run(3, 0.5f);
                screen = BootTests.Enter("screen");
            }
            return screen;
        }
    }
}
