/*
 * Static facade over one active router service: UnityRouter installs its RouterImpl through the
 * internal Register and removes it through Unregister. Public calls forward to that service and do
 * nothing when none is installed, so handlers that register or dispatch before a router exists are
 * simply not recorded.
 */
namespace LorriTra
{
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.Events;

    public class Router
    {
        public static _Router.IRouter instance { get; private set; }
        public static bool isAvailable { get { return !(instance == null); } }

        /// <summary>
        /// Returns null, with a warning, when no router is installed; callers must check for null
        /// before reading Count.
        /// </summary>
        public static List<_Router.Request> history
        {
            get
            {
                if (isAvailable)
                {
                    return instance.history;
                }
                else
                {
                    Debug.LogWarning("Access to unavailable service: ");
                    return null;
                }
            }
        }

        public static void DispatchTo(_Router.Request request, bool recordInHistory = true)
        {
            if (instance != null)
            {
                instance.DispatchTo(request, recordInHistory);
            }
        }

        public static void ForwardTo(_Router.Request request)
        {
            if (instance != null)
            {
                instance.ForwardTo(request);
            }
        }

        public static void Register(_Router.IRouteHandler handler, bool callLastRoute = false)
        {
            if (instance != null)
            {
                instance.Register(handler, callLastRoute);
            }
        }

        public static void Unregister(_Router.IRouteHandler handler)
        {
            if (instance != null)
            {
                instance.Unregister(handler);
            }
        }

        internal static void Register(_Router.IRouter value)
        {
            instance = value;
        }

        internal static void Unregister(_Router.IRouter value)
        {
            // Sets the service to null; afterwards history returns null and every facade call does
            // nothing.
            instance = null;
        }
    }
}
