using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of the base likes of a feed post by rank bracket. A row covers the ranks
	/// from 1 down to its rank ("top N"); a player is in the tightest row holding its rank.
	/// </summary>
	public class BaseLikesRankObject : ScriptableObject
	{
		[CSVImporter("BaseLikesRank")]
		[SerializeField]
		private BaseLikesRank[] m_Definitions = new BaseLikesRank[0];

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
		/// Likes of the tightest bracket holding the rank; 0 past every bracket.
		/// </summary>
		public int GetLikesRank(int rank)
		{
			int index = GetRankIndex(rank);
			return index >= 0 ? m_Definitions[index].likes : 0;
		}
	}
}
