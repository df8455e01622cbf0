/*
 * Drives a badge on one training class view that marks the class as new, meaning it can be started
 * with no failed staff requirements and is not yet flagged Seen in the player's inventory.
 * DoPerformUpdate refreshes the badge from the bound class, and SetTrainingClassSeen records Seen
 * so the badge goes away on a later refresh. The inventory keeps two flags: Seen decides whether
 * the badge shows, and SeenFx records that the show animation has played, so it plays once per
 * class. The data setter and the explicit interface property both accept the model type and
 * resolve it to the view type by id.
 */
using UnityEngine;
using UnityEngine.Events;
using LorriTra.UI;

namespace LorriTra
{
    public class NotificationNewTrainingPastilleNew : ValueViewBase<DataModelView.TrainingClass>, IValueView<DataModel.TrainingClass>
    {
        [SerializeField]
        private Transform m_PastilleTactique;

        [SerializeField]
        Animator m_AnimFx;
        /// <summary>
        /// Trigger names must match parameters defined on the assigned Animator controller.
        /// </summary>
        [SerializeField]
        string m_AnimFxTriggerShow = "Show";
        string m_AnimFxTriggerHide = "Hide";

        /// <summary>
        /// A null value hides the badge and fires the hide trigger. Otherwise the full check runs,
        /// but only when a badge transform is assigned.
        /// </summary>
        public override void DoPerformUpdate()
        {
            if (value != null)
            {
                if (m_PastilleTactique != null)
                {
                    UpdatePastille();
                }
            }
            else
            {
                if (m_PastilleTactique != null)
                {
                    m_PastilleTactique.gameObject.SetActive(false);
                    if (m_AnimFx)
                    {
                        m_AnimFx.SetTrigger(m_AnimFxTriggerHide);
                    }

                }
            }
        }

        /// <summary>
        /// Marks the bound class as Seen only when it is startable and not already seen, and any
        /// missing piece on the way ends the call. The do/while(false) serves as a block that each
        /// break leaves early.
        /// </summary>
        public void SetTrainingClassSeen()
        {
            do
            {
                if (value == null) { break; }

                DataModelView.IGameState gameState = Game.gameState;
                if (gameState == null) { break; }

                DataModelView.PlayerProfile.Inventory inventory = gameState.players.firstPlayer.inventory;
                if (inventory == null) { break; }

                // Uses the same cached result the badge relies on, so the badge and the seen flag
                // agree on whether the class is startable.
                DataModelView.CanStartTrainingResult result = PerformanceOptimizer.Instance.CanStartTrainingCached(value);

                if (result.failedStaffRequirements == null) { break; }

                if (result.failedStaffRequirements.Length == 0 && inventory.IsSeenTraining(DataModelView.TrainingClass.Seen.Seen, value.trainingClassId) == false)
                {
                    inventory.SetSeenTraining(DataModelView.TrainingClass.Seen.Seen, value.trainingClassId);
                    break;
                }
            }
            while (false);

        }

        /// <summary>
        /// Expects value and m_PastilleTactique to be non-null, which DoPerformUpdate checks before
        /// calling. Without game state or an inventory, the badge is hidden.
        /// </summary>
        private void UpdatePastille()
        {
            DataModelView.IGameState gameState = Game.gameState;
            if (gameState == null)
            {
                m_PastilleTactique.gameObject.SetActive(false);
                if (m_AnimFx)
                {
                    m_AnimFx.SetTrigger(m_AnimFxTriggerHide);
                }
                return;
            }

            DataModelView.PlayerProfile.Inventory inventory = gameState.players.firstPlayer.inventory;
            if (inventory == null)
            {
                m_PastilleTactique.gameObject.SetActive(false);
                if (m_AnimFx)
                {
                    m_AnimFx.SetTrigger(m_AnimFxTriggerHide);
                }
                return;
            }

            DataModelView.CanStartTrainingResult result = PerformanceOptimizer.Instance.CanStartTrainingCached(value);
            if (result.failedStaffRequirements != null && result.failedStaffRequirements.Length == 0 && inventory.IsSeenTraining(DataModelView.TrainingClass.Seen.Seen, value.trainingClassId) == false)
            {
                m_PastilleTactique.gameObject.SetActive(true);   
                // The show animation fires on the first refresh that finds the class new. SeenFx
                // is set right after, so later refreshes keep the badge visible without replaying
                // it.
                if (inventory.IsSeenTraining(DataModelView.TrainingClass.Seen.SeenFx, value.trainingClassId) == false)
                {
                    if (m_AnimFx != null)
                    {
                        m_AnimFx.SetTrigger(m_AnimFxTriggerShow);
                    }
                    inventory.SetSeenTraining(DataModelView.TrainingClass.Seen.SeenFx, value.trainingClassId);
                }
            }
            else
            {
                m_PastilleTactique.gameObject.SetActive(false);
                if (m_AnimFx)
                {
                    m_AnimFx.SetTrigger(m_AnimFxTriggerHide);
                }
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
                // Anything that is neither a view nor a model training class is ignored, and value
                // stays as it was.
                if (value is DataModelView.TrainingClass)
                {
                    this.value = (DataModelView.TrainingClass)value;
                }
                else if (value is DataModel.TrainingClass)
                {
                    // A model class is replaced by the view class with the same trainingClassId.
                    this.value = DataModelView.TrainingClass.GetById(((DataModel.TrainingClass)value).trainingClassId);
                }
            }
        }

        /// <summary>
        /// The getter returns the model object wrapped by the current view, and the setter ignores
        /// null.
        /// </summary>
        DataModel.TrainingClass IValueView<DataModel.TrainingClass>.value
        { 
            get 
            { 
                return this.value._source; 
            } 
            set 
            {
                if (value != null)
                {
                    this.value = DataModelView.TrainingClass.GetById(value.trainingClassId);
                }
            }
        }

    }
}
