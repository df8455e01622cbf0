/*
 * A value view for a training class that fills a list with the class's tactic hints. On each
 * update with a non-null value it clears the list, then inserts the tactic class for each hint id.
 * Null ids and ids that GetById does not resolve are skipped.
 */
using UnityEngine;

namespace LorriTra {
    public class TrainingDetailHintTactic : UI.ValueViewBase<LorriTra.DataModel.TrainingClass> {
        [SerializeField]
        private UI.UIListBase m_HintsList;

        public override void DoPerformUpdate() {
            if(value != null) {
                UpdateHintTactics(value);
            }
        }

        private void UpdateHintTactics(LorriTra.DataModel.TrainingClass value) {
            m_HintsList.Clear();
            var tacticClassHintIds = value.tacticClassHintIds;
            if(tacticClassHintIds == null) {
                return;
            }

            for(var i = 0; i < tacticClassHintIds.Count; ++i) {
                var tacticClassHintId = value.tacticClassHintIds[i];
                if(tacticClassHintId == null) {
                    continue;
                }
                var tacticClass = LorriTra.DataModelView.TacticClass.GetById(tacticClassHintId);
                if(tacticClass == null) {
                    continue;
                }
                // Inserting each hint at the front leaves the list in reverse id order: hints x, y
                // give y, x.
                m_HintsList.TryInsertAt(0, tacticClass);
            }
        }
    }
}
