using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// One row of the Backup table: how many weeks pass between two common backups.
	/// </summary>
	[System.Serializable]
	public class BackupSaveDefinition
	{
		[SerializeField]
		private int m_NumberWeekBeforeBackup;

		public int numberWeekBeforeBackup
		{
			get { return m_NumberWeekBeforeBackup; }
		}
	}
}
