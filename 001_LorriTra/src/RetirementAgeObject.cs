using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of NPC retirement ages, each with a draw weight.
	/// </summary>
	public class RetirementAgeObject : ScriptableObject
	{
		[SerializeField, CSVImporter("NPC.retirementAges")]
		private RetirementAge[] m_Definitions = new RetirementAge[0];

		private bool m_InitWeightsArray;
		private float[] m_WeightsArray;

		private readonly int m_DefaultValue = 35;

		/// <summary>
		/// The weights are copied once per loaded asset.
		/// </summary>
		private void InitWeightsArray()
		{
			m_InitWeightsArray = true;
			m_WeightsArray = new float[m_Definitions.Length];
			for (int i = 0; i < m_Definitions.Length; i++)
			{
				m_WeightsArray[i] = m_Definitions[i].weight;
			}
		}

		/// <summary>
		/// Draws an age by weight; an empty table gives the default age of 35.
		/// </summary>
		public int GetRandomRetirementAge()
		{
			if (!m_InitWeightsArray) InitWeightsArray();
			int result = m_DefaultValue;
			int index = Tennis.Helpers.RandomIn(m_WeightsArray);
			if (index < m_Definitions.Length && index >= 0) result = m_Definitions[index].age;
			return result;
		}
	}
}
