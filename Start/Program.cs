using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using LorriTra._Router;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;
using Object = UnityEngine.Object;

namespace LorriTra.Start
{
    /// <summary>
    /// The program's start: it does the engine's part. It loads the Boot scene (its MainMenu follows, see Scenes), runs the
    /// player loop, and handles each line typed on standard input as the user's tap or keyboard would (HandleLine), printing
    /// each route that the router dispatches.
    /// </summary>
    public static class Program
    {
        private const float FrameTime = 1f / 30f;
        private const int MaxBootFrames = 3000;

        /// <summary>
        /// args[0]: the persistent data folder (else UNITY_PERSISTENT_DATA_PATH, else the engine's default). The player loop
        /// runs at the engine's pace while standard input is read; each line is handled at the start of the next frame, one
        /// a frame, and the end of the input ends the program once the line before it was handled, as the app quits.
        /// </summary>
        public static void Main(string[] args)
        {
            Boot(args.Length > 0 ? args[0] : null, Console.Out);
            BlockingCollection<string> lines = new BlockingCollection<string>();
            Thread reader = new Thread(() =>
            {
                string read;
                while ((read = Console.ReadLine()) != null)
                {
                    lines.Add(read);
                }
                lines.CompleteAdding();
            });
            reader.IsBackground = true;
            reader.Start();

            Stopwatch clock = Stopwatch.StartNew();
            for (long frame = 1; !Engine.QuitRequested; frame++)
            {
                string line;
                if (lines.TryTake(out line))
                {
                    HandleLine(line, Console.Out);
                }
                else if (lines.IsCompleted)
                {
                    break;
                }
                Engine.Step(FrameTime);
                StartLiveOpsUpdate();
                TimeSpan wait = TimeSpan.FromSeconds(frame * FrameTime) - clock.Elapsed;
                if (wait > TimeSpan.Zero)
                {
                    Thread.Sleep(wait);
                }
            }
            Engine.QuitApplication();
        }

        /// <summary>
        /// Handles a typed line as the user's tap or keyboard would: a route (/, $ or #), press &lt;Type&gt;.&lt;Method&gt; [argument],
        /// type &lt;object path&gt; &lt;text&gt;, or screen (the path and text of each active UI Text that shows something). What the
        /// line itself prints goes to output.
        /// </summary>
        public static void HandleLine(string line, TextWriter output)
        {
            // A line typed while the game is in the background (it opened a page) is the player back in the game.
            if (Engine.ApplicationPaused)
            {
                Engine.PauseApplication(false);
            }
            line = line.Trim();
            string[] words = line.Split(new[] { ' ' }, 2);
            string rest = words.Length > 1 ? words[1].Trim() : "";
            // As a tap's event handler, an exception is logged and the player loop goes on.
            try
            {
                // A route without a leading / (tournament/show/inProgress) is one word with a / in it.
                if (line.StartsWith("/") || line.StartsWith("$") || line.StartsWith("#") || (words.Length == 1 && line.Contains("/")))
                {
                    Router.DispatchTo(new Request(line));
                }
                else if (words[0] == "press")
                {
                    Press(rest, output);
                }
                else if (words[0] == "type")
                {
                    TypeText(rest, output);
                }
                else if (words[0] == "screen")
                {
                    foreach (Text text in Object.FindObjectsOfType<Text>())
                    {
                        // An empty text shows nothing.
                        if (text.isActiveAndEnabled && text.text.Length > 0)
                        {
                            output.WriteLine(PathOf(text.transform) + ": " + text.text);
                        }
                    }
                }
                else if (line.Length > 0)
                {
                    output.WriteLine("unknown line: " + line + " (a route, press <Type>.<Method> [argument], type <object path> <text>, or screen)");
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e is TargetInvocationException ? e.InnerException : e);
            }
        }

