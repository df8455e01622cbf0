using System;
using UnityEngine;

namespace LorriTra {

	/// <summary>
	/// Can be used on Enum types that are bitfields.
	/// In which case the inspector will display multiple toggles (1 per flag)
	/// instead of a dropdown.
	/// </summary>
	public class MaskEnum : PropertyAttribute
	{

		/// <summary>
		/// Marker only; its effect comes from whatever drawer handles it.
		/// </summary>
		public MaskEnum() {
		}

	}
}
