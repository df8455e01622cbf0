using LorriTra.DataModel;
using LorriTra.Tennis;
using LorriTra.UI;

using UnityEngine;
using UnityEngine.UI;

using Debug = Maestro.Debugging.Debug;
using LogTag = Maestro.Debugging.LogTag;

using _Data = Maestro.Data;
using _Data_Editor = Maestro.Data.Editor;

using _Debug = Maestro.Debugging;

using _Maestro = Maestro.API;
namespace LorriTra
{
	/// <summary>
	/// Has no members of its own; all of its behaviour comes from the animator base view.
	/// </summary>
	public class EquipmentAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
	{
	}

}
