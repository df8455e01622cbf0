/*
 * Debug-mode switch that can be set or toggled, with listeners added and removed.
 */
using UnityEngine;

namespace LorriTra._DebugMode
{
    public interface IDebugMode
    {
        bool debugModeActive { get; }
        void Toggle(bool status);
        void Toggle();

        void AddListener(DebugModeListener listener);
        void RemoveListener(DebugModeListener listener);
    }
}
