/*
 * Shows a staff category as localized text by looking up a per-category string and then formatting
 * it.
 */
using UnityEngine;

using LorriTra.DataModel;

namespace LorriTra.UI
{
	public class I18NTextStaffCategoryView : I18NTextValueView<StaffCategory>
	{
		#region Inspector
		[SerializeField]
		private string m_I18NIdStaffCategoryBaseString = "ID_STAFF_";
		#endregion

		public override void DoPerformUpdate()
		{
			// The key is the base string plus the enum value's text, e.g. "ID_STAFF_" followed by
			// the category name.
			var localizedCategory = I18N.GetFormat(m_I18NIdStaffCategoryBaseString + value);
			
			textComponent.text = I18N.Format(m_FormatID, localizedCategory);
		}
	}
}
