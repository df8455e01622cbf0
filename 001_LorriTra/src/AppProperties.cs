namespace LorriTra
{
    using UnityEngine;

    /// <summary>
    /// Versions of the running application and of its configuration.
    /// </summary>
    public static class AppProperties
    {
        private static VersionId s_Version;

        /// <summary>
        /// The application version, read from "major.minor.fix.build".
        /// </summary>
        public static VersionId version
        {
            get { return s_Version ?? (s_Version = new VersionId(Application.version)); }
        }

        /// <summary>
        /// The bundle version of the loaded configuration, "0.0.0.0" before one is loaded.
        /// </summary>
        public static string confVersion
        {
            get
            {
                var configurationVersion = GameConfiguration.configurationVersion;
                return configurationVersion != null && configurationVersion.Length > 0 && !string.IsNullOrEmpty(configurationVersion[0].bundleVersion)
                    ? configurationVersion[0].bundleVersion
                    : "0.0.0.0";
            }
        }
    }
}
