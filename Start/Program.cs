using System;
using System.Linq;
using LorriTra._DevTools;
using LorriTra._I18N;
using LorriTra._Router;
using LorriTra._Scheduler;
using LorriTra._Sprites;
using LorriTra._UIUX;
using UnityEngine;

namespace LorriTra.Start
{
    /// <summary>
    /// The program's start: it does the engine's part. It makes the boot object with the
    /// framework's service hosts (in their ScriptOrder order), runs the player loop, and
    /// dispatches each route typed on standard input (the user's taps) through the Router.
    /// </summary>
    public static class Program
    {
        private const float FrameTime = 1f / 30f;

        public static void Main(string[] args)
        {
            GameObject boot = new GameObject("Boot");
            boot.AddComponent<UnitySprites>();
            boot.AddComponent<UnityI18N>();
            boot.AddComponent<UnityUIUX>();
            boot.AddComponent<UnityScheduler>();
            boot.AddComponent<UnityRouter>();
            boot.AddComponent<UnityDevTools>();
            Router.Register(new SceneRouteHandler());
            Engine.Step(FrameTime);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0)
                    continue;

                Router.DispatchTo(new Request(line));
                Engine.Run(3, FrameTime);
                Console.WriteLine("history: " + string.Join(" ", Router.history.Select(r => r.url)));
            }
        }

        /// <summary>
        /// Stands in for the scene's route handler: it takes every route and prints it.
        /// </summary>
        private class SceneRouteHandler : IRouteHandler
        {
            public bool OnURL(Request request)
            {
                Console.WriteLine("handled: " + request.url + " (base " + request.baseURL + ", hash " + request.hash + ")");
                return true;
            }
        }
    }
}
