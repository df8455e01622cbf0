using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// The save parameters asset loaded from the SaveParameters live-ops bundle. No row of it is
	/// read by the game yet.
	/// </summary>
	public class SaveParametersObject : ScriptableObject
	{
	}
}
