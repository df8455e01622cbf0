using System;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// Allows a MonoBehaviour class to have a specified script execution order.
	/// Useful for ensuring certain scripts execute before others.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ScriptOrderAttribute : Attribute
	{
		[SerializeField]
		private int m_ScriptOrder;

		/// <summary>
		/// Holds the order value only; it applies only where something reads it and sets execution
		/// order.
		/// </summary>
		public ScriptOrderAttribute(int scriptOrder)
		{
			m_ScriptOrder = scriptOrder;
		}

		public int scriptOrder
		{
			get
			{
				return m_ScriptOrder;
			}
		}
	}
}
