using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of how many feed posts greet a new rank bracket; one "min-max" entry per
	/// bracket index, in the first row.
	/// </summary>
	public class NumberOfTweetDisplayedNewRankObject : ScriptableObject
	{
		[CSVImporter("NumberOfTweetDisplayedNewRank")]
		[SerializeField]
		private NumberOfTweetdisplayedNewRank[] m_Definitions = new NumberOfTweetdisplayedNewRank[0];

		/// <summary>
		/// The {min, max} range of this bracket index; {0, 0} out of range.
		/// </summary>
		public int[] GetNumberOfTweetsDisplayedRange(int rankIndex)
		{
			int[] result = new int[2];
			if (m_Definitions.Length > 0 && rankIndex >= 0 && rankIndex < m_Definitions[0].numberTweetsDisplayedNewRank.Count)
			{
				NumberOfTweetsDisplayedObject.AddRange(result, m_Definitions[0].numberTweetsDisplayedNewRank[rankIndex]);
			}
			return result;
		}
	}
}
