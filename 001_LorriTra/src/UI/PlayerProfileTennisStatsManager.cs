/*
 * Shows the player's per-match career averages as text labels.
 * SetPlayerProfileTennisStatsInformations calls ShouldInitStats to decide whether InitStats must
 * rebuild the cached averages. A rebuild happens on the first call, after a failed build, or when
 * the season, week, match count or career has changed. It then writes either the cached values or
 * the localized N/A text to all ten labels. The cache in m_MatchFactsPlayerProfile is reused while
 * the inputs stay the same. Serve speeds are converted for the user's language, rounded and shown
 * with their unit.
 */
using System.Collections.Generic;
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
	public class PlayerProfileTennisStatsManager : MonoBehaviour
	{
		/// <summary>
		/// These four fields record the inputs of the last rebuild. The first rebuild returns
		/// before they are recorded, so the next call still compares against these initial values.
		/// </summary>
		private int m_InitAtWeek = 1;
		private int m_InitAtSeason = 1;
		private int m_InitWithNbMatch = 1;
		/// <summary>
		/// True only after InitStats has built averages from a non-empty list; false forces a
		/// rebuild on the next call.
		/// </summary>
		private bool m_InitStats = false;
		private int m_InitPlayerCareer = 0;

		#region UI elements

		[SerializeField] private Text m_StatsAcesValue;
		[SerializeField] private Text m_StatsDoubleFaultsValue;
		[SerializeField] private Text m_StatsUnforcedErrorsValue;
		[SerializeField] private Text m_StatsWinnersValue;
		[SerializeField] private Text m_StatsFastestServeValue;
		[SerializeField] private Text m_StatsFirstServePercentValue;
		[SerializeField] private Text m_StatsFirstServePointsWonValue;
		[SerializeField] private Text m_StatsSecondServePointsWonValue;
		[SerializeField] private Text m_StatsAverageSpeedFirstServeValue;
		[SerializeField] private Text m_StatsAverageSpeedSecondServeValue;

		#endregion

		private MatchFactsPlayerProfile m_MatchFactsPlayerProfile;

		#region Public methods

		/// <summary>
		/// Sets the player profile Tennis stats informations.
		/// </summary>
		/// <param name="matchFactsCarrer">Match facts carrer.</param>
		/// <param name="currentSeason">Current season.</param>
		/// <param name="currentWeek">Current week.</param>
		public void SetPlayerProfileTennisStatsInformations(List<MatchFactsStats> matchFactsCarrer, int currentSeason, int currentWeek, int playerCareer)
		{
			// Once stats have been built, matchFactsCarrer must be non-null, because
			// ShouldInitStats reads its Count before InitStats can check for null.
			if (ShouldInitStats(matchFactsCarrer, currentSeason, currentWeek, playerCareer))
			{
				InitStats (matchFactsCarrer);
			}

			// After an empty list, m_InitStats is false, so old cached values are never shown and
			// every label gets N/A.
			if (m_InitStats == true && m_MatchFactsPlayerProfile != null)
			{
				// The "0.0" format keeps one decimal; for example, 3.27 becomes "3.3".
				m_StatsAcesValue.text = m_MatchFactsPlayerProfile.aces.ToString ("0.0");
				m_StatsDoubleFaultsValue.text = m_MatchFactsPlayerProfile.doubleFaults.ToString ("0.0");
				m_StatsUnforcedErrorsValue.text = m_MatchFactsPlayerProfile.unforcedErrors.ToString ("0.0");
				m_StatsWinnersValue.text = m_MatchFactsPlayerProfile.winners.ToString ("0.0");
				m_StatsFirstServePercentValue.text = m_MatchFactsPlayerProfile.firstServePercent.ToString ("0.0");
				m_StatsFirstServePointsWonValue.text = m_MatchFactsPlayerProfile.firstServePointsWon.ToString ("0.0");
				m_StatsSecondServePointsWonValue.text = m_MatchFactsPlayerProfile.secondServePointsWon.ToString ("0.0");


				// Mathf.Round gives a whole number, so a converted 131.6 shows as "132" followed
				// by the unit string.
				m_StatsFastestServeValue.text = string.Format ("{0} {1}", Mathf.Round(PlayerHelpers.ConvertSpeedInMphByUserLanguageFloat (m_MatchFactsPlayerProfile.fastestServe)).ToString (), PlayerHelpers.GetMeasurementOfSpeed ());
				m_StatsAverageSpeedFirstServeValue.text = string.Format ("{0} {1}", Mathf.Round(PlayerHelpers.ConvertSpeedInMphByUserLanguageFloat (m_MatchFactsPlayerProfile.averageSpeedFirstServe)).ToString (), PlayerHelpers.GetMeasurementOfSpeed ());
				m_StatsAverageSpeedSecondServeValue.text = string.Format ("{0} {1}", Mathf.Round(PlayerHelpers.ConvertSpeedInMphByUserLanguageFloat (m_MatchFactsPlayerProfile.averageSpeedSecondServe)).ToString (), PlayerHelpers.GetMeasurementOfSpeed ());
			}
			else
			{
				DisplayNAValue ();
			}
		}

		/// <summary>
		/// Determines whether stats should be initiated
		/// </summary>
		/// <returns><c>true</c> if this instance should initialized stats the specified seasonEnd weekEnd; otherwise, <c>false</c>.</returns>
		/// <param name="matchFactsCarrer">Match facts carrer.</param>
		/// <param name="currentSeason">Current season.</param>
		/// <param name="currentWeek">Current week.</param>
		private bool ShouldInitStats(List<MatchFactsStats> matchFactsCarrer, int currentSeason, int currentWeek, int playerCareer)
		{
			if (m_InitStats == false)
			{
				return true;
			}

			// Any single change among season, week, match count or career triggers a rebuild and
			// records the new snapshot.
			if (m_InitAtSeason != currentSeason || m_InitAtWeek != currentWeek || m_InitWithNbMatch != matchFactsCarrer.Count || m_InitPlayerCareer != playerCareer)
			{
				m_InitAtSeason = currentSeason;
				m_InitAtWeek = currentWeek;
				m_InitWithNbMatch = matchFactsCarrer.Count;
				m_InitPlayerCareer = playerCareer;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Inits the stats
		/// </summary>
		/// <param name="matchFactsCarrer">Match facts carrer.</param>
		private void InitStats(List<MatchFactsStats> matchFactsCarrer)
		{
			// A null or empty list shows N/A and clears m_InitStats, so the next call tries again.
			// This return also guarantees that the division below never uses zero.
			if (matchFactsCarrer == null || matchFactsCarrer.Count <= 0)
			{
				DisplayNAValue ();
				m_InitStats = false;
				return;
			}

			// A new object is used for each rebuild, so sums from an earlier rebuild are not
			// carried over.
			m_MatchFactsPlayerProfile = new MatchFactsPlayerProfile ();
			for (int i = 0; i < matchFactsCarrer.Count; i++)
			{
				m_MatchFactsPlayerProfile.aces += matchFactsCarrer [i].acesPlayer;
				// NaN values add 0 but still count in the divisor. For example, winners of 10, NaN
				// and 20 over three matches average to 10. Aces are added without this check.
				m_MatchFactsPlayerProfile.doubleFaults += float.IsNaN (matchFactsCarrer [i].doubleFaultsPlayer) ? 0f : matchFactsCarrer [i].doubleFaultsPlayer;
				// Negative unforced-error counts are treated as 0.
				m_MatchFactsPlayerProfile.unforcedErrors += matchFactsCarrer[i].unforcedErrorsPlayer < 0 ? 0 : matchFactsCarrer[i].unforcedErrorsPlayer;
				m_MatchFactsPlayerProfile.winners += float.IsNaN (matchFactsCarrer [i].winnersPlayer) ? 0f : matchFactsCarrer [i].winnersPlayer;
				m_MatchFactsPlayerProfile.firstServePercent += float.IsNaN (matchFactsCarrer [i].firstServePercentPlayer) ? 0f : matchFactsCarrer [i].firstServePercentPlayer;
				m_MatchFactsPlayerProfile.firstServePointsWon += float.IsNaN (matchFactsCarrer [i].firstServePointsWonPlayer) ? 0f : matchFactsCarrer [i].firstServePointsWonPlayer;
				m_MatchFactsPlayerProfile.secondServePointsWon += float.IsNaN (matchFactsCarrer [i].secondServePointsWonPlayer) ? 0f : matchFactsCarrer [i].secondServePointsWonPlayer;
				// The fastest serve is a running maximum over all matches, not an average.
				m_MatchFactsPlayerProfile.fastestServe = matchFactsCarrer [i].fastestServePlayer > m_MatchFactsPlayerProfile.fastestServe ? matchFactsCarrer [i].fastestServePlayer : m_MatchFactsPlayerProfile.fastestServe;
			}

			if (matchFactsCarrer != null && matchFactsCarrer.Count > 0)
			{
				// Average serve speeds are copied from the last match in the list rather than
				// averaged.
				m_MatchFactsPlayerProfile.averageSpeedFirstServe = (float)matchFactsCarrer [matchFactsCarrer.Count - 1].averageFirstServePlayer;
				m_MatchFactsPlayerProfile.averageSpeedSecondServe = (float)matchFactsCarrer [matchFactsCarrer.Count - 1].averageSecondServePlayer;
			}

			int divider = matchFactsCarrer.Count;

			// Each summed counter becomes a per-match mean; for example, 12 aces over 4 matches
			// gives 3.
			m_MatchFactsPlayerProfile.aces /= divider;
			m_MatchFactsPlayerProfile.doubleFaults /= divider;
			m_MatchFactsPlayerProfile.unforcedErrors /= divider;
			m_MatchFactsPlayerProfile.winners /= divider;
			m_MatchFactsPlayerProfile.firstServePercent /= divider;
			m_MatchFactsPlayerProfile.firstServePointsWon /= divider;
			m_MatchFactsPlayerProfile.secondServePointsWon /= divider;

			// In case of History we had two match facts into one : one for the player one for the oppponent
			if (matchFactsCarrer [0].isHistory)
			{
				// Only the first entry's isHistory flag decides this extra division. It applies to
				// the seven averaged counters but not to the fastest serve or the serve speeds.
				m_MatchFactsPlayerProfile.aces /= PlayerHelpers.CONST_COMPRESSED_MATCH_FACTS;
				m_MatchFactsPlayerProfile.doubleFaults /= PlayerHelpers.CONST_COMPRESSED_MATCH_FACTS;
				m_MatchFactsPlayerProfile.unforcedErrors /= PlayerHelpers.CONST_COMPRESSED_MATCH_FACTS;
				m_MatchFactsPlayerProfile.winners /= PlayerHelpers.CONST_COMPRESSED_MATCH_FACTS;
				m_MatchFactsPlayerProfile.firstServePercent /= PlayerHelpers.CONST_COMPRESSED_MATCH_FACTS;
				m_MatchFactsPlayerProfile.firstServePointsWon /= PlayerHelpers.CONST_COMPRESSED_MATCH_FACTS;
				m_MatchFactsPlayerProfile.secondServePointsWon /= PlayerHelpers.CONST_COMPRESSED_MATCH_FACTS;
			}

			m_InitStats = true;
		}
			
		/// <summary>
		/// Writes the localized N/A string to all ten labels without touching the cached averages.
		/// </summary>
		private void DisplayNAValue ()
		{
			string defaultValue = I18N.GetFormat ("ID_PLAYER_PROFILE_NA_VALUE", false);
			m_StatsAcesValue.text = defaultValue;
			m_StatsDoubleFaultsValue.text = defaultValue;
			m_StatsUnforcedErrorsValue.text = defaultValue;
			m_StatsWinnersValue.text = defaultValue;
			m_StatsFirstServePercentValue.text = defaultValue;
			m_StatsFirstServePointsWonValue.text = defaultValue;
			m_StatsSecondServePointsWonValue.text = defaultValue;
			m_StatsFastestServeValue.text = defaultValue;
			m_StatsAverageSpeedFirstServeValue.text = defaultValue;
			m_StatsAverageSpeedSecondServeValue.text = defaultValue;
		}

		#endregion

	}
}
