/*
 * Remembers the game state's screen name in SaveScreenName and writes it back in
 * RestoreScreenName; both do nothing without a game state.
 */
using UnityEngine;

using LorriTra;

namespace LorriTra {
    public class ScreenNameManager : MonoBehaviour {
        public AppAnalytics.ScreenName previousScreenName;
        public void SaveScreenName () {
            if (LorriTra.Game.gameState == null) {
                return;
            }

            previousScreenName = LorriTra.Game.gameState.screenName;
        }
        public void RestoreScreenName () {
            if (LorriTra.Game.gameState == null) {
                return;
            }

            LorriTra.Game.gameState.screenName = previousScreenName;
        }
    }
}
