using static LorriTra.DevTools;
using UnityEngine;
using System;

namespace LorriTra._Simulation
{
    /// <summary>
    /// Not in _Settings. See GameSettings.cs for more information
    /// </summary>
    [System.Serializable]
    public struct DevToolsSettingsMatchSimulation
    {
        /// <summary>
        /// Developer-tool switch for match simulation; when true the player skips cooldowns.
        /// </summary>
        public bool playerIgnoreCooldown;
    }
}
