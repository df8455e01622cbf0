/*
 * Lets a UI event dispatch one of a configured list of routes by index. An index at or past the
 * end of the list, or an empty entry, is ignored.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra
{
    public class RouterDispatcher : MonoBehaviour
    {
        #region Values

        [SerializeField]
        private List<string> m_DispatchRoutes = new List<string>();

        #endregion

        #region Method

        public void RouterDispatchRequest(int dispatchRouteIndex)
        {
            if (dispatchRouteIndex < m_DispatchRoutes.Count && !string.IsNullOrEmpty(m_DispatchRoutes[dispatchRouteIndex]))
            {
                Router.DispatchTo(new _Router.Request(m_DispatchRoutes[dispatchRouteIndex]));
            }
        }

        #endregion
    }
}
