/*
 * Keeps the navigation history and delivers URLs to registered handlers. DispatchTo and ForwardTo
 * both end in GoTo, which substitutes "$" with the current base URL, lets CheckActions consume
 * hash commands (#back, #deeplinkOr, #lockAt, #unlockTo) that start further navigation, and
 * otherwise records the request under the chosen history mode and offers it to every handler. When
 * no handler accepts a URL it is dropped from history and the configured 404 route is tried. While
 * locked, ordinary URLs and back steps are ignored until an #unlockTo command arrives.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace LorriTra._Router
{
    [Serializable]
    public class RouterImpl : IRouter
    {
        /// <summary>
        /// Commands must be the whole URL. "#back(2)" steps back two entries, "#deeplinkOr(/home)"
        /// goes to the stored deep link or "/home", "#lockAt(/x)" goes to /x and then locks,
        /// "#unlockTo(/x)" unlocks and goes to /x.
        /// </summary>
        private static readonly Regex ActionBackRegex = new Regex(@"^#back\((?<index>\d+)\)$");
        private static readonly Regex DeepLinkOrRegex = new Regex(@"^#deeplinkOr\((?<url>.+)\)$");
        private static readonly Regex LockAtRegex = new Regex(@"^#lockAt\((?<url>.+)\)$");
        private static readonly Regex UnlockToRegex = new Regex(@"^#unlockTo\((?<url>.+)\)$");

        /// <summary>
        /// Splits a URL at its first '#': "/shop#item" gives base "/shop" and hash "#item".
        /// </summary>
        internal static readonly Regex URLRegex = new Regex(@"^(?<base>[^#]+)(?<hash>#.+)?$");
        /// <summary>
        /// Matches a '$' that is not followed by another '$'.
        /// </summary>
        private static readonly Regex CurrentURLReplaceRegex = new Regex(@"\$(?!\$)");

        /// <summary>
        /// Maximum number of history entries; older ones are dropped from the front.
        /// </summary>
        [SerializeField]
        private int m_HistorySize = 20;

        [SerializeField]
        private string[] m_IgnoredDeeplink = new string[0];

        [SerializeField]
        private string m_404Route = string.Empty;

        private enum HistoryMode
        {
            None,       // Don't write history
            Write,      // Write into history
            ReplaceLast // Replace last element
        }

        private List<IRouteHandler> s_RegisteredHandlers = new List<IRouteHandler>();
        private string m_DeepLink = string.Empty;
        private readonly Regex FacebookAuthorizedRegex = new Regex(@"^/authorize");
        private List<Request> m_History = new List<Request>();
        private bool m_Pending_GoTo_writeHistory = true;
        private Request m_Pending_GoTo_URL = null;
        private bool m_IsLocked = false;

        public int HistorySize { get { return m_HistorySize; } set { m_HistorySize = value; } }

        public Regex[] IgnoredDeeplink
        {
            get;
            set;
        }

        #region IRouter Implementation

        void IRouter.Register(IRouteHandler handler, bool callLastRoute)
        {
            // A handler already in the list is ignored, including the replay. With callLastRoute,
            // only the new handler receives the newest history entry.
            if (!s_RegisteredHandlers.Contains(handler))
            {
                s_RegisteredHandlers.Add(handler);

                if (callLastRoute && history.Count > 0)
                {
                    Request lastRequest = history[history.Count - 1];
                    handler.OnURL(lastRequest);
                }
            }
        }

        void IRouter.Unregister(IRouteHandler handler)
        {
            if (s_RegisteredHandlers.Contains(handler))
            {
                s_RegisteredHandlers.Remove(handler);
            }
        }

        public void DispatchTo(Request request, bool recordInHistory = true)
        {
            GoTo(request, recordInHistory ? HistoryMode.Write : HistoryMode.None);
        }

        public void ForwardTo(Request request)
        {
            GoTo(request, HistoryMode.ReplaceLast);
        }

        protected string DeepLink
        {
            get { return m_DeepLink; }
            set
            {
                // validDeepLink is true when value matches an IgnoredDeeplink pattern or starts
                // with "/authorize"; only when neither holds is value stored, so an ignored link
                // leaves the previous deep link in place.
                bool validDeepLink = false;
                if (IgnoredDeeplink != null)
                {
                    foreach (Regex ignoreRegex in IgnoredDeeplink)
                    {
                        Match m = ignoreRegex.Match(value);
                        if (m.Success)
                        {
                            validDeepLink = true;
                            break;
                        }
                    }
                }

                if (!validDeepLink)
                {
                    Match m = FacebookAuthorizedRegex.Match(value);
                    validDeepLink = m.Success;
                }

                if (!validDeepLink)
                {
                    m_DeepLink = value;
                }
            }
        }

        protected bool GoToDeepLinkOnValidDeepLink { get; set; }

        public List<Request> history
        {
            get { return m_History; }
        }

        #endregion

        protected void GoToPrevious(int historyGap)
        {
            if (m_History.Count == 0 || m_IsLocked)
                return;

            // Example: 5 entries and historyGap 2 give historyIndex 2, so entries 4 and 3 are
            // removed and entry 2 is dispatched again. A gap larger than the history clamps to the
            // oldest entry.
            int historyIndex = Mathf.Max(0, m_History.Count - 1 - historyGap);

            for (int i = m_History.Count - 1; i > historyIndex; --i)
            {
                m_History.RemoveAt(i);
            }

            Request lastElement = m_History[historyIndex];
            // HistoryMode.None because the target entry is still in the list.
            GoTo(lastElement, HistoryMode.None);
        }

        protected void GoToDeepLinkOr(string defaultURL)
        {
            if (string.IsNullOrEmpty(DeepLink))
            {
                GoTo(new Request(defaultURL), HistoryMode.Write);
            }
            else
            {
                GoTo(new Request(DeepLink), HistoryMode.Write);
            }
        }

        private void Start()
        {
            // The serialized pattern strings are compiled here; DeepLink filtering uses only the
            // compiled array.
            IgnoredDeeplink = new Regex[m_IgnoredDeeplink.Length];
            for (int i = 0; i < IgnoredDeeplink.Length; i++)
            {
                IgnoredDeeplink[i] = new Regex(m_IgnoredDeeplink[i]);
            }

            // A pending request is dispatched once, then cleared.
            if (m_Pending_GoTo_URL != null)
            {
                GoTo(m_Pending_GoTo_URL, m_Pending_GoTo_writeHistory ? HistoryMode.Write : HistoryMode.None);
                m_Pending_GoTo_URL = null;
            }
        }

        private void GoTo(Request request, HistoryMode historyMode)
        {
            // Example: with newest base URL "/shop", "$#cart" becomes "/shop#cart".
            request.url = ReplaceCurrentURLChar(request.url);

            switch (historyMode)
            {
                // ReplaceLast drops the last entry before the command check, so it is gone even
                // when the request is a command or is blocked by the lock.
                case HistoryMode.ReplaceLast:
                    if (m_History.Count > 0)
                    {
                        m_History.RemoveAt(m_History.Count - 1);
                    }
                    break;
                case HistoryMode.None:
                case HistoryMode.Write:
                default:
                    break;
            }

            // If the option returned true, it's because we pluck until a given element
            if (CheckActions(request) || m_IsLocked)
                return;

            // Reached only for ordinary URLs while unlocked. Write and ReplaceLast append, then
            // trim from the front: with HistorySize 20, a 21st entry removes the oldest.
            switch (historyMode)
            {
                case HistoryMode.Write:
                case HistoryMode.ReplaceLast:
                    m_History.Add(request);
                    while (m_History.Count > HistorySize)
                    {
                        m_History.RemoveAt(0);
                    }
                    break;
                case HistoryMode.None:
                default:
                    break;
            }

            // Sent even in HistoryMode.None, so DispatchTo(request, false) navigates without
            // recording.
            SendURLToHandlers(request);
        }

        private string ReplaceCurrentURLChar(string url)
        {
            // With an empty history each '$' is replaced by an empty string.
            string currentURL = m_History.Count > 0 ? m_History[m_History.Count - 1].baseURL : string.Empty;
            url = CurrentURLReplaceRegex.Replace(url, currentURL);
            return url;
        }

        private void SendURLToHandlers(Request request)
        {
            bool urlToHandleFound = false;

            for (int i = 0; i < s_RegisteredHandlers.Count; i++)
            {
                // OnURL is evaluated before ||, so every handler sees the request even after
                // another has accepted it.
                urlToHandleFound = s_RegisteredHandlers[i].OnURL(request) || urlToHandleFound;
            }

            if (!urlToHandleFound)
            {
                Debug.LogErrorFormat("404 : {0}", request.url);
				// The failed request is removed only if it is still the newest entry, so an
				// unhandled URL does not stay in history.
				if (m_History.Count > 0 && m_History[m_History.Count-1] == request){
					m_History.RemoveAt(m_History.Count-1);
				}
                // Skipping when the URL already is the 404 route stops an unhandled 404 page from
                // redirecting to itself endlessly.
                if (!string.IsNullOrEmpty(m_404Route) && request.url != m_404Route)
                {
                    GoTo(new Request(m_404Route), HistoryMode.Write);
                }
            }
            else
            {
                // Successful routes are logged only in debug builds.
                if (Debug.isDebugBuild)
                    LogManager.DebugLog(string.Format("Route Handled {0}", request.url), "Router", true);
            }
        }

        private bool CheckActions(Request request)
        {
            string url = request.url;

            // Commands are checked in this order and the first match wins; the command URL itself
            // is never written to history.
            Match match = ActionBackRegex.Match(url);
            if (match.Success)
            {
                int index = int.Parse(match.Groups["index"].ToString());
                GoToPrevious(index);
                return true;
            }

            match = DeepLinkOrRegex.Match(url);
            if (match.Success)
            {
                GoToDeepLinkOr(match.Groups["url"].Value);
                return true;
            }

            match = LockAtRegex.Match(url);
            if (match.Success)
            {
                // The target is dispatched before locking, since GoTo drops ordinary URLs once
                // m_IsLocked is set. If already locked, the target is dropped and the lock stays.
                GoTo(new Request(match.Groups["url"].Value), HistoryMode.Write);
                m_IsLocked = true;
                return true;
            }

            match = UnlockToRegex.Match(url);
            if (match.Success)
            {
                // Unlocking first lets the target pass the lock check in GoTo.
                m_IsLocked = false;
                GoTo(new Request(match.Groups["url"].Value), HistoryMode.Write);
                return true;
            }

            return false;
        }
    }
}
