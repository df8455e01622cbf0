/*
 * Runs the one-time match tutorial step about energy drinks as a routed app flow. ParseRequest
 * turns a request into None, Main or ActionComplete. Main shows the view, subscribes once to the
 * simulation flow's energy-drink event, gives a drink if the player has none, and pushes the FTUE
 * energy global event. Either the complete-action hash or a consumed drink then runs
 * PerformActionComplete, which stores the performed flag, pushes the event as false and exits the
 * flow. Dismiss unsubscribes, and ShouldPerform lets callers decide whether to start the flow at
 * all.
 */
using LorriTra.DataModelView;
using static LorriTra.DataModel.AppStatistics.FTUE;
using System;

namespace LorriTra
{
    public class FTUEEnergyMatchFlow : SimplePrefabAppFlow<bool, FTUEEnergyMatchFlowView>
    {
        #region Nested Types
        /// <summary>
        /// Result of parsing a router request: which branch Dispatch takes and, for Main, the
        /// player profile read at parse time.
        /// </summary>
        private struct RequestMatch
        {
            internal readonly Type type;
            internal DataModel.PlayerProfile playerProfile;

            /// <summary>
            /// Chaining to this() zero-initialises every field first, so playerProfile stays null
            /// when only a type is given.
            /// </summary>
            internal RequestMatch(Type type) : this()
            {
                this.type = type;
            }

            internal RequestMatch(Type type, DataModel.PlayerProfile playerProfile) : this()
            {
                this.type = type;
                this.playerProfile = playerProfile;
            }

            /// <summary>
            /// None means the request is not for this flow, so Match returns false for it.
            /// </summary>
            internal enum Type
            {
                None,
                Main,
                ActionComplete,
            }
        }

        /// <summary>
        /// True once SaveFTUAction has set MatchEnergyDrinkUsed in the saved FTUE flags, which
        /// makes ShouldPerform return false from then on.
        /// </summary>
        private bool performed{ get { return PlayerHelpers.WasFtuePerformed(FTUEType.MatchEnergyDrinkUsed, false); } }

        /// <summary>
        /// Energy curve step index that triggers the tutorial. ShouldPerform compares it with an
        /// int by exact equality, so only a whole-number value can ever match.
        /// </summary>
        [UnityEngine.Header("Configuration")]
        [UnityEngine.SerializeField]
        private float m_EnergyStepThreshold;

        [UnityEngine.Header("Actions")]
        [UnityEngine.Header("FTUE")]
        [UnityEngine.SerializeField]
        private string m_HashForCompleteAction = "#complete";

        [UnityEngine.SerializeField]
        private MatchSimulationFlow                   m_MatchSimulationFlow;
        
        /// <summary>
        /// The Equals(null) check also treats a destroyed Unity object as missing and re-fetches
        /// the first MatchSimulationFlow found on a parent, which can still be null.
        /// </summary>
        private MatchSimulationFlow                   matchSimulationFlow        { get { return m_MatchSimulationFlow != null && !m_MatchSimulationFlow.Equals(null) ? m_MatchSimulationFlow : m_MatchSimulationFlow = gameObject.GetComponentInParent<MatchSimulationFlow>(); } }

        /// <summary>
        /// Stops repeated Main requests from adding the listener twice, and lets Dismiss remove the
        /// listener only if it was added.
        /// </summary>
        private bool m_HasAttachedToSimulationFlow;
        #endregion

        #region Methods
        internal override void Dispatch(_Router.Request request)
        {
            var match = ParseRequest(request);

            switch (match.type)
            {
                case RequestMatch.Type.None:
                default:
                    //NOP
                    break;

                case RequestMatch.Type.Main:
                    EnsureInstanceIsLive(true);

                    if (matchSimulationFlow && !m_HasAttachedToSimulationFlow) //have we already checked in for notification
                    {
                        matchSimulationFlow.onEnergyDrinkConsumed.AddListener(OnEnergyDrinkConsumed);
                        m_HasAttachedToSimulationFlow = true;
                    }

                    if (m_Instance)
                    {
                        m_Instance.Show();

                        // A drink is added only when the count is exactly zero, so the player has
                        // one to use during the tutorial. An existing stock is left unchanged.
                        GiveAnEnergyDrinkIfNecessary(match.playerProfile);
                    }
                    
                    //Inform everyone that we just gained control that we need the event UI to give us all their focus
                    GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_FTUE_ENERGY, true);
                    break;

                // Records the reload step in analytics, then completes the step the same way as
                // consuming a drink.
                case RequestMatch.Type.ActionComplete:
                    var tempEnergy = 0.0f;
                    if(Game.currentGameState && Game.currentGameState.playerProfileDB && Game.currentGameState.playerProfileDB.player && Game.currentGameState.playerProfileDB.player.gameplay)
                    {
                        tempEnergy = Game.currentGameState.playerProfileDB.player.gameplay.energy;
                    }

                    AppAnalytics.FtueShowStep(AppAnalytics.StepName.ftueEnergyReload);
                    KeepAliveAnalytics.Instance.m_CurrentFtueStepName = AppAnalytics.StepName.ftueEnergyReload;

                    PerformActionComplete();
                    break;
            }
        }
        /// <summary>
        /// Removing the listener here means a drink consumed after dismissal no longer reaches
        /// PerformActionComplete.
        /// </summary>
        internal override void Dismiss()
        {
            base.Dismiss();
            if (matchSimulationFlow && m_HasAttachedToSimulationFlow) //have we already checked in for notification
            {
                matchSimulationFlow.onEnergyDrinkConsumed.RemoveListener(OnEnergyDrinkConsumed);
                m_HasAttachedToSimulationFlow = false;
            }
        }

