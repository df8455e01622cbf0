/*
 * Property attribute that holds the strings stored in the field and the labels shown in the popup.
 * The params constructor uses one array for both, and the two-array constructor keeps them as
 * given, paired by index.
 */
using System;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// Draws a popup instead of a text field.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class StringEnumAttribute : PropertyAttribute
	{
		[SerializeField]
		private string[] m_Values, m_DisplayedValues;

		public StringEnumAttribute(params string[] values) {
			m_Values = values;
			m_DisplayedValues = values;
		}

		public StringEnumAttribute(string[] values, string[] displayedValues) {
			m_Values = values;
			m_DisplayedValues = displayedValues;
		}

		public string[] values
		{
			get
			{
				return m_Values;
			}
		}

		public string[] displayedValues
		{
			get
			{
				return m_DisplayedValues;
			}
		}
	}
}
