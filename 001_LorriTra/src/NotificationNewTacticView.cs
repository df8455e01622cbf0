/*
 * Drives two notification badges from a player profile. One counts newly available tactics plus
 * unlocked but unseen hand slots; the other counts unseen tactic crafts. Both refresh when the
 * base class calls DoPerformUpdate and whenever the GEVENT_NEW_TACTIC_PASTILLE global event fires;
 * the listener is added in Start and removed in OnDestroy. Each badge is hidden when its count is
 * zero or the inventory is missing, and otherwise shown with its number pushed into its
 * TextIntView objects. The profile can be bound as a view-model profile or as a data-model
 * profile, which is looked up by id in the current game state.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra
{
    public class NotificationNewTacticView : LorriTra.UI.ValueViewBase<LorriTra.DataModelView.PlayerProfile>, LorriTra.UI.IValueView<LorriTra.DataModel.PlayerProfile>
    {

        #region Public/private Variables

        [Header("New Tactic Pastille")]
        [SerializeField]
        private UnityEngine.Transform m_PastilleTactique;
        private int m_CountNewTactics;

        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.TextIntView))]
        private UnityEngine.Transform[] m_TextIntView;

        [Header("New TacticCraft Pastille")]
        [SerializeField]
        private UnityEngine.Transform m_PastilleTactiqueCraft;

        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.TextIntView))]
        private UnityEngine.Transform[] m_TextIntCraftView;

        private int m_CountNewTacticsCraft;

        /// <summary>
        /// This buffer is reused and filled by GetFilteredTactics on each refresh.
        /// </summary>
        private List<LorriTra.DataModelView.TacticClass> m_ListUnlockedTactics = new List<LorriTra.DataModelView.TacticClass>();
        /// <summary>
        /// Guards against adding the listener twice or removing one that was never added.
        /// </summary>
        public bool m_Subscribed = false;

        #endregion


        #region Methods from ValueViewBase


        protected override void Start()
        {
            if (!m_Subscribed)
            {
                m_Subscribed = true;
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_NEW_TACTIC_PASTILLE, UpdateThisPastille);
            }

            base.Start();
        }

        protected override void OnDestroy()
        {
            if (m_Subscribed)
            {
                m_Subscribed = false;
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_NEW_TACTIC_PASTILLE, UpdateThisPastille);
            }

            base.OnDestroy();
        }


        /// <summary>
        /// The bool from the event is ignored; each badge refreshes only when a profile is bound
        /// and its badge object is assigned.
        /// </summary>
        void UpdateThisPastille(bool useless = true)
        {
            if(value != null)
            {
                if(m_PastilleTactique != null)
                {
                    UpdatePastille();
                }

                if(m_PastilleTactiqueCraft != null)
                {
                    UpdatePastilleCraft();
                }
            }
        }

        public override void DoPerformUpdate()
        {
            UpdateThisPastille(true);
        }
        private void UpdatePastille()
        {
            var inventory = value.inventory;

            // With no inventory, the badge is hidden outright.
            if (inventory == null)
            {
                m_PastilleTactique.gameObject.SetActive(false);
                return;
            }

            inventory.GetFilteredTactics(m_ListUnlockedTactics);

            if (m_ListUnlockedTactics == null)
            {
                if (m_PastilleTactique.gameObject.activeSelf)
                {
                    m_PastilleTactique.gameObject.SetActive(false);
                }

                return;
            }

            // count available & active tactics
            m_CountNewTactics = m_ListUnlockedTactics.Count;

            // A pooled list is borrowed for the slot ids and released right after counting; for
            // example, 2 filtered tactics and 1 unseen slot give a badge of 3.
            var unseenEquipmentSlots = LorriTra.Internal.ListPool<int>.Get();
            inventory.GetUnlockedAndUnseenHandSlots(unseenEquipmentSlots);
            m_CountNewTactics += unseenEquipmentSlots.Count;
            LorriTra.Internal.ListPool<int>.Release(unseenEquipmentSlots);

            // if there is nothing, hide the notification
            if (m_CountNewTactics == 0)
            {
                if (m_PastilleTactique.gameObject.activeSelf)
                {
                    m_PastilleTactique.gameObject.SetActive(false);
                }

                return;
            }

            // else show the notification
            if (!m_PastilleTactique.gameObject.activeSelf)
            {
                m_PastilleTactique.gameObject.SetActive(true);
            }

            // set the count
            if (m_TextIntView == null)
            {
                return;
            }

            UIHelpers.SetViewValue(m_TextIntView, m_CountNewTactics);

        }

        private void UpdatePastilleCraft()
        {
            var inventory = value.inventory;

            if (inventory == null)
            {
                if (m_PastilleTactiqueCraft.gameObject.activeSelf)
                {
                    m_PastilleTactiqueCraft.gameObject.SetActive(false);
                }

                return;
            }

            // Crafts take a count straight from the inventory instead of filling a list.
            m_CountNewTacticsCraft = inventory.GetUnseenTacticsCraftCount();

            // if there is nothing, hide the notification
            if (m_CountNewTacticsCraft == 0)
            {
                if (m_PastilleTactiqueCraft.gameObject.activeSelf)
                {
                    m_PastilleTactiqueCraft.gameObject.SetActive(false);
                }

                return;
            }

            // else show the notification
            if (!m_PastilleTactiqueCraft.gameObject.activeSelf)
            {
                m_PastilleTactiqueCraft.gameObject.SetActive(true);
            }

            // set the count
            if (m_TextIntCraftView == null)
            {
                return;
            }

            UIHelpers.SetViewValue(m_TextIntCraftView, m_CountNewTacticsCraft);

        }


        #endregion

        #region IValueView<PlayerProfile.Id> implementation

        //Inherited from IValueView, but we rely on the base...

        public override object data
        {
            get
            {
                return base.data;
            }
            set
            {
                // A view-model profile is stored directly; a data-model profile is converted by
                // casting its id to the view id and looking it up in the game's player list. Any
                // other type is ignored.
                if (value is LorriTra.DataModelView.PlayerProfile)
                {
                    base.value = (LorriTra.DataModelView.PlayerProfile)value;
                }
                else if (value is LorriTra.DataModel.PlayerProfile)
                {
                    LorriTra.DataModelView.IGameState gameState = LorriTra.Game.gameState;
                    // If there is no game state or no matching player, the previous binding is
                    // kept.
                    if (gameState == null)
                    {
                        return;
                    }
                    LorriTra.DataModelView.PlayerProfile value2 = gameState.players.GetById((LorriTra.DataModelView.PlayerProfile.Id)((LorriTra.DataModel.PlayerProfile)value).id);
                    if (value2 == null)
                    {
                        return;
                    }
                    base.value = value2;
                }
            }
        }

        // using data model view values
        LorriTra.DataModel.PlayerProfile LorriTra.UI.IValueView<LorriTra.DataModel.PlayerProfile>.value
        {
            get
            {
                // Exposes the data-model side by returning the bound view profile's _source.
                return base.value._source;
            }
            set
            {
                // A null assignment is ignored; otherwise whatever the id lookup returns is
                // stored, including null.
                if (value != null)
                {
                    LorriTra.DataModelView.IGameState gameState = LorriTra.Game.gameState;
                    if (gameState == null)
                    {
                        return;
                    }
                    base.value = gameState.players.GetById((LorriTra.DataModelView.PlayerProfile.Id)value.id);
                }
            }
        }

        #endregion
    }
}
