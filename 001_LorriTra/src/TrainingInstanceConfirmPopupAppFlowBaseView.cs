/*
 * Supplies the generic instance-confirm popup base with the training instance views assigned in
 * the Inspector, each restricted to transforms carrying an IValueView<TrainingInstance> component.
 */
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;

namespace LorriTra
{
    public class TrainingInstanceConfirmPopupAppFlowBaseView : InstanceConfirmPopupAppFlowBaseView<TrainingInstance>
    {
        [SerializeField]
        [RestrictWithComponent(typeof(IValueView<TrainingInstance>))]
        Transform[] m_TrainingInstanceViews = new Transform[0];

        protected override Transform[] instanceViews
        {
            get { return m_TrainingInstanceViews; }
        }
    }
}
