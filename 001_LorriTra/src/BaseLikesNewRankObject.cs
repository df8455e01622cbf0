using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of the rank brackets ("top N") that trigger feed posts when reached, with
	/// their base likes. Rows go from the widest bracket to the tightest, so a higher index is a
	/// better bracket.
	/// </summary>
	public class BaseLikesNewRankObject : ScriptableObject
	{
		[CSVImporter("BaseLikesNewRank")]
		[SerializeField]
		private BaseLikeNewRank[] m_Definitions = new BaseLikeNewRank[0];

		/// <summary>
		/// Index of the tightest bracket holding the rank; -1 when the rank is past every bracket.
		/// </summary>
		public int GetRankIndex(int rank)
		{
			int index = -1;
			for (int i = 0; i < m_Definitions.Length; i++)
			{
				if (rank <= m_Definitions[i].rank && (index == -1 || m_Definitions[i].rank < m_Definitions[index].rank))
				{
					index = i;
				}
			}
			return index;
		}

		/// <summary>
		/// The rank ("top N") of a bracket index; 0 out of range.
		/// </summary>
		public int GetRankFromIndex(int index)
		{
			return (index >= 0 && index < m_Definitions.Length) ? m_Definitions[index].rank : 0;
		}
	}
}
