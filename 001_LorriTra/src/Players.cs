/*
 * Static entry point for tennis level calculations, forwarding to whichever IPlayers is
 * registered. While none is registered, each call logs a warning and returns 0, and isAvailable
 * reports false.
 */
using LorriTra._Players;
using LorriTra.DataModel;
using LorriTra.Tennis;

namespace LorriTra
{
    public class Players
    {
        public static IPlayers instance { get; private set; }
        public static bool isAvailable { get { return instance != null; } }

        public static float CalculateTennisLevelForCategory(PlayerProfile player, TrainingCategory category, PlayerContext playerContext = null, string[] includedTags = null, string[] excluded = null)
        {
            if (instance != null)
            {
                return instance.CalculateTennisLevelForCategory(player, category, playerContext, includedTags, excluded);
            }
            else
            {
                UnityEngine.Debug.LogWarning("Access to unavailable service: Players");
                return 0;
            }
        }

        public static float CalculateTennisLevel(PlayerProfile player, PlayerContext playerContext = null, string[] includedTags = null, string[] excluded = null)
        {
            if (instance != null)
            {
                return instance.CalculateTennisLevel(player, playerContext, includedTags, excluded);
            }
            else
            {
                UnityEngine.Debug.LogWarning("Access to unavailable service: Players");
                return 0;
            }
        }



        /// <summary>
        /// Replaces any earlier registration.
        /// </summary>
        internal static void Register(IPlayers value)
        {
            instance = value;
        }

        internal static void Unregister(IPlayers value)
        {
            // Clears the service no matter which instance is passed, so later calls fall back to
            // the warning and 0.
            instance = null;
        }
    }
}
