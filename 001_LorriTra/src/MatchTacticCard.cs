/*
 * Static access point to the tactic card lookup service. An IMatchTacticCard implementation
 * registers itself, and the static API forwards each call to it. When nothing is registered, each
 * call logs a warning and returns null, so callers can check isAvailable first to avoid the
 * warning.
 */
using UnityEngine;
using LorriTra.DataModel;
using LorriTra._MatchTacticCard;

namespace LorriTra
{
    public class MatchTacticCard
    {
        /// <summary>
        /// Set only through Register and Unregister, and holds at most one service at a time.
        /// </summary>
        public static IMatchTacticCard instance { get; private set; }
        public static bool isAvailable { get { return instance != null; } }

        #region API

        public static MatchTacticCardClass GetTacticCardClass(string matchTacticCardClassId)
        {
            if (instance != null)
            {
                return instance.GetTacticCardClass(matchTacticCardClassId);
            }
            Debug.LogWarning("Access to unavailable service: MatchTacticCard");
            return null;
        }

        public static string GetTacticCardClassId(string matchTacticCardId, int level)
        {
            if (instance != null)
            {
                return instance.GetTacticCardClassId(matchTacticCardId, level);
            }
            Debug.LogWarning("Access to unavailable service: MatchTacticCard");
            return null;
        }

        public static GameObject GetTacticCardClassSkin(string matchTacticCardSkinId)
        {
            if (instance != null)
            {
                return instance.GetTacticCardClassSkin(matchTacticCardSkinId);
            }
            Debug.LogWarning("Access to unavailable service: MatchTacticCard");
            return null;
        }
        #endregion

        #region Service Internals

        /// <summary>
        /// Replaces any service already registered without checking, so the last one to register
        /// wins.
        /// </summary>
        internal static void Register(IMatchTacticCard value)
        {
            instance = value;
        }

        /// <summary>
        /// Clears the instance only when the passed value is the one currently registered.
        /// </summary>
        internal static void Unregister(IMatchTacticCard value)
        {
            if (ReferenceEquals(instance, value))
            {
                instance = null;
            }
        }

        #endregion
    }
}
