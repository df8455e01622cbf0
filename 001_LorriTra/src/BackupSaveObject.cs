using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// Holds the backup timing imported from the Backup table; only its first row is used.
	/// </summary>
	public class BackupSaveObject : ScriptableObject
	{
		[CSVImporter("Backup")]
		[SerializeField]
		private BackupSaveDefinition[] m_Definitions = new BackupSaveDefinition[0];

		/// <summary>
		/// The first row, or null for an empty table.
		/// </summary>
		public BackupSaveDefinition definition
		{
			get { return m_Definitions.Length > 0 ? m_Definitions[0] : null; }
		}
	}
}
