using System.IO;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>The settings and language, cloud saves, social, promo codes and ranking jobs, typed on the start's console.</summary>
    [Collection("Engine")]
    public class SettingsJobsTests
    {
        [Fact]
        public void An_option_changed_is_kept_after_a_relaunch_and_a_change_of_language_changes_a_text()
        {
            string folder = BootTests.NewFolder();
            BootTests.Boot(folder, TextWriter.Null);
            BootTests.Enter("/createprofile#submit", "/home/settings", "press SettingsAppFlowView.ToggleSounds false", "press SettingsAppFlowView.ToggleMPH false",
                "/settings/language", "press ChangeLanguageAppFlowView.OnClickOnLanguage ID_French", "press ChangeLanguageAppFlowView.OnClickSaveChange",
                "press ChangeLanguageAppFlowView.OnFilterAppeared");
            Assert.Contains("Canvas/SettingsView/m_DetailedSpeedText: Vitesse de match normale", BootTests.Enter("screen"));

            BootTests.Boot(folder, TextWriter.Null);

            Assert.False(Game.currentGameState.settings.playerWantSound);
            Assert.False(Game.currentGameState.settings.playerWantMPH);
            Assert.Equal("fr", I18N.GetCurrentLanguage());
        }
    }
}
