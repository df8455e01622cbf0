/*
 * Shows or hides a badge for one staff class, depending on whether the first player has seen it as
 * new, and plays a one-time effect after it has been seen. DoPerformUpdate hides the badge when no
 * class is bound. Otherwise UpdatePastille checks, in order, the game state, the inventory, the
 * experience level and rank from CanHireStaffClass, and then the inventory's seen flags. Both data
 * setters accept either a view-model or a data-model staff class. A data-model class is resolved
 * by id through StaffClass.GetById before it is stored as the bound value.
 */
using UnityEngine;
using LorriTra.DataModelView;
using LorriTra.UI;

namespace LorriTra
{
    /// <summary>
    /// NotificationStaff.
    /// </summary>
    public class NotificationNewStaffNew : ValueViewBase<StaffClass>, IValueView<DataModel.StaffClass>
    {
        /// <summary>
        /// Badge object that is switched on or off. Each path through the update sets it either
        /// active or inactive, and nothing happens when it is unassigned.
        /// </summary>
        [SerializeField]
        Transform m_PastilleStaff;

        [SerializeField]
        private Animator m_Anim;

        [SerializeField]
        private string m_AnimTriggerShow = "ShowFx";

        public override void DoPerformUpdate()
        {
            if (value != null && m_PastilleStaff != null)
            {
                UpdatePastille();
            }
            else if (m_PastilleStaff != null)
            {
                m_PastilleStaff.gameObject.SetActive(false);
            }
        }

        void UpdatePastille()
        {
            IGameState gameState = Game.gameState;
            if (gameState == null)
            {
                m_PastilleStaff.gameObject.SetActive(false);
                return;
            }

            PlayerProfile.Inventory inventory = gameState.players.firstPlayer.inventory;
            if (inventory == null)
            {
                m_PastilleStaff.gameObject.SetActive(false);
                return;
            }

            // The hire check is used only for its experienceLevel and rank; its reasons are not
            // read here.
            CanHireStaffResult canHire = inventory.CanHireStaffClass(value);
            // A class that needs a higher experience level than the player has stays hidden, e.g.
            // required 5 against the player's 3.
            if (canHire.experienceLevel > inventory.experienceLevel)
            {
                m_PastilleStaff.gameObject.SetActive(false);
                return;
            }

            // A class whose rank is lower than the player's gameplay rank is also hidden.
            if (canHire.rank < gameState.players.firstPlayer.gameplay.rank)
            {
                m_PastilleStaff.gameObject.SetActive(false);
                return;
            }

            // An unseen class shows the badge. Once the class is seen, the badge is hidden, and on
            // the first such pass only, the SeenFx flag is recorded before the trigger fires, so
            // later updates skip the animation.
            if (!inventory.IsSeenStaff(StaffClass.Seen.Seen, value.staffClassId))
            {
                m_PastilleStaff.gameObject.SetActive(true);
            }
            else
            {
                m_PastilleStaff.gameObject.SetActive(false);
                if (!inventory.IsSeenStaff(StaffClass.Seen.SeenFx, value.staffClassId))
                {
                    inventory.SetSeenStaff(StaffClass.Seen.SeenFx, value.staffClassId);
                    if (m_Anim != null)
                    {
                        m_Anim.SetTrigger(m_AnimTriggerShow);
                    }
                }
            }
        }

        /// <summary>
        /// this method has been reimplemented in order to provided an automatic type conversion to the wished data type.
        /// </summary>
        public override object data
        {
            get { return base.data; }
            set
            {
                // Any other type is ignored and the previous value stays in place; a data-model
                // class with no matching view-model by id is ignored too.
                if (value is StaffClass)
                {
                    base.value = (StaffClass)value;
                }
                else if (value is DataModel.StaffClass)
                {
                    StaffClass staffClass = StaffClass.GetById(((DataModel.StaffClass)value).staffClassId);
                    if (staffClass == null)
                    {
                        return;
                    }
                    base.value = staffClass;
                }
            }
        }

        DataModel.StaffClass IValueView<DataModel.StaffClass>.value
        {
            // Returns the underlying data-model record of the bound view-model class.
            get { return base.value._source; }
            set
            {
                // Assigning null is ignored; it does not clear the view.
                if (value != null)
                {
                    StaffClass staffClass = StaffClass.GetById(value.staffClassId);
                    if (staffClass == null)
                    {
                        return;
                    }
                    base.value = staffClass;
                }
            }
        }
    }
}
