/*
 * Shows a badge with the number of new trainings in one training category, chosen per instance in
 * m_TrainingCategory, for the bound player. It refreshes on DoPerformUpdate and on the category
 * badge global event. The listener is subscribed once in Start and removed in OnDestroy. When the
 * toggle wired to onToggle is switched off, the category is recorded as seen in the inventory, but
 * the badge is only recomputed on the next update or event.
 */
using UnityEngine;
using UnityEngine.Events;
using LorriTra.UI;

namespace LorriTra
{
    public class NotificationNewTrainingViewCategory : ValueViewBase<DataModelView.PlayerProfile>, IValueView<DataModel.PlayerProfile>
    {
        [SerializeField]
        [RestrictWithComponent(typeof(TextIntView))]
        private Transform[] m_TextIntView;

        [SerializeField]
        private Transform m_PastilleTactique;

        [SerializeField]
        private DataModel.TrainingCategory m_TrainingCategory;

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
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_NEW_TRAINING_CATEGORY_PASTILLE, UpdateThisPastille);
            }
            base.Start();
        }

        protected override void OnDestroy()
        {
            if (m_Subscribed)
            {
                m_Subscribed = false;
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_NEW_TRAINING_CATEGORY_PASTILLE, UpdateThisPastille);
            }
            base.OnDestroy();
        }

        /// <summary>
        /// The bool sent with the event is not read, and the default allows the argument-free call
        /// from DoPerformUpdate.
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

        /// <summary>
        /// Receives the toggle's new state. Only the switch to off (selected false) records the
        /// category as seen, so marking happens on turning the toggle off, not on. It does not
        /// refresh the badge itself.
        /// </summary>
        public void onToggle(bool selected)
        {
            if (value == null || m_PastilleTactique == null || value.inventory == null) { return; }
            DataModelView.PlayerProfile.Inventory inventory = value.inventory;
            if (!selected) //OFF
            {  
                inventory.SetCategoryAsSeen((int)m_TrainingCategory);  
            }
        }

        private void UpdatePastille()
        {
            // The badge is shown only if this becomes true, so a zero count hides it in the single
            // activation call at the end.
            bool needActivateButton = false;
            DataModelView.PlayerProfile.Inventory inventory = value.inventory;

            // A null inventory returns before that call, leaving the badge in whatever state it
            // had.
            if (inventory == null)
            {
                return;
            }

            int number = inventory.GetNewTrainingCount((int)m_TrainingCategory);
            if (number > 0)
            {
                needActivateButton = true;
                // The number views are written only for a positive count. On zero they keep their
                // last value while the badge is hidden.
                UIHelpers.SetViewValue(m_TextIntView, number);
            }

            Util.SetGameObjectActive(m_PastilleTactique.gameObject, needActivateButton);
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
            set 
            {
                if (value != null)
                {
                    DataModelView.IGameState gameState = Game.gameState;
                    if (gameState == null)
                    {
                        return;
                    }
                    // Unlike the data setter, the lookup result is assigned as is, with no check
                    // that a player matched.
                    this.value = gameState.players.GetById(value.id);
                }
            }
        }

    }
}
