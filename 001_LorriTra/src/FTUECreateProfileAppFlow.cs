/*
 * Routes profile-creation requests during the first-time experience. If the request's base URL
 * matches this flow and there is no current game state, it forwards a new request built from the
 * configured FTUE route. Otherwise it hands the request to whichever subflow claims it.
 * ParseRequest classifies each request into a RequestMatch. PrepareDispatch, Dispatch and Match
 * each call it again, so the decision is recomputed on every call from live game state. Requests
 * that fit neither case are ignored.
 */
using LorriTra._Router;

using UnityEngine;

using Request = LorriTra._Router.Request;


namespace LorriTra
{
    public class FTUECreateProfileAppFlow : SimplePrefabAppFlow<
        bool,
        FTUECreateProfileAppFlowView
    >
    {
        /// <summary>
        /// Route of the request forwarded when this flow's URL matches before any game state
        /// exists; set in the inspector.
        /// </summary>
        [Header("FTUE")]
        [SerializeField]
        private string
            m_DispatchRouteOnFTUE =
                string.Empty;


        internal override void PrepareDispatch
            (Request request)
        {
            // Base preparation runs only for requests this flow would handle, so unrelated
            // requests leave the flow untouched.
            if (Match(request))
            {
                base.PrepareDispatch(request);
            }
        }


        internal override void Dispatch
            (Request request)
        {
            RequestMatch parsed =
                ParseRequest(request);

            switch (parsed.type)
            {
                default:
                case RequestMatch.Type.None:
                    break;

                // FTUE case: the incoming request is dropped and the router gets the configured
                // route instead; base.Dispatch is skipped here.
                case RequestMatch
                    .Type
                    .ForwardToRequest:
                    Router.ForwardTo(
                        request:
                        parsed.requestToForward
                    );
                    break;

                // The flow's own base dispatch runs first, then the same request is passed on to
                // the matched subflow.
                case RequestMatch
                    .Type
                    .ForwardToSubflow:
                    base.  Dispatch(
                        request: request
                    );
                    ForwardToSubflow(
                        subflow: parsed.forwardTo,
                        request: request
                    );
                    break;
            }
        }


        internal override bool Match
            (Request request)
        {
            RequestMatch parsed =
                ParseRequest(request);

            return parsed.type !=
                   RequestMatch.Type.None;
        }


        private RequestMatch ParseRequest
            (Request request)
        {
            // The FTUE check comes before the subflow lookup. With no game state, a matching URL
            // therefore forwards to the FTUE route even if a subflow could take the request.
            if (IsURLMatching(
                url: request.baseURL
            ) &&
                !Game.currentGameState)
            {
                return new RequestMatch(
                    requestToForward:
                    new Request(
                        url: m_DispatchRouteOnFTUE
                    )
                );
            }

            AppFlow to;
            // Assignment inside the condition: `to` takes the lookup result, and the branch runs
            // when that result converts to true.
            if (to = GetSubflowForRequest(
                    request: request
                )
            )
            {
                return new RequestMatch(
                    forwardTo: to
                );
            }

            return new RequestMatch(
                type: RequestMatch.Type.None
            );
        }


        /// <summary>
        /// Result of classifying a request; only the fields that belong to `type` are set, and the
        /// rest stay default.
        /// </summary>
        private struct RequestMatch
        {
            internal enum Type
            {
                None,
                ForwardToSubflow,
                ForwardToRequest,
            }


            internal
            readonly
            Type type;


            internal Request requestToForward;


            internal
            readonly
            AppFlow forwardTo;


            public RequestMatch
                (AppFlow forwardTo)
            {
                // Assigning default first gives every field a value, which a struct constructor
                // requires before it returns; only the members for this case are then overwritten.
                this        = default;

                type        =
                    Type
                        .ForwardToSubflow;

                this.forwardTo    =
                    forwardTo;
            }


            public RequestMatch
                (Request requestToForward)
            {
                this        = default;

                type        =
                    Type
                        .ForwardToRequest;

                this.requestToForward    =
                    requestToForward;
            }


            public RequestMatch
                (Type type)
            {
                this        = default;

                this.type    =
                    type;

                forwardTo    = null;
            }
        }
    }
}
