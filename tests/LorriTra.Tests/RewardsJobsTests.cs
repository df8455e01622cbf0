using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SocialPlatforms;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>The bank and offers, daily rewards, notifications, achievements, ads, live events and the rating popup, typed on the start's console.</summary>
    [Collection("Engine")]
    public class RewardsJobsTests
    {
        [Fact]
        public void A_bank_purchase_is_declined_and_credits_nothing_unless_the_test_lets_the_payment_through()
        {
            string folder = BootTests.NewFolder();
            BootTests.Boot(folder, TextWriter.Null);
            BootTests.Enter("/createprofile#submit", "press HeaderActionBar.OpenBank 0", "press BankSimpleItem.OnItemPurchaseRequested");
            Assert.Equal(50, Game.currentGameState.playerProfileDB.player.currency.hardCurrency);

            BuyWithPaymentsAccepted("press BankSimpleItem.OnItemPurchaseRequested");
            BootTests.Boot(folder, TextWriter.Null);

            // The bank's last gold pack: 2000 HC.
            Assert.Equal(2050, Game.currentGameState.playerProfileDB.player.currency.hardCurrency);
        }

        [Fact]
        public void A_chest_bought_in_the_bank_with_HC_is_credited()
        {
            string folder = BootTests.NewFolder();
            BootTests.Boot(folder, TextWriter.Null);
            BootTests.Enter("/createprofile#submit", "press HeaderActionBar.OpenBank 0");
            // The HC comes from the bank's last gold pack (2000 HC), bought with the payment let through.
            BuyWithPaymentsAccepted("press BankSimpleItem.OnItemPurchaseRequested");
            BootTests.Enter("press ChestInBankItemDisplayer.OnClickThisChest", "press ChestInBankItemDisplayer.OnClickBuyChest");
            BootTests.Boot(folder, TextWriter.Null);

            // The large chest costs 60 HC; it is opened at once, and its purchase counts against its weekly stock.
            Assert.Equal(2050 - 60, Game.currentGameState.playerProfileDB.player.currency.hardCurrency);
            Assert.Equal(1, Game.currentGameState.listChestsBought.Find(c => c.chestID == "ID_CHEST_BANK_LARGE").numberOfTimeThisChestBought);
        }

        [Fact]
        public void The_days_reward_is_credited_once_a_day()
        {
            string folder = BootTests.NewFolder();
            BootTests.Boot(folder, TextWriter.Null);
            BootTests.Enter("/createprofile#submit", "/home/sponsors", "press SponsorsAppFlowView.OnNextState", "press SponsorsAppFlowView.OnNextState",
                "press SponsorsAppFlowView.OnNextState", "/home/sponsors", "press SponsorsAppFlowView.OnNextState");
            BootTests.Boot(folder, TextWriter.Null);

            // The first day of the DailyRewards bundle gives 100 SC, once.
            Assert.Equal(1000 + 100, Game.currentGameState.playerProfileDB.player.currency.softCurrency);
        }

        [Fact]
        public void The_world_maps_ad_gives_its_HC_once_a_week()
        {
            string folder = BootTests.NewFolder();
            BootTests.Boot(folder, TextWriter.Null);
            // The ad consent popup's answer, then the ad popup's video (its watch button, whose animation ends by launching it), twice in the week.
            BootTests.Enter("/createprofile#submit", "press IronSourceManager.OnSubmitConsentPopup true", "/home/adWorldMap", "press AdWorldMapFlowView.OnClickWatchVideo", "press AdWorldMapFlowView.LaunchVideo");
            Engine.Run(5, 1f / 30f);
            BootTests.Enter("/home/adWorldMap", "press AdWorldMapFlowView.OnClickWatchVideo", "press AdWorldMapFlowView.LaunchVideo");
            Engine.Run(5, 1f / 30f);
            BootTests.Boot(folder, TextWriter.Null);

            // 3 HC at the player's rank, in the AdRewardedVideo bundle.
            Assert.Equal(50 + 3, Game.currentGameState.playerProfileDB.player.currency.hardCurrency);
        }

        [Fact]
        public void Leaving_the_game_schedules_the_local_pushes_and_coming_back_clears_them()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
            BootTests.Enter("/createprofile#submit");

            Engine.PauseApplication(true);
            Assert.NotEmpty(Game.currentGameState.notificationIds);
            Engine.PauseApplication(false);
            Assert.Empty(Game.currentGameState.notificationIds);
        }

        [Fact]
        public void A_won_match_advances_the_achievements_and_reports_them_to_the_social_platform()
        {
            string folder = BootTests.NewFolder();
            BootTests.Boot(folder, TextWriter.Null);
            // The tutorial's first match, won by its script.
            BootTests.Enter("/createprofile#submit", "$#complete", "/home/tournament/show/STRANDVIK_CLUB");
            Engine.Run(300, 0.5f);
            IAchievement[] reported = null;
            Social.LoadAchievements(achievements => reported = achievements);
            BootTests.Boot(folder, TextWriter.Null);

            // One of the five won matches of the first achievement, saved and reported in percent.
            Assert.Equal(0.2f, Game.currentGameState.achievementData.Find(a => a.achievementId == "ID_ACHIEVEMENT_WIN_MATCHES_1").achievementProgress);
            Assert.Equal(20, System.Array.Find(reported, a => a.id == "achievement_win_matches_1").percentCompleted);
        }

        [Fact]
        public void A_running_event_opens_its_popup_from_the_world_map()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
            BootTests.Enter("/createprofile#submit", "press InGameEventsWorldMapButton.OnClick");
            Engine.Run(10, 1f / 30f);
            string screen = BootTests.Enter("screen");

            // The InGameEventsConfiguration bundle's event runs from 2026 for ten years; its sprite bundle is downloaded and kept.
            Assert.Contains("InGameEventView(Clone)/m_HeaderText1: The Clay Cup", screen);
            Assert.Equal(100, Game.currentGameState.playerProfileDB.player.currency.inGameEventCurrencies.Find(c => c.currencyEventID == "ID_EVENT_CURRENCY_CLAY").amount);
            Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "SaveBundles", "event_clay_cup")));
        }

        [Fact]
        public void The_rating_popup_comes_when_its_conditions_are_met_and_not_after_never_ask_again()
        {
            string folder = BootTests.NewFolder();
            BootTests.Boot(folder, TextWriter.Null);
            BootTests.Enter("/createprofile#submit");
            // As ten official matches won in two tournaments and an hour of play would leave the save (the AppRating bundle's minimums).
            for (int t = 0; t < 2; t++)
            {
                DataModel.TournamentCalendarSave tournament = new DataModel.TournamentCalendarSave { seasonNumber = 1, tournamentDefinitionId = "STRANDVIK_CLUB" };
                for (int i = 0; i < 5; i++)
                {
                    tournament.playerTournamentMatchs.Add(new DataModel.TournamentMatchCalendarSave { npc = Game.currentGameState.playerProfileDB.npcs[i].id, playerWon = true });
                }
                Game.currentGameState.calendarTournaments.Add(tournament);
            }
            Game.currentGameState.appStatistics.totalUpTime = 3600;
            Game.SaveGameState();

            BootTests.Boot(folder, TextWriter.Null);
            Assert.Contains("RatingPopupPreRating/Question: Enjoying your career? Rate the game!", BootTests.Enter("screen"));
            // Five stars, OK, then never ask again.
            BootTests.Enter("press RatingPopupManager.SetSelectedItemIndex 5", "press RatingPopupManager.DismissPreRatingAndShowRatingPopupRedirect",
                "press RatingPopupManager.NeverAskAgain");

            BootTests.Boot(folder, TextWriter.Null);
            Assert.DoesNotContain("RatingPopupPreRating", BootTests.Enter("screen"));
            Assert.True(Game.currentGameState.appRatingPopupStatus.neverAskAgain);
        }

        /// <summary>The lines, handled while the billing stand-in takes payments.</summary>
        static void BuyWithPaymentsAccepted(params string[] lines)
        {
            UnityPurchasing.TestPaymentsAccepted = true;
            try
            {
                BootTests.Enter(lines);
                Engine.Run(5, 1f / 30f);
            }
            finally
            {
                UnityPurchasing.TestPaymentsAccepted = false;
            }
        }
    }
}
