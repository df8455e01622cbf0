/*
 * Turns a list of debug objects on or off in Awake, based on ShouldBeActive.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra
{
    public class DebugBuildMaster : MonoBehaviour
    {
        [SerializeField]
        private List<GameObject> m_ToActivateIfDebug;

        /// <summary>
        /// Returns false when the game state's hideDebugForever flag is set; otherwise true for
        /// debug builds or test devices, false for any other build.
        /// </summary>
        public static bool ShouldBeActive()
        {
            bool raltaForCurrentTester = false;
            // The flag is read only when a game state exists; without one it counts as not set.
            if (Game.isAvailable && Game.currentGameState)
            {
                raltaForCurrentTester = Game.currentGameState.hideDebugForever;
            }

            if (raltaForCurrentTester) return false;
            if ((!Debug.isDebugBuild) && !PersistentData.Instance.m_IsTestDevice) return false;

            return true;
        }

        private void Awake()
        {
            bool shouldBeActive = ShouldBeActive();

            foreach (var gameObject in m_ToActivateIfDebug)
            {
                // SetActive is called only when the state differs.
                if (gameObject.activeSelf != shouldBeActive)
                {
                    gameObject.SetActive(shouldBeActive);
                }
            }
        }
    }
}
