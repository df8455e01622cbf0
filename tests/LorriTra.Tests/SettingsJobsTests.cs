/*
 * Drives the game through typed console commands after a boot on a scratch folder, then checks
 * saved state, the screen dump or captured console output. Each test makes its own folder with
 * BootTests.NewFolder, boots into it, and sends routes, "press" and "type" commands through
 * BootTests.Enter, whose returned text carries what the commands print. Booting again on the same
 * folder is how a test checks what the previous session left behind. Tests that use the server
 * wrap themselves in a FreshServer, which points the boots at a private copy of the shipped web
 * root through an environment variable until disposed. The Engine collection keeps xUnit from
 * running these tests in parallel with each other.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>The settings and language, cloud saves, social, promo codes and ranking jobs, typed on the start's console.</summary>
    [Collection("Engine")]
    public class SettingsJobsTests
    {
        /// <summary>
        /// Sound and the MPH option are switched off and the language set to French in one session.
        /// The screen is read in French before any relaunch, and the second boot on the same folder
        /// must bring back both switches and the language.
        /// </summary>
        [Fact]
        public void An_option_changed_is_kept_after_a_relaunch_and_a_change_of_language_changes_a_text()
        {
            string folder = BootTests.NewFolder();
            BootTests.Boot(folder, TextWriter.Null);
            // The language presses follow the view's flow in order: pick ID_French, save the
            // change, then the filter's appearance, after which the settings text is read.
            BootTests.Enter("/createprofile#submit", "/home/settings", "press SettingsAppFlowView.ToggleSounds false", "press SettingsAppFlowView.ToggleMPH false",
                "/home/settings/language", "press ChangeLanguageAppFlowView.OnClickOnLanguage ID_French", "press ChangeLanguageAppFlowView.OnClickSaveChange",
                "press ChangeLanguageAppFlowView.OnFilterAppeared");
            // The detailed speed text is already French here, in the same session as the change.
            Assert.Contains("Canvas/SettingsView/m_DetailedSpeedText: Vitesse de match normale", BootTests.Enter("screen"));

            // Same folder, so this boot starts from what the first session saved; TextWriter.Null
            // drops the route lines this boot would log.
            BootTests.Boot(folder, TextWriter.Null);

            Assert.False(Game.currentGameState.settings.playerWantSound);
            Assert.False(Game.currentGameState.settings.playerWantMPH);
            // I18N reports the language code, not the ID_French id pressed on the button.
            Assert.Equal("fr", I18N.GetCurrentLanguage());
        }

        /// <summary>
        /// An unknown code shows an error and leaves soft currency unchanged. The known code then
        /// adds 500 soft and 20 hard currency, measured from amounts read after the second boot.
        /// </summary>
        [Fact]
        public void A_known_code_credits_its_reward_and_an_unknown_one_credits_nothing()
        {
            using (new FreshServer())
            {
                string folder = BootTests.NewFolder();
                BootTests.Boot(folder, TextWriter.Null);
                BootTests.Enter("/createprofile#submit");
                // The code area shows to the server's segment, which the save holds from the next start on.
                BootTests.Boot(folder, TextWriter.Null);
                // The profile and baselines are read after the reboot, so every later check uses
                // the session that holds the segment.
                DataModelView.PlayerProfile player = Game.gameState.players.firstPlayer;
                int softCurrency = player.inventory.softCurrency;
                int hardCurrency = player.inventory.hardCurrency;

                // The support panel is opened first, which makes the code field and its use button
                // reachable; NOSUCHCODE is expected to fail.
                BootTests.Enter("/home/settings", "press SettingsAppFlowView.DisplayCustomerSupport", "type Canvas/SettingsView/m_InputField NOSUCHCODE",
                    "press SettingsAppFlowView.OnClickUseCode", "screen");
                Assert.Contains("Canvas/CodeContentPopupView/m_ErrorMessage: This code is not valid.", BootTests.Enter("screen"));
                // The error popup is closed with the same two presses the code popup flow uses,
                // before the next code is typed.
                BootTests.Enter("press CodeContentPopupFlowView.OnClick", "press CodeContentPopupFlowView.SendRouteToNewPopup");
                Assert.Equal(softCurrency, player.inventory.softCurrency);

                // Two close sequences follow the valid code, against one after the error, before
                // the rewards are counted.
                BootTests.Enter("type Canvas/SettingsView/m_InputField TENNIS100", "press SettingsAppFlowView.OnClickUseCode", "screen",
                    "press CodeContentPopupFlowView.OnClick", "press CodeContentPopupFlowView.SendRouteToNewPopup",
                    "press CodeContentPopupFlowView.OnClick", "press CodeContentPopupFlowView.SendRouteToNewPopup");

                // The rewards expected from TENNIS100 are 500 soft and 20 hard currency on top of
                // the baselines.
                Assert.Equal(softCurrency + 500, player.inventory.softCurrency);
                Assert.Equal(hardCurrency + 20, player.inventory.hardCurrency);
            }
        }

        /// <summary>
        /// The staff gift is marked as part of a campaign in the loaded configuration before the
        /// profile exists. Its use is then recorded directly, and hiring the tennis coach must cost
        /// 20 % less.
        /// </summary>
        [Fact]
        public void A_discount_code_of_a_gift_in_a_campaign_lowers_the_staff_hire_cost()
        {
            // No FreshServer here: the gift's use goes straight to the manager, not through a
            // typed code.
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
            // The CommunityGifts bundle's staff gift, run as a campaign: its history is kept under its id and the campaign's.
            Array.Find(GameConfiguration.communityGiftObject.definitions, gift => gift.communityGiftId == "ID_GIFT_CODE_STAFF").giftCampaignId = "SPRING";
            BootTests.Enter("/createprofile#submit");
            // What STAFFGIFT's DISCOUNT_STAFF_ALL reward does: 20 % off for 24 hours.
            CommunityGiftManager.Instance.CommunityGiftHasBeenUsed("ID_GIFT_CODE_STAFF", 24 * 3600, 20);
            DataModelView.PlayerProfile player = Game.gameState.players.firstPlayer;
            // With 20 % off, the 500 SC coach costs 400, so a new career's 1000 SC, as the assert
            // takes it, leaves 600.
            player.inventory.HireStaff(DataModelView.StaffClass.GetById("ID_STAFF_TENNIS_COACH_1"));

            // The coach's 500 SC, less 20 %.
            Assert.Equal(1000 - 400, player.inventory.softCurrency);
        }

        /// <summary>
        /// A career named Ada uploads its save. A second career in a new folder downloads and
        /// applies it, and after that folder reboots its first name must be Ada. Both careers share
        /// the same FreshServer copy.
        /// </summary>
        [Fact]
        public void A_save_uploaded_from_one_folder_is_downloaded_and_applied_in_a_fresh_one()
        {
            using (new FreshServer())
            {
                BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
                // The name is typed before submitting so the uploaded save can be told apart from
                // the downloading career's own profile.
                BootTests.Enter("type Canvas/CreateProfileView(Clone)/m_TextFirstName Ada", "/createprofile#submit", "/home/settings/sendsave",
                    "press SendSaveAppFlowView.OnClickButtonSendSave", "press SendSaveAppFlowView.StartUploading");

                string folder = BootTests.NewFolder();
                BootTests.Boot(folder, TextWriter.Null);
                // The download button, its flow-ready callback and the apply popup are pressed in
                // that order.
                BootTests.Enter("/createprofile#submit", "/home/settings/downloadsave", "press DownloadSaveFromDorrobexAppFlowView.OnClickButtonDownloadSave",
                    "press DownloadSaveFromDorrobexAppFlowView.OnDownloadFlowReady", "press ApplySavePopup.OnClickButtonApplySave");
                // The reboot checks that the applied save was written to this folder and is loaded
                // from it.
                BootTests.Boot(folder, TextWriter.Null);

                Assert.Equal("Ada", Game.currentGameState.playerProfileDB.player.personal.firstName);
            }
        }

        /// <summary>
        /// The settings login goes through the consent popup and adds 20 hard currency, marking the
        /// reward as collected. Sharing the career image then logs a share line and writes
        /// career_share.png into the boot folder.
        /// </summary>
        [Fact]
        public void A_Facebook_login_credits_the_first_login_reward_and_a_share_hands_over_the_image()
        {
            string folder = BootTests.NewFolder();
            BootTests.Boot(folder, TextWriter.Null);
            BootTests.Enter("/createprofile#submit");
            // As the world map marks the tutorial completed: from then on the consent popup's save goes through the save feedback, whose end it waits for.
            Game.currentGameState.appStatistics.ftue.performedActions |= DataModel.AppStatistics.FTUE.FTUEType.FTUECompleted;
            DataModelView.PlayerProfile player = Game.gameState.players.firstPlayer;
            int hardCurrency = player.inventory.hardCurrency;

            string settings = BootTests.Enter("/home/settings", "screen", "press SocialFacebookLogin.OnFacebookLoginRequestedFromSettingsGameOption",
                "press GDPRPopupAppFlowView.OnLoginClick", "screen");
            Assert.Contains("Canvas/SettingsView/FacebookLogin/m_CurrencyReward: +20", settings);
            Assert.Equal(hardCurrency + 20, player.inventory.hardCurrency);
            Assert.True(Game.currentGameState.socialInfo.firstLoginHcRewardCollected);

            // Console output is captured around the share because its line goes to stdout. It is
            // restored in finally, so a failing command cannot leave later tests writing into this
            // buffer.
            StringWriter log = new StringWriter();
            TextWriter stdout = Console.Out;
            Console.SetOut(log);
            try
            {
                BootTests.Enter("/home/shareImage#ultimate", "press ShareImageInterviewPlayerManager.OnClickShareImage", "press ShareImageInterviewPlayerManager.EndOfAnimationCoverMagazine");
                // Twenty frames of 1/30 s, about two thirds of a second, run after the presses
                // before the log is read.
                Engine.Run(20, 1f / 30f);
            }
            finally
            {
                Console.SetOut(stdout);
            }
            // The image path is built from the boot folder, so the log check and the file check
            // refer to the same file.
            string image = Path.Combine(folder, "career_share.png");
            Assert.Contains("NativeShare> would share " + image, log.ToString());
            Assert.True(File.Exists(image));
        }

        /// <summary>
        /// The rank read from the profile decides which list row to check. Ranks start at 1 and
        /// rows at item_0, so rank 37 is expected on item_36 with that rank and the name Ada.
        /// </summary>
        [Fact]
        public void The_ranking_screen_shows_the_players_place()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
            // The rows are read only after the view's show-complete press.
            BootTests.Enter("type Canvas/CreateProfileView(Clone)/m_TextFirstName Ada", "/createprofile#submit", "/home/ranking", "press RankingAppFlowView.OnShowComplete");
            int rank = Game.gameState.players.firstPlayer.gameplay.rank;

            string row = "Canvas/RankingView/RankingList/Content/item_" + (rank - 1);
            string screen = BootTests.Enter("screen");
            Assert.Contains(row + "/m_Rank: " + rank, screen);
            Assert.Contains(row + "/m_PlayerName: Ada", screen);
        }

        /// <summary>
        /// A career is saved, and its next boot keeps a backup. The save file is then overwritten,
        /// and the third boot must show the backup screen with Ada's name and log its route exactly
        /// once.
        /// </summary>
        [Fact]
        public void After_a_start_that_restored_a_backup_the_home_shows_the_restored_career_once()
        {
            string folder = BootTests.NewFolder();
            BootTests.Boot(folder, TextWriter.Null);
            BootTests.Enter("type Canvas/CreateProfileView(Clone)/m_TextFirstName Ada", "/createprofile#submit");
            // The next start keeps the save's backup; then the save is broken by hand.
            BootTests.Boot(folder, TextWriter.Null);
            // The save is at Savegames/<savegame id>.save in the folder; "broken" only replaces
            // its content.
            File.WriteAllText(Path.Combine(folder, "Savegames", Tennis.BootGame.savegameId + ".save"), "broken");

            // Only this boot's routes are captured; the earlier boots logged to TextWriter.Null.
            StringWriter routes = new StringWriter();
            BootTests.Boot(folder, routes);
            // The dump is taken while the backup view is up. Going to /home after the exit must
            // not bring that screen back, which the single route line checks.
            string screen = BootTests.Enter("screen", "press BackupSaveRestoredAppFlowView.Exit", "/home");

            Assert.Contains("Canvas/BackupSaveRestoredView/m_PlayerDisplay/m_Name: Ada", screen);
            Assert.Single(routes.ToString().Split(Environment.NewLine), line => line == "route: /home/backupSaveRestored");
        }

        /// <summary>
        /// The follow is tried twice, but the 10 hard currency must come only once. The followed
        /// flag and the currency are checked on the saved state after a reboot.
        /// </summary>
        [Fact]
        public void Following_the_page_and_coming_back_credits_the_follow_reward_once()
        {
            string folder = BootTests.NewFolder();
            BootTests.Boot(folder, TextWriter.Null);
            BootTests.Enter("/createprofile#submit");
            int hardCurrency = Game.gameState.players.firstPlayer.inventory.hardCurrency;

            // The page leaves the game; the next line typed is the player back in it.
            BootTests.Enter("/home/FUOIPopup", "press FUOIPopupAppFlowView.OnFollowButtonPressed", "", "/home/FUOIPopup", "press FUOIPopupAppFlowView.OnFollowButtonPressed", "");
            BootTests.Boot(folder, TextWriter.Null);

            Assert.Equal(hardCurrency + 10, Game.gameState.players.firstPlayer.inventory.hardCurrency);
            Assert.True(Game.currentGameState.socialInfo.instagramPopupStatus.instagramFollowed);
        }

        /// <summary>A fresh copy of the web root (the live-ops files and the game's server stand-in) that the boots use until it is disposed.</summary>
        sealed class FreshServer : IDisposable
        {
            /// <summary>
            /// Copies every file under data/server beside the test binaries into a new folder,
            /// keeping the subfolder layout, then sets UNITY_WEB_ROOT to it. Each test that creates
            /// one gets its own copy, so files written during one test are not seen by another.
            /// </summary>
            public FreshServer()
            {
                string shipped = Path.Combine(AppContext.BaseDirectory, "data", "server");
                string root = BootTests.NewFolder();
                foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
                {
                    // GetRelativePath keeps the subpath: shipped/a/b.json becomes root/a/b.json.
                    string copy = Path.Combine(root, Path.GetRelativePath(shipped, file));
                    // CreateDirectory does nothing when the folder already exists, so each file in
                    // the same folder can call it.
                    Directory.CreateDirectory(Path.GetDirectoryName(copy));
                    File.Copy(file, copy);
                }
                // The variable is process-wide; the Engine collection keeps other tests in it from
                // running while it is set.
                Environment.SetEnvironmentVariable("UNITY_WEB_ROOT", root);
            }

            public void Dispose()
            {
                // Null removes the variable from the process; it does not restore any value it had
                // before.
                Environment.SetEnvironmentVariable("UNITY_WEB_ROOT", null);
            }
        }
    }
}
