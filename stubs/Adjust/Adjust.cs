// Stand-in for Adjust SDK's com.adjust.sdk.Adjust: attribution and event tracking; nothing is sent, tracked events are logged.
using UnityEngine;

namespace com.adjust.sdk
{
    public static class Adjust
    {
        static AdjustConfig s_Config;

        public static void start(AdjustConfig adjustConfig)
        {
            s_Config = adjustConfig;
            Log("started (" + adjustConfig.Environment + ")");
        }

        /// <summary>Events before start are dropped, as the SDK does.</summary>
        public static void trackEvent(AdjustEvent adjustEvent)
        {
            if (s_Config == null)
            {
                Debug.LogWarning("Adjust> not started: event dropped");
                return;
            }
            Log(adjustEvent.ToString());
        }

        /// <summary>The device id that Adjust's servers give on the first session: none here, as offline.</summary>
        public static string getAdid()
        {
            return null;
        }

        static void Log(string message)
        {
            if (s_Config.LogLevel != AdjustLogLevel.Suppress)
            {
                Debug.Log("Adjust> " + message);
            }
        }
    }
}
