/*
 * Lets the generic instance confirm popup show a training class, by giving it the inspector-set
 * transforms that carry training-class value views.
 */
using UnityEngine;

namespace LorriTra
{
    using DataModel;
    using UI;

    public class TrainingClassConfirmPopupAppFlowBaseView : InstanceConfirmPopupAppFlowBaseView<DataModel.TrainingClass>
    {
        [SerializeField]
        [RestrictWithComponent(typeof(IValueView<LorriTra.DataModel.TrainingClass>))]
        private Transform[] m_TrainingClassViews = new Transform[0];
        protected override Transform[] instanceViews {
            get { return m_TrainingClassViews; }
        }
    }
}
