namespace LorriTra
{
    using System.Collections.Generic;

    using UIListBase = LorriTra.UI.UIListBase;
    using ValueViewBase = LorriTra.UI.ValueViewBase<LorriTra.DataModelView.TacticClass>;

    using UnityEngine;
    using UnityEngine.Serialization;

    /// <summary>Displays the trainings required by a given <see cref="DataModelView.TacticClass"/>.</summary>
    /// <remarks>The view's value is the given <see cref="DataModelView.TacticClass"/>.</remarks>
    public class TrainingDetailHintTacticRequirement : ValueViewBase
    {
        /// <summary>A <see cref="UIListBase"/> for displaying the requirements.</summary>
        /// <remarks>Requirements are the training classes required by the given tactic class.</remarks>
        [SerializeField]
        [FormerlySerializedAs("requirements")]
        UIListBase m_RequirementsList = null;
        #region Rendering
        /// <summary>Refreshes the displayed requirements.</summary>
        public override void DoPerformUpdate()
        {
            if (value != null)
                SetTacticCardRequirementIds();
        }

        /// <summary>Fills the <see cref="m_RequirementsList"/>.</summary>
        void SetTacticCardRequirementIds()
        {
            if (m_RequirementsList == null)
                return;
            m_RequirementsList.Clear();
            // Read once so the null check and the loop index the same list; the loop bound still
            // re-reads the property from value.
            IList<DataModelView.TrainingClass> trainingClasses = value.requiredTrainingClasses;
            if (trainingClasses == null)
                return;
            // Each entry is inserted at index 0, so the list shows the requirements in reverse
            // order, e.g. required A, B, C display as C, B, A.
            for (int i = 0; i < value.requiredTrainingClasses.Count; i++)
            {
                // Only the id of each required entry is used; the class is looked up again, and
                // ids that resolve to nothing are skipped without a gap.
                DataModelView.TrainingClass trainingClass = DataModelView.TrainingClass.GetById(trainingClasses[i].trainingClassId);
                if (trainingClass == null)
                    continue;
                m_RequirementsList.TryInsertAt(0, trainingClass._source);
            }
        }
        #endregion
    }
}
