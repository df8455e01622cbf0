/*
 * Routes a generic popup that reports an action could not be performed on some instance. Match,
 * PrepareDispatch and Dispatch all run the same ParseRequest, which sorts a router request into a
 * main request carrying an instance, a player profile and a result, a back action, or no match.
 * Dispatch shows the view and hands it the parsed data for a main request, and forwards the back
 * action to another route. The post keys and route strings are serialized so each use can set its
 * own.
 */
using System;
using LorriTra;
using UnityEngine;
using LorriTra.DataModel;
using PlayerProfileView = LorriTra.DataModelView.PlayerProfile;

namespace LorriTra
{
    public class CannotPerformActionForInstancePopupAppFlow<TResult, TInstance, TView> : SimplePrefabAppFlow<bool, TView>
        where TInstance : class
        where TView : CannotPerformActionForInstancePopupAppFlowView<TResult, TInstance>
    {
        [Header("Main Route")]
        [SerializeField] private string m_PostKeyInstanceForMainRequest = "instance";
        [SerializeField] private string m_PostKeyPlayerProfileForMainRequest = "playerProfile";
        [SerializeField] private string m_PostKeyResultForMainRequest = "result";

        [Header("Actions")]
        [Header("Back")]
        [SerializeField] private string m_HashBackAction = "#back";
        /// <summary>
        /// A back action is not handled here; the request is forwarded to this route instead.
        /// </summary>
        [SerializeField] private string m_DispatchRouteForBack = "#back(1)";

        internal override void PrepareDispatch(_Router.Request request)
        {
            RequestMatch requestMatch = ParseRequest(request);
            switch (requestMatch.type)
            {
                case RequestMatch.Type.None: break;
                case RequestMatch.Type.Main:
                    // At prepare time a main request only gets EnsureInstanceIsLive called;
                    // showing and filling the view waits for Dispatch.
                    if (EnsureInstanceIsLive()) { }
                    break;
            }
        }

        internal override void Dispatch(_Router.Request request)
        {
            RequestMatch requestMatch = ParseRequest(request);
            switch (requestMatch.type)
            {
                case RequestMatch.Type.None: break;
                case RequestMatch.Type.Main:
                    if (EnsureInstanceIsLive())
                    {
                        m_Instance.Show();
                        m_Instance.SetData(requestMatch.result, requestMatch.Instance, requestMatch.playerProfile);
                    }
                    break;
                case RequestMatch.Type.ActionBack:
                    Router.ForwardTo(new _Router.Request(m_DispatchRouteForBack));
                    break;
            }
        }

        internal override bool Match(_Router.Request request)
        {
            // The router treats this flow as the handler for any request ParseRequest does not
            // classify as None, so a matching URL without the full post set and without the back
            // hash is not claimed.
            return ParseRequest(request).type != RequestMatch.Type.None;
        }

        private RequestMatch ParseRequest(_Router.Request request)
        {
            TInstance Instance = default(TInstance);
            PlayerProfile playerProfile = null;
            PlayerProfileView playerProfileView = null;
            TResult result = default(TResult);

            // A main request needs the matching URL plus all three post values: the instance, a
            // profile under one key that may be either the view wrapper or the data model, and the
            // result. If any is missing, parsing falls through to the back check.
            if (IsURLMatching(request.baseURL)
            && request.HasPostValue<TInstance>(m_PostKeyInstanceForMainRequest))
            {
                if (request.HasPostValue<PlayerProfileView>(m_PostKeyPlayerProfileForMainRequest)
                        || request.HasPostValue<PlayerProfile>(m_PostKeyPlayerProfileForMainRequest))
                {
                    if (request.HasPostValue<TResult>(m_PostKeyResultForMainRequest))
                    {
                        Instance = request.GetPost<TInstance>(m_PostKeyInstanceForMainRequest, default(TInstance));

                        if (request.HasPostValue<PlayerProfileView>(m_PostKeyPlayerProfileForMainRequest))
                        {
                            playerProfileView = request.GetPost<PlayerProfileView>(m_PostKeyPlayerProfileForMainRequest, null);
                            // A view profile is unwrapped through its _source; if that source is
                            // not a PlayerProfile, the profile passed on is null.
                            playerProfile = playerProfileView._source as PlayerProfile;
                        }
                        else if (request.HasPostValue<PlayerProfile>(m_PostKeyPlayerProfileForMainRequest))
                        {
                            playerProfile = request.GetPost<PlayerProfile>(m_PostKeyPlayerProfileForMainRequest, null);
                        }

                        result = request.GetPost<TResult>(m_PostKeyResultForMainRequest, default(TResult));
                        return new RequestMatch(RequestMatch.Type.Main, result, Instance, playerProfile);
                    }
                }
            }
            // The main check runs first, so a request holding the full post set is treated as main
            // even when its hash equals the back hash.
            if (IsURLMatching(request.baseURL)
            && request.hash == m_HashBackAction)
            {
                return new RequestMatch(RequestMatch.Type.ActionBack);
            }

            return new RequestMatch(RequestMatch.Type.None);
        }

        private struct RequestMatch
        {
            internal readonly Type type;
            internal readonly TInstance Instance;
            internal readonly PlayerProfile playerProfile;
            internal readonly TResult result;

            internal RequestMatch(Type type)
            {
                // Assigning the default struct first gives every readonly field a value before the
                // constructor returns, as the language requires for struct constructors; fields
                // not passed stay default.
                this = new RequestMatch();
                this.type = type;
            }

            internal RequestMatch(Type type, TResult result, TInstance Instance, PlayerProfile playerProfile)
            {
                this = new RequestMatch();
                this.type = type;
                this.Instance = Instance;
                this.result = result;
                this.playerProfile = playerProfile;
            }

            internal enum Type
            {
                None, Main, ActionBack
            }
        }
    }
}