        /// <summary>
        /// What a button's persistent listener does: calls that public method of the active component of that type enabled
        /// last, or of the one on the object at the path given before the type (press &lt;object path&gt;/&lt;Type&gt;.&lt;Method&gt;).
        /// A handler of a pointer event gets the event that the input module would send: a tap, or the drop of the object at
        /// the path given as argument.
        /// </summary>
        static void Press(string call, TextWriter output)
        {
            System.Text.RegularExpressions.Match parts = System.Text.RegularExpressions.Regex.Match(call, @"^(?:(?<path>.*?)/)?(?<type>[\w.]+)\.(?<method>\w+)(?:\s+(?<argument>.*))?$");
            string typeName = parts.Groups["type"].Value;
            string methodName = parts.Groups["method"].Value;
            string argument = parts.Groups["argument"].Success ? parts.Groups["argument"].Value.Trim() : null;
            System.Type type = FindComponentType(typeName);
            if (type == null)
            {
                output.WriteLine("press: no component type " + typeName);
                return;
            }
            MethodInfo method = Array.Find(type.GetMethods(BindingFlags.Instance | BindingFlags.Public), m => m.Name == methodName && (IsPointerHandler(m)
                || (argument == null ? m.GetParameters().Length == 0 : m.GetParameters().Length == 1 && k_Arguments.Contains(m.GetParameters()[0].ParameterType))));
            if (method == null)
            {
                output.WriteLine("press: " + type.Name + " has no public method " + methodName + (argument == null ? "()" : " taking a string, int, float or bool"));
                return;
            }
            GameObject at = parts.Groups["path"].Success ? GameObject.Find(parts.Groups["path"].Value) : null;
            MonoBehaviour target = parts.Groups["path"].Success ? (at ? at.GetComponent(type) as MonoBehaviour : null) : Engine.LastEnabled(type);
            if (target == null || !target.isActiveAndEnabled)
            {
                output.WriteLine("press: no active " + type.Name + (parts.Groups["path"].Success ? " at " + parts.Groups["path"].Value : ""));
                return;
            }
            object[] arguments = IsPointerHandler(method) ? new object[] { new PointerEventData(EventSystem.current) { pointerDrag = argument == null ? null : GameObject.Find(argument) } }
                : argument == null ? null : new[] { Convert.ChangeType(argument, method.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
            method.Invoke(target, arguments);
        }

        /// <summary>A handler of a pointer event (a tap, a drag or a drop), which the engine's input module calls.</summary>
        static bool IsPointerHandler(MethodInfo method)
        {
            return method.GetParameters().Length == 1 && method.GetParameters()[0].ParameterType == typeof(PointerEventData);
        }

        static readonly System.Type[] k_Arguments = { typeof(string), typeof(int), typeof(float), typeof(bool) };

        /// <summary>The MonoBehaviour type of that name or full name, in the game or the engine.</summary>
        static System.Type FindComponentType(string name)
        {
            foreach (Assembly assembly in new[] { typeof(AppRouter).Assembly, typeof(MonoBehaviour).Assembly })
            {
                foreach (System.Type type in assembly.GetTypes())
                {
                    if ((type.Name == name || type.FullName == name) && typeof(MonoBehaviour).IsAssignableFrom(type))
                    {
                        return type;
                    }
                }
            }
            return null;
        }

        /// <summary>As the keyboard would: sets the text of the InputField on the object at that path and ends its edit.</summary>
        static void TypeText(string pathAndText, TextWriter output)
        {
            string[] words = pathAndText.Split(new[] { ' ' }, 2);
            GameObject go = GameObject.Find(words[0]);
            InputField field = go ? go.GetComponent<InputField>() : null;
            if (field == null || !field.isActiveAndEnabled)
            {
                output.WriteLine("type: no active InputField at " + words[0]);
                return;
            }
            field.text = words.Length > 1 ? words[1] : "";
            field.onEndEdit.Invoke(field.text);
        }

        static string PathOf(Transform t)
        {
            return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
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
            Scenes.Register(AssetBundle.LoadFromFile(Path.Combine(data, "boot", "Boot")), Path.Combine(data, "server", "liveops.example"), new RoutePrinter(routes));
            SceneManager.LoadScene("Boot");

            s_UpdateStarted = false;
            for (int frame = 0; frame < MaxBootFrames && !(Router.isAvailable && Router.history.Exists(r => r.url == "/boot")); frame++)
            {
                Engine.Step(FrameTime);
                StartLiveOpsUpdate();
            }
            Engine.Run(5, FrameTime);
        }

        static bool s_UpdateStarted;

        /// <summary>
        /// In the real MainMenu scene the loading screen's animation event calls StartUpdate once the loading display is
        /// up; here the engine's loop does, on the first frame after the scene was built (during the boot, or later when a
        /// boot popup lets the game start).
        /// </summary>
        static void StartLiveOpsUpdate()
        {
            if (!s_UpdateStarted && Scenes.liveOps != null && Time.frameCount > Scenes.mainMenuFrame)
            {
                s_UpdateStarted = true;
                Scenes.liveOps.StartUpdate();
            }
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
