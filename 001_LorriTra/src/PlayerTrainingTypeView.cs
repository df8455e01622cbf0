using UnityEngine;
using LorriTra.UI;
using LorriTra._Training;

namespace LorriTra
{
    /// <summary>
    /// Item of the training list: shows, for its player, the training class of its type that the
    /// player can take next, or the one in progress, with the player's instance of it.
    /// </summary>
    public class PlayerTrainingTypeView : ValueViewBase<PlayerTrainingTypePair>
    {
        [SerializeField, RestrictWithComponent(typeof(IValueView<DataModel.TrainingClass>))]
        private Transform[] m_TrainingClassViews = new Transform[0];

        [SerializeField, RestrictWithComponent(typeof(IValueView<DataModel.TrainingInstance>))]
        private Transform[] m_TrainingInstanceViews = new Transform[0];

        private DataModelView.TrainingClass m_TrainingClass;

        /// <summary>
        /// The class shown, null until the item is drawn.
        /// </summary>
        public DataModelView.TrainingClass trainingClass
        {
            get { return m_TrainingClass; }
        }

        public override void DoPerformUpdate()
        {
            if (value == null || value.playerProfile == null || Game.gameState == null)
            {
                return;
            }

            DataModelView.PlayerProfile player = Game.gameState.players.GetById(value.playerProfile.id);
            DataModelView.TrainingInstance trainingInstance;
            DataModelView.CanStartTrainingResult canStartTraining;
            bool isMaxed;
            TrainingHelper.CalculateTrainingClassAndInstance(player, value.trainingTypeId, out m_TrainingClass, out trainingInstance, out canStartTraining, out isMaxed);

            UIHelpers.SetViewValue<DataModel.TrainingClass>(m_TrainingClassViews, m_TrainingClass != null ? m_TrainingClass._source : null);
            UIHelpers.SetViewValue<DataModel.TrainingInstance>(m_TrainingInstanceViews, trainingInstance != null ? trainingInstance._source : null);
        }
    }
}
