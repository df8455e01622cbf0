/*
 * Works out, for one training type and player, which training class to present, the player's best
 * instance, whether training can start and whether the type is maxed. Every output starts as null,
 * false or Invalid, and stays that way when the profile is null or the type id is empty.
 */
using LorriTra.DataModelView;

namespace LorriTra._Training
{
    public static class TrainingHelper
    {
        public static void CalculateTrainingClassAndInstance(PlayerProfile mPlayerProfile, string trainingTypeId, out TrainingClass mTrainingClass, out TrainingInstance mTrainingInstance, out CanStartTrainingResult canStartTraining, out bool isMaxed)
        {
            isMaxed = false;
            canStartTraining = CanStartTrainingResult.Invalid;
            mTrainingClass = null;
            mTrainingInstance = null;

            if (mPlayerProfile == null || string.IsNullOrEmpty(trainingTypeId))
            {
                return;
            }

            TrainingInstance bestInstance = mPlayerProfile.inventory.GetBestLevelTrainingInstance(trainingTypeId);
            bool isInProgress = bestInstance != null && bestInstance.status == DataModel.TrainingInstance.Status.InProgress;

            // A player with no instance of this type is offered level 1, with canStartTraining
            // still to be checked.
            if (bestInstance == null)
            {
                mTrainingClass = TrainingClass.GetByTypeAndLevel(trainingTypeId, 1);
            }
            else
            {
                mTrainingInstance = bestInstance;
                // An in-progress training shows its own class, and canStartTraining stays Invalid.
                if (isInProgress)
                {
                    mTrainingClass = bestInstance.trainingClass;
                }
                else
                {
                    TrainingClass currentClass = bestInstance.trainingClass;
                    if (currentClass != null)
                    {
                        // The next level is offered. For example, a best instance at level 3 looks
                        // up level 4; if none exists, the type is maxed and level 3 is shown.
                        mTrainingClass = TrainingClass.GetByTypeAndLevel(trainingTypeId, currentClass.level + 1);
                    }

                    isMaxed = currentClass != null && mTrainingClass == null;
                    if (isMaxed)
                    {
                        mTrainingClass = currentClass;
                    }

                    // For example, if level 4 exists but the current limit for this type is 3, the
                    // type counts as maxed and the current class is kept.
                    bool isNextLevelOverLimit = currentClass != null
                        && mTrainingClass != null
                        && currentClass.trainingClassId != mTrainingClass.trainingClassId
                        && mTrainingClass.level > GameConfiguration.trainingLimitsObject.GetCurrentTrainingLimitByType(trainingTypeId);

                    if (isNextLevelOverLimit)
                    {
                        isMaxed = true;
                        mTrainingClass = currentClass;
                    }
                }
            }

            // The start check runs only for a class that is not in progress.
            if (mTrainingClass != null && !isInProgress)
            {
                canStartTraining = PerformanceOptimizer.Instance.CanStartTrainingCached(mTrainingClass);
            }
        }
    }
}
