using UnityEngine;

namespace LorriTra {
	/// <summary>
	/// Add me to an int parameter to display a dropdown of user layers instead
	/// </summary>
	public class SortingLayerAttribute : PropertyAttribute
	{

		/// <summary>
		/// Marker for an int field; the dropdown comes from its drawer.
		/// </summary>
		public SortingLayerAttribute()
		{
		}
	}
}
