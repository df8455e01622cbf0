/*
 * Router flow that shows the cannot-hire-staff popup. Match, PrepareDispatch and Dispatch each
 * re-parse the request into a RequestMatch, which is ShowScreen only when the base URL matches
 * this flow and None otherwise. PrepareDispatch makes the prefab instance live ahead of time.
 * Dispatch repeats the same check and calls Show only when it succeeds.
 */
using System;
using UnityEngine;

using LorriTra.UI;
using LorriTra._Router;
using LorriTra.DataModel;
using LorriTra.DataModelView;


namespace LorriTra
{
    public class CannotHireStaffAppFlow : SimplePrefabAppFlow<bool, CannotHireStaffAppFlowView>
    {
        #region Request Parsing

        /// <summary>
        /// Result of parsing a request; None means the request is not for this flow.
        /// </summary>
        private struct RequestMatch
        {
            internal enum Type
            {
                None,
                ShowScreen
            }
            internal readonly Type type;

            internal RequestMatch(Type type)
            {
                this.type = type;
            }
        }

        /// <summary>
        /// Only request.baseURL is checked; the rest of the request plays no part in the match.
        /// </summary>
        private RequestMatch ParseRequest(_Router.Request request)
        {
            if (IsURLMatching(request.baseURL))
            {
                return new RequestMatch(RequestMatch.Type.ShowScreen);
            }

            return new RequestMatch(RequestMatch.Type.None);
        }

        #endregion Request Parsing

        #region SimplePrefabAppFlow implementation

        internal override void PrepareDispatch(_Router.Request request)
        {
            var requestMatch = ParseRequest(request);
            switch (requestMatch.type)
            {
                // Requests for other routes fall through with no effect.
                case RequestMatch.Type.None:
                default:
                    break;

                case RequestMatch.Type.ShowScreen:
                    // Makes the instance live before Dispatch runs.
                    if (EnsureInstanceIsLive(true))
                    {
                        // Nothing to pre-process.
                    }
                    break;
            }
        }

        internal override void Dispatch(_Router.Request request)
        {
            var requestMatch = ParseRequest(request);
            switch (requestMatch.type)
            {
                case RequestMatch.Type.None:
                default:
                    break;

                case RequestMatch.Type.ShowScreen:
                    if (EnsureInstanceIsLive(true))
                    {
                        // Show is reached only once the instance is confirmed live, so m_Instance
                        // is not touched when that check fails.
                        m_Instance.Show();
                    }
                    break;
            }
        }

        /// <summary>
        /// A request is claimed exactly when ParseRequest yields ShowScreen.
        /// </summary>
        internal override bool Match(_Router.Request request)
        {
            return ParseRequest(request).type != RequestMatch.Type.None;
        }

        #endregion SimplePrefabAppFlow implementation
    }
}
