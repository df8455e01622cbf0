/*
 * Recovers player energy over real time. Init stores the game flow and profile database and
 * schedules the object. Each scheduled update then credits energy for the time since the flow's
 * last-update stamp and reschedules itself after the configured delay. Pausing and resuming both
 * reset the stamp to now, so time spent paused earns nothing, and resuming schedules the loop
 * again. Returning from an application pause credits the elapsed time at once.
 */
namespace LorriTra._EnergyRecovery {
    using UnityEngine;
    using LorriTra._Scheduler;
    using LorriTra.DataModelView;
    using DataModel;

    [System.Serializable]
    public class EnergyRecoveryImpl : IEnergyRecovery, IUpdatable {
        private DataModel.GameState.Flow m_Flow;
        private PlayerProfileDB m_PlayerProfileDB;
        /// <summary>
        /// Starts true, so the first update scheduled by Init runs.
        /// </summary>
        private bool m_IsRecoveryRunning = true;

        public EnergyRecoveryImpl() {
        }

        public void Init(DataModel.GameState.Flow flow, PlayerProfileDB playerDB) {
            m_Flow = flow;
            m_PlayerProfileDB = playerDB;
            Scheduler.Schedule(this);
        }

        public void PauseRecovery(bool pauseStatus) {
            if (m_Flow != null) {
                m_Flow.lastPlayerEnergyUpdate = Timestamp.Now;
            }
            m_IsRecoveryRunning = !pauseStatus;
            if (m_IsRecoveryRunning) {
                Scheduler.Schedule(this);
            }
        }

        public void PerformUpdate() {
            // A skipped update does not reschedule itself. After a pause the loop ends until
            // PauseRecovery(false) schedules it again.
            if (!m_IsRecoveryRunning || GameConfiguration.energyRecoveryConfiguration == null || !m_Flow || !m_PlayerProfileDB) {
                return;
            }
            PerformPlayerEnergyRecovery();
            Scheduler.ScheduleAfter(this, GameConfiguration.energyRecoveryConfiguration.delayBetweenRecoveryTics);
        }

        public void OnApplicationPause(bool pauseStatus) {
            // Credits only on resume while recovery is running, and does not reschedule.
            if (!pauseStatus && m_IsRecoveryRunning) {
                PerformPlayerEnergyRecovery();
            }
        }

        private void PerformPlayerEnergyRecovery() {
            long dt = Timestamp.Now - m_Flow.lastPlayerEnergyUpdate;
            // A gap shorter than one tic is dropped, not carried over: the stamp moves to now, so
            // the time below the delay earns nothing.
            if (GameConfiguration.energyRecoveryConfiguration == null || dt < GameConfiguration.energyRecoveryConfiguration.delayBetweenRecoveryTics) {
                m_Flow.lastPlayerEnergyUpdate = Timestamp.Now;
                return;
            }
            var profile = Game.gameState != null ? PlayerHelpers.GetManagedPlayerProfile() : null;
            // Without a managed profile the elapsed time is discarded in the same way.
            if(profile == null) {
                m_Flow.lastPlayerEnergyUpdate = Timestamp.Now;
                return;
            }
            var energyGained = 0.0f;
			// Energy is the elapsed time multiplied by the inventory's gain rate across all
			// skills; for example, 30 at a rate of 0.1 gives 3.
			energyGained += dt * profile.inventory.GetEnergyGainRate(DataModelView.PlayerProfile.Inventory.SkillContext.All, null);
            // Both branches move the stamp to now, so a failed credit drops that span instead of
            // retrying it.
            if (!profile.inventory.CreditEnergy(energyGained)) {
                Debug.LogError("PerformPlayerEnergyRecovery: Error while CreditEnergy with energyGained = " + energyGained);
                m_Flow.lastPlayerEnergyUpdate = Timestamp.Now;
            } else {
                m_Flow.lastPlayerEnergyUpdate = Timestamp.Now;
            }
        }
    }
}
