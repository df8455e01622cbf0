/*
 * Specializes the generic post-route value view for staff instances.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;

namespace LorriTra
{
	using DataModel;
	using DataModelView;

	public class StaffInstancePostRouteValueView : PostRouteValueView<DataModel.StaffInstance>
	{
	}
}
