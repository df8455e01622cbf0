using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of NPC potential templates. A template is drawn by weight; it gives the
	/// age range at which the NPC enters the tour and, per age, the range of its potential rank.
	/// </summary>
	public class RankingPotentialsNPCObject : ScriptableObject
	{
		[SerializeField, CSVImporter("NPC.rankingPotentials")]
		private RankingPotentialsNPC[] m_Definitions = new RankingPotentialsNPC[0];

		public RankingPotentialsNPC[] definitions { get { return m_Definitions; } }

		private bool m_InitWeightsArray;
		private float[] m_WeightsArray;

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
		/// Draws a template id by weight; empty when the table is empty.
		/// </summary>
		public string GetRandomRankingTemplate()
		{
			if (!m_InitWeightsArray) InitWeightsArray();
			int index = Tennis.Helpers.RandomIn(m_WeightsArray);
			return (index < m_Definitions.Length && index >= 0) ? m_Definitions[index].id : string.Empty;
		}

		/// <summary>
		/// An age between the template's entry ages, both included; 0 for an unknown template.
		/// </summary>
		public int GetRandomStartAge(string templateId)
		{
			RankingPotentialsNPC template = GetTemplate(templateId);
			if (template == null)
			{
				return 0;
			}
			return Random.Range(template.entryAgeMin, template.entryAgeMax + 1);
		}

		/// <summary>
		/// A potential rank drawn in the template's range for this age, both bounds included; -1
		/// when the template or the age has no row.
		/// </summary>
		public int GeneratePotentialRank(string templateId, int age)
		{
			RankingPotentialsNPC template = GetTemplate(templateId);
			if (template != null)
			{
				foreach (RankingPotentialsNPC.RankingPotentialsPerAge potential in template.potentialRanks)
				{
					if (potential.age == age)
					{
						return Random.Range(potential.potentialRankMin, potential.potentialRankMax + 1);
					}
				}
			}
			return -1;
		}

		private RankingPotentialsNPC GetTemplate(string templateId)
		{
			for (int i = 0; i < m_Definitions.Length; i++)
			{
				if (m_Definitions[i].id == templateId)
				{
					return m_Definitions[i];
				}
			}
			return null;
		}
	}
}
