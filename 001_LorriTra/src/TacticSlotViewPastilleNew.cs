/*
 * Drives two notification badges on a tactic slot. One marks an unlocked tactic not yet seen as
 * new; the other marks an unlocked tactic with unseen crafting. Each instance listens to the
 * global GEVENT_NEW_SLOT_PASTILLE event from Start until OnDestroy, so raising that event makes
 * every live slot re-check its badges, as a normal view update does. SetTacticSlotSeen records the
 * slot's tactic as seen, and the next refresh then hides the new badge. HighlightPastilleCraft
 * starts the craft badge animation and keeps the badge from being hidden while its flag is set.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

using LorriTra.DataModelView;

namespace LorriTra
{
    public class TacticSlotViewPastilleNew : LorriTra.UI.ValueViewBase<TacticSlot>
    {
        [SerializeField]
        private Transform m_PastilleTactique;
        /// <summary>
        /// Either badge may be left unassigned; UpdateThisPastille then skips that badge.
        /// </summary>
        public Transform m_PastilleTactiqueCraft;

        /// <summary>
        /// Set by HighlightPastilleCraft. While true, UpdatePastilleCraft neither hides the craft
        /// badge nor resets its trigger.
        /// </summary>
        public bool m_PastilleCraftAnimationRunning = false;

        /// <summary>
        /// Guards the listener so Start and OnDestroy add and remove it at most once per instance.
        /// </summary>
        public bool m_Subscribed;

        ////////////////////////////////////////////
        protected override void Start()
        {
            if (m_Subscribed == false)
            {
                m_Subscribed = true;
                GlobalEvents.AddListener<bool> (GlobalEventsIds.GEVENT_NEW_SLOT_PASTILLE, UpdateThisPastille);
            }

            base.Start();
        }

        ////////////////////////////////////////////
        protected override void OnDestroy()
        {
            if (m_Subscribed)
            {
                m_Subscribed = false;
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_NEW_SLOT_PASTILLE, UpdateThisPastille);
            }

            base.OnDestroy();
        }

        ////////////////////////////////////////////
        void UpdateThisPastille(bool useless=true)
        {
            if (base.value != null)
            {
                if (m_PastilleTactique != null)
                {
                    UpdatePastille();
                }

                if (m_PastilleTactiqueCraft != null)
                {
                    UpdatePastilleCraft();
                }
            }
            else
            {
                if (m_PastilleTactique != null && m_PastilleTactique.gameObject.activeSelf)
                {
                    m_PastilleTactique.gameObject.SetActive(false);
                }

                if (m_PastilleTactiqueCraft != null && m_PastilleTactiqueCraft.gameObject.activeSelf)
                {
                    m_PastilleTactiqueCraft.gameObject.SetActive(false);
                }
            }

        }

        //////////////////////////////////////
            public override void DoPerformUpdate()
        {
            UpdateThisPastille();
        }

        ////////////////////////////////////////////
        public void SetTacticSlotSeen()
        {
            // The clicked tactic id is stored before any null check, so it is recorded even when
            // no game state or inventory is available.
            PersistentData.Instance.m_LastTacticDetailsClicked = base.value.tacticClass.tacticClassId;

            var gameState = Game.gameState;

            if (gameState == null)
            {
                return;
            }

            PlayerProfile.Inventory inventory = gameState.players.firstPlayer.inventory;

            if (inventory == null)
            {
                return;
            }

            var tacticClass = base.value.tacticClass;

            if (tacticClass == null)
            {
                return;
            }

            // Only an unlocked tactic is marked SeenNew. A locked tactic is not marked, so its new
            // badge can still appear once it becomes unlocked.
            if (inventory.GetLockStatusForTactic(tacticClass, true).status == PlayerProfile.Inventory.TacticLockStatus.Unlocked.status)
            {
                inventory.SetSeenTactic(LorriTra.DataModelView.TacticClass.Seen.SeenNew, base.value.tacticClass.tacticClassId);
                

                return;
            }
        }

        ////////////////////////////////////////////
        void UpdatePastille()
        {
            // Without game state or inventory the badge is hidden. A slot with no tactic class
            // leaves the badge as it is.
            var gameState = Game.gameState;

            if (gameState == null)
            {
                if (m_PastilleTactique.gameObject.activeSelf)
                {
                    m_PastilleTactique.gameObject.SetActive(false);
                }
                return;
            }

            PlayerProfile.Inventory inventory = gameState.players.firstPlayer.inventory;

            if (inventory == null)
            {
                if (m_PastilleTactique.gameObject.activeSelf)
                {
                    m_PastilleTactique.gameObject.SetActive(false);
                }
                return;
            }

            var tacticClass = base.value.tacticClass;

            if (tacticClass == null)
            {
                return;
            }

            // The badge shows only when both conditions hold: the tactic is Unlocked and it has
            // not been marked SeenNew. For example, an unlocked tactic that was never opened shows
            // it; after SetTacticSlotSeen it hides on the next refresh.
            if (inventory.GetLockStatusForTactic(tacticClass, true).status == PlayerProfile.Inventory.TacticLockStatus.Unlocked.status
                && inventory.IsSeenTactic(LorriTra.DataModelView.TacticClass.Seen.SeenNew, tacticClass.tacticClassId) == false)
            {
                // activeSelf is checked first so SetActive is called only when the state actually
                // changes.
                if (m_PastilleTactique.gameObject.activeSelf == false)
                {
                    m_PastilleTactique.gameObject.SetActive(true);
                }

                return;
            }

            if (m_PastilleTactique.gameObject.activeSelf)
            {
                m_PastilleTactique.gameObject.SetActive(false);
            }

            return;
        }

        ////////////////////////////////////////////
        void UpdatePastilleCraft()
        {
            var gameState = Game.gameState;

            if (gameState == null)
            {
                if (m_PastilleTactiqueCraft.gameObject.activeSelf)
                {
                    m_PastilleTactiqueCraft.gameObject.SetActive(false);
                }
                return;
            }

            PlayerProfile.Inventory inventory = gameState.players.firstPlayer.inventory;

            if (inventory == null)
            {
                if (m_PastilleTactiqueCraft.gameObject.activeSelf)
                {
                    m_PastilleTactiqueCraft.gameObject.SetActive(false);
                }
                return;
            }

            var tacticClass = base.value.tacticClass;

            if (tacticClass == null)
            {
                return;
            }

            // Same unlock test as the new badge, but paired with the inventory's unseen-crafting
            // check instead of SeenNew.
            if (inventory.GetLockStatusForTactic(tacticClass, true).status == PlayerProfile.Inventory.TacticLockStatus.Unlocked.status
                && inventory.IsUnseenTacticCrafting(tacticClass.tacticClassId))
            {
                if (m_PastilleTactiqueCraft.gameObject.activeSelf == false)
                {
                    m_PastilleTactiqueCraft.gameObject.SetActive(true);
                }

                return;
            }

            if (m_PastilleTactiqueCraft.gameObject.activeSelf && !m_PastilleCraftAnimationRunning)
            {
                // The HighlightTrigger is reset before hiding, so a trigger still pending from
                // HighlightPastilleCraft is cleared along with the badge.
                m_PastilleTactiqueCraft.GetComponent<Animator>().ResetTrigger("HighlightTrigger");
                if (m_PastilleTactiqueCraft.gameObject.activeSelf)
                {
                    m_PastilleTactiqueCraft.gameObject.SetActive(false);
                }
            }

            return;
        }

        ////////////////////////////////////////////
        public void HighlightPastilleCraft()
        {
            // Does nothing while the craft badge is inactive. The Animator is fetched from the
            // badge object on each call.
            if (m_PastilleTactiqueCraft.gameObject.activeSelf)
            {
                m_PastilleCraftAnimationRunning = true;
                m_PastilleTactiqueCraft.GetComponent<Animator>().SetTrigger("HighlightTrigger");
            }
        }
    }
}
