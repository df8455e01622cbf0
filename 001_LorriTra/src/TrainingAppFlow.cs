/*
 * Routes training-screen requests. ParseRequest turns a router request into a RequestMatch, and
 * Match, PrepareDispatch and Dispatch each parse the request again and act on the match type. A
 * URL this flow matches becomes one of four things, chosen by the request hash and post values: a
 * details forward, a select-category action, a speed-up action or the main screen. Any other URL
 * goes to a subflow or gives no match. Up to four first-time-user flows run in parallel; Awake
 * collects them, each parse records which one claims the request, and Dispatch shows that flow and
 * dismisses the rest. Dismiss closes those flows, except the notification popup, and resets the
 * view to the default category.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace LorriTra
{
    public class TrainingAppFlow : SimplePrefabAppFlow<bool, TrainingAppFlowView>
    {

        #region Main
        /// <summary>
        /// Used as the fallback when the URL's category segment fails to parse, and as the category
        /// the view returns to on Dismiss.
        /// </summary>
        [Header("Main Route")]
        [SerializeField]
        private DataModel.TrainingCategory m_DefaultTrainingCategory = DataModel.TrainingCategory.Physical;

        /// <summary>
        /// Only a select-category action writes this, so until one runs it holds the enum's default
        /// value.
        /// </summary>
        private DataModel.TrainingCategory m_CurrentTrainingCategory = default;
        public DataModel.TrainingCategory currentTrainingCategory
        {
            get { return m_CurrentTrainingCategory; }
        }
        #endregion

        #region Parallel Flows
        [Header("Parallel Flows")]
        [SerializeField]
        private FTUEAddTrainingAppFlow m_FTUEAddTrainingAppFlow;
        [SerializeField]
        private FTUECompleteTrainingProgressAppFlow m_FTUECompleteTrainingProgressAppFlow;
        [SerializeField]
        private FTUEGetFirstMatchAppFlow m_FTUEGetFirstMatchAppFlow;

		[SerializeField]
		private NotificationAuthorizationPopupAppFlow m_FTUENotificationAuthorizationPopupAppFlow;

        /// <summary>
        /// Awake fills this with the assigned parallel flows, in the same order ParseRequest checks
        /// them. Unassigned fields are left out.
        /// </summary>
        private List<AppFlow> m_ParallelFlows = new List<AppFlow>();
        #endregion

        #region Select Category
        [Header("Select Category")]
        [Header("Actions")]
        [SerializeField]
        private string m_HashSelectCategoryAction = @"^#selectCategory\((?<trainingCategory>\w+)\)$";
        private Regex m_HashSelectCategoryActionRegex = null;
        private Regex hashSelectCategoryAction
        {
            // The regex is built on first read and cached, so edits to the pattern string after
            // the first parse are not picked up.
            get { return m_HashSelectCategoryActionRegex ?? (m_HashSelectCategoryActionRegex = new Regex(m_HashSelectCategoryAction)); }
        }
        [SerializeField]
        [Tooltip("0: trainingCategory")]
        private string m_DispatchRouteSelectCategory = "/home/training/{0}";
        #endregion

        #region Show Details
        [Header("Show Details")]
        [SerializeField]
        private string m_HashForShowDetailsAction = "#details";
        [SerializeField]
        private string m_PostKeyTrainingTypeIdForShowDetailsAction = "trainingTypeId";

        [Space]
        [SerializeField]
        [Tooltip("0: TrainingCategory, 1: TrainingTypeId")]
        private string m_DispatchRouteForShowDetailsAction = "/home/training/{0}/details/{1}";
        [SerializeField]
        private string m_PostKeyPlayerProfileForShowDetailsDispatchAction = "playerProfile";
        [SerializeField]
        private string m_PostKeyTrainingTypeIdForShowDetailsDispatchAction = "trainingTypeId";
        #endregion

        #region Speed-up
        [Header("Speed up")]
        [SerializeField]
        private string m_HashForSpeedUpAction = "#speedUpTraining";
        [SerializeField]
        private string m_PostKeyTrainingInstanceForSpeedUpAction = "trainingInstance";

        [Space]
        [SerializeField]
        [Tooltip("0: TrainingCategory")]
        private string m_DispatchRouteForSpeedUpActionSuccess = "/home/training/{0}";
        [SerializeField]
        private string m_PostKeyPlayerProfileForSpeedUpDispatchActionSuccess = "playerProfile";
        [SerializeField]
        private string m_PostKeyTrainingTypeIdForSpeedUpDispatchActionSuccess = "trainingTypeId";

        [Space]
        [SerializeField]
        [Tooltip("0: TrainingCategory")]
        private string m_DispatchRouteForSpeedUpActionFailure = "/home/training/{0}";
        [SerializeField]
        private string m_PostKeyPlayerProfileForSpeedUpDispatchActionFailure = "playerProfile";
        [SerializeField]
        private string m_PostKeyTrainingTypeIdForSpeedUpDispatchActionFailure = "trainingTypeId";
        [SerializeField]
        private string m_PostKeyResultForSpeedUpDispatchActionFailure = "result";
        #endregion

        #region Internal
        /// <summary>
        /// Runs before Dispatch for the same request. For the main screen it only loads the profile
        /// and category into a live view and sends the screen event; Show is left to Dispatch.
        /// Subflow matches pass the preparation on, and every other match type prepares nothing.
        /// </summary>
        internal override void PrepareDispatch(_Router.Request request) {
            var match = ParseRequest(request);
            switch (match.type) {
                default:
                case RequestMatch.Type.None:
                    break;
                case RequestMatch.Type.Main:
                    if (EnsureInstanceIsLive()) {
                        m_Instance.SetPlayerProfile(match.mPlayerProfile._source);
                        m_Instance.SetDisplayedCategory(match.trainingCategory);

                        AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.Training);
                    }
                    break;
                case RequestMatch.Type.ForwardToSubflow:
                    match.forwardTo.PrepareDispatch(request);
                    break;
            }
        }

        /// <summary>
        /// First acts on the parsed match, then updates the parallel flows in a separate step. That
        /// second step runs for every match type, None included.
        /// </summary>
        internal override void Dispatch(_Router.Request request) {
            var match = ParseRequest(request);
            switch (match.type) {
                default:
                case RequestMatch.Type.None:
                    // Clears the inherited record of the last forwarded subflow, since nothing
                    // here handled the request.
                    lastForwardedFlow = null;
                    break;
                case RequestMatch.Type.Main:

                    if (EnsureInstanceIsLive()) {
                        m_Instance.Show();
                        m_Instance.SetPlayerProfile(match.mPlayerProfile._source);
                        m_Instance.SetDisplayedCategory(match.trainingCategory);
                    }
                    ForwardToSubflow(null, request);
                    break;

                case RequestMatch.Type.ForwardToSubflow:
                    ForwardToSubflow(match.forwardTo, request);
                    break;
                
                case RequestMatch.Type.ActionSelectCategory:
                    // The category is stored before the dispatch, so currentTrainingCategory
                    // already holds the new value when the new route is handled.
                    m_CurrentTrainingCategory = match.trainingCategory;
                    // Example: Technical with the default route gives "/home/training/Technical".
                    // It is dispatched as a new request, not forwarded.
                    var dispatchSelectCategory = string.Format(m_DispatchRouteSelectCategory, match.trainingCategory);
                    Router.DispatchTo(new _Router.Request(dispatchSelectCategory), true);
                    break;
                    
                case RequestMatch.Type.ForwardToRequest:
                    Router.ForwardTo(match.forwardedRequest);
                    break;
                    
                case RequestMatch.Type.ActionSpeedUpTraining:
                    {
                        // The speed-up runs against the live instance that ParseRequest looked up
                        // in the player's inventory. Its result then picks the success route or
                        // the failure route.
                        var result = match.mPlayerProfile.inventory.SpeedUpTraining(match.mTrainingInstance);
                        // Any reason flag set is treated as failure, and the whole
                        // result is posted so the failure route can show why.
                        if (result.reasons == default(DataModelView.CanSpeedUpTrainingResult.Reason)) {
                            // An empty success route skips navigation, but the speed-up has
                            // already been applied.
                            if (!string.IsNullOrEmpty(m_DispatchRouteForSpeedUpActionSuccess)) {
                                // The speed-up constructor sets only the profile and the instance.
                                // So here trainingCategory is the enum's default value and
                                // trainingTypeId is null.
                                var dispatch = string.Format(m_DispatchRouteForSpeedUpActionSuccess, match.trainingCategory);
                                Router.ForwardTo(new _Router.Request(dispatch)
                                    .SetPost(m_PostKeyPlayerProfileForSpeedUpDispatchActionSuccess, match.mPlayerProfile != null ? match.mPlayerProfile._source : null)
                                    .SetPost(m_PostKeyTrainingTypeIdForSpeedUpDispatchActionSuccess, match.trainingTypeId));
							}
                        } else {
                            // An empty failure route likewise skips navigation.
                            if (!string.IsNullOrEmpty(m_DispatchRouteForSpeedUpActionFailure)) {
                                var dispatch = string.Format(m_DispatchRouteForSpeedUpActionFailure, match.trainingCategory);
                                Router.ForwardTo(new _Router.Request(dispatch)
                                    .SetPost(m_PostKeyPlayerProfileForSpeedUpDispatchActionFailure, match.mPlayerProfile != null ? match.mPlayerProfile._source : null)
                                    .SetPost(m_PostKeyTrainingTypeIdForSpeedUpDispatchActionFailure, match.trainingTypeId)
                                    .SetPost(m_PostKeyResultForSpeedUpDispatchActionFailure, result));
							}
                        }     
                    }
                    break;
                
            }
            // A request with no hash counts as main navigation. The parallel flow that claimed it
            // is dispatched and every other one is dismissed, so with no claim all of them close.
            // A request with a hash leaves the parallel flows alone, except that the notification
            // popup is dispatched when it made the claim.
            var isMainRequest = string.IsNullOrEmpty(request.hash);
            if (isMainRequest) {
                for (var i = 0; i < m_ParallelFlows.Count; ++i) {
                    var flow = m_ParallelFlows[i];
                    if(flow == match.parallelFlow) {
                        flow.Dispatch(request);
                    }
                    else {
                        flow.Dismiss();
                    }
                }
            }
            else if (m_FTUENotificationAuthorizationPopupAppFlow == match.parallelFlow) {
                m_FTUENotificationAuthorizationPopupAppFlow.Dispatch(request);
            }
        }

        /// <summary>
        /// Only a non-None type counts. A request claimed only by a parallel flow, and not by this
        /// flow or its subflows, returns false.
        /// </summary>
        internal override bool Match(_Router.Request request) {
            return ParseRequest(request).type != RequestMatch.Type.None;
        }

        internal override void Dismiss() {
            base.Dismiss();
            for (var i = 0; i < m_ParallelFlows.Count; ++i) {
                var flow = m_ParallelFlows[i];
                // The notification popup stays open past this flow's dismissal; only the other
                // parallel flows close.
                if(flow != m_FTUENotificationAuthorizationPopupAppFlow) {
                    flow.Dismiss();
                }
            }
            // Resets the view to the default category on leaving, when a view instance exists.
            if (m_Instance != null) {
                m_Instance.SetDisplayedCategory(m_DefaultTrainingCategory);
            }
        }
        #endregion

        /// <summary>
        /// Checks the parallel flows first, and the first claim wins, in the order add-training,
        /// complete-progress, first-match, notification popup. That claim is carried on every
        /// RequestMatch returned. For a matched URL the hash then picks the type, in this order:
        /// details (needs a non-empty type id), select category, speed up (needs an instance post),
        /// else the main screen. An unmatched URL goes to a subflow or yields None.
        /// </summary>
        private RequestMatch ParseRequest(_Router.Request request) {
            AppFlow parallelFlow = null;
            // The bare field test uses Unity's object truthiness, so unassigned or destroyed flows
            // are skipped.
            if (m_FTUEAddTrainingAppFlow && m_FTUEAddTrainingAppFlow.Match(request)) {
                parallelFlow = m_FTUEAddTrainingAppFlow;
            } else if (m_FTUECompleteTrainingProgressAppFlow && m_FTUECompleteTrainingProgressAppFlow.Match(request)) {
                parallelFlow = m_FTUECompleteTrainingProgressAppFlow;
            } else if (m_FTUEGetFirstMatchAppFlow && m_FTUEGetFirstMatchAppFlow.Match(request)) {
                parallelFlow = m_FTUEGetFirstMatchAppFlow;
            }
			else if (m_FTUENotificationAuthorizationPopupAppFlow && m_FTUENotificationAuthorizationPopupAppFlow.Match(request)) 
			{
				parallelFlow = m_FTUENotificationAuthorizationPopupAppFlow;
			}

			if (IsURLMatching(request.baseURL, out Match outMatch)) {
                // If the parser rejects the segment, its out value is replaced with
                // m_DefaultTrainingCategory.
                var trainingCategory = m_DefaultTrainingCategory;
                if (outMatch.Groups["trainingCategory"] != null &&
                    !EnumHelper.TryParseTrainingCategoryEnum(outMatch.Groups["trainingCategory"].Value, out trainingCategory)) {
                    trainingCategory = m_DefaultTrainingCategory;
                }

                // Null when there is no game state; otherwise the first player's profile.
                var mPlayerProfile = Game.gameState != null ? Game.gameState.players.firstPlayer : null;
                // A missing post value gives an empty string rather than null.
                var trainingTypeId = request.HasPostValue<string>(m_PostKeyTrainingTypeIdForShowDetailsAction) ?
                    request.GetPost(m_PostKeyTrainingTypeIdForShowDetailsAction, (string)null) :
                    string.Empty;

                // With the default hashes, a details hash without a type id is not a details
                // forward. It falls through the later checks and ends up as the main screen.
                if (request.hash == m_HashForShowDetailsAction && !string.IsNullOrEmpty(trainingTypeId)) {
                    // Example: Physical with type id "t1" gives
                    // "/home/training/Physical/details/t1".
                    var dispatch = string.Format(m_DispatchRouteForShowDetailsAction, trainingCategory, trainingTypeId);
                    return new RequestMatch(new _Router.Request(dispatch)
                        .SetPost(m_PostKeyPlayerProfileForShowDetailsDispatchAction, mPlayerProfile != null ? mPlayerProfile._source : null)
                        .SetPost(m_PostKeyTrainingTypeIdForShowDetailsDispatchAction, trainingTypeId), parallelFlow);
                }

                Match selectCategoryMatch = null;
                // The initial value is only the out target; a select-category match needs a
                // successful parse. This step uses EnumHelper.TryParseEnum, not the
                // training-category parser used for the URL.
                var selectCategory = DataModel.TrainingCategory.Physical;
                if ((selectCategoryMatch = hashSelectCategoryAction.Match(request.hash)).Success &&
                    selectCategoryMatch.Groups["trainingCategory"] != null &&
                    EnumHelper.TryParseEnum(selectCategoryMatch.Groups["trainingCategory"].Value, out selectCategory)) {
                    return new RequestMatch(RequestMatch.Type.ActionSelectCategory, selectCategory, mPlayerProfile, trainingTypeId, parallelFlow);
                }

                DataModel.TrainingInstance trainingInstance = null;
                if (request.hash == m_HashForSpeedUpAction && request.HasPostValue<DataModel.TrainingInstance>(m_PostKeyTrainingInstanceForSpeedUpAction)) {
                    // The assignment doubles as the test: the posted instance is used only if it
                    // converts to true. Its id is then looked up in the player's inventory to get
                    // the live instance.
                    if (trainingInstance = request.GetPost<DataModel.TrainingInstance>(m_PostKeyTrainingInstanceForSpeedUpAction, null)) {
                        var mTrainingInstance = mPlayerProfile.inventory.GetTrainingInstanceById(trainingInstance.trainingInstanceId);
                        return new RequestMatch(RequestMatch.Type.ActionSpeedUpTraining, mPlayerProfile, mTrainingInstance, parallelFlow);
                    }
                }

                // Main is the fallback for any other hash on a matched URL, unknown hashes
                // included.
                return new RequestMatch(RequestMatch.Type.Main, trainingCategory, mPlayerProfile, trainingTypeId, parallelFlow);
            }

            AppFlow flow = null;
            if ((flow = GetSubflowForRequest(request)) != null) {
                return new RequestMatch(flow, parallelFlow);
            }
            // None still carries the parallel flow that claimed the request.
            return new RequestMatch(RequestMatch.Type.None, parallelFlow);
        }

        /// <summary>
        /// The parallel flows are collected once. Dispatch and Dismiss iterate only this list, so a
        /// flow assigned after Awake is skipped by both, though ParseRequest still checks the
        /// fields.
        /// </summary>
        protected override void Awake() {
            base.Awake();
            if (m_FTUEAddTrainingAppFlow) {
                m_ParallelFlows.Add(m_FTUEAddTrainingAppFlow);
            }
            if (m_FTUECompleteTrainingProgressAppFlow) {
                m_ParallelFlows.Add(m_FTUECompleteTrainingProgressAppFlow);
            }
            if (m_FTUEGetFirstMatchAppFlow) {
                m_ParallelFlows.Add(m_FTUEGetFirstMatchAppFlow);
            }
            if (m_FTUENotificationAuthorizationPopupAppFlow) {
                m_ParallelFlows.Add(m_FTUENotificationAuthorizationPopupAppFlow);
            }
        }

        /// <summary>
        /// Holds the result of one parse. The constructor used decides which fields mean anything,
        /// and all other fields keep their default values.
        /// </summary>
        private struct RequestMatch {
            internal enum Type {
                None,
                Main,
                ForwardToSubflow,
                ActionSelectCategory,
                ForwardToRequest,
                ActionSpeedUpTraining,
            }
            internal readonly Type type;
            internal readonly DataModel.TrainingCategory trainingCategory;
            internal readonly AppFlow forwardTo;
            internal readonly DataModelView.PlayerProfile mPlayerProfile;
            internal readonly _Router.Request forwardedRequest;
            internal readonly AppFlow parallelFlow;
            internal readonly DataModelView.TrainingInstance mTrainingInstance;
            /// <summary>
            /// The only field that is not readonly. Only the category-carrying constructor sets it.
            /// </summary>
            internal string trainingTypeId;

            internal RequestMatch(Type type, AppFlow parallelFlow = null) {
                // Zeroing the whole struct first assigns every field, so each constructor sets
                // only the fields its match type uses.
                this = new RequestMatch();
                this.type = type;
                this.parallelFlow = parallelFlow;
            }

            /// <summary>
            /// Used for Main and ActionSelectCategory matches.
            /// </summary>
            internal RequestMatch(Type type, DataModel.TrainingCategory trainingCategory, DataModelView.PlayerProfile mPlayerProfile, string trainingTypeId, AppFlow parallelFlow = null) {
                this = new RequestMatch();
                this.type = type;
                this.trainingCategory = trainingCategory;
                this.mPlayerProfile = mPlayerProfile;
                this.parallelFlow = parallelFlow;
                this.trainingTypeId = trainingTypeId;
            }

            /// <summary>
            /// This constructor always gives a ForwardToSubflow match.
            /// </summary>
            internal RequestMatch(AppFlow forwardTo, AppFlow parallelFlow = null) {
                this = new RequestMatch();
                type = Type.ForwardToSubflow;
                this.forwardTo = forwardTo;
                this.parallelFlow = parallelFlow;
            }
            /// <summary>
            /// This constructor always gives a ForwardToRequest match. It holds the request already
            /// built for Router.ForwardTo.
            /// </summary>
            internal RequestMatch(_Router.Request request, AppFlow parallelFlow = null) {
                this = new RequestMatch();
                type = Type.ForwardToRequest;
                forwardedRequest = request;
                this.parallelFlow = parallelFlow;
            }
            /// <summary>
            /// Used for speed-up matches; it leaves category and type id unset.
            /// </summary>
            internal RequestMatch(Type type, DataModelView.PlayerProfile mPlayerProfile, DataModelView.TrainingInstance mTrainingInstance, AppFlow parallelFlow = null) {
                this = new RequestMatch();
                this.type = type;
                this.mPlayerProfile = mPlayerProfile;
                this.mTrainingInstance = mTrainingInstance;
                this.parallelFlow = parallelFlow;
            }
        }
    }
}
