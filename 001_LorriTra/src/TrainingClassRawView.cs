/*
 * Shows a training class's type id and a previous-level count on bound string and int views. The
 * count starts at the class level minus one. It goes up by one when the managed player's best
 * instance of that training type belongs to this exact class.
 */
using UnityEngine;
using LorriTra.DataModelView;
using LorriTra.DataModel;

namespace LorriTra
{
    public class TrainingClassRawView : LorriTra.UI.ValueViewBase<LorriTra.DataModel.TrainingClass>
    {
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<string>))]
        private Transform[] m_TrainingTypeIdStringViews = new Transform[0];
        [SerializeField]
        [RestrictWithComponent(typeof(LorriTra.UI.IValueView<int>))]
        private Transform[] m_PreviousLevelViews = new Transform[0];

        public override void DoPerformUpdate()
        {
            string trainingTypeIdValue = string.Empty;
            int prevLevel = 0;
            // With no class set, the views get an empty string and 0.
            if (value)
            {
                trainingTypeIdValue = value.trainingTypeId;
                prevLevel = value.level - 1;

                DataModelView.PlayerProfile m_CurrentPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();
                if (m_CurrentPlayerProfile != null)
                {
                    DataModelView.PlayerProfile.Inventory invent = m_CurrentPlayerProfile.inventory;
                    if (invent != null)
                    {
                        DataModelView.TrainingInstance t = invent.GetBestLevelTrainingInstance(value.trainingTypeId);
                        // Example: a level-4 class shows 3, but shows 4 when the player's best
                        // instance of that type is this very class.
                        if (t != null && t.trainingClass != null && value.trainingClassId == t.trainingClass.trainingClassId)
                            prevLevel++;
                    }
                }
            }
            UIHelpers.SetViewValue(m_TrainingTypeIdStringViews, trainingTypeIdValue);
            UIHelpers.SetViewValue(m_PreviousLevelViews, prevLevel);
        }
    }
}
