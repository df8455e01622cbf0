/*
 * Counts, for one staff category, how many staff classes the bound player can newly recruit,
 * optionally adds the contracts that are close to ending, and shows the total on a badge. The view
 * is bound to a player profile and a category (value2), and the level field filters both inventory
 * queries. Start registers two global listeners once. A game-state load clears the bound player,
 * and the new-staff badge event runs the update again, which binds the first player when no player
 * is bound. Each update takes its lists from ListPool and returns them after the count is shown.
 */
using UnityEngine;
using LorriTra.DataModelView;
using LorriTra.Internal;
using LorriTra.UI;

namespace LorriTra
{
    /// <summary>
    /// Criando para todos os staff os numero de novos staffs que podemos recurtar
    /// </summary>
    public class NotificationNewStaffView : ValueViewBase<PlayerProfile, DataModel.StaffCategory>, IValueView<DataModel.PlayerProfile>
    {
        /// <summary>
        /// Text views that receive the computed count.
        /// </summary>
        [SerializeField]
        [RestrictWithComponent(typeof(TextIntView))]
        Transform[] m_TextIntView;

        [SerializeField]
        private Transform m_PastilleTactique;

        /// <summary>
        /// When true, contracts close to ending are added to the count alongside newly hirable
        /// classes.
        /// </summary>
        [SerializeField]
        private bool m_ShowCloseToEnd = true;

        /// <summary>
        /// Level passed to both inventory filters in UpdatePastille.
        /// </summary>
        [SerializeField]
        private int level;

        /// <summary>
        /// Scratch list taken from ListPool at the start of each UpdatePastille call.
        /// </summary>
        private System.Collections.Generic.List<StaffClass> m_ListUnlockedStaff;

        private System.Collections.Generic.List<StaffInstance> m_ListCloseToEndStaff;

        private int m_CountNewStaff = 0;

        /// <summary>
        /// Makes sure the listeners are added only once, and removed in OnDestroy only if they were
        /// added.
        /// </summary>
        private bool m_Registered;

        protected override void Start()
        {
            base.Start();

            if (!m_Registered)
            {
                GlobalEvents.AddListener<DataModel.GameState>("GAME_STATE_LOADED", OnGameStateLoaded);
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_NEW_STAFF_PASTILLE, UpdateThisPastille);
                m_Registered = true;
            }
        }

        protected override void OnDestroy()
        {
            if (m_Registered)
            {
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_NEW_STAFF_PASTILLE, UpdateThisPastille);
                GlobalEvents.RemoveListener<DataModel.GameState>("GAME_STATE_LOADED", OnGameStateLoaded);
            }
            base.OnDestroy();
        }

        void OnGameStateLoaded(DataModel.GameState gameState)
        {
            // Clearing the player on load drops a profile that belongs to the previous game state;
            // a later badge event or update binds the player again.
            base.value = null;
        }

        void UpdateThisPastille(bool useless = true)
        {
            // With a player bound, the badge is recomputed. With no player bound, the first player
            // of the current game state is bound and no count is computed in this call. With a
            // player but no badge object, nothing happens.
            if (this.value != null && m_PastilleTactique != null)
            {
                UpdatePastille();
            }
            else if (value == null)
            {
                IGameState gameState = Game.gameState;
                if (gameState == null)
                {
                    return;
                }

                base.value = Game.gameState.players.firstPlayer;
            }
        }

        public override void DoPerformUpdate()
        {
            UpdateThisPastille();
        }

        void UpdatePastille()
        {
            // Pooled lists are cleared before use in case a reused list still holds items.
            m_ListUnlockedStaff = ListPool<StaffClass>.Get();
            m_ListCloseToEndStaff = ListPool<StaffInstance>.Get();
            m_ListUnlockedStaff.Clear();
            m_ListCloseToEndStaff.Clear();


            PlayerProfile.Inventory inventory = this.value.inventory;

            // Sem inventory, sem staff, voltamos!
            if (inventory == null)
            {
                if (m_PastilleTactique.gameObject.activeSelf)
                {
                    m_PastilleTactique.gameObject.SetActive(false);
                }

                return;
            }


            // Both queries fill their lists for the category held in value2 and the level field.
            inventory.GetFileteredStaffClasses(m_ListUnlockedStaff, this.value2, level);
            inventory.getCloseToEndContracts(m_ListCloseToEndStaff, this.value2, level);

            if (m_ListUnlockedStaff == null)
            {
                if (m_PastilleTactique.gameObject.activeSelf)
                {
                    m_PastilleTactique.gameObject.SetActive(false);
                }

                return;
            }


            // Conta quantos novos staff temos.
            m_CountNewStaff = m_ListUnlockedStaff.Count;
            // E.g. 2 unlocked classes and 1 contract close to ending give 3 with m_ShowCloseToEnd
            // on, and 2 with it off.
            if (m_ListCloseToEndStaff != null && m_ShowCloseToEnd)
            {
                m_CountNewStaff += m_ListCloseToEndStaff.Count;
            }

            // Se nao temos novos staff, desativa a pastilha.
            if (m_CountNewStaff == 0)
            {
                // activeSelf is checked before SetActive, so the object is only changed when its
                // state actually changes.
                if (m_PastilleTactique.gameObject.activeSelf)
                {
                    m_PastilleTactique.gameObject.SetActive(false);
                }

                return;
            }
            else if (!m_PastilleTactique.gameObject.activeSelf)
            {
                m_PastilleTactique.gameObject.SetActive(true);
            }

            // Atualiza pastilha quantidade novos staff.
            UIHelpers.SetViewValue(m_TextIntView, m_CountNewStaff);


            // The lists go back to the pool only after the count has been written to the text
            // views.
            ListPool<StaffClass>.Release(m_ListUnlockedStaff);
            ListPool<StaffInstance>.Release(m_ListCloseToEndStaff);
        }

        /// <summary>
        /// this method has been reimplemented in order to provided an automatic type conversion to the wished data type.
        /// </summary>
        public override object data
        {
            get { return base.data; }
            set
            {
                // A data-model profile is resolved by id through the current game state; when
                // there is no game state or no matching profile, the assignment is ignored.
                if (value is PlayerProfile)
                {
                    base.value = (PlayerProfile)value;
                }
                else if (value is DataModel.PlayerProfile)
                {
                    var gameState = Game.gameState;
                    if (gameState == null)
                    {
                        return;
                    }
                    PlayerProfile playerProfile = gameState.players.GetById((PlayerProfile.Id)((DataModel.PlayerProfile)value).id);
                    if (playerProfile == null)
                    {
                        return;
                    }
                    base.value = playerProfile;
                }
            }
        }

        DataModel.PlayerProfile IValueView<DataModel.PlayerProfile>.value
        {
            get { return base.value._source; }
            set
            {
                if (value != null)
                {
                    var gameState = Game.gameState;
                    if (gameState == null)
                    {
                        return;
                    }

                    // Unlike the data setter, this stores whatever GetById returns, with no null
                    // check.
                    base.value = gameState.players.GetById((PlayerProfile.Id)value.id);
                }
            }
        }
    }
}
