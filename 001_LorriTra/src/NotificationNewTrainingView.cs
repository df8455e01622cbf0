/*
 * Shows a badge with the total number of new trainings in a player's inventory and writes that
 * number into the linked number views. It refreshes when bound data updates through
 * DoPerformUpdate and whenever the new-training badge global event fires. The listener is added in
 * Start and removed in OnDestroy, and m_Subscribed makes sure each of these happens once. Player
 * data can be bound as the view profile, or as a model profile that is resolved through the
 * current game state by id.
 */
using UnityEngine;
using UnityEngine.Events;
using LorriTra.UI;

namespace LorriTra
{
    public class NotificationNewTrainingView : ValueViewBase<DataModelView.PlayerProfile>, IValueView<DataModel.PlayerProfile>
    {
        [SerializeField]
        [RestrictWithComponent(typeof(TextIntView))]
        private Transform[] m_TextIntView;

        [SerializeField]
        private Transform m_PastilleTactique;

        /// <summary>
        /// Tracks whether UpdateThisPastille is registered, so a repeated Start adds no second
        /// listener and OnDestroy removes only what was added.
        /// </summary>
        public bool m_Subscribed;

        protected override void Start()
        {
            if (!m_Subscribed)
            {
                m_Subscribed = true;
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_NEW_TRAINING_PASTILLE, UpdateThisPastille);
            }
            base.Start();
        }

        protected override void OnDestroy()
        {
            if (m_Subscribed)
            {
                m_Subscribed = false;
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_NEW_TRAINING_PASTILLE, UpdateThisPastille);
            }
            base.OnDestroy();
        }

        /// <summary>
        /// The bool sent with the event is not read. Its default lets DoPerformUpdate call this
        /// with no argument. Nothing happens until both a profile and a badge are set.
        /// </summary>
        private void UpdateThisPastille(bool useless = true)
        {
            if (value != null)
            {
                if (m_PastilleTactique != null)
                {
                    UpdatePastille();
                }
            }
        }

        public override void DoPerformUpdate()
        {
            UpdateThisPastille();
        }

        private void UpdatePastille()
        {
            DataModelView.PlayerProfile.Inventory inventory = value.inventory;
            // The badge is hidden first, so a null inventory or a zero count leaves it hidden.
            if (m_PastilleTactique.gameObject.activeSelf)
            {
                m_PastilleTactique.gameObject.SetActive(false);
            }

            if (inventory == null)
            {
                return;
            }

            // Category 0 is passed to ask for the count across all categories.
            int number = inventory.GetNewTrainingCount(0);
            if (number > 0)
            {
                if (!m_PastilleTactique.gameObject.activeSelf)
                {
                    m_PastilleTactique.gameObject.SetActive(true);
                }

                // With no number views the badge still shows, just without a count.
                if (m_TextIntView == null)
                {
                    return;
                }
                UIHelpers.SetViewValue(m_TextIntView, number);
            }
        }

        public override object data
        {
            get
            {
                return base.data;
            }

            set
            {
                if (value is DataModelView.PlayerProfile)
                {
                    this.value = (DataModelView.PlayerProfile)value;
                }
                else if (value is DataModel.PlayerProfile)
                {
                    // Without game state or a player matching the id, the setter returns and the
                    // previous value stays bound.
                    DataModelView.IGameState gameState = Game.gameState;
                    if (gameState == null)
                    {
                        return;
                    }
                    DataModelView.PlayerProfile id = gameState.players.GetById(((DataModel.PlayerProfile)value).id);
                    if (id == null)
                    {
                        return;
                    }
                    this.value = id;
                }
            }
        }

        DataModel.PlayerProfile IValueView<DataModel.PlayerProfile>.value
        { 
            get 
            { 
                return this.value._source; 
            } 
            // Unlike the data setter, the lookup result is assigned as is, with no check that a
            // player matched.
            set 
            {
                if (value != null)
                {
                    DataModelView.IGameState gameState = Game.gameState;
                    if (gameState == null)
                    {
                        return;
                    }
                    this.value = gameState.players.GetById(value.id);
                }
            }
        }

    }
}
