/*
 * Holds local popup notification definitions in a ScriptableObject asset, filled through a CSV
 * import attribute and returned by a getter.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
	public class LocalPopupNotificationsObject : ScriptableObject
	{
		[SerializeField]
		[CSVImporter("LocalPopupNotifications")]
		private LocalPopupNotification[] m_Definitions = new LocalPopupNotification[0];

		public LocalPopupNotification[] definitions
		{
			get { return m_Definitions; }
		}
	}
}
