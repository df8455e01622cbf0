/*
 * Confirm-popup flow for starting a training class. OnMainRoute records the class's training type,
 * and each dispatch route is formatted with it as {0}. Accepting resolves the view player and view
 * class by id and asks the inventory to start the training. The flow counts this as a success only
 * when the result carries no reason. A failure goes to a separate no-energy route when the
 * training costs more energy than the player has.
 */
using LorriTra._Router;
using UnityEngine;

namespace LorriTra
{
    public class StartTrainingConfirmPopupAppFlow : InstanceConfirmPopupAppFlowBase<DataModelView.CanStartTrainingResult, DataModel.TrainingClass, TrainingClassConfirmPopupAppFlowBaseView>
    {
        string m_CurrentTrainingTypeId = string.Empty;
        [SerializeField]
        private string m_DispatchRouteForFailureOfAcceptActionNoEnergy = string.Empty;

        protected override bool CanDo(DataModelView.CanStartTrainingResult canDo)
        {
            // None is the only outcome counted as success.
            return canDo.reasons == DataModelView.CanStartTrainingResult.Reason.None;
        }

        protected override DataModelView.CanStartTrainingResult TryAcceptAction(DataModel.PlayerProfile playerProfile, DataModel.TrainingClass trainingClass)
        {
            if (Game.gameState != null)
            {
                DataModelView.PlayerProfile playerProfileView = Game.gameState.players.GetById(playerProfile.id);
                DataModelView.TrainingClass trainingClassView = DataModelView.TrainingClass.GetById(trainingClass.trainingClassId);

                // Passes a default-constructed DateTime and false through to StartTraining
                // unchanged.
                return playerProfileView.inventory.StartTraining(trainingClassView, new System.DateTime(), false);
            }

            return DataModelView.CanStartTrainingResult.Invalid;
        }

        protected override void OnMainRoute(DataModel.PlayerProfile playerProfile, DataModel.TrainingClass instance, Request request)
        {
           // A missing class leaves the type id empty, so the routes are formatted with nothing in
           // place of {0}.
           m_CurrentTrainingTypeId = instance ? instance.trainingTypeId : string.Empty;
        }
        
        protected override string CalculateDispatchRouteForSuccessOfAcceptAction(DataModel.PlayerProfile playerProfile, DataModel.TrainingClass instance, DataModelView.CanStartTrainingResult canDo)
        {
            return string.Format(m_DispatchRouteForSuccessOfAcceptAction, m_CurrentTrainingTypeId);
        }

        protected override string CalculateDispatchRouteForFailureOfAcceptAction(DataModel.PlayerProfile playerProfile, DataModel.TrainingClass instance, DataModelView.CanStartTrainingResult canDo)
        {
            // Compares the result's energy cost with the model profile's energy. For example, a
            // cost of 10 with energy 6 picks the no-energy route, while a cost of 6 with energy 6
            // falls through to the general failure route.
            if(canDo.energyCostAmount > playerProfile.gameplay.energy)
            {
                return string.Format(m_DispatchRouteForFailureOfAcceptActionNoEnergy, m_CurrentTrainingTypeId);
            }
            return string.Format(m_DispatchRouteForFailureOfAcceptAction, m_CurrentTrainingTypeId);
        }

        protected override string CalculateDispatchRouteForDenyAction()
        {
            return string.Format(m_DispatchRouteOfDenyAction, m_CurrentTrainingTypeId);
        }
    }
}
