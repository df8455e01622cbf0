/*
 * Routes requests for a training detail popup by parsing each request into a RequestMatch. The
 * match can show the popup (Main), run an action chosen by the URL hash, hand the request to a
 * subflow, or forward a new request to another route. PrepareDispatch, Dispatch and Match each
 * parse the request again, so one parse decides both whether this flow matches and what it does.
 * The category, profile and type id from the last Main request are cached in fields. They fill in
 * when a later request leaves out a profile or type id, and they supply format arguments for
 * action routes. Parallel flows are dispatched when the parse picks them and dismissed otherwise.
 */
namespace LorriTra
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    using TrainingCategory = LorriTra.DataModel.TrainingCategory;

    using SimplePrefabAppFlow = LorriTra.SimplePrefabAppFlow<bool, TrainingDetailPopupAppFlowView>;

    using UnityEngine;
    using UnityEngine.Serialization;

    /// <summary>
    /// The alias fixes the base's generic arguments to bool and TrainingDetailPopupAppFlowView;
    /// m_Instance is the view that receives SetData, Show and OnTrainingStarted.
    /// </summary>
    public class TrainingDetailPopupAppFlow : SimplePrefabAppFlow
    {
        /// <summary>
        /// Set by Main requests in PrepareDispatch and Dispatch. ParseRequest falls back to its
        /// _source when the request's POST data carries no profile.
        /// </summary>
        DataModelView.PlayerProfile m_CurrentPlayerProfile;
        internal DataModelView.PlayerProfile currentPlayerProfile
        {
            get
            {
                return m_CurrentPlayerProfile;
            }
        }

        /// <summary>
        /// Set only in Dispatch's Main branch; PrepareDispatch leaves it unchanged.
        /// </summary>
        DataModelView.TrainingClass m_CurrentTrainingClass;
        internal DataModelView.TrainingClass currentTrainingClass
        {
            get
            {
                return m_CurrentTrainingClass;
            }
        }
        #region Main Route
        /// <summary>
        /// POST key under which a Main request may carry a DataModel.PlayerProfile; it is read by
        /// ExtractPlayerProfileFromPOST before any cached or game-state profile.
        /// </summary>
        [HeaderAttribute("Main Route")]

        [SerializeField]
        [FormerlySerializedAs("m_BaseURLPostKeyPlayerProfile")]
        string m_PostKeyPlayerProfileForMainRequest = "playerProfile";

        /// <summary>
        /// POST key for a string type id; it is consulted only when the URL match yields no
        /// non-empty trainingTypeId group.
        /// </summary>
        [SerializeField]
        [FormerlySerializedAs("m_BaseURLPostKeyTrainingTypeId")]
        string m_PostKeyTrainingTypeIdForMainRequest = "trainingTypeId";
        #endregion

        #region Actions
        #region Up Navigation
        /// <summary>
        /// Hash values are compared with request.hash by exact string equality in ParseRequest, in
        /// this order: up, immediate speed-up, speed-up, start, immediate start. The first hit
        /// wins.
        /// </summary>
        [HeaderAttribute("Actions")]
        [HeaderAttribute("Up Navigation")]
        [SerializeField]
        string m_HashNavigateUpAction = "#up";
        /// <summary>
        /// Formatted with the parsed category as {0}; the default value has no placeholder, so it
        /// yields the same route for every category.
        /// </summary>
        [TooltipAttribute("0: TrainingCategory")]
        [SerializeField]
        string m_DispatchRouteNavigateUp = "/home/trainings";
        #endregion

        #region Immediate Speed Up Training
        /// <summary>
        /// This hash matches only when a training instance exists; with no instance it falls
        /// through to the later hash checks and, failing them, becomes a Main request.
        /// </summary>
        [SpaceAttribute]
        [HeaderAttribute("Immediate Speed Up Training")]
        [SerializeField]
        string m_HashSpeedUpImmediateAction = "#speedupImmediate";
        /// <summary>A format for dispatching the request.</summary>
        /// <remarks>0: TrainingTypeId, 1: trainingCategory</remarks>
        [TooltipAttribute("0: TrainingTypeId, 1: trainingCategory")]
        [SerializeField]
        protected string m_DispatchRouteForSuccessOfImmediateSpeedUpAcceptAction = string.Empty;
        /// <summary>
        /// POST key for the instance's _source; the failure request reuses this key and the profile
        /// key below.
        /// </summary>
        [SerializeField]
        string m_PostKeyInstanceForSuccessOfImmediateSpeedUpAcceptAction = "Instance";
        [SerializeField]
        string m_PostKeyPlayerProfileForSuccessOfImmediateSpeedUpAcceptAction = "playerProfile";
        /// <summary>A format for dispatching the request.</summary>
        /// <remarks>0: TrainingTypeId, 1: trainingCategory</remarks>
        [SpaceAttribute]
        [TooltipAttribute("0: TrainingTypeId, 1: trainingCategory")]
        [SerializeField]
        protected string m_DispatchRouteForFailureOfImmediateSpeedUpAcceptAction = string.Empty;
        /// <summary>
        /// POST key for the CanSpeedUpTrainingResult that is forwarded when the speed-up is
        /// rejected.
        /// </summary>
        [SerializeField]
        string m_PostKeyResultForFailureOfImmediateSpeedUpAcceptAction = "result";
        #endregion

        #region Speed Up Training
        /// <summary>
        /// Unlike the immediate variant, this hash forwards even when no instance exists; the
        /// instance value posted is then null.
        /// </summary>
        [HeaderAttribute("Speed Up Training")]
        [SerializeField]
        string m_HashSpeedUpAction = "#speedup";
        /// <summary>
        /// Example: category Physical formats the default to "/home/training/Physical".
        /// </summary>
        [FormerlySerializedAs("m_ActionCompleteSuccessRoute")][TooltipAttribute("0: TrainingCategory")]
        /// <summary>A format for dispatching the request.</summary>
        /// <remarks>0: TrainingCategory</remarks>
        [SerializeField]
        string m_DispatchRouteForSpeedUpAction = "/home/training/{0}";
        [SerializeField]
        string m_PostKeyTrainingInstanceForSpeedUpAction = "trainingInstance";
        [SerializeField]
        string m_PostKeyPlayerProfileForSpeedUpAction = "playerProfile";
        #endregion

        #region Start Training
        /// <summary>
        /// The start hash matches only when a training class was found and playerConditionsAreMet
        /// is false.
        /// </summary>
        [HeaderAttribute("Start Training")]
        [SerializeField]
        string m_HashStartAction = "#start";
        /// <summary>
        /// Formatted with the parsed category; the resulting request carries the profile and the
        /// class's _source.
        /// </summary>
        [TooltipAttribute("0: TrainingCategory")]
        [SerializeField]
        string m_DispatchRouteForStartAction = "/home/training/{0}";
        [SerializeField]
        string m_PostKeyTrainingClassForStartAction = "trainingClass";
        [SerializeField]
        string m_PostKeyPlayerProfileForStartAction = "playerProfile";
        #endregion

        #region Start immediate Training
        /// <summary>
        /// These routes are formatted when the action runs in Dispatch, not in ParseRequest.
        /// </summary>
        [HeaderAttribute("Start immediate Training")]
        [SerializeField]
        string m_HashStartImmediateAction = "#startImmediate";

        /// <summary>
        /// {0} is the cached m_CurrentTrainingCategory, not the parsed one, and {1} is the parsed
        /// type id. The default ignores {1}.
        /// </summary>
        [SpaceAttribute]
        [SerializeField]
        [TooltipAttribute("0: TrainingCategory, 1: TrainingTypeId")]
        string m_DispatchRouteForStartImmediateActionSuccess = "/home/training/{0}";
        [SerializeField]
        string m_PostKeyTrainingClassForStartImmediateActionSuccess = "trainingClass";
        [SerializeField]
        string m_PostKeyPlayerProfileForStartImmediateActionSuccess = "playerProfile";

        [SpaceAttribute]
        [SerializeField]
        [TooltipAttribute("0: TrainingCategory, 1: TrainingTypeId")]
        string m_DispatchRouteForStartImmediateActionFailure = "/home/training/{0}";

        /// <summary>
        /// Used instead of the plain failure route when the energy cost exceeds inventory energy;
        /// that request carries no POST data.
        /// </summary>
        [SerializeField]
        [TooltipAttribute("0: TrainingCategory, 1: TrainingTypeId")]
        string m_DispatchRouteForStartImmediateActionFailureNoEnergy = "/home/training/{0}";

        [SerializeField]
        string m_PostKeyTrainingClassForStartImmediateActionFailure = "trainingClass";
        [SerializeField]
        string m_PostKeyPlayerProfileForStartImmediateActionFailure = "playerProfile";
        [SerializeField]
        string m_PostKeyResultForStartImmediateActionFailure = "result";

        /// <summary>
        /// The level-up request carries the success request (null if no success route is set) under
        /// the request-override key, next to the earnings, profile and class.
        /// </summary>
        [SpaceAttribute]
        [SerializeField]
        [TooltipAttribute("0: TrainingCategory, 1: TrainingTypeId")]
        string m_DispatchRouteForStartImmediateActionLevelUp = "/home/training/{0}";
        [SerializeField]
        string m_PostKeyTrainingClassForStartImmediateActionLevelUp = "trainingClass";
        [SerializeField]
        string m_PostKeyPlayerProfileForStartImmediateActionLevelUp = "playerProfile";
        [SerializeField]
        string m_PostKeyPlayerEarningsForStartImmediateActionLevelUp = "playerEarnings";
        [SerializeField]
        string m_PostKeyRequestOverrideForStartImmediateActionLevelUp = "requestOverride";
        #endregion
        #endregion

        #region Parallel Flows
        /// <summary>
        /// Optional; when assigned, Awake adds it to m_ParallelFlows.
        /// </summary>
        [HeaderAttribute("Parallel Flows")]
        [SerializeField]
        FTUEAddTrainingDetailsPopupAppFlow
        m_FTUEAddTrainingDetailsPopupAppFlow = null;
        #endregion

        /// <summary>
        /// Defaults used until the first Main request. Immediate start and speed-up routes read
        /// these cached values, not the parsed ones.
        /// </summary>
        TrainingCategory m_CurrentTrainingCategory = TrainingCategory.Physical;
        string m_CurrentTrainingTypeId = string.Empty;
        /// <summary>
        /// Filled only in Awake; Dispatch and Dismiss walk it after their own work.
        /// </summary>
        List<AppFlow> m_ParallelFlows = new List<AppFlow>();

        protected override void Awake()
        {
            base.Awake();
            // Unity's object truthiness makes an unassigned or destroyed reference test false, so
            // only a live flow is added.
            if (m_FTUEAddTrainingDetailsPopupAppFlow)
                m_ParallelFlows.Add(m_FTUEAddTrainingDetailsPopupAppFlow);
        }

        /// <summary>
        /// Caches the Main state and hands data to the view without showing it. Subflows get their
        /// own PrepareDispatch, and the other match types do nothing here.
        /// </summary>
        internal override void PrepareDispatch(_Router.Request request)
        {
            RequestMatch requestMatch = ParseRequest(request);
            switch (requestMatch.type)
            {
                case RequestMatch.Type.Main:
                    m_CurrentTrainingCategory = requestMatch.trainingCategory;
                    m_CurrentPlayerProfile = requestMatch.mPlayerProfile;
                    m_CurrentTrainingTypeId = requestMatch.trainingTypeId;
                    if (EnsureInstanceIsLive(true))
                        m_Instance.SetData(requestMatch.mPlayerProfile, requestMatch.trainingTypeId);
                    break;
                case RequestMatch.Type.ForwardToSubflow:
                    requestMatch.forwardTo.PrepareDispatch(request);
                    break;
            }

        }

        /// <summary>
        /// Carries out the parsed match. Whatever branch runs, the parallel-flow loop at the end
        /// then dispatches or dismisses each parallel flow.
        /// </summary>
        internal override void Dispatch(_Router.Request request)
        {
            RequestMatch requestMatch = ParseRequest(request);
            switch (requestMatch.type)
            {
                case RequestMatch.Type.Main:
                    // With instant training on, the popup is skipped unless the best-level
                    // instance already belongs to the requested class. Example: the requested
                    // class id equals the instance's class id, so the flag clears and the normal
                    // popup path runs.
                    if (PersistentData.Instance.InstantTraining)
                    {
                        bool firstfTraining = true;
                        // Reads the managed player's inventory, not the profile from the parsed
                        // match.
                        DataModelView.PlayerProfile currentPlayer = PlayerHelpers.GetManagedPlayerProfile();
                        DataModelView.PlayerProfile.Inventory inventory = currentPlayer.inventory;
                        DataModelView.TrainingInstance instance = inventory.GetBestLevelTrainingInstance(requestMatch.trainingTypeId);
                        if (requestMatch.mTrainingClass != null && instance != null && instance.trainingClass != null)
                        {
                            DataModelView.TrainingClass trainingClass = requestMatch.mTrainingClass;
                            if (trainingClass.trainingClassId == instance.trainingClass.trainingClassId)
                            {
                                firstfTraining = false;
                            }
                        }
                        if (firstfTraining)
                        {
                            inventory.StartTraining(requestMatch.mTrainingClass, default(System.DateTime), true);
                            // The best-level instance is looked up again after StartTraining, so
                            // the speed-up acts on the inventory's state after the start.
                            inventory.SpeedUpTraining(inventory.GetBestLevelTrainingInstance(requestMatch.trainingTypeId), true);
                            // This break skips caching, showing and DismissSubflows; the
                            // parallel-flow loop after the switch still runs.
                            Router.DispatchTo(new _Router.Request("/home/training/" + requestMatch.trainingCategory), true);
                            break;
                        }
                    }
                    m_CurrentTrainingCategory = requestMatch.trainingCategory;
                    m_CurrentPlayerProfile = requestMatch.mPlayerProfile;
                    m_CurrentTrainingTypeId = requestMatch.trainingTypeId;
                    m_CurrentTrainingClass = requestMatch.mTrainingClass;
                    if (EnsureInstanceIsLive(true))
                    {
                        m_Instance.SetData(requestMatch.mPlayerProfile, requestMatch.trainingTypeId);
                        m_Instance.Show();
                    }
                    // Showing the main popup closes any open subflow.
                    DismissSubflows();
                    break;
                case RequestMatch.Type.ForwardToSubflow:
                    ForwardToSubflow(requestMatch.forwardTo, request);
                    break;
                case RequestMatch.Type.ForwardToRequest:
                    Router.ForwardTo(requestMatch.forwardRequest);
                    break;
                case RequestMatch.Type.ActionStartImmediate:
                    // The result's reasons decide the path: None counts as a successful start, and
                    // anything else takes the failure routes.
                    DataModelView.CanStartTrainingResult result = requestMatch.mPlayerProfile.inventory.StartTraining(requestMatch.mTrainingClass, default(System.DateTime), false);
                    if (result.reasons == DataModelView.CanStartTrainingResult.Reason.None)
                    {
                        if (m_Instance)
                        {
                            m_Instance.OnTrainingStarted(requestMatch.mPlayerProfile, requestMatch.mTrainingClass);
                        }

                        // Stays null when no success route is set; the forward calls below check
                        // for null.
                        _Router.Request nextRequest = null;
                        if (!string.IsNullOrEmpty(m_DispatchRouteForStartImmediateActionSuccess))
                        {
                            string route = string.Format(m_DispatchRouteForStartImmediateActionSuccess, m_CurrentTrainingCategory, requestMatch.trainingTypeId);
                            nextRequest = new _Router.Request(route)
                                .SetPost(m_PostKeyTrainingClassForStartImmediateActionSuccess, requestMatch.mTrainingClass == null ? null : requestMatch.mTrainingClass._source)
                                .SetPost(m_PostKeyPlayerProfileForStartImmediateActionSuccess, requestMatch.mPlayerProfile == null ? null : requestMatch.mPlayerProfile._source);
                        }
                        // The level-up check runs after the start. When a level-up happens and its
                        // route is set, only the level-up request is forwarded, wrapping the
                        // success request. Otherwise the success request is forwarded directly. At
                        // most one forward happens.
                        if (Economics.CanLevelUp(requestMatch.mPlayerProfile._source))
                        {
                            DataModel.PlayerProfile.PlayerEarning earning = Economics.LevelUp(requestMatch.mPlayerProfile._source);
                            if (!string.IsNullOrEmpty(m_DispatchRouteForStartImmediateActionLevelUp))
                            {
                                string route = string.Format(m_DispatchRouteForStartImmediateActionLevelUp, m_CurrentTrainingCategory, requestMatch.trainingTypeId);
                                _Router.Request levelupRequest = new _Router.Request(route)
                                    .SetPost(m_PostKeyPlayerEarningsForStartImmediateActionLevelUp, earning)
                                    .SetPost(m_PostKeyPlayerProfileForStartImmediateActionLevelUp, requestMatch.mPlayerProfile == null ? null : requestMatch.mPlayerProfile._source)
                                    .SetPost(m_PostKeyTrainingClassForStartImmediateActionLevelUp, requestMatch.mTrainingClass == null ? null : requestMatch.mTrainingClass._source)
                                    .SetPost(m_PostKeyRequestOverrideForStartImmediateActionLevelUp, nextRequest);

                                Router.ForwardTo(levelupRequest);
                            }
                            else if (nextRequest != null)
                            {
                                Router.ForwardTo(nextRequest);
                            }
                        }
                        else if (nextRequest != null)
                        {
                            Router.ForwardTo(nextRequest);

                        }
                    }
                    else
                    {
                        // An empty failure route means nothing is forwarded on failure, including
                        // the no-energy case.
                        if (!string.IsNullOrEmpty(m_DispatchRouteForStartImmediateActionFailure))
                        {

                            string route = string.Format(m_DispatchRouteForStartImmediateActionFailure, m_CurrentTrainingCategory, requestMatch.trainingTypeId);
                            // Example: energyCostAmount 10 with energy 6 picks the no-energy
                            // route; with energy 12 the result is posted to the plain failure
                            // route.
                            if (result.energyCostAmount > requestMatch.mPlayerProfile.inventory.energy){
                                route = string.Format(m_DispatchRouteForStartImmediateActionFailureNoEnergy, m_CurrentTrainingCategory, requestMatch.trainingTypeId);
                                Router.ForwardTo(new _Router.Request(route));
                            }else{
                                Router.ForwardTo(new _Router.Request(route)
                                                 .SetPost(m_PostKeyResultForStartImmediateActionFailure, result)
                                                 .SetPost(m_PostKeyTrainingClassForStartImmediateActionFailure, requestMatch.mTrainingClass == null ? null : requestMatch.mTrainingClass._source)
                                                 .SetPost(m_PostKeyPlayerProfileForStartImmediateActionFailure, requestMatch.mPlayerProfile == null ? null : requestMatch.mPlayerProfile));
                            }
                        }
                    }
                    break;

                case RequestMatch.Type.ActionSpeedUpImmediate:
                    // The result's zero Reason value is treated as success; any other value takes
                    // the failure route.
                    DataModelView.CanSpeedUpTrainingResult speedupResult = requestMatch.mPlayerProfile.inventory.SpeedUpTraining(requestMatch.mTrainingInstance, false);
                    string forwardRoute = string.Empty;
                    if (speedupResult.reasons == default(DataModelView.CanSpeedUpTrainingResult.Reason))
                    {

                        // The order differs from the start routes: {0} is the cached
                        // m_CurrentTrainingTypeId and {1} is the parsed category.
                        forwardRoute = string.Format(m_DispatchRouteForSuccessOfImmediateSpeedUpAcceptAction, m_CurrentTrainingTypeId, requestMatch.trainingCategory);
                        Router.ForwardTo(new _Router.Request(forwardRoute)
                                         .SetPost(m_PostKeyInstanceForSuccessOfImmediateSpeedUpAcceptAction, requestMatch.mTrainingInstance == null ? null : requestMatch.mTrainingInstance._source)
                                         .SetPost(m_PostKeyPlayerProfileForSuccessOfImmediateSpeedUpAcceptAction, requestMatch.mPlayerProfile));
                    }
                    else
                    {

                        // The failure request also posts the instance and profile under the
                        // success keys, so both outcomes share those keys.
                        forwardRoute = string.Format(m_DispatchRouteForFailureOfImmediateSpeedUpAcceptAction, m_CurrentTrainingTypeId, requestMatch.trainingCategory);
                        Router.ForwardTo(new _Router.Request(forwardRoute)
                                         .SetPost(m_PostKeyResultForFailureOfImmediateSpeedUpAcceptAction, speedupResult)
                                         .SetPost(m_PostKeyInstanceForSuccessOfImmediateSpeedUpAcceptAction, requestMatch.mTrainingInstance == null ? null : requestMatch.mTrainingInstance._source)
                                         .SetPost(m_PostKeyPlayerProfileForSuccessOfImmediateSpeedUpAcceptAction, requestMatch.mPlayerProfile));
                    }
                    break;
            }
            // Only the parallel flow chosen by ParseRequest is dispatched; every other one is
            // dismissed, and all are dismissed when none matched.
            for (int i = 0; i < m_ParallelFlows.Count; i++)
            {
                if (m_ParallelFlows[i] == requestMatch.parallelFlow)
                    m_ParallelFlows[i].Dispatch(request);
                else
                    m_ParallelFlows[i].Dismiss();
            }
        }

        /// <summary>
        /// Dismissing this flow also dismisses every parallel flow after the base dismissal.
        /// </summary>
        internal override void Dismiss()
        {
            base.Dismiss();
            for (int i = 0; i < m_ParallelFlows.Count; i++)
            {
                m_ParallelFlows[i].Dismiss();
            }
        }

        /// <summary>
        /// A request matches if it parses to Main, an action, a subflow or a forward; only None is
        /// rejected.
        /// </summary>
        internal override bool Match(LorriTra._Router.Request request)
        {
            RequestMatch requestMatch = ParseRequest(request);
            return requestMatch.type != RequestMatch.Type.None;
        }

        /// <summary>Extracts the <see cref="DataModel.PlayerProfile"/> from the HTTP Request's POST data.</summary>
        /// <returns>Whether a <see cref="DataModel.PlayerProfile"/> was extracted.</returns>
        /// <param name="request">The HTTP request.</param>
        /// <param name="playerProfile">The extracted <see cref="DataModel.PlayerProfile"/>.</param>
        bool ExtractPlayerProfileFromPOST(LorriTra._Router.Request request, out DataModel.PlayerProfile playerProfile)
        {
            // The out value is cleared first so a false result always leaves it null.
            playerProfile = null;
            return request.HasPostValue<DataModel.PlayerProfile>(m_PostKeyPlayerProfileForMainRequest)
                && (playerProfile = request.GetPost<DataModel.PlayerProfile>(m_PostKeyPlayerProfileForMainRequest)) != null;
        }

        /// <summary>Extracts the <see cref="DataModel.PlayerProfile"/> from the Game object.</summary>
        /// <returns>Whether a <see cref="DataModel.PlayerProfile"/> was extracted.</returns>
        /// <param name="playerProfile">The extracted <see cref="DataModel.PlayerProfile"/>.</param>
        bool ExtractPlayerProfileFromGame(out DataModel.PlayerProfile playerProfile)
        {
            // Each link of the chain must be non-null before the next is read, and a missing game
            // state gives false.
            playerProfile = null;
            return Game.currentGameState
                && Game.currentGameState.playerProfileDB
                && (playerProfile = Game.currentGameState.playerProfileDB.player) != null;
        }

        /// <summary>Extracts the training type id from the GET data of an URI match attempt.</summary>
        /// <returns>Whether a non-empty training type id was extracted.</returns>
        /// <param name="match">The <see cref="Regex.Match(string)"/> result.</param>
        /// <param name="trainingTypeId">The extracted training type id.</param>
        bool ExtractTrainingTypeIdFromGETMatch(Match match, out string trainingTypeId)
        {
            trainingTypeId = null;
            // An absent or unmatched named group has an empty Value, so the emptiness check is
            // what rejects it.
            return match.Groups["trainingTypeId"] != null && !string.IsNullOrEmpty(trainingTypeId = match.Groups["trainingTypeId"].Value);
        }

        /// <summary>Extracts the training type id from the POST data of an HTTP Request.</summary>
        /// <returns>Whether a non-empty training type id was extracted.</returns>
        /// <param name="request">The HTTP request.</param>
        /// <param name="trainingTypeId">The extracted training type id.</param>
        bool ExtractTrainingTypeIdFromPOST(LorriTra._Router.Request request, out string trainingTypeId)
        {
            // The assignment inside the condition runs only when the key exists as a string.
            trainingTypeId = null;
            return request.HasPostValue<string>(m_PostKeyTrainingTypeIdForMainRequest)
                && !string.IsNullOrEmpty(trainingTypeId = request.GetPost<string>(m_PostKeyTrainingTypeIdForMainRequest));
        }

        /// <summary>Parses the HTTP Request.</summary>
        RequestMatch ParseRequest(LorriTra._Router.Request request)
        {
            // The parallel flow is found apart from the main parse and attached to every result,
            // including None.
            AppFlow parallelFlow = null;
            if (m_FTUEAddTrainingDetailsPopupAppFlow && m_FTUEAddTrainingDetailsPopupAppFlow.Match(request))
                parallelFlow = m_FTUEAddTrainingDetailsPopupAppFlow;

            Match match = null;
            DataModel.PlayerProfile mPlayerProfile = null;
            string trainingTypeId = null;
            TrainingCategory trainingCategory = TrainingCategory.Physical;
            // Fallback order: the profile comes from POST, then the cached profile, then the game
            // state; the type id comes from the URL, then POST, then the cached id.
            if (IsURLMatching(request.baseURL, out match)
                && (ExtractPlayerProfileFromPOST(request, out mPlayerProfile)
                    || ((mPlayerProfile = m_CurrentPlayerProfile == null ? null : m_CurrentPlayerProfile._source) != null)
                    || ExtractPlayerProfileFromGame(out mPlayerProfile))
                && (ExtractTrainingTypeIdFromGETMatch(match, out trainingTypeId)
                    || ExtractTrainingTypeIdFromPOST(request, out trainingTypeId)
                    || !string.IsNullOrEmpty(trainingTypeId = m_CurrentTrainingTypeId)))
            {
                // Only type ids that map to a known category go on; others fall through to the
                // subflow check below.
                if (DataModelView.TrainingClass.GetTrainingCategoryForTrainingType(trainingTypeId, out trainingCategory))
                {
                    DataModelView.TrainingClass mTrainingClass = null;
                    DataModelView.TrainingInstance mTrainingInstance = null;
                    DataModelView.CanStartTrainingResult canStartTrainingResult = DataModelView.CanStartTrainingResult.Invalid;
                    bool playerConditionsAreMet = false;
                    // The live DataModelView profile is fetched by id, so a POST profile only
                    // supplies the id for it. Route posts still reuse the DataModel profile.
                    DataModelView.PlayerProfile currentPlayerProfile = Game.gameState.players.GetById(mPlayerProfile.id);
                    // Fills the class, the instance, a start result and the player-conditions flag
                    // for the type id; only the class, instance and flag are used below.
                    LorriTra._Training.TrainingHelper.CalculateTrainingClassAndInstance(currentPlayerProfile, trainingTypeId, out mTrainingClass, out mTrainingInstance, out canStartTrainingResult, out playerConditionsAreMet);
                    // The up action needs no class or instance, only the category for its route.
                    if (request.hash == m_HashNavigateUpAction)
                    {
                        string route = string.Format(m_DispatchRouteNavigateUp, trainingCategory);
                        return new RequestMatch(new _Router.Request(route), parallelFlow);
                    }
                    if (request.hash == m_HashSpeedUpImmediateAction && mTrainingInstance != null)
                    {
                        return new RequestMatch(RequestMatch.Type.ActionSpeedUpImmediate, mTrainingInstance, currentPlayerProfile, trainingCategory, parallelFlow);
                    }
                    if (request.hash == m_HashSpeedUpAction)
                    {
                        string route = string.Format(m_DispatchRouteForSpeedUpAction, trainingCategory);
                        return new RequestMatch(new _Router.Request(route)
                            .SetPost(m_PostKeyTrainingInstanceForSpeedUpAction, mTrainingInstance == null ? null : mTrainingInstance._source)
                            .SetPost(m_PostKeyPlayerProfileForSpeedUpAction, mPlayerProfile), parallelFlow);
                    }
                    if (request.hash == m_HashStartAction && mTrainingClass != null && !playerConditionsAreMet)
                    {
                        string route = string.Format(m_DispatchRouteForStartAction, trainingCategory);
                        return new RequestMatch(new _Router.Request(route)
                            .SetPost(m_PostKeyPlayerProfileForStartAction, mPlayerProfile)
                            .SetPost(m_PostKeyTrainingClassForStartAction, mTrainingClass == null ? null : mTrainingClass._source), parallelFlow);
                    }
                    // Like the start hash, but the start is carried out in Dispatch instead of
                    // being forwarded.
                    if (request.hash == m_HashStartImmediateAction && mTrainingClass != null && !playerConditionsAreMet)
                    {
                        return new RequestMatch(RequestMatch.Type.ActionStartImmediate, currentPlayerProfile, trainingTypeId, trainingCategory, mTrainingClass, mTrainingInstance, parallelFlow);
                    }
                    // Any other hash, including an empty one or an action whose conditions failed,
                    // yields Main.
                    return new RequestMatch(RequestMatch.Type.Main, currentPlayerProfile, trainingTypeId, trainingCategory, mTrainingClass, mTrainingInstance, parallelFlow);
                }
            }
            // Reached when the URL does not match, a profile or type id is missing, or the
            // category is unknown.
            AppFlow subflow = null;
            if ((subflow = GetSubflowForRequest(request)))
            {
                return new RequestMatch(subflow, parallelFlow);
            }
            return new RequestMatch(RequestMatch.Type.None, parallelFlow);
        }

        /// <summary>
        /// Each constructor chains to this(), so every field it does not set stays at its default,
        /// such as null or Physical.
        /// </summary>
        struct RequestMatch
        {
            internal readonly Type type;
            internal readonly DataModelView.PlayerProfile mPlayerProfile;
            internal readonly string trainingTypeId;
            internal readonly DataModelView.TrainingClass mTrainingClass;
            internal readonly DataModelView.TrainingInstance mTrainingInstance;
            internal readonly AppFlow forwardTo;
            internal readonly TrainingCategory trainingCategory;
            internal readonly _Router.Request forwardRequest;

            internal readonly AppFlow parallelFlow;

            /// <summary>
            /// Used for None; no profile, type id or target is set.
            /// </summary>
            internal RequestMatch(Type type, AppFlow parallelFlow = null)
                : this()
            {
                this.type = type;
                this.parallelFlow = parallelFlow;
            }

            /// <summary>
            /// Marks the match as forwarding the same request to the given subflow.
            /// </summary>
            internal RequestMatch(AppFlow forwardTo, AppFlow parallelFlow = null)
                : this()
            {
                type = Type.ForwardToSubflow;
                this.forwardTo = forwardTo;
                this.parallelFlow = parallelFlow;
            }

            /// <summary>
            /// Marks the match as forwarding a new request built by ParseRequest.
            /// </summary>
            internal RequestMatch(LorriTra._Router.Request forwardRequest, AppFlow parallelFlow = null)
                : this()
            {
                type = Type.ForwardToRequest;
                this.forwardRequest = forwardRequest;
                this.parallelFlow = parallelFlow;
            }

            /// <summary>
            /// The immediate speed-up form: it sets the instance, profile and category but no type
            /// id or class.
            /// </summary>
            internal RequestMatch(Type type, DataModelView.TrainingInstance mTrainingInstance, DataModelView.PlayerProfile mPlayerProfile, TrainingCategory trainingCategory, AppFlow parallelFlow)
                : this()
            {
                this.type = type;
                this.mTrainingInstance = mTrainingInstance;
                this.mPlayerProfile = mPlayerProfile;
                this.trainingCategory = trainingCategory;
                this.parallelFlow = parallelFlow;
            }

            /// <summary>
            /// The Main and immediate-start form, which carries everything Dispatch needs to cache
            /// or start.
            /// </summary>
            internal RequestMatch(Type type, DataModelView.PlayerProfile mPlayerProfile, string trainingTypeId, TrainingCategory trainingCategory,
                DataModelView.TrainingClass mTrainingClass, DataModelView.TrainingInstance mTrainingInstance, AppFlow parallelFlow = null)
                : this()
            {
                this.type = type;
                this.mPlayerProfile = mPlayerProfile;
                this.trainingTypeId = trainingTypeId;
                this.trainingCategory = trainingCategory;
                this.mTrainingClass = mTrainingClass;
                this.mTrainingInstance = mTrainingInstance;
                this.parallelFlow = parallelFlow;
            }

            /// <summary>
            /// None is the zero value, so a default RequestMatch never matches.
            /// </summary>
            internal enum Type
            {
                None,
                Main,
                ForwardToSubflow,
                ForwardToRequest,
                ActionStartImmediate,
                ActionSpeedUpImmediate
            }
        }
    }
}
