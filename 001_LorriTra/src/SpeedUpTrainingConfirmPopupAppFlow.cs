/*
 * Confirm-popup flow for speeding up a running training instance. OnMainRoute records the training
 * type of the instance the popup is opened for. Each dispatch route (success, failure, deny) is a
 * format string whose {0} is filled with that type id, so OnMainRoute must run before any route is
 * calculated. Accepting converts the model player and instance to their view counterparts and asks
 * the inventory to speed the training up.
 */
using LorriTra._Router;

namespace LorriTra
{
    public class SpeedUpTrainingConfirmPopupAppFlow : TrainingInstanceConfirmPopupAppFlowBase<DataModelView.CanSpeedUpTrainingResult>
    {
        /// <summary>
        /// Empty until OnMainRoute runs, and reset to empty when the instance or its class cannot
        /// be found. In those cases {0} in the routes is replaced by nothing.
        /// </summary>
        string m_CurrentTrainingTypeId = string.Empty;

        protected override bool CanDo(DataModelView.CanSpeedUpTrainingResult canDo)
        {
            // Success only when no reason is set, that is, when reasons equals the enum's default
            // value.
            return canDo.reasons == default(DataModelView.CanSpeedUpTrainingResult.Reason);
        }

        protected override DataModelView.CanSpeedUpTrainingResult TryAcceptAction(DataModel.PlayerProfile playerProfile, DataModel.TrainingInstance trainingInstance)
        {
            if (Game.gameState != null)
            {
                DataModelView.PlayerProfile playerProfileView = Game.gameState.players.GetById(playerProfile.id);
                DataModelView.TrainingInstance trainingInstanceView = playerProfileView.inventory.GetTrainingInstanceById(trainingInstance.trainingInstanceId);

                // Returns the inventory's result as is. Without game state the Invalid result is
                // returned instead, and CanDo judges it like any other.
                return playerProfileView.inventory.SpeedUpTraining(trainingInstanceView, false);
            }

            return DataModelView.CanSpeedUpTrainingResult.Invalid;
        }

        protected override void OnMainRoute(DataModel.PlayerProfile playerProfile, DataModel.TrainingInstance instance, Request request)
        {
            DataModelView.TrainingClass trainingClass = null;
            if (instance == null || (trainingClass = DataModelView.TrainingClass.GetById(instance.trainingClassId)) == null)
            {
                m_CurrentTrainingTypeId = string.Empty;
                return;
            }

            m_CurrentTrainingTypeId = trainingClass.trainingTypeId;
        }
        protected override string CalculateDispatchRouteForSuccessOfAcceptAction(DataModel.PlayerProfile playerProfile, DataModel.TrainingInstance instance, DataModelView.CanSpeedUpTrainingResult canDo)
        {
            // The same captured type id fills the success, failure and deny routes. Calling these
            // before OnMainRoute formats them with an empty id.
            return string.Format(m_DispatchRouteForSuccessOfAcceptAction, m_CurrentTrainingTypeId);
        }

        protected override string CalculateDispatchRouteForFailureOfAcceptAction(DataModel.PlayerProfile playerProfile, DataModel.TrainingInstance instance, DataModelView.CanSpeedUpTrainingResult canDo)
        {
            return string.Format(m_DispatchRouteForFailureOfAcceptAction, m_CurrentTrainingTypeId);
        }

        protected override string CalculateDispatchRouteForDenyAction()
        {
            return string.Format(m_DispatchRouteOfDenyAction, m_CurrentTrainingTypeId);
        }
    }
}
