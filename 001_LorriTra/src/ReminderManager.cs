using LorriTra.DataModel;

namespace LorriTra
{
	/// <summary>
	/// Reminds the player to turn on the cloud autosave. The reminder weeks come from the first
	/// row of the reminder conditions; each one is used once, counted in weeks played.
	/// </summary>
	public class ReminderManager
	{
		private static ReminderManager m_Instance = null;

		public static ReminderManager Instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = new ReminderManager();
				}
				return m_Instance;
			}
		}

		/// <summary>
		/// Creates the reminder state of the save when it has none.
		/// </summary>
		public void InitReminderInGameState()
		{
			if (Game.currentGameState != null && Game.currentGameState.reminderSystem == null)
			{
				Game.currentGameState.reminderSystem = new ReminderSystem();
			}
		}

		/// <summary>
		/// While the cloud autosave is off, reaching a reminder week raises the autosave
		/// notifications; once it is on, they are cleared.
		/// </summary>
		public void CheckConditionForAllReminderOnWorldMapShow()
		{
			if (Game.currentGameState == null || Game.currentGameState.socialInfo == null)
			{
				return;
			}
			InitReminderInGameState();

			ReminderSystem reminder = Game.currentGameState.reminderSystem;
			if (Game.currentGameState.socialInfo.facebookCloudAutoSave)
			{
				reminder.displayNotifICloud = false;
				reminder.displayNotifSettingsICloud = false;
				return;
			}

			ReminderConditionObject conditions = GameConfiguration.reminderConditionObject;
			if (conditions == null || conditions.definitions.Length == 0)
			{
				return;
			}

			int weeksPlayed = PlayerHelpers.GetTotalNumberWeekPlayed();
			foreach (int reminderWeek in conditions.definitions[0].reminderICloud)
			{
				if (weeksPlayed >= reminderWeek && reminder.lastWeekNumberRemindICloud < reminderWeek)
				{
					reminder.lastWeekNumberRemindICloud = weeksPlayed;
					reminder.displayNotifICloud = true;
					reminder.displayNotifSettingsICloud = true;
					Game.currentGameState.socialInfo.facebookCloudAutoSaveMustDiplayIngameNotification = true;
				}
			}
		}
	}
}
