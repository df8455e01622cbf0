using System;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// This attribute allows you to restrict an object field to only use one that has the set component. Works on individual serialized fields, inside or outside collections.
	/// </summary>
	public class RestrictWithComponentAttribute : PropertyAttribute
	{

		private Type m_RestrictedType;

		/// <summary>
		/// Holds the component type a referenced object must carry; no check is made that it
		/// derives from Component.
		/// </summary>
		public RestrictWithComponentAttribute (Type type) {
			m_RestrictedType = type;
		}

		public Type restrictedType {
			get { return m_RestrictedType; }
		}
	}
}
