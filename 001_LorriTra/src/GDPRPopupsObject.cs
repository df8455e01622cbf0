/*
 * Holds the imported GDPR popup table, one row per popup id, and reports whether a given popup is
 * switched on.
 */
using UnityEngine;

namespace LorriTra
{
	public class GDPRPopupsObject : ScriptableObject {

		#region Constant Variables
		/// <summary>
		/// These ids double as row indexes into the definitions array.
		/// </summary>
		public const int ID_POPUP_FACEBOOK	 			= 0;
		public const int ID_POPUP_HELPSHIFT	 			= 1;
		public const int ID_POPUP_ADINCUBE_LAUNCH 		= 2;
		public const int ID_POPUP_ADINCUBE_FIRST_VIDEO 	= 3;
		#endregion

		[CSVImporter("GDPRPopups")]
		[SerializeField]
		DataModel.GDPRPopups[] m_Definitions = new DataModel.GDPRPopups[0];

		public DataModel.GDPRPopups[] definitions
		{
			get { return m_Definitions; }
		}

		public bool IsActive (int popupId)
		{
			// Ids outside the table count as inactive: with two rows, id 2 or -1 returns false.
			if (m_Definitions != null && popupId >= 0 && m_Definitions.Length > popupId) {
				return m_Definitions [popupId].gdprPopupEnable;
			}
			return false;
		}

	}
}
