/*
 * Routes requests for the staff hiring popup. ParseRequest turns each request into a RequestMatch.
 * A URL match gives the hire action, the up action, or the main listing for a category and level
 * filter; otherwise a subflow may claim the request, and the optional FTUE hire flow is checked
 * alongside. Match, PrepareDispatch and Dispatch each parse the same request again and act on the
 * match type. The main route fills the popup with the category's classes at the level filter,
 * minus those the player has hired or is hiring. The hire action calls HireStaff, then saves and
 * dispatches the success route, or dispatches the failure route.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.Internal;
using UnityEngine;
using UnityEngine.Serialization;

namespace LorriTra
{
    public class StaffAddPopupAppFlow : SimplePrefabAppFlow<bool, StaffAddPopupAppFlowView>
    {
        /// <summary>
        /// Level filter used when neither the URL nor the hash supplies one.
        /// </summary>
        [SerializeField, Header("Main Route")]
        int m_DefaultLevelFilter = 1;

        /// <summary>
        /// Pattern matched against the request hash; its levelFilter group overrides the URL's
        /// level filter, e.g. a hash ending in #levelFilter(3) gives level 3. The trailing $
        /// requires the hash to end right there.
        /// </summary>
        [SerializeField, Tooltip("Regex Groups: levelFilter"), Header("Level filter"), Header("Actions")]
        [FormerlySerializedAs("m_ActionLevelFilterHash")]
        string m_HashForLevelFilterAction = @"#levelFilter\((?<levelFilter>\d+)\)$";

        [SerializeField, Header("Up")]
        [FormerlySerializedAs("m_ActionUpHash")]
        string m_HashForUpAction = "#up";

        [SerializeField]
        [FormerlySerializedAs("m_ActionUpRoute")]
        string m_DispatchRouteForUpAction = "/staff";

        /// <summary>
        /// Hash que dispara o contrato de staff.
        /// </summary>
        [SerializeField, Header("Hiring")]
        [FormerlySerializedAs("m_ActionHireHash")]
        string m_HashForHireAction = "#hire";

        /// <summary>
        /// Para pegar o StaffClass do post.
        /// </summary>
        [SerializeField]
        [FormerlySerializedAs("m_ActionHirePostKeyStaffClass")]
        string m_PostKeyStaffClassForHireAction = "staffClass";

        /// <summary>
        /// Rota disparada em caso de sucesso da contratação.
        /// </summary>
        [SerializeField, Space]
        [FormerlySerializedAs("m_ActionHireSuccessRoute")]
        string m_DispatchRouteForHireSuccess = "/staff";

        /// <summary>
        /// Post key for the hired staff class.
        /// </summary>
        [SerializeField]
        [FormerlySerializedAs("m_ActionHireSuccessRoutePostKeyStaffClass")]
        string m_PostKeyStaffClassForHireSuccess = "staffClass";

        /// <summary>
        /// Rota disparada em caso de falha da contratação.
        /// </summary>
        [SerializeField, Space]
        [FormerlySerializedAs("m_ActionHireFailedRoute")]
        string m_DispatchRouteForHireFailure = "/staff/cannothire";

        /// <summary>
        /// Post key for the staff class that could not be hired.
        /// </summary>
        [SerializeField]
        [FormerlySerializedAs("m_ActionHireFailedRoutePostKeyStaffClass")]
        string m_PostKeyStaffClassForHireFailure = "staffClass";
        /// <summary>
        /// Post key under which the failed CanHireStaffResult is passed to the failure route.
        /// </summary>
        [SerializeField]
        [FormerlySerializedAs("m_ActionHireFailedRoutePostKeyCanHireResults")]
        string m_PostKeyResultForHireFailure = "canHireResults";

        /// <summary>
        /// Optional flow that is dispatched alongside this one when it matches the request, and
        /// dismissed when it does not.
        /// </summary>
        [Header("Paralel Flows")]
        [SerializeField]
        FTUEHireStaffAppFlow m_FTUEHireStaffAppFlow = null;

        Regex m_LevelFilterActionHashRegex;

        /// <summary>
        /// Built from the serialized pattern on first use and then reused.
        /// </summary>
        Regex levelFilterActionHashRegex
        {
            get { return m_LevelFilterActionHashRegex ?? (m_LevelFilterActionHashRegex = new Regex(m_HashForLevelFilterAction)); }
        }

        /// <summary>
        /// For the main route this only makes sure the popup instance exists; showing and filling
        /// it happen in Dispatch.
        /// </summary>
        internal override void PrepareDispatch(LorriTra._Router.Request request)
        {
            RequestMatch match = ParseRequest(request);
            switch (match.type)
            {
                case RequestMatch.Type.None:
                default:
                    return;
                case RequestMatch.Type.Main:
                    // Carrega assincronamente, ou seja, não temos o tempo necessário pra exibir logo de cara a popup antes do request.
                    if (EnsureInstanceIsLive()) { }
                    break;
                case RequestMatch.Type.ForwardToSubflow:
                    match.forwardTo.PrepareDispatch(request);
                    break;
            }
        }

        internal override void Dispatch(LorriTra._Router.Request request)
        {
            RequestMatch match = ParseRequest(request);

            // The parallel flow is handled before the main switch, so even a request that matches
            // nothing here still reaches or dismisses the FTUE flow.
            if (m_FTUEHireStaffAppFlow)
            {
                if (m_FTUEHireStaffAppFlow == match.parallelFlow)
                {
                    m_FTUEHireStaffAppFlow.Dispatch(request);
                }
                else
                {
                    m_FTUEHireStaffAppFlow.Dismiss();
                }
            }

            switch (match.type)
            {
                default:
                case RequestMatch.Type.None:
                    return;
                case RequestMatch.Type.Main:
                    // Subflows are dismissed first so only the listing stays on screen. The pooled
                    // list is released after SetStaffItems has copied the hirable classes into its
                    // own list.
                    DismissSubflows();
                    if (EnsureInstanceIsLive())
                    {
                        m_Instance.Show();
                        List<DataModelView.StaffClass> staffClasses = ListPool<DataModelView.StaffClass>.Get();

                        DataModelView.StaffClass.GetByTypeAndLevel(match.staffCategory, match.levelFilter, staffClasses);
                        RemoveCurrentPlayerStaffClasses(staffClasses);
                        m_Instance.SetStaffItems(staffClasses, match.staffCategory, match.levelFilter);
                        m_Instance.SetLevelFilter(match.levelFilter);
                        ListPool<DataModelView.StaffClass>.Release(staffClasses);
                    }
                    break;
                case RequestMatch.Type.ActionHire:

                    // Hiring is attempted only when the game state, current player profile,
                    // ranking and staff service are all available; otherwise the request is
                    // dropped and no route is dispatched.
                    if (Game.gameState != null && Game.currentGameState && Game.currentGameState.playerProfileDB && Game.currentGameState.playerProfileDB.player && Game.currentGameState.ranking && Staff.isAvailable)
                    {
                        DataModelView.PlayerProfile player = Game.gameState.players.firstPlayer;
                        RankingModel ranking = Game.currentGameState.ranking;
                        DataModel.StaffClass staffClass = request.GetPost<DataModel.StaffClass>(m_PostKeyStaffClassForHireAction);
                        DataModelView.StaffClass view = DataModelView.StaffClass.GetById(staffClass.staffClassId);
                        CanHireStaffResult canHire = player.inventory.HireStaff(view);
                        if (canHire.reasons == CanHireStaffResult.Reason.None)
                        {
                            // Salva o jogo
                            Game.SaveGameState();

                            // Fecha o popup pode disparar a rota de sucesso
                            ExitFlow(true);

                            // Carrega a popup
                            Router.DispatchTo(new _Router.Request(m_DispatchRouteForHireSuccess).SetPost(m_PostKeyStaffClassForHireSuccess, staffClass));
                        }
                        else
                        {
                            // On failure the popup stays open, and the failure route receives both
                            // the staff class and the hire result.
                            Router.DispatchTo(new _Router.Request(m_DispatchRouteForHireFailure)
                                .SetPost(m_PostKeyStaffClassForHireFailure, staffClass)
                                .SetPost(m_PostKeyResultForHireFailure, canHire)
                            );
                        }
                    }

                    break;
                case RequestMatch.Type.ActionUp:
                    // Up closes this popup with status true before dispatching the up route.
                    ExitFlow(true);
                    Router.DispatchTo(new _Router.Request(m_DispatchRouteForUpAction));
                    break;
                case RequestMatch.Type.ForwardToSubflow:
                    ForwardToSubflow(match.forwardTo, request);
                    break;
            }
        }

        internal override bool Match(LorriTra._Router.Request request)
        {
            // A request matches when ParseRequest returns anything but None, including a subflow
            // match. A request that matches only the parallel flow does not count.
            return ParseRequest(request).type != RequestMatch.Type.None;
        }

        internal override void Dismiss()
        {
            // Dismissing this flow also dismisses the FTUE flow, if one is assigned.
            base.Dismiss();

            if (m_FTUEHireStaffAppFlow)
            {
                m_FTUEHireStaffAppFlow.Dismiss();
            }
        }

        StaffAddPopupAppFlow.RequestMatch ParseRequest(_Router.Request request)
        {
            AppFlow parallelFlow = null;

            if (m_FTUEHireStaffAppFlow && m_FTUEHireStaffAppFlow.Match(request))
            {
                parallelFlow = m_FTUEHireStaffAppFlow;
            }

            Match match = null;
            // TENNIS_COACH is only a placeholder; an unparseable category from the URL yields no match at
            // all.
            StaffCategory staffCategory = StaffCategory.TENNIS_COACH;
            // The staffCategory group is parsed by enum name. A name that fails to parse gives
            // None at once, without checking subflows.
            if (IsURLMatching(request.baseURL, out match) && match.Groups["staffCategory"] != null)
            {
                try
                {
                    staffCategory = (StaffCategory)Enum.Parse(typeof(StaffCategory), match.Groups["staffCategory"].Value);
                }
                catch (Exception)
                {
                    return new RequestMatch(RequestMatch.Type.None, parallelFlow);
                }

                int levelFilter = m_DefaultLevelFilter;
                int parsedLevelFilter;
                // Precedence for the level filter is the default, then the URL group, then the
                // hash action; e.g. URL level 2 with hash #levelFilter(4) gives 4.
                if (match.Groups["levelFilter"] != null && int.TryParse(match.Groups["levelFilter"].Value, out parsedLevelFilter))
                {
                    levelFilter = parsedLevelFilter;
                }

                Match levelFilterMatch = null;
                if (!string.IsNullOrEmpty(request.hash))
                {
                    levelFilterMatch = levelFilterActionHashRegex.Match(request.hash);
                    int parsedLevelFilterActionLevelFilter;
                    if (levelFilterMatch.Success && levelFilterMatch.Groups["levelFilter"] != null
                        && int.TryParse(levelFilterMatch.Groups["levelFilter"].Value, out parsedLevelFilterActionLevelFilter))
                    {
                        levelFilter = parsedLevelFilterActionLevelFilter;
                    }
                }

                // The hire action needs both the hire hash and a staff class in the post. The hire
                // hash without a post falls through to the main listing.
                if (request.hash == m_HashForHireAction && request.HasPostValue<DataModel.StaffClass>(m_PostKeyStaffClassForHireAction))
                {
                    return new RequestMatch(request.GetPost<DataModel.StaffClass>(m_PostKeyStaffClassForHireAction), parallelFlow);
                }
                else if (request.hash == m_HashForUpAction)
                {
                    return new RequestMatch(RequestMatch.Type.ActionUp, parallelFlow);
                }
                else
                {
                    return new RequestMatch(RequestMatch.Type.Main, staffCategory, levelFilter, parallelFlow);
                }
            }

            // Reached only when the URL does not match this flow.
            AppFlow subflow = GetSubflowForRequest(request);
            if (subflow)
            {
                return new RequestMatch(subflow, parallelFlow);
            }
            return new RequestMatch(RequestMatch.Type.None, parallelFlow);
        }

        /// <summary>
        /// Walks the list backwards so RemoveAt does not shift items still to be checked. Each
        /// class is looked up in the player's inventory with GetStaffInstance by its staffClassId,
        /// and classes whose instance is Hired or HiringInProcess are dropped.
        /// </summary>
        static void RemoveCurrentPlayerStaffClasses(List<DataModelView.StaffClass> staffClasses)
        {
            DataModel.PlayerProfile player = null;
            if (Game.isAvailable && Game.currentGameState && Game.currentGameState.playerProfileDB)
            {
                var playerProfile = Game.currentGameState.playerProfileDB.player;
                player = playerProfile;

                if (playerProfile && player.inventory)
                {
                    for (int i = staffClasses.Count - 1; i >= 0; --i)
                    {
                        DataModel.StaffInstance staff = player.inventory.GetStaffInstance(staffClasses[i].staffClassId);
                        if (staff)
                        {
                            if (staff.status == DataModel.StaffInstance.Status.Hired || staff.status == DataModel.StaffInstance.Status.HiringInProcess)
                            {
                                staffClasses.RemoveAt(i);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parsed form of a request. Each constructor sets the type and only the fields that type
        /// uses; all other fields keep their default values.
        /// </summary>
        struct RequestMatch
        {
            internal readonly RequestMatch.Type type;
            internal readonly StaffCategory staffCategory;
            internal readonly int levelFilter;
            internal readonly DataModel.StaffClass staffToHire;
            internal readonly AppFlow forwardTo;
            internal readonly AppFlow parallelFlow;

            internal RequestMatch(RequestMatch.Type type, AppFlow parallelFlow = null) : this()
            {
                this.type = type;
                this.parallelFlow = parallelFlow;
            }

            /// <summary>
            /// Hire matches always carry the ActionHire type.
            /// </summary>
            internal RequestMatch(DataModel.StaffClass staffToHire, AppFlow parallelFlow = null) : this()
            {
                this.type = RequestMatch.Type.ActionHire;
                this.staffToHire = staffToHire;
                this.parallelFlow = parallelFlow;
            }

            internal RequestMatch(RequestMatch.Type type, StaffCategory staffCategory, int levelFilter, AppFlow parallelFlow = null) : this()
            {
                this.type = type;
                this.staffCategory = staffCategory;
                this.levelFilter = levelFilter;
                this.parallelFlow = parallelFlow;
            }

            internal RequestMatch(AppFlow forwardTo, AppFlow parallelFlow = null) : this()
            {
                this.type = RequestMatch.Type.ForwardToSubflow;
                this.forwardTo = forwardTo;
                this.parallelFlow = parallelFlow;
            }

            internal enum Type
            {
                None,
                Main,
                ActionHire,
                ActionUp,
                ForwardToSubflow,
            }
        }
    }
}