        /// <summary>
        /// The profile argument is ignored: any drink consumed while subscribed completes the step.
        /// </summary>
        public void OnEnergyDrinkConsumed(DataModel.PlayerProfile arg0)
        {
            PerformActionComplete();
        }

        /// <summary>
        /// The flag is saved before the focus event is cleared and the flow exits, so the step is
        /// marked done before control leaves.
        /// </summary>
        private void PerformActionComplete()
        {
            //Save flag
            SaveFTUAction();
            GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_FTUE_ENERGY, false);
            // tell that we're done
            ExitFlow(true);
        }

        private void GiveAnEnergyDrinkIfNecessary(DataModel.PlayerProfile playerProfile)
        {
            if (!playerProfile)
            {
                return;
            }

            // playerProfile is checked above, but its inventory is read without a null check.
            if (playerProfile.inventory.energyDrinkCount == 0) //Give him an energy drink
            {
                playerProfile.inventory.energyDrinkCount++;
            }
        }
        internal override bool Match(_Router.Request request)
        {
            return ParseRequest(request).type != RequestMatch.Type.None;
        }

        /// <summary>
        /// Three checks, in order: not yet performed, no drink used yet, and the energy step equals
        /// the threshold. Example: threshold 2 with energy evaluating to step 2 gives true; step 3
        /// gives false.
        /// </summary>
        internal bool ShouldPerform(DataModel.PlayerProfile currentPlayer)
        {
            //Have we already performed this action?
            if (performed)
            {
                return false;
            }

            //Has the player already drank a single energy drink? We only want to show this if this was the first action at match
            if (currentPlayer.inventory.totalNumberOfDrinkUsed > 0)
            {
                return false;
            }

            //Has the player reached the energy-threshold necessary to perform this action?
            int step = GameConfiguration.energyConfiguration.visualImpactCurve.EvaluateStepIndex(currentPlayer.gameplay.energy);

            return step == m_EnergyStepThreshold;
        }

        /// <summary>
        /// The hash is inspected only after the base URL matches; any other URL yields None
        /// whatever its hash.
        /// </summary>
        private RequestMatch ParseRequest(_Router.Request request)
        {
            //Check if the url matches
            if (IsURLMatching(request.baseURL))
            {
                //Update action is the only one performed inside
                if (request.hash == m_HashForCompleteAction)
                {
                    return new RequestMatch(RequestMatch.Type.ActionComplete);
                }
                else
                {
                    // The player is null when there is no game state or profile database;
                    // GiveAnEnergyDrinkIfNecessary then returns without changes.
                    DataModel.PlayerProfile player = Game.currentGameState && Game.currentGameState.playerProfileDB ? Game.currentGameState.playerProfileDB.player : null;
                    return new RequestMatch(RequestMatch.Type.Main, player);
                }
            }

            //Empty
            return new RequestMatch(RequestMatch.Type.None);
        }

        /// <summary>
        /// Uses OR to set this FTUE bit so that other performed-action bits stay set. When the game
        /// state is invalid it logs a warning and returns without saving or exiting.
        /// </summary>
        private void                                SaveFTUAction()
        {
            if (!IsGameStateValid())
            {
                UnityEngine.Debug.LogWarning("Game state is invalid");
                return;
            }
            //Stores the action in the right place
            Game.currentGameState.appStatistics.ftue.performedActions |= FTUEType.MatchEnergyDrinkUsed;

            //Save game ...
            Game.SaveGameState();

            //Exit flow
            ExitFlow(true);
        }

        /// <summary>
        /// Each link of the chain is tested with Unity's bool conversion, so a missing or destroyed
        /// object anywhere gives false.
        /// </summary>
        private static bool IsGameStateValid()
        {
            return Game.isAvailable && Game.currentGameState && Game.currentGameState.appStatistics && Game.currentGameState.appStatistics.ftue;
        }
        #endregion
    }
}
