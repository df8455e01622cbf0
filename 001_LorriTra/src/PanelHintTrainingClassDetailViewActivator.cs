/*
 * Shows or hides the hint panel on a training class detail view, based on the class's tactic hint
 * ids and the player's progress. The panel stays hidden in any of these cases: the MatchTacticUsed
 * tutorial step is not done, the class has no hint list or only empty ids, an instance of the
 * class is in progress at the current training limit, or a hinted tactic needs a training level
 * above the current limit for its type. In every other case it is shown.
 */
using LorriTra.UI;
using UnityEngine;
using LorriTra._Router;

namespace LorriTra
{
    public class PanelHintTrainingClassDetailViewActivator : ValueViewBase<DataModel.TrainingClass>
    {
        [SerializeField]
        private GameObject m_PanelHints;

        public override void DoPerformUpdate()
        {
            if (value != null)
            {
                ToggleHintPanel(value);
            }
        }

        private void ToggleHintPanel(DataModel.TrainingClass value)
        {
            var tactiqueList = value.tacticClassHintIds;
            // Stays true only while every hint id is null or empty, and a single non-empty id
            // clears it.
            bool all = true;
            // Missing game state, statistics or tutorial data returns without touching the panel,
            // so it keeps its previous visibility.
            if (Game.currentGameState == null || Game.currentGameState.appStatistics == null || Game.currentGameState.appStatistics.ftue == null)
            {
                return;
            }

            if (PlayerHelpers.WasFtuePerformed(DataModel.AppStatistics.FTUE.FTUEType.MatchTacticUsed, true) == false)
            {
                m_PanelHints.SetActive(false);
                return;
            }

            if (tactiqueList == null)
            {
                m_PanelHints.SetActive(false);
                return;
            }

            // At the top allowed level an in-progress instance of this class hides the hints.
            if (GameConfiguration.trainingLimitsObject.GetCurrentTrainingLimitByType(value.trainingTypeId) == value.level)
            {
                DataModelView.PlayerProfile profile = PlayerHelpers.GetManagedPlayerProfile();
                DataModelView.TrainingInstance  trainingInstance = profile.inventory.GetTrainingInstanceFor(value.trainingClassId);
                if (trainingInstance != null && trainingInstance.status == DataModel.TrainingInstance.Status.InProgress)
                {
                    m_PanelHints.SetActive(false);
                    return;
                }
            }
            
            // Despite its name, this becomes true when a hinted tactic requires a training class
            // whose level is above the current limit for that class's type. For example, a
            // required level of 5 with a limit of 3 sets it, and the panel is hidden.
            bool tacticalLevelReached = false;
            for (int i = 0; i < tactiqueList.Count; i++)
            {
                if (string.IsNullOrEmpty(tactiqueList[i]) == false)
                {
                    all = false;
                    var tacticClass = DataModelView.TacticClass.GetById(tactiqueList[i]);

                    if (tacticClass != null && tacticClass.requiredTrainingClasses != null)
                    {
                        foreach (var requiredTrainingClass in tacticClass.requiredTrainingClasses)
                        {
                            if (requiredTrainingClass != null &&
                                requiredTrainingClass._source != null && GameConfiguration.trainingLimitsObject != null)
                            {
                                int currentTrainingLevel =
                                    GameConfiguration.trainingLimitsObject.GetCurrentTrainingLimitByType(
                                        requiredTrainingClass._source.trainingTypeId);
                                if (requiredTrainingClass.level > currentTrainingLevel)
                                {
                                    tacticalLevelReached = true;
                                    // Leaves only the inner loop. The outer loop still visits the
                                    // remaining hint ids, although the result can no longer go
                                    // back to false.
                                    break;
                                }
                            }
                        }
                    }
                }
            }


            // Example: hints ["", null] keep all true and hide the panel. A single hint whose
            // tactic needs only levels at or below the current limits shows it.
            if (all || tacticalLevelReached)
            {
                m_PanelHints.SetActive(false);
                return;
            }

            m_PanelHints.SetActive(true);
        }
    }
}
