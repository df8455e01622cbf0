/*
 * Plays a step-by-step reward reveal on an Animator. ShowNext reads the current step and the
 * serialized m_Steps order, chooses the next step, sets that step's trigger and plays its sound;
 * the closing steps also invoke OnDismiss. The required ChestInstanceEarningsView on the same
 * GameObject holds the earnings value and the tactic, loot item and loot piece indices that
 * ShowNext advances. DoPerformUpdate stores the reward counts that let ShowNext skip empty steps.
 * ResetAnimation and PlayAnimation rewind the sequence, and Update fires a timeout trigger when no
 * step has started after 45 seconds.
 */
namespace LorriTra
{
    using LorriTra.DataModelView;
    using LorriTra.UI;
    using UnityEngine;

    using System.Collections.Generic;
    using UnityEngine.Events;

	//-----------------------------------------------------------------------------------------------------
	//-----------------------------------------------------------------------------------------------------
	[RequireComponent(typeof(ChestInstanceEarningsView))]
	public class ChestInstanceEarningsAnimation : ValueViewBase<ChestInstance.Earnings, TournamentInstance>
	{

		//-----------------------------------------------------------------------------------------------------
		[SerializeField]
		private UnityEvent OnDismiss = new UnityEvent();

        /// <summary>
        /// Receives every step trigger and the timeout triggers; ShowNext only clears and sets step
        /// triggers while it is active and enabled.
        /// </summary>
        [SerializeField]
        private Animator m_Animator;

        /// <summary>
        /// Only ContextualShowNext uses this animator, to set "Shown" after forcing the recap for a
        /// consumed chest.
        /// </summary>
        [SerializeField]
        private Animator m_GlobalAnimator;

        /// <summary>
        /// Trigger names must match trigger parameters in m_Animator's controller; the switch in
        /// ShowNext maps each Steps value to one of them.
        /// </summary>
        [SerializeField]
        private string m_OnTacticTriggerName = "Tactic";
        [SerializeField]
        private string m_OnLootPieceTriggerName = "LootPiece";
        [SerializeField]
        private string m_OnLootItemTriggerName = "LootItem";
        [SerializeField]
        private string m_OnHCTriggerName = "HC";
        [SerializeField]
        private string m_OnSCTriggerName = "SC";
        [SerializeField]
        private string m_OnECTriggerName = "EC";
        [SerializeField]
        private string m_OnDismissCurrentTriggerName = "DismissCurrent";
        [SerializeField]
        private string m_OnEnergyDrinksTriggerName = "EnergyDrinks";
        [SerializeField]
        private string m_OnRecapTriggerName = "Recap";
        /// <summary>
        /// The WithLootPieces recap variants are chosen when m_ContainsLootPieces is set, which
        /// happens after a LootPiece or LootItem step, or in test mode.
        /// </summary>
        [SerializeField]
        private string m_OnRecapWithLootPiecesTriggerName = "RecapWithLootPieces";
        [SerializeField]
        private string m_OnRecapInstantTriggerName = "RecapInstant";
        [SerializeField]
        private string m_OnRecapInstantWithLootPiecesTriggerName = "RecapInstantWithLootPieces";
        [SerializeField]
        private string m_OnChestAppearName = "chestAppear";

        [SerializeField]
        private string m_TimeOutTriggerName = "TimeOut";

        /// <summary>
        /// Update picks this variant instead of m_TimeOutTriggerName when the view's earnings hold
        /// at least one loot piece.
        /// </summary>
        [SerializeField]
        private string m_TimeOutWithLootPiecesTriggerName = "TimeOutWithLootPieces";


        /// <summary>
        /// Set through TakeNext, GiveNext and SwitchCanNext, and cleared by ResetAnimation.
        /// </summary>
        private bool canNext = false;

        /// <summary>
        /// ShowNext sends this route to Router.DispatchTo from its default (dismiss) branch, and
        /// only when m_UseDispatchRoute is set.
        /// </summary>
        [SerializeField]
        private string m_DispatchRouteOnDimiss = "$#next";

        //-----------------------------------------------------------------------------------------------------
        [SerializeField]
        private bool m_UseDispatchRoute = false;

        /// <summary>
        /// Reveal stages, ordered by m_Steps. Any step without its own case in ShowNext's switch,
        /// namely None, Dismiss and TimedOut, goes through the dismiss branch. Only Update sets
        /// TimedOut.
        /// </summary>
        private enum Steps
        {
            None,
            Tactic,
            HC,
            SC,
            EC,
            EnergyDrinks,
            LootItem,
            Dismiss,
            Recap,
            ChestAppear,
            LootPiece,
            InstantRecap,
            TimedOut
        }

