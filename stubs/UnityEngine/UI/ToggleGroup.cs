// Stand-in for the Unity engine's UnityEngine.UI.ToggleGroup: keeps at most one of its toggles on.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ToggleGroup : UIBehaviour
    {
        /// <summary>Not readonly, so that an instantiated group holds the copies of its toggles, as the engine serializes them.</summary>
        internal List<Toggle> m_Toggles = new List<Toggle>();

        public bool allowSwitchOff { get; set; }

        public IEnumerable<Toggle> ActiveToggles()
        {
            return m_Toggles.FindAll(t => t.isOn);
        }

        internal void TurnOthersOff(Toggle on)
        {
            foreach (Toggle t in m_Toggles.ToArray())
            {
                if (t != on)
                {
                    t.isOn = false;
                }
            }
        }

        internal bool IsOnlyOn(Toggle toggle)
        {
            return m_Toggles.FindAll(t => t.isOn && t != toggle).Count == 0;
        }
    }
}
