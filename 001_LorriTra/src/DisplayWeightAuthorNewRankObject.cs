using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of feed author weights when a new rank bracket is reached.
	/// </summary>
	public class DisplayWeightAuthorNewRankObject : ScriptableObject
	{
		[CSVImporter("DisplayWeightAuthorNewRank")]
		[SerializeField]
		private DisplayWeightAuthorNewRAnk[] m_Definitions = new DisplayWeightAuthorNewRAnk[0];

		public DisplayWeightAuthorNewRAnk[] definitions
		{
			get { return m_Definitions; }
		}

		/// <summary>
		/// The author's weight for this rank bracket index; 0 out of range or for an unknown
		/// author.
		/// </summary>
		public int GetWeight(string authorId, int rankIndex)
		{
			for (int i = 0; i < m_Definitions.Length; i++)
			{
				DisplayWeightAuthorNewRAnk definition = m_Definitions[i];
				if (definition.authorTypeId == authorId)
				{
					return (rankIndex >= 0 && rankIndex < definition.rankweights.Count) ? definition.rankweights[rankIndex] : 0;
				}
			}
			return 0;
		}
	}
}