		//-----------------------------------------------------------------------------------------------------
		//-----------------------------------------------------------------------------------------------------
        [SerializeField]
        private Steps[] m_Steps = new Steps[0];
        public void TakeNext()
        {
            canNext = false;
        }

        public void GiveNext()
        {
            canNext = true;
        }

        public void SwitchCanNext()
        {
            canNext = !canNext;
        }

        /// <summary>
        /// Holds the reward count for each step and is rebuilt by each DoPerformUpdate. Tactic,
        /// Recap, InstantRecap, ChestAppear, Dismiss, None and TimedOut are not keys, so the skip
        /// loop never passes over them.
        /// </summary>
        private System.Collections.Generic.Dictionary<Steps, int> valuesToCheck;

        private ChestInstanceEarningsView m_ChestInstanceEarningsView;
        /// <summary>
        /// Caches the sibling view that RequireComponent adds, and looks it up again with
        /// GetComponent whenever the cached reference is null or compares equal to null.
        /// </summary>
        private ChestInstanceEarningsView chestInstanceEarningsView
        {
            get { return (m_ChestInstanceEarningsView == null) || m_ChestInstanceEarningsView.Equals(null) ? m_ChestInstanceEarningsView = GetComponent<ChestInstanceEarningsView>() : m_ChestInstanceEarningsView; }
        }


        /// <summary>
        /// When set, ResetAnimation starts at Tactic with tacticIndex -1. With two tactics, the
        /// first ShowNext then moves the index from -1 to 0 and plays Tactic again, so the first
        /// tactic is shown before the sequence moves on.
        /// </summary>
        [SerializeField]
        private bool m_HotFixUnlockChestWorldMap = false;


        /// <summary>
        /// Not serialized, so the idle limit in Update stays fixed at 45 seconds.
        /// </summary>
        private float m_TimeOutThreshold = 45.0f;

        /// <summary>
        /// Clears the pending triggers, sets m_CurrentStep to the first configured step and zeroes
        /// the view's indices and the loot-piece flag. If m_Steps is empty, m_CurrentStep keeps its
        /// previous value.
        /// </summary>
        public void ResetAnimation()
        {
            m_Animator.ResetTrigger(m_OnTacticTriggerName);
            m_Animator.ResetTrigger(m_OnLootPieceTriggerName);
            m_Animator.ResetTrigger(m_OnHCTriggerName);
            m_Animator.ResetTrigger(m_OnSCTriggerName);
            m_Animator.ResetTrigger(m_OnECTriggerName);
            m_Animator.ResetTrigger(m_OnDismissCurrentTriggerName);
            m_Animator.ResetTrigger(m_OnChestAppearName);
            m_Animator.ResetTrigger(m_TimeOutTriggerName);

            if (m_Steps.Length > 0)
            {
                m_CurrentStep = m_Steps[0];
            }

            if (chestInstanceEarningsView)
            {
                if(m_HotFixUnlockChestWorldMap)
                {
                    m_CurrentStep = Steps.Tactic;
                }
                // ShowNext raises an index only while it is below Count - 1. Starting from 0 with
                // three loot items, the LootItem step therefore replays twice, at indices 1 and 2,
                // before the sequence advances.
                chestInstanceEarningsView.lootPieceIndex = 0;
                chestInstanceEarningsView.lootItemIndex = 0;
                m_ContainsLootPieces = false;
                chestInstanceEarningsView.tacticIndex = 0;

                if (m_HotFixUnlockChestWorldMap)
                {
                    chestInstanceEarningsView.tacticIndex = -1;
                }
            }

            canNext = false;
        }

        public void BindNext()
        {
            Scheduler.Schedule(chestInstanceEarningsView);
        }

        //-----------------------------------------------------------------------------------------------------
        public void ContextualShowNext()
        {
            // value2 is the tournament. Once it has consumed its chest, ShowNext forces
            // InstantRecap, whatever the current step is.
            if(base.value2!=null && base.value2.hasConsumedChest)
            {
                ShowNext();
                m_GlobalAnimator.SetTrigger("Shown");
            }
        }

        //-----------------------------------------------------------------------------------------------------
        internal void PlayAnimation()
        {
            // The idle timer is zeroed before the reset, so Update measures a new 45 second
            // window.
            m_TimeOutValue = 0;
            ResetAnimation();
        }

