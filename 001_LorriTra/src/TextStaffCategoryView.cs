/*
 * Displays a staff category value as text through the generic TextValueView.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModelView;

namespace LorriTra
{
	public class TextStaffCategoryView : UI.TextValueView<DataModel.StaffCategory>
	{
	}
}
