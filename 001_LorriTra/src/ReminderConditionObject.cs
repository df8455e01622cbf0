using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of reminder conditions; only the first row is read.
	/// </summary>
	public class ReminderConditionObject : ScriptableObject
	{
		[CSVImporter("ReminderCondition")]
		[SerializeField]
		private ReminderCondition[] m_Definitions = new ReminderCondition[0];

		#region Properties
		public ReminderCondition[] definitions
		{
			get { return m_Definitions; }
		}
		#endregion
	}
}
