// Stand-in for Adjust SDK's com.adjust.sdk.AdjustConfig: the settings Adjust.start is given.
using System;

namespace com.adjust.sdk
{
    public class AdjustConfig
    {
        public AdjustConfig(string appToken, AdjustEnvironment environment, bool allowSuppressLogLevel)
        {
            Environment = environment;
            AllowSuppressLogLevel = allowSuppressLogLevel;
            LogLevel = AdjustLogLevel.Verbose;
        }

        internal AdjustEnvironment Environment { get; private set; }

        internal bool AllowSuppressLogLevel { get; private set; }

        internal AdjustLogLevel LogLevel { get; private set; }

        /// <summary>Suppress is only taken when the config was made allowing it.</summary>
        public void setLogLevel(AdjustLogLevel logLevel)
        {
            LogLevel = logLevel == AdjustLogLevel.Suppress && !AllowSuppressLogLevel ? AdjustLogLevel.Verbose : logLevel;
        }

        public void setSendInBackground(bool sendInBackground)
        {
        }

        public void setEventBufferingEnabled(bool eventBufferingEnabled)
        {
        }

        public void setLaunchDeferredDeeplink(bool launchDeferredDeeplink)
        {
        }

        /// <summary>Attribution comes from Adjust's servers, which are not reached here: the delegate is never called.</summary>
        public void setAttributionChangedDelegate(Action<AdjustAttribution> attributionChangedDelegate, string sceneName = "Adjust")
        {
        }
    }
}
