using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of how many feed posts follow a match, by tournament stars and round. Each
	/// entry is a count range written "min-max" (or one number); only the first row is read.
	/// </summary>
	public class NumberOfTweetsDisplayedObject : ScriptableObject
	{
		[CSVImporter("NumberOfTweetsDisplayed")]
		[SerializeField]
		private NumberOfTweetsDisplayed[] m_Definitions = new NumberOfTweetsDisplayed[0];

		/// <summary>
		/// Adds the star range and the round range (rounds are 1-based) into {min, max}. Entries
		/// out of their list add nothing.
		/// </summary>
		public int[] GetNumberOfTweetsDisplayedRange(int stars, int round)
		{
			int[] result = new int[2];
			if (m_Definitions.Length == 0)
			{
				return result;
			}
			NumberOfTweetsDisplayed definition = m_Definitions[0];
			if (stars >= 0 && stars < definition.numberTweetsDisplayedStars.Count)
			{
				AddRange(result, definition.numberTweetsDisplayedStars[stars]);
			}
			if (round >= 1 && round - 1 < definition.numberOfTweetsDisplayedRounds.Count)
			{
				AddRange(result, definition.numberOfTweetsDisplayedRounds[round - 1]);
			}
			return result;
		}

		/// <summary>
		/// Parses "min-max" or a single count into the running range; text that is not a number
		/// adds nothing.
		/// </summary>
		public static void AddRange(int[] range, string entry)
		{
			if (string.IsNullOrEmpty(entry))
			{
				return;
			}
			string[] bounds = entry.Split('-');
			int min;
			int max;
			if (int.TryParse(bounds[0].Trim(), out min))
			{
				if (bounds.Length < 2 || !int.TryParse(bounds[1].Trim(), out max))
				{
					max = min;
				}
				range[0] += min;
				range[1] += max;
			}
		}
	}
}
