using System.Text.RegularExpressions;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The App flow for the generic popup.
    /// </summary>
    public class GenericPopupAppFlow : SimplePrefabAppFlow<bool, GenericPopupAppFlowView>
    {
        /// <summary>
        /// One-shot destination for the next "#next" action; PerformNext consumes it and clears it,
        /// so each override is used at most once before falling back to m_DispatchRouteForNext.
        /// </summary>
        LorriTra._Router.Request m_NextRequestOverride;

        [Header("Next")]

        [Header("Actions")]
        [SerializeField]
        string m_HashForNextAction = "#next";

        /// <summary>
        /// Route forwarded to on "#next" when no override has been set.
        /// </summary>
        [SerializeField]
        string m_DispatchRouteForNext = "/home";

        /// <summary>
        /// The parsed request to this app flow.
        /// </summary>
        protected struct RequestMatch
        {
            /// <summary>
            /// None means the request does not belong to this flow; Match relies on that to reject
            /// it.
            /// </summary>
            public enum Type
            {
                None = 0,
                Main,
                Next
            }

            public readonly Type type;

            public RequestMatch(Type type)
            {
                this.type = type;
            }
        }

        /// <summary>
        /// Setting this redirects only the next "#next" action; it is reset to null as soon as it
        /// is used.
        /// </summary>
        internal _Router.Request nextRequestOverride
        {
            get
            {
                return m_NextRequestOverride;
            }

            set
            {
                m_NextRequestOverride = value;
            }
        }

		/// <summary>
		/// The implementation of the initial state of the chained transition.
		/// </summary>
		/// <param name="request">Input request.</param>
		internal override void PrepareDispatch(_Router.Request request)
		{
			// Only a Main request prepares the base transition; a Next request just forwards
			// elsewhere, so nothing is prepared for it.
			RequestMatch parsedRequest = ParseRequest(request);

            switch (parsedRequest.type)
            {
                case RequestMatch.Type.None:
                {
                    break;
                }

                case RequestMatch.Type.Main:
                {
                    base.PrepareDispatch(request);
                    break;
                }

                case RequestMatch.Type.Next:
                {
                    break;
                }

                default:
                {
                    break;
                }
            }
		}

        /// <summary>
        /// The implementation of the chained transition.
        /// </summary>
        /// <param name="request">Input request.</param>
        internal override void Dispatch(_Router.Request request)
        {
            // The request is parsed again here instead of reusing the result from PrepareDispatch,
            // so both must classify a request the same way.
            RequestMatch parsedRequest = this.ParseRequest(request);
            switch (parsedRequest.type)
            {
                case RequestMatch.Type.None:
                {
                    break;
                }

                case RequestMatch.Type.Main:
                {
                    this.PerformMain(request);
                    break;
                }

                case RequestMatch.Type.Next:
                {
                    this.PerformNext(request);
                    break;
                }
                default:
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Checks whether the input request is supported by this FlowView.
        /// </summary>
        /// <returns></returns>
        internal override bool Match(_Router.Request request)
        {
            return this.ParseRequest(request).type != RequestMatch.Type.None;
        }

        /// <summary>
        /// Performs the next.
        /// </summary>
        /// <param name="request">Request.</param>
        protected virtual void PerformNext(_Router.Request request)
        {
            _Router.Request nextRequest = null;

            // The override is cleared before forwarding so that a later "#next" goes back to the
            // default route.
            if (m_NextRequestOverride != null)
            {
                nextRequest = m_NextRequestOverride;
                m_NextRequestOverride = null;
            }
            else
            {
                nextRequest = new _Router.Request(this.m_DispatchRouteForNext);
            }

            Router.ForwardTo(nextRequest);
        }

        /// <summary>
        /// Performs the Main of this flow if the input request is a Main request.
        /// </summary>
        /// <param name="request">Request.</param>
        protected virtual void PerformMain(_Router.Request request)
        {
            base.Dispatch(request);
        }

        private RequestMatch ParseRequest(_Router.Request request)
        {
            Match unusedMatch;

            // Both checks below share this base URL test; a hash alone never matches if the base
            // URL does not.
            bool isMatching = IsURLMatching(request.baseURL, out unusedMatch);

            // The Next one first because it's more specific
            if (IsNextAction(isMatching, request, unusedMatch, this.m_HashForNextAction))
            {
                return new RequestMatch(RequestMatch.Type.Next);
            }
            if (IsMainRequest(isMatching, request, unusedMatch))
            {
                return new RequestMatch(RequestMatch.Type.Main);
            }

            // Did not match the previous cases, so there is nothing to do
            return new RequestMatch(RequestMatch.Type.None);
        }

		/// <summary>
		/// Is the request the next action.
		/// </summary>
		/// <returns><c>true</c>, if the request is the next action, <c>false</c> otherwise.</returns>
		/// <param name="isMatching">Is matching.</param>
		/// <param name="request">Request.</param>
		/// <param name="match">Match.</param>
		/// <param name="hashForNextAction">Hash for the next action.</param>
		protected virtual bool IsNextAction(bool isMatching, _Router.Request request, Match match, string hashForNextAction)
        {
            // The hash must match exactly, so "#next" and "#Next" are different actions.
            return isMatching && request.hash == hashForNextAction;
        }

        /// <summary>
        /// Determines whether this instance is main request the specified isMatching request match.
        /// </summary>
        /// <returns><c>true</c> if this instance is main request the specified isMatching request match; otherwise, <c>false</c>.</returns>
        /// <param name="isMatching">If set to <c>true</c> is matching.</param>
        /// <param name="request">Request.</param>
        /// <param name="match">Match.</param>
        protected virtual bool IsMainRequest(bool isMatching, _Router.Request request, Match match)
        {
            return isMatching;
        }
    }
}