        //-----------------------------------------------------------------------------------------------------
        public void ShowNext()
        {
            // ShowNext needs the view, its earnings value and at least one configured step.
            // Without them, only the timeout trigger is set and m_CurrentStep stays as it was.
            if( chestInstanceEarningsView != null && chestInstanceEarningsView.value!=null &&  m_Steps.Length > 0 )
            {
                // This is the fallback when the current step is the last entry of m_Steps or is
                // not in it, because the search below then leaves the target unchanged.
                Steps targetStep = Steps.Dismiss;

                // Test mode replaces the fallback with InstantRecap and marks loot pieces as
                // present, so the recap with loot pieces plays.
                if(PersistentData.Instance.TournamentChestTestMode)
                {
                    targetStep = Steps.InstantRecap;
                    m_ContainsLootPieces = true;
                }
                
                 // The three repeat branches come first. For example, with two tactics and
                 // tacticIndex 0, one call moves to index 1 and replays Tactic, and the next call
                 // falls through to the sequence search.
                 if ( (m_CurrentStep == Steps.Tactic) && (chestInstanceEarningsView.tacticIndex < (chestInstanceEarningsView.value.tactics.Count) - 1) )
                {
                    chestInstanceEarningsView.tacticIndex++;
                    targetStep = Steps.Tactic;
                }
                else if ((m_CurrentStep == Steps.LootItem) && (chestInstanceEarningsView.lootItemIndex < chestInstanceEarningsView.value.m_LootItems.Count - 1))
                {
                    chestInstanceEarningsView.lootItemIndex++;
                    targetStep = Steps.LootItem;
                }
                else if ( (m_CurrentStep == Steps.LootPiece) && (chestInstanceEarningsView.lootPieceIndex < chestInstanceEarningsView.value.m_LootPieces.Count - 1) )
                {
                    chestInstanceEarningsView.lootPieceIndex++;
                    targetStep = Steps.LootPiece;
                    
                }
                else
                {
                    int index = -1;
                    // The loop stops one short of the end, so index + 1 is always in range, and
                    // the first match wins if a step is listed twice. A step that is last or not
                    // found leaves index at -1, which also bypasses the skip loop.
                    for (int i = 0; i < m_Steps.Length - 1; ++i)
                    {
                        if (m_Steps[i] == m_CurrentStep)
                        {
                            index = i + 1;
                            targetStep = m_Steps[index];
                            break;
                        }
                    }
                    #region CheckValues
                    // Skips steps whose reward count is zero. valuesToCheck is built in
                    // DoPerformUpdate, so that must run before ShowNext reaches this loop. If
                    // every remaining step is zero, the target falls back to Dismiss.
                    while (index >= 0 && index < m_Steps.Length && valuesToCheck.ContainsKey(targetStep) && valuesToCheck[targetStep] == 0)
                    {
                        // Example: with m_Steps HC, SC, EC, Recap, a current step of HC and
                        // scAmount 0, the search yields SC at index 1 and this loop moves on to EC
                        // at index 2. If EC is also 0, it reaches Recap, which is not a key.
                        index++;
                        targetStep = index < m_Steps.Length ? m_Steps[index] : Steps.Dismiss;
                    }
                    #endregion
                }


                // Pending triggers are cleared first so that only the trigger set below stays
                // queued.
                if (m_Animator && m_Animator.isActiveAndEnabled)
                {
                    m_Animator.ResetTrigger(m_OnTacticTriggerName);
                    m_Animator.ResetTrigger(m_OnLootPieceTriggerName);
                    m_Animator.ResetTrigger(m_OnLootItemTriggerName);
                    m_Animator.ResetTrigger(m_OnHCTriggerName);
                    m_Animator.ResetTrigger(m_OnSCTriggerName);
                    m_Animator.ResetTrigger(m_OnECTriggerName);
                    m_Animator.ResetTrigger(m_OnDismissCurrentTriggerName);
                    m_Animator.ResetTrigger(m_OnChestAppearName);
                }


                var triggerName = string.Empty;


                //if its consumed from chest overrride steps here to play recap
                if(base.value2!=null && base.value2.hasConsumedChest)
                {
                    // This override also replaces the result of the repeat branches above.
                    targetStep = Steps.InstantRecap;
                }
               

                // Each case gives the trigger and its sound. Recap and InstantRecap choose their
                // variant from m_ContainsLootPieces, which LootPiece and LootItem steps set
                // earlier in the same run.
                switch (targetStep)
                {
                    case Steps.Tactic:
                        triggerName = m_OnTacticTriggerName;
                        break;

                    case Steps.LootPiece:

                        triggerName = m_OnLootPieceTriggerName;
                        m_ContainsLootPieces = true;
                        break;

                    case Steps.LootItem:

                        triggerName = m_OnLootItemTriggerName;
                        m_ContainsLootPieces = true;
                        break;

                    case Steps.HC:
                        triggerName = m_OnHCTriggerName;
                        Audio.Play("ID_AUDIO_EOW_GOLD_LOOT");
                        break;

                    case Steps.SC:
                        triggerName = m_OnSCTriggerName;
                        Audio.Play("ID_AUDIO_EOW_BANK_LOOT");
                        break;

                    case Steps.EC:
                        triggerName = m_OnECTriggerName;
                        Audio.Play("ID_AUDIO_EOW_EC_LOOT");
                        break;
                    case Steps.EnergyDrinks:
                        triggerName = m_OnEnergyDrinksTriggerName;
                        Audio.Play("ID_AUDIO_EOW_ENERGY_LOOT");
                        break;
                    default:
                        // Ends the reveal: the optional route dispatch, the dismiss trigger, the
                        // global bank-chest-dismissed event and OnDismiss.
                        if(m_UseDispatchRoute)
                        {
                            Router.DispatchTo( new _Router.Request(m_DispatchRouteOnDimiss), true );
                        }
                        triggerName = m_OnDismissCurrentTriggerName;
                        GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_BANK_CHEST_DISMISSED, true);
                           OnDismiss.Invoke();
                        break;
                    case Steps.Recap:
                        if(m_ContainsLootPieces)
                        {
                            triggerName = m_OnRecapWithLootPiecesTriggerName;
                        }
                        else
                        {
                            triggerName = m_OnRecapTriggerName;
                        }
                        Audio.Play("ID_AUDIO_EOW_LOOT_RECAP_APPEARS");
                        OnDismiss.Invoke();
                        break;
                    case Steps.InstantRecap:
                        if (m_ContainsLootPieces)
                        {
                            triggerName = m_OnRecapInstantWithLootPiecesTriggerName;
                        }
                        else
                        {
                            triggerName = m_OnRecapInstantTriggerName;
                        }
                        Audio.Play("ID_AUDIO_EOW_LOOT_RECAP_APPEARS");
                        OnDismiss.Invoke();
                        break;
                    case Steps.ChestAppear:
                        triggerName = m_OnChestAppearName;
                        break;
                }

                // The step is stored even when the animator is inactive, so the sequence still
                // advances.
                m_CurrentStep = targetStep;

                if ( string.IsNullOrEmpty(triggerName) == false && m_Animator && m_Animator.isActiveAndEnabled)
                {
                    m_Animator.SetTrigger(triggerName);

                    // Each trigger that is set restarts the idle timer.
                    m_TimeOutValue = 0;
                }
                
            }
            else
            {
                m_Animator.SetTrigger(m_TimeOutTriggerName);
            }
        
        }


