/*
 * A list row holding a title and a value text, remembering which rally figure its title was set
 * for.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	public class RallyValueText : MonoBehaviour
	{
		[SerializeField]
		private Text m_Title;
		[SerializeField]
		private Text m_Value;

		public RallyDataType m_RallyType;

		public void SetValue(string value)
		{
			m_Value.text = value;
		}
		public void SetTitle(string value, RallyDataType type)
		{
			m_Title.text = value;
			m_RallyType = type;
		}
	}
}
