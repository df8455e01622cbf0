/*
 * Adds no behaviour; gives the equipment flow its own view type.
 */
using LorriTra.DataModel;
using LorriTra.Tennis;
using LorriTra.UI;

using UnityEngine;
using UnityEngine.UI;




namespace LorriTra
{
	public class EquipmentAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
	{
	}

}
