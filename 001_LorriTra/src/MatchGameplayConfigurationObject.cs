/*
 * Looks up a tennis level modifier for a context and a level difference percent from a table held
 * in a Unity asset. The scan expects all rows of one context to sit next to each other, sorted by
 * ascending tennisLevelDifference. It finds the pair of rows around the requested difference and
 * interpolates each offset and factor between them with Util.LerpClamped. An input below the first
 * row or above the last row of its context uses that single row for both ends.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	public class MatchGameplayConfigurationObject : ScriptableObject
	{
		[SerializeField]
		[CSVImporterAttribute("TennisLevelModifier.matchSimulation")]
		private TennisLevelModifier[]								m_TournamentLevelModifiers = new TennisLevelModifier[0];

		public bool TryGetTennisLevelModifier(
			TennisLevelModifierContext					context,
			float										differencePercent,
			out TennisLevelModifier						tennisLevelModifier)
		{
			tennisLevelModifier = null;
			if (m_TournamentLevelModifiers.Length == 0)
				return false;

			// maxReachedIndex ends on the first row of the context whose difference exceeds the
			// input, and minReachedIndex on the row before it. With rows -20, 0 and 20 and an
			// input of 10, the loop breaks at index 2 with min at 1.
			int maxReachedIndex = 0, minReachedIndex = 0;
			bool hasReffered = false;
			for (maxReachedIndex = 0; maxReachedIndex < m_TournamentLevelModifiers.Length; ++maxReachedIndex)
			{
				if (m_TournamentLevelModifiers[maxReachedIndex].context == context)
				{
					hasReffered = true;
					if (differencePercent < m_TournamentLevelModifiers[maxReachedIndex].tennisLevelDifference)
					{
						minReachedIndex = maxReachedIndex > 0 && m_TournamentLevelModifiers[maxReachedIndex - 1].context == context ? maxReachedIndex - 1 : maxReachedIndex;
						break;
					}
				}
				else if (hasReffered)
				{
					// Leaving the context's rows means the input exceeds all of them, so both ends
					// point at its last row.
					maxReachedIndex--;
					minReachedIndex = maxReachedIndex;
					break;
				}
			
				minReachedIndex = maxReachedIndex;
			}

			// If the loop runs off the array, max equals Length and is pulled back to the last
			// row.
			maxReachedIndex = Mathf.Clamp(maxReachedIndex, 0, m_TournamentLevelModifiers.Length - 1);

			// Fails when the context never occurred, because both indices then land on a last row
			// of another context.
			if (m_TournamentLevelModifiers[minReachedIndex].context == m_TournamentLevelModifiers[maxReachedIndex].context && m_TournamentLevelModifiers[minReachedIndex].context == context)
			{
				tennisLevelModifier = new TennisLevelModifier
				{
					context = context,
					offsetPlayer = Util.LerpClamped(
						differencePercent,
						m_TournamentLevelModifiers[minReachedIndex].tennisLevelDifference,
						m_TournamentLevelModifiers[maxReachedIndex].tennisLevelDifference,
						m_TournamentLevelModifiers[minReachedIndex].offsetPlayer,
						m_TournamentLevelModifiers[maxReachedIndex].offsetPlayer),
					factorPlayer = Util.LerpClamped(
						differencePercent,
						m_TournamentLevelModifiers[minReachedIndex].tennisLevelDifference,
						m_TournamentLevelModifiers[maxReachedIndex].tennisLevelDifference,
						m_TournamentLevelModifiers[minReachedIndex].factorPlayer,
						m_TournamentLevelModifiers[maxReachedIndex].factorPlayer),
					offsetOpponent = Util.LerpClamped(
						differencePercent,
						m_TournamentLevelModifiers[minReachedIndex].tennisLevelDifference,
						m_TournamentLevelModifiers[maxReachedIndex].tennisLevelDifference,
						m_TournamentLevelModifiers[minReachedIndex].offsetOpponent,
						m_TournamentLevelModifiers[maxReachedIndex].offsetOpponent),
					factorOpponent = Util.LerpClamped(
						differencePercent,
						m_TournamentLevelModifiers[minReachedIndex].tennisLevelDifference,
						m_TournamentLevelModifiers[maxReachedIndex].tennisLevelDifference,
						m_TournamentLevelModifiers[minReachedIndex].factorOpponent,
						m_TournamentLevelModifiers[maxReachedIndex].factorOpponent),
					tennisLevelDifference = Util.Round(differencePercent)
				};

				return true;
			}

			return false;
		}
	}
}
