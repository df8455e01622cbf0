using LorriTra.DataModelView;

namespace LorriTra
{
	/// <summary>
	/// Keeps copies of a valid save under other save ids (the cloud one and the common backup) and
	/// reads them back when the main save is lost or broken.
	/// </summary>
	public class BackupSaveManager
	{
		private static BackupSaveManager m_Instance = null;

		/// <summary>
		/// Weeks played since the common backup was last written.
		/// </summary>
		public int m_NumberOfWeekSinceBackup;

		public static BackupSaveManager Instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = new BackupSaveManager();
				}
				return m_Instance;
			}
		}

		/// <summary>
		/// A save is valid when it holds a player profile.
		/// </summary>
		public bool IsSaveValid(LorriTra.DataModel.GameState gameState)
		{
			return gameState != null && gameState.playerProfileDB != null && gameState.playerProfileDB.player != null;
		}

		/// <summary>
		/// The backup with this save id, or null when it is missing or not valid.
		/// </summary>
		public LorriTra.DataModel.GameState GetSaveIfValid(string saveId)
		{
			LorriTra.DataModel.GameState gameState = UserData.LoadSavegame(saveId);
			return IsSaveValid(gameState) ? gameState : null;
		}

		/// <summary>
		/// A backup is replaced unless it is further on (career, then season, then week) than the
		/// current state.
		/// </summary>
		public bool ShouldBackupBeOverrided(LorriTra.DataModel.GameState backup, LorriTra.DataModel.GameState current)
		{
			if (backup.currentCareer != current.currentCareer)
			{
				return current.currentCareer > backup.currentCareer;
			}
			if (backup.currentSeason != current.currentSeason)
			{
				return current.currentSeason > backup.currentSeason;
			}
			return current.currentWeek >= backup.currentWeek;
		}

		/// <summary>
		/// Writes the state and its logs under the backup's save id.
		/// </summary>
		public void OverrideBackupWithMockup(IGameLogs gameLogs, LorriTra.DataModel.GameState gameState, string saveId)
		{
			UserData.SaveSavegameNoFeedback(saveId, gameState, gameLogs as GameLogs);
		}
	}
}
