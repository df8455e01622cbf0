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
        public void A_coin_pack_is_bought_for_its_HC_from_its_confirm_popup_and_refused_without_the_HC()
        {
            string folder = BootTests.NewFolder();
            BootTests.Boot(folder, TextWriter.Null);
            string pack = "press Canvas/BankView/m_BankSCCategory/m_Content/Item: {0}/BankSimpleItem.OnItemPurchaseRequested";
            string popup = BootTests.Enter("/createprofile#submit", "press HeaderActionBar.OpenBank 1", string.Format(pack, 0), "screen");

            // Coins pack 1: 1000 SC for 20 HC, confirmed.
            Assert.Contains("Canvas/BankConfirmBuyPopup/m_PurchasePriceSCHC: 20", popup);
            Assert.Contains("Canvas/BankConfirmBuyPopup/m_Description: 1000 coins.", popup);
            BootTests.Enter("press PurchaseView.ApplyEffectSwitch true");
            // Coins pack 3 costs 100 HC, more than the 30 left: the bank's no-HC popup instead of its confirm popup.
            BootTests.Enter(string.Format(pack, 2));
            Assert.Equal(DataModelView.GenericPopUpAnimationState.DisplayNoHC, GameObject.Find("Canvas/BankNotEnoughPopup").GetComponent<DataModelView.GenericPopUpDisplayView>().value);
            BootTests.Boot(folder, TextWriter.Null);

            Assert.Equal(2000, Game.currentGameState.playerProfileDB.player.currency.softCurrency);
            Assert.Equal(30, Game.currentGameState.playerProfileDB.player.currency.hardCurrency);
        }

        [Fact]
        public void The_starter_special_offer_shows_from_week_2()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
            string week1 = BootTests.Enter("/createprofile#submit", "$#complete", "/home/specialOffer", "screen");
            BootTests.Enter("/home");
            PlayTheFirstWeek();
            BootTests.Enter("/home/specialOffer");

            Assert.Equal(2, Game.currentGameState.currentWeek);
            Assert.DoesNotContain("SpecialOfferView(Clone)/Offers/m_Content/Item: 0", week1);
            string week2 = BootTests.Enter("screen");
            Assert.Contains("SpecialOfferView(Clone)/Offers/m_Content/Item: 0/m_TitleOffer: Special offer starter", week2);
            // The items that the offer gives, each with its amount.
            Assert.Contains("SpecialOfferView(Clone)/Offers/m_Content/Item: 0/Items/m_Content/Item: 0/m_Amount: ", week2);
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
        public void The_ads_unit_videos_skip_a_training_and_give_energy_once_within_their_timers()
        {
            string folder = BootTests.NewFolder();
            BootTests.Boot(folder, TextWriter.Null);
            // A training started (5 energy); its details' video button, then the energy popup's, each twice: the
            // second is within the first video's cooldown. The transition's end launches each video.
            BootTests.Enter("/createprofile#submit", "press IronSourceManager.OnSubmitConsentPopup true", "/home/training/Physical/details/ID_TRAINING_POWER", "$#start", "$#accept");
            // The details show the 10 minutes in the Uiux bundle's format for under an hour: minutes and seconds.
            Assert.Equal("10m 0s", UIUX.TimeSpanToSmartString(System.TimeSpan.FromMinutes(10), DataModel.UIConfiguration.TimeDisplayConfiguration.Context.TimeLeft));
            for (int i = 0; i < 2; i++)
            {
                BootTests.Enter("press TrainingDetailPopupAppFlowView.OnClickSpeedUpAdUnit", "press IronSourceManager.LaunchAdUnitAfterTransition");
            }
            BootTests.Enter("/home/energy");
            for (int i = 0; i < 2; i++)
            {
                BootTests.Enter("press PopupEnergyAppFlowView.OnClickGiveEnergyWithAdUnit", "press IronSourceManager.LaunchAdUnitAfterTransition");
            }
            BootTests.Boot(folder, TextWriter.Null);

            // The AdsUnit bundle: the first training video skips about 300 s of its 600, the first energy video gives 20 (to the 100 cap).
            DataModel.PlayerProfile player = Game.currentGameState.playerProfileDB.player;
            Assert.InRange(player.inventory.inventoryTrainings[0].secondsToReduceTraining, 290, 300);
            Assert.Equal(100, player.gameplay.energy);
            Assert.Equal(1, Game.currentGameState.adsUnitData.nbViewsForDayTraining);
            Assert.Equal(1, Game.currentGameState.adsUnitData.nbViewsForDayEnergy);
        }

        [Fact]
        public void The_post_match_video_after_a_win_from_week_2_credits_the_bonus_it_shows()
        {
            string folder = BootTests.NewFolder();
            // The development build's debug panel wins the matches (AUTO WIN).
            InDevelopmentBuild(() =>
            {
                BootTests.Boot(folder, TextWriter.Null);
                BootTests.Enter("/createprofile#submit", "press IronSourceManager.OnSubmitConsentPopup true", "press IsDebugBuild.OnClickAutoWinMatch", "$#complete");
                PlayTheFirstWeek();
                BootTests.Enter("/home/tournament/show/MINAMISAKI_CLUB", "press WorldMapStartTournamentPopupView.StartTournament");
                BootTests.StartMatch();
                BootTests.Play(300, 0.5f);
                // The match's XP levels the player up: the level-up popup's next goes back to the post match.
                BootTests.Enter("$#next");
            });
            int softCurrency = Game.currentGameState.playerProfileDB.player.currency.softCurrency;
            // The video's button, then the transition's end, which launches the video.
            BootTests.Enter("press RewardedVideoPostMatch.OnClickShowRewardedVideo", "press PostMatchFlowView.EventOnLaunchAfterTransition");
            string bonus = System.Array.Find(BootTests.Enter("screen").Split('\n'), line => line.StartsWith("StadiumCanvas/PostMatchView/Earning/m_SponsorBonusText: +"));
            // Leaving the post match saves.
            BootTests.Enter("$#next");
            BootTests.Boot(folder, TextWriter.Null);

            Assert.Equal(2, Game.currentGameState.currentWeek);
            int credited = Game.currentGameState.playerProfileDB.player.currency.softCurrency - softCurrency;
            Assert.True(credited > 0);
            Assert.Equal("+" + credited, bonus.Substring(bonus.IndexOf('+')).Trim());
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
            BootTests.Play(300, 0.5f);
            IAchievement[] reported = null;
            Social.LoadAchievements(achievements => reported = achievements);
            BootTests.Boot(folder, TextWriter.Null);

            // One of the five won matches of the first achievement, saved and reported in percent.
            Assert.Equal(0.2f, Game.currentGameState.achievementData.Find(a => a.achievementId == "ID_ACHIEVEMENT_WIN_MATCHES_1").achievementProgress);
            Assert.Equal(20, System.Array.Find(reported, a => a.id == "achievement_win_matches_1").percentCompleted);
        }

        [Fact]
        public void A_reputation_icon_shown_full_then_in_part_shows_its_progress()
        {
            Engine.Reset();
            ReputationAchievementDisplay icon = new GameObject("Reputation").AddComponent<ReputationAchievementDisplay>();
            UnityEngine.UI.Image inProgress = new GameObject("InProgress").AddComponent<UnityEngine.UI.Image>();
            Engine.SetField(icon, "m_ImageReputationEmpty", new GameObject("Empty").AddComponent<UnityEngine.UI.Image>());
            Engine.SetField(icon, "m_ImageReputationInProgress", inProgress);
            Engine.SetField(icon, "m_ImageReputationFull", new GameObject("Full").AddComponent<UnityEngine.UI.Image>());

            // As an achievement's reputation icons are set again at each refresh.
            icon.SetReputation(null, null, null, 1f);
            icon.SetReputation(null, null, null, 0.5f);

            Assert.True(inProgress.enabled);
            Assert.Equal(0.5f, inProgress.fillAmount);
        }

        [Fact]
        public void A_training_completed_shows_its_top_banner_and_the_chest_recommendation_badges_the_navigation_bar()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
            // A training started and completed at once with HC, back on the world map.
            BootTests.Enter("/createprofile#submit", "/home/training/Physical/details/ID_TRAINING_POWER", "$#start", "$#accept", "$#speedup", "$#accept", "/home");
            Engine.Run(60, 1f / 30f);
            string banner = BootTests.Enter("screen");
            // After the first match, the home recommends a chest (the Bank bundle's eligibility), a notification of the bank.
            BootTests.Enter("$#complete", "/home/tournament/show/STRANDVIK_CLUB");
            BootTests.Play(300, 0.5f);

            Assert.Contains("Canvas/TopBanners/Banner(Clone)/m_Message: Training complete: Power.", banner);
            Assert.DoesNotContain("BankNotification/Count", banner);
            Assert.Contains("MainMenuView/NavigationBar/BankNotification/Count: 1", BootTests.Enter("$#next", "screen"));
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
        public void The_events_tournament_opened_from_the_debug_panel_is_played_as_an_event_tournament()
        {
            string folder = BootTests.NewFolder();
            // Only the development build's debug panel opens an event's tournament (the world map starts the week's ones); its AUTO
            // WIN wins the match, so that the next round is drawn.
            InDevelopmentBuild(() =>
            {
                BootTests.Boot(folder, TextWriter.Null);
                BootTests.Enter("/createprofile#submit", "$#complete", "press IsDebugBuild.OnClickAutoWinMatch", "press IsDebugBuild.OnTestOpenEventTournament");
            });
            string bracket = BootTests.Enter("screen");
            BootTests.Enter("$#startmatch");
            BootTests.Play(300, 0.5f);
            BootTests.Enter("$#next");
            BootTests.Boot(folder, TextWriter.Null);

            // The Clay Cup's tournament, in the event's slot, its first round played and the next one drawn.
            Assert.Contains("TournamentBracketView/m_HeaderParametersEvent/m_TopText: The Clay Cup", bracket);
            DataModel.Tournament tournament = Tournaments.GetActiveTournament(DataModel.Tournament.TournamentType.EventTournament);
            Assert.Equal("EVENT_TEST", tournament.definition.tournamentDefinitionId);
            Assert.True(tournament.turns[0].matches.TrueForAll(match => match.matchLog && match.matchLog.hasAWinner));
            Assert.Equal(2, tournament.turns.Count);
        }

        [Fact]
        public void The_rating_popup_comes_after_the_first_match_and_not_after_never_ask_again()
        {
            string folder = BootTests.NewFolder();
            BootTests.Boot(folder, TextWriter.Null);
            // A new player has played no match: the world map asks, and the AppRating bundle's rules say no.
            string before = BootTests.Enter("/createprofile#submit", "$#complete", "screen");
            // The tutorial's first match, won by its script, then back to the world map.
            BootTests.Enter("/home/tournament/show/STRANDVIK_CLUB");
            BootTests.Play(300, 0.5f);
            string after = BootTests.Enter("$#next", "screen");
            // Five stars, OK, then never ask again.
            BootTests.Enter("press RatingPopupManager.SetSelectedItemIndex 5", "press RatingPopupManager.DismissPreRatingAndShowRatingPopupRedirect",
                "press RatingPopupManager.NeverAskAgain");

            BootTests.Boot(folder, TextWriter.Null);
            Assert.DoesNotContain("RatingPopupPreRating", before);
            Assert.Contains("RatingPopupPreRating/Question: Enjoying your career? Rate the game!", after);
            Assert.DoesNotContain("RatingPopupPreRating", BootTests.Enter("screen"));
            Assert.True(Game.currentGameState.appRatingPopupStatus.neverAskAgain);
        }

        /// <summary>
        /// From the world map after the tutorial's first step, the week's tournament (the tutorial's first match, the next one
        /// from the world map, the others from the bracket), then the week's end, back to the world map in week 2.
        /// </summary>
        static void PlayTheFirstWeek()
        {
            BootTests.Enter("/home/tournament/show/STRANDVIK_CLUB");
            BootTests.Play(300, 0.5f);
            BootTests.Enter("$#next", "tournament/show/inProgress", "press WorldMapContinueTournamentPopupView.PlayNextMatch");
            BootTests.Play(300, 0.5f);
            for (int match = 0; match < 8 && !Tournaments.GetActiveTournament().isOver; match++)
            {
                BootTests.NextFromThePostMatch();
                BootTests.StartMatch();
                BootTests.Play(300, 0.5f);
            }
            BootTests.Enter("$#next", "$#next", "/endofweek#next", "press CalendarNarrationView.EndNarration");
        }

        /// <summary>The steps, run in a development build (its debug panel shows).</summary>
        internal static void InDevelopmentBuild(System.Action steps)
        {
            System.Environment.SetEnvironmentVariable("UNITY_DEVELOPMENT_BUILD", "1");
            try
            {
                steps();
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("UNITY_DEVELOPMENT_BUILD", null);
            }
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
