/*
 * Implements ITraining by polling in-progress trainings. OnEnable restarts a scheduler coroutine
 * that calls UpdateTrainingStatus every m_UpdateDelay seconds while enabled. When any in-progress
 * instance reports a change, the player's best owned level is updated, the game is saved once, and
 * a training-complete event is pushed. FillPlayerContextWithTrainings applies each available
 * instance's class to a player context. Both methods borrow a pooled list and release it when
 * done.
 */
using System;
using System.Collections;
using LorriTra.DataModelView;
using LorriTra.Internal;
using LorriTra.Tennis;
using UnityEngine;

namespace LorriTra._Training
{
    [Serializable]
    public class TrainingImpl : ITraining
    {
        public const string GEVENT_TRAININGSTARTED = "TrainingStarted";

        bool m_IsEnabled;

        IEnumerator m_UpdateCoroutine;

        [SerializeField]
        float m_UpdateDelay = 1f;

        internal void OnEnable()
        {
            m_IsEnabled = true;
            // Stopping any earlier coroutine first keeps just one polling loop running after
            // repeated enables.
            if(m_UpdateCoroutine != null)
            {
                Scheduler.StopCoroutine(m_UpdateCoroutine);
                m_UpdateCoroutine = null;
            }
            m_UpdateCoroutine = UpdateCoroutine();

            Scheduler.ScheduleCoroutine(m_UpdateCoroutine);
        }

        internal void OnDisable()
        {
            // Clearing the flag also ends the loop at its next check, even if stopping the
            // coroutine did not.
            m_IsEnabled = false;
            if(m_UpdateCoroutine != null)
            {
                Scheduler.StopCoroutine(m_UpdateCoroutine);
                m_UpdateCoroutine = null;
            }
        }

        void UpdateTrainingStatus()
        {
            if(Game.gameState == null)
            {
                return;
            }
            PlayerProfile playerProfile = Game.gameState.players.firstPlayer;
            if(playerProfile == null)
            {
                return;
            }

            var list = ListPool<TrainingInstance>.Get();
            playerProfile.inventory.GetTrainingInstancesByStatus(DataModel.TrainingInstance.Status.InProgress, list);

            bool hasChanges = false;
            for(int i=0, count=list.Count; i<count; ++i)
            {
                if(list[i] == null)
                {
                    continue;
                }

                // A true result means this instance's status changed during this poll.
                bool updated = list[i].UpdateInProgressStatus();
                if(updated)
                {
                    hasChanges = true;
                    playerProfile.inventory.UpdateBestOwnedTrainingLevel(list[i].trainingClass);
                }
            }

            // One save and one event cover all instances that changed in this poll.
            if(hasChanges)
            {
                Game.SaveGameState();
                GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_TRAINING_COMPLETE, true);
            }

            ListPool<TrainingInstance>.Release(list);
        }

        IEnumerator UpdateCoroutine()
        {
            while (m_IsEnabled)
            {
                UpdateTrainingStatus();
                yield return new WaitForSeconds(m_UpdateDelay);
            }
        }

        public void FillPlayerContextWithTrainings(PlayerProfile mPlayerProfile, PlayerContext playerContext)
        {
            if (mPlayerProfile == null || playerContext == null)
            {
                Debug.LogWarning("Invalid arguments");
                return;
            }


            var list = ListPool<TrainingInstance>.Get();

            // Only Available instances contribute; in-progress ones are skipped.
            mPlayerProfile.inventory.GetTrainingInstancesByStatus(DataModel.TrainingInstance.Status.Available, list);

            for(int i=0, count=list.Count; i<count; ++i)
            {
                var trainingClass = list[i].trainingClass;
                if(trainingClass == null)
                {
                    continue;
                }

                trainingClass.FillPlayerContext(playerContext);
            }

            ListPool<TrainingInstance>.Release(list);
        }
    }
}
