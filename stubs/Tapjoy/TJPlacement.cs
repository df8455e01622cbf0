// Stand-in for Tapjoy SDK's Tapjoy.TJPlacement: a place in the game where Tapjoy content (the offerwall) is shown; offline, no content arrives.
using UnityEngine;

namespace Tapjoy
{
    public class TJPlacement
    {
        readonly string m_Name;

        TJPlacement(string name)
        {
            m_Name = name;
        }

        public static TJPlacement CreatePlacement(string placementName)
        {
            return new TJPlacement(placementName);
        }

        /// <summary>No ad network is reached, so the content never becomes ready.</summary>
        public void RequestContent()
        {
            Debug.Log("Tapjoy> content asked for placement " + m_Name + (Tapjoy.IsConnected ? ": none is available offline" : ": not connected"));
        }

        public bool IsContentReady()
        {
            return false;
        }

        /// <summary>Nothing to show, as no content is ever ready.</summary>
        public void ShowContent()
        {
            Debug.LogWarning("Tapjoy> no content to show for placement " + m_Name);
        }
    }
}
