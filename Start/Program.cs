using System;
using System.IO;
using LorriTra._Router;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace LorriTra.Start
{
    /// <summary>
    /// The program's start: it does the engine's part. It loads the Boot scene (its MainMenu follows, see Scenes), runs the
    /// player loop, and dispatches each route typed on standard input, as a tap on a route button would, printing each
    /// route that the router dispatches.
    /// </summary>
    public static class Program
    {
        private const float FrameTime = 1f / 30f;
        private const int MaxBootFrames = 3000;

        /// <summary>args[0]: the persistent data folder (else UNITY_PERSISTENT_DATA_PATH, else the engine's default).</summary>
        public static void Main(string[] args)
        {
            Boot(args.Length > 0 ? args[0] : null, Console.Out);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length > 0)
                {
                    // As a tap's event handler, an exception is logged and the player loop goes on.
                    try
                    {
                        Router.DispatchTo(new Request(line));
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                    }
                    Engine.Run(5, FrameTime);
                }
            }
        }

        /// <summary>
        /// Starts the game from that persistent data folder (null: the engine's), with the live-ops server's files under
        /// data/server beside the program (or UNITY_WEB_ROOT), and runs frames until the router has dispatched /boot.
        /// Each route the router dispatches is written to routes.
        /// </summary>
        public static void Boot(string persistentDataPath, TextWriter routes)
        {
            if (persistentDataPath != null)
            {
                Engine.PersistentDataPath = persistentDataPath;
            }
            string data = Path.Combine(AppContext.BaseDirectory, "data");
            Engine.WebRoot = Environment.GetEnvironmentVariable("UNITY_WEB_ROOT") ?? Path.Combine(data, "server");
            Scenes.Register(AssetBundle.LoadFromFile(Path.Combine(data, "boot", "Boot")), Path.Combine(data, "server"), new RoutePrinter(routes));
            SceneManager.LoadScene("Boot");

            bool updateStarted = false;
            for (int frame = 0; frame < MaxBootFrames && !(Router.isAvailable && Router.history.Exists(r => r.url == "/boot")); frame++)
            {
                Engine.Step(FrameTime);
                // In the real MainMenu scene the loading screen's animation event calls StartUpdate once the loading
                // display is up; here the engine's loop does, on the first frame after the scene was built.
                if (!updateStarted && Scenes.liveOps != null && Time.frameCount > Scenes.mainMenuFrame)
                {
                    updateStarted = true;
                    Scenes.liveOps.StartUpdate();
                }
            }
            Engine.Run(5, FrameTime);
        }

        /// <summary>Prints each route the router dispatches and leaves it to the other handlers.</summary>
        private class RoutePrinter : IRouteHandler
        {
            private readonly TextWriter m_Out;

            public RoutePrinter(TextWriter output)
            {
                m_Out = output;
            }

            public bool OnURL(Request request)
            {
                m_Out.WriteLine("route: " + request.url);
                return false;
            }
        }
    }
}
