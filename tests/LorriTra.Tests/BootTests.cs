using System;
using System.IO;
using LorriTra.Start;
using UnityEngine;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>
    /// The start's boot, each from its own fresh persistent data folder, with the live-ops server's files beside the tests.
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

            Assert.Equal(new[] { "/boot", "/createprofile" }, Lines(routes));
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
        public void A_saved_career_boots_to_home()
        {
            string first = NewFolder();
            Boot(first, TextWriter.Null);
            Router.DispatchTo(new _Router.Request("/createprofile#submit"));
            // The next launch has only the save: no PlayerPrefs, whose boot point would take BootApplication's crash path.
            string second = NewFolder();
            Directory.CreateDirectory(Path.Combine(second, "Savegames"));
            foreach (string file in Directory.GetFiles(Path.Combine(first, "Savegames")))
            {
                File.Copy(file, Path.Combine(second, "Savegames", Path.GetFileName(file)));
            }

            StringWriter routes = new StringWriter();
            Boot(second, routes);

            Assert.Equal(new[] { "/boot", "/home" }, Lines(routes));
        }

        internal static void Boot(string folder, TextWriter routes)
        {
            Engine.Reset();
            Program.Boot(folder, routes);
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
