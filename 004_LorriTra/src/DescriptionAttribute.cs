/*
 * Property attribute that carries a message string and a drawing order, which the constructor
 * stores in the inherited PropertyAttribute.order.
 */
using UnityEngine;

namespace LorriTra
{
	public class DescriptionAttribute : PropertyAttribute
	{

		[SerializeField] string m_Message = default(string);

		public DescriptionAttribute(string message, int order = 0) {
			this.m_Message = message;
			this.order = order;
		}

		public string message {
			get { return m_Message; }
			set { m_Message = value; }
		}

	}

}
