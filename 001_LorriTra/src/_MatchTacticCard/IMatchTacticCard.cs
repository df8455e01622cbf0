using LorriTra._GameConfiguration;
using UnityEngine;

namespace LorriTra._MatchTacticCard
{
    /// <summary>
    /// Resolves tactic card classes and their skin prefabs by string id.
    /// </summary>
    public interface IMatchTacticCard
    {
        /// <summary>
        /// Class lookup by id; compare GetTacticCardClassId, which maps a card id plus a level to a
        /// class id.
        /// </summary>
        DataModel.MatchTacticCardClass GetTacticCardClass(string matchTacticCardClassId);

        /// <returns> the id of the tactic card to use</returns>
        string GetTacticCardClassId(string matchTacticCardId, int level);
        
        /// <summary>
        /// Returns the skin as a Unity GameObject.
        /// </summary>
        GameObject GetTacticCardClassSkin(string matchTacticCardSkinId);
    }
}
