/*
 * Backs the MatchTacticCard facade by reading the card class array and the skin asset from
 * GameConfiguration. Class lookups are linear scans that return the first match, and each lookup
 * returns an empty result when the configuration is unavailable.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra._MatchTacticCard
{
    public class MatchTacticCardImpl : IMatchTacticCard
    {
        /// <summary>
        /// Returns null when the configuration or the class array is missing, or when no class has
        /// that id.
        /// </summary>
        public MatchTacticCardClass GetTacticCardClass(string matchTacticCardClassId)
        {
			if (!GameConfiguration.isAvailable || GameConfiguration.matchTacticCardClasses == null)
            {
                return null;
            }

			for (int i = 0; i < GameConfiguration.matchTacticCardClasses.Length; i++)
			{
				if (GameConfiguration.matchTacticCardClasses[i].matchTacticCardClassId == matchTacticCardClassId)
				{
						return GameConfiguration.matchTacticCardClasses[i];
				}
			}
            return null;
        }

        /// <summary>
        /// Matches on both card id and level. On any miss it returns string.Empty rather than null,
        /// unlike the facade, which returns null when no service is registered.
        /// </summary>
        public string GetTacticCardClassId(string matchTacticCardId, int level)
        {
			if (!GameConfiguration.isAvailable || GameConfiguration.matchTacticCardClasses == null)
            {
                return string.Empty;
            }

			for (int i = 0; i < GameConfiguration.matchTacticCardClasses.Length; i++)
			{
                //matchTacticCardId : id de la tactique dont j’ai besoin pour savoir les autres contextes possibles
				if (GameConfiguration.matchTacticCardClasses[i].matchTacticCardId == matchTacticCardId && GameConfiguration.matchTacticCardClasses[i].level == level)
				{
					return GameConfiguration.matchTacticCardClasses[i].matchTacticCardClassId;// : id class de la tactique
				}
			}
            return string.Empty;
        }

        /// <summary>
        /// The negated asset check uses Unity's object truth test, so a missing or destroyed skin
        /// asset logs a warning and returns null.
        /// </summary>
        public GameObject GetTacticCardClassSkin(string matchTacticCardSkinId)
        {
            if(!GameConfiguration.isAvailable || !GameConfiguration.matchTacticCardSkin)
            {
                Debug.LogWarning("GameConfig is not available");
                return null; 
            }
            return GameConfiguration.matchTacticCardSkin.GetSkin(matchTacticCardSkinId);
        }
    }
}
