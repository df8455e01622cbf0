using System.Collections.Generic;

namespace LorriTra
{
    public partial class AppAnalytics
    {
        /// <summary>
        /// Where an event is sent, as bit flags joined with |. Each name holds the bit of the
        /// AnalyticsPlatform that serves it: the Dorrobex backend is reached through DeltaDNA, the
        /// debug output is the Crashlytics log, and the purchase tracking first done by Tapjoy is
        /// done by Adjust, which takes the same install and purchase events. Dorrobex | Debug |
        /// Facebook is thus the same mask as DorrobexEvent's default.
        /// </summary>
        [System.Flags]
        public enum EventDestination
        {
            Dorrobex = (int)AnalyticsPlatform.DeltaDNAAnalytics,
            Facebook = (int)AnalyticsPlatform.FacebookAnalytics,
            AppsFlyer = (int)AnalyticsPlatform.AppsFlyerAnalytics,
            Debug = (int)AnalyticsPlatform.CrashlyticsAnalytics,
            Tapjoy = (int)AnalyticsPlatform.AdjustAnalytics
        }

        /// <summary>
        /// The services an event goes to. AllButAppsFlyer is every service but AppsFlyer, the same
        /// mask as DorrobexEvent's default; All adds AppsFlyer to it. Adjust is in neither, as it
        /// only takes the events whose callers name it.
        /// </summary>
        public enum AnalyticsTarget
        {
            AllButAppsFlyer = (int)AnalyticsPlatform.DeltaDNAAnalytics | (int)AnalyticsPlatform.FacebookAnalytics | (int)AnalyticsPlatform.CrashlyticsAnalytics,
            All = AllButAppsFlyer | (int)AnalyticsPlatform.AppsFlyerAnalytics,
            AppsFlyer = (int)AnalyticsPlatform.AppsFlyerAnalytics
        }

        /// <summary>
        /// Default is DorrobexEvent's default mask; All adds AppsFlyer to it, as AnalyticsTarget.All.
        /// </summary>
        public enum EventTarget
        {
            Default = (int)AnalyticsTarget.AllButAppsFlyer,
            All = (int)AnalyticsTarget.All
        }

        /// <summary>
        /// Sends the event to the platforms whose bits the destination holds.
        /// </summary>
        public static void DorrobexEvent(EventName eventName, List<EventParam> m_Params, EventDestination destination)
        {
            DorrobexEvent(eventName, m_Params, (int)destination);
        }

        /// <summary>
        /// Sends the event to the platforms whose bits the uint mask of AnalyticsPlatform holds.
        /// </summary>
        public static void DorrobexEvent(EventName eventName, List<EventParam> m_Params, uint analyticsPlatform)
        {
            DorrobexEvent(eventName, m_Params, (int)analyticsPlatform);
        }

        /// <summary>
        /// Sends the event to the platforms whose bits the target holds.
        /// </summary>
        public static void DorrobexEvent(EventName eventName, List<EventParam> m_Params, AnalyticsTarget target)
        {
            DorrobexEvent(eventName, m_Params, (int)target);
        }

        /// <summary>
        /// Sends the event to the platforms whose bits the target holds.
        /// </summary>
        public static void DorrobexEvent(EventName eventName, List<EventParam> m_Params, EventTarget target)
        {
            DorrobexEvent(eventName, m_Params, (int)target);
        }
    }
}
