using System.IO;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>The jobs typed on the start's console, through the line handler of Program.Main.</summary>
    [Collection("Engine")]
    public class ConsoleTests
    {
        /// <summary>
        /// Booting the same folder again loads the save written by the submit, so the relaunch
        /// lands on the home screen and keeps the typed last name.
        /// </summary>
        [Fact]
        public void A_career_created_with_a_typed_name_is_saved_and_boots_again_with_it()
        {
            string folder = BootTests.NewFolder();
            BootTests.Boot(folder, TextWriter.Null);
            // The names are typed before the submit, which reads them from the form.
            BootTests.Enter("type Canvas/CreateProfileView(Clone)/m_TextFirstName Ada", "type Canvas/CreateProfileView(Clone)/m_TextLastName Lovelace",
                "/createprofile#submit");
            Assert.Equal("Ada", Game.currentGameState.playerProfileDB.player.personal.firstName);

            StringWriter routes = new StringWriter();
            BootTests.Boot(folder, routes);

            Assert.EndsWith("route: /home", routes.ToString().Trim());
            Assert.Equal("Lovelace", Game.currentGameState.playerProfileDB.player.personal.lastName);
        }
    }
}