        //-----------------------------------------------------------------------------------------------------
        public override void DoPerformUpdate()
        {
            // Each count comes from the earnings value, or is 0 when value is null; a step with a
            // count of 0 is skipped by ShowNext.
            valuesToCheck = new System.Collections.Generic.Dictionary<Steps, int>
            {
                { Steps.HC, value != null ? value.hcAmount : 0 },
                { Steps.SC, value != null ? value.scAmount : 0 },
                { Steps.EC, value != null ? value.ecAmount : 0 },
                { Steps.EnergyDrinks, value != null ? value.energyDrinkAmount : 0 },
                { Steps.LootPiece, value != null ? value.m_LootPieces.Count : 0 },
                { Steps.LootItem, value != null ? value.m_LootItems.Count : 0 },
            };

            // Called on every value update, so a tournament that has consumed its chest goes
            // straight to the instant recap.
            ContextualShowNext();

           
        }

		//-----------------------------------------------------------------------------------------------------
        private ChestInstanceEarningsAnimation.Steps m_CurrentStep;
        /// <summary>
        /// Set by LootPiece and LootItem steps and by test mode, and cleared by ResetAnimation.
        /// </summary>
        private bool m_ContainsLootPieces = false;

        /// <summary>
        /// Seconds since the last trigger, reset or timeout, counted up by Update.
        /// </summary>
        private float m_TimeOutValue = 0;

        public void Update()
        {
            m_TimeOutValue += Time.deltaTime;

            // The timeout fires only while the step is None; switching to TimedOut stops it from
            // firing again until another step is set.
            if (m_TimeOutValue > m_TimeOutThreshold && m_CurrentStep == ChestInstanceEarningsAnimation.Steps.None)
            {
                // This choice depends on the view's loot piece count, not on m_ContainsLootPieces.
                var triggerName = chestInstanceEarningsView.value.m_LootPieces.Count > 0 ? m_TimeOutWithLootPiecesTriggerName : m_TimeOutTriggerName;
                m_Animator.SetTrigger(triggerName);

                m_TimeOutValue = 0;
                m_CurrentStep = Steps.TimedOut;
            }
        }

	}
}
