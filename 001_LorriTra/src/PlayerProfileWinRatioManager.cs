/*
 * Counts a player's wins and losses on each court surface and draws them as pairs of bars with
 * percentage labels. SetPlayerWinInformations is the entry point. ShouldInit uses the season,
 * week, career count and active tournament to decide whether to rebuild. InitListStatsRatio counts
 * matches from finished calendar tournaments and from the played matches of the active tournament,
 * filling four surface entries plus a Total entry. DisplayValue turns each entry into percentages.
 * SetOffset scales them to the height of the surface's bar, SetRectSize applies them to the win
 * and loss images, and SetText writes the labels. m_ListStatsRatio and the m_Init fields keep
 * state between calls.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using LorriTra.DataModel;
using I18N = LorriTra.I18N;
using Tournaments = LorriTra.Tournaments;

namespace LorriTra
{
	namespace UI
	{
		public class PlayerProfileWinRatioManager : MonoBehaviour
		{
			/// <summary>
			/// Mutable counters for one surface or for the Total; despite the field names, they
			/// hold match counts, not ratios.
			/// </summary>
			private class WinRatio
			{
				public PlayerProfileWinRatioManager.RatioType m_RatioType;			
				public int m_WinRatio;
				public int m_LoseRatio;
				
				public WinRatio (int win, int lose, PlayerProfileWinRatioManager.RatioType type)
				{
					m_WinRatio = win;
					m_LoseRatio = lose;
					m_RatioType = type;
				}
			}
			
			private enum RatioType
			{
				Clay = 0,
				Hard,
				Grass,
				Indoor,
				Total,
				None
			}
			
			/// <summary>
			/// Chooses the denominator of the bar percentages: RatioPerTotalSurfaceCategory divides
			/// by the matches played on that surface, and RationPerTotalWinLose divides by all
			/// matches in the Total entry.
			/// </summary>
			private enum DisplayMode
			{
				RatioPerTotalSurfaceCategory,
				RationPerTotalWinLose
			}
			
			[Header ("Settings")]
			[SerializeField]
			private DisplayMode m_DisplayMode = DisplayMode.RationPerTotalWinLose;
			
			[Header ("Total Section")]
			[SerializeField]
			private RectTransform m_TotalBar;
			[SerializeField]
			private Image m_TotalImageWin;
			[SerializeField]
			private Image m_TotalImageLose;
			[SerializeField]
			private Text m_TotalTextWin;
			[SerializeField]
			private Text m_TotalTextLose;		
			[Header ("Clay Section")]
			[SerializeField]
			private RectTransform m_ClayBar;
			[SerializeField]
			private Image m_ClayImageWin;
			[SerializeField]
			private Image m_ClayImageLose;
			[SerializeField]
			private Text m_ClayTextWin;
			[SerializeField]
			private Text m_ClayTextLose;
			[Header ("Grass Section")]
			[SerializeField]
			private RectTransform m_GrassBar;
			[SerializeField]
			private Image m_GrassImageWin;
			[SerializeField]
			private Image m_GrassImageLose;
			[SerializeField]
			private Text m_GrassTextWin;
			[SerializeField]
			private Text m_GrassTextLose;
			[Header ("Hard Section")]
			[SerializeField]
			private RectTransform m_HardBar;
			[SerializeField]
			private Image m_HardImageWin;
			[SerializeField]
			private Image m_HardImageLose;
			[SerializeField]
			private Text m_HardTextWin;
			[SerializeField]
			private Text m_HardTextLose;
			[Header ("Indoor Section")]
			[SerializeField]
			private RectTransform m_IndoorBar;
			[SerializeField]
			private Image m_IndoorImageWin;
			[SerializeField]
			private Image m_IndoorImageLose;
			[SerializeField]
			private Text m_IndoorTextWin;
			[SerializeField]
			private Text m_IndoorTextLose;
			
			/// <summary>
			/// Set once the list has been built and never cleared, so later rebuilds depend only on
			/// the stored season, week and career values.
			/// </summary>
			private bool m_InitWinRatio = false;
			private List<WinRatio> m_ListStatsRatio;
			
			private int m_InitWeek = 0;
			private int m_InitSeason = 0;
			private int m_InitMatchDoneTournamentInProgress = 0;
			private int m_InitCareer = 0;
			
			/// <summary>
			/// Looks entries up by type because the list is filled in the order Clay, Grass, Hard,
			/// Indoor, Total, which differs from the enum's numbering; returns -1 if the type is
			/// absent.
			/// </summary>
			private int GetIndexByRatioType (RatioType type)
			{
				for (int i = 0; i < m_ListStatsRatio.Count; i++) {
					if (m_ListStatsRatio [i].m_RatioType == type) {
						return i;
					}
				}
				
				return -1;
			}
			
			/// <summary>
			/// Unknown surface ids give -1, and the callers then skip that tournament's matches, so
			/// those matches count for no surface and are left out of the Total.
			/// </summary>
			private int GetIndexInList (string tournamentSurface)
			{
				int index = 0;
				switch (tournamentSurface) {
				case "id_SURFACE_CLAY":
					index = GetIndexByRatioType (RatioType.Clay);
					break;
				case "id_SURFACE_GRASS":
					index = GetIndexByRatioType (RatioType.Grass);
					break;
				case "id_SURFACE_HARD":
					index = GetIndexByRatioType (RatioType.Hard);
					break;
				case "id_SURFACE_INDOOR":
					index = GetIndexByRatioType (RatioType.Indoor);
					break;
				default:
					index = -1;
					break;
				}
				return index;
			}
			
			/// <summary>
			/// Builds a new list on each call, so counts never carry over from an earlier build.
			/// </summary>
			private void InitListStatsRatio (Tournament activeTournament, List<TournamentCalendarSave> tournaments, PlayerProfile playerId)
			{
				m_ListStatsRatio = new List<WinRatio> ();
				
				// Create 
				m_ListStatsRatio.Add (new WinRatio (0, 0, RatioType.Clay));
				m_ListStatsRatio.Add (new WinRatio (0, 0, RatioType.Grass));
				m_ListStatsRatio.Add (new WinRatio (0, 0, RatioType.Hard));
				m_ListStatsRatio.Add (new WinRatio (0, 0, RatioType.Indoor));
				
				string surface = string.Empty;
				int indexInList = 0;
				for (int i = 0; i < tournaments.Count; i++) {
					// The surface comes from the tournament definition looked up by season and
					// definition id; each recorded player match adds one win or one loss.
					surface = Tournaments.GetTournament (tournaments [i].seasonNumber, tournaments [i].tournamentDefinitionId).surfaceId;
					indexInList = GetIndexInList (surface);
					if (indexInList != -1) {
						for (int j = 0; j < tournaments [i].playerTournamentMatchs.Count; j++) {
							if (tournaments [i].playerTournamentMatchs [j].playerWon) {
								m_ListStatsRatio [indexInList].m_WinRatio += 1;
							} else {
								m_ListStatsRatio [indexInList].m_LoseRatio += 1;
							}
						}
					}
				}
			
				if (activeTournament != null) {
					List<TournamentTurn> turns = activeTournament.turns;
					surface = activeTournament.definition.surfaceId;
					indexInList = GetIndexInList (surface);
					if (indexInList != -1) {
						// Count Loss / Win Ratio
						for (int i = 0; i < turns.Count; i++) {
							for (int j = 0; j < turns[i].matches.Count; j++) {
								// Counts only matches the player takes part in that have a match
								// log; any result whose winner is not the player's id counts as a
								// loss.
								if (turns [i].matches [j].IsParticipant (playerId.id) && turns [i].matches [j].matchLog != null) {
									if (turns [i].matches [j].GetWinner () == playerId.id) {
										m_ListStatsRatio [indexInList].m_WinRatio += 1;
									} else {
										m_ListStatsRatio [indexInList].m_LoseRatio += 1;
									}
								}
							}
						}
					}
				}
				
				// Calc Total
				WinRatio _total = new WinRatio (0, 0, RatioType.Total);
				// The Total sums the four surface entries after both sources are counted; it is
				// appended last and later found by its type.
				for (int i = 0; i < m_ListStatsRatio.Count; i++) {
					_total.m_WinRatio += m_ListStatsRatio [i].m_WinRatio;
					_total.m_LoseRatio += m_ListStatsRatio [i].m_LoseRatio;
				}
				m_ListStatsRatio.Add (_total);
				
				m_InitWinRatio = true;
			}
			
			/// <summary>
			/// The first call always rebuilds but stores nothing. The stored season, week and
			/// career start at 0 and are updated only when they differ from the new values. For
			/// example, a first call in week 5 causes a second rebuild on the next call, which then
			/// stores week 5.
			/// </summary>
			private bool ShouldInit (Tournament activeTournament, int currentSeason, int currentWeek, int nbCareer)
			{
				if (!m_InitWinRatio) {
					return true;	
				}
			
				if (m_InitSeason != currentSeason || 
					 m_InitWeek != currentWeek || m_InitCareer != nbCareer
				) {
					
					m_InitWeek = currentWeek;
					m_InitSeason = currentSeason;
					m_InitCareer = nbCareer;
					
					return true;
				}
				
				if (activeTournament != null && activeTournament.turns != null && m_InitMatchDoneTournamentInProgress != activeTournament.turns.Count) {
					return true;	
				}
				
				return false;
			}
			
			private void InitRatio (Tournament activeTournament, List<TournamentCalendarSave> tournaments, PlayerProfile playerId)
			{
				InitListStatsRatio (activeTournament, tournaments, playerId);
			}
			
			public void SetPlayerWinInformations (Tournament activeTournament, List<TournamentCalendarSave> tournaments, PlayerProfile playerId, int currentSeason, int currentWeek, int nbCareer)
			{
				if (ShouldInit (activeTournament, currentSeason, currentWeek, nbCareer)) {
					InitRatio (activeTournament, tournaments, playerId); // Always init if the data are not initialized
				}
			
				// Reached when no build has happened: every label is cleared and every bar image
				// gets zero height.
				if (!m_InitWinRatio || m_ListStatsRatio == null) {
					DisplayNAValue ();
					return;
				}
				DisplayValue ();
			}
			
			/// <summary>
			/// Share of this entry's own matches, or 0 when it has none; for example, 3 wins and 1
			/// loss give 75 for wins and 25 for losses.
			/// </summary>
			private float GetRatioInPercent (WinRatio ratio, bool getWin)
			{
				if (ratio.m_WinRatio + ratio.m_LoseRatio == 0) {
					return 0f;
				}
				
				float value = 0f;
				if (getWin) {
					value = (float)ratio.m_WinRatio;
				} else {
					value = (float)ratio.m_LoseRatio;
				}
				
				value = value * 100 / (ratio.m_WinRatio + ratio.m_LoseRatio);
				
				return value;	
			}
			
			/// <summary>
			/// Share of all matches in the Total entry; for example, 3 clay wins out of 10 matches
			/// overall give 30, so the bars of all four surfaces together add up to 100.
			/// </summary>
			private float GetRatioInPercentWithTotal (WinRatio ratio, WinRatio total, bool getWin)
			{
				if (total.m_WinRatio + total.m_LoseRatio == 0) {
					return 0f;
				}
				
				float value = 0f;
				if (getWin) {
					value = (float)ratio.m_WinRatio;
				} else {
					value = (float)ratio.m_LoseRatio;
				}
				
				value = value * 100 / (total.m_WinRatio + total.m_LoseRatio);
				
				return value;	
			}
			
			private float GetRatioInPercentTotalMatch (WinRatio ratio, WinRatio total)
			{
				if (ratio.m_WinRatio + ratio.m_LoseRatio == 0) {
					return 0f;
				}
				
				float value = ratio.m_WinRatio + ratio.m_LoseRatio;

				if (total == null) {
					return 0;
				}			
				
				value = value * 100 / (total.m_WinRatio + total.m_LoseRatio);
				
				return value;	
			}
			
			/// <summary>
			/// Returns the first entry of the given type, or null if there is none.
			/// </summary>
			private WinRatio GetRatioByType (RatioType type)
			{
				for (int i = 0; i < m_ListStatsRatio.Count; i++) {
					if (type == m_ListStatsRatio [i].m_RatioType) {
						return m_ListStatsRatio [i];
					}
				}
				return null;
			}
			
			private void DisplayNAValue ()
			{
				string defaultValue = string.Empty;
				// Clay
				m_ClayTextWin.text = defaultValue;
				m_ClayTextLose.text = defaultValue;
				m_ClayImageWin.rectTransform.SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, 0f);
				m_ClayImageLose.rectTransform.SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, 0f);
				// Grass
				m_GrassTextWin.text = defaultValue;
				m_GrassTextLose.text = defaultValue;
				m_GrassImageWin.rectTransform.SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, 0f);
				m_GrassImageLose.rectTransform.SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, 0f);
				// Hard
				m_HardTextWin.text = defaultValue;
				m_HardTextLose.text = defaultValue;
				m_HardImageWin.rectTransform.SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, 0f);
				m_HardImageLose.rectTransform.SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, 0f);
				// Indoor
				m_IndoorTextWin.text = defaultValue;
				m_IndoorTextLose.text = defaultValue;
				m_IndoorImageWin.rectTransform.SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, 0f);
				m_IndoorImageLose.rectTransform.SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, 0f);
				// Total
				m_TotalTextWin.text = defaultValue;
				m_TotalTextLose.text = defaultValue;
				m_TotalImageWin.rectTransform.SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, 0f);
				m_TotalImageLose.rectTransform.SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, 0f);
			}
			
			private void DisplayValue ()
			{
				WinRatio total = GetRatioByType (RatioType.Total);
				for (int i = 0; m_ListStatsRatio != null && i < m_ListStatsRatio.Count; i++) {
					// Both values are computed before the switch on type; for the Total row the
					// entry is also its own denominator, which gives the same result in either
					// mode.
					float winValue = m_DisplayMode == DisplayMode.RationPerTotalWinLose ? GetRatioInPercentWithTotal (m_ListStatsRatio [i], total, true) : GetRatioInPercent (m_ListStatsRatio [i], true);
					float loseValue = m_DisplayMode == DisplayMode.RationPerTotalWinLose ? GetRatioInPercentWithTotal (m_ListStatsRatio [i], total, false) : GetRatioInPercent (m_ListStatsRatio [i], false);
					
					switch (m_ListStatsRatio [i].m_RatioType) {
					case RatioType.Clay:
						SetOffset (m_ClayBar, ref winValue, ref loseValue);
						SetRectSize (m_ClayImageWin, m_ClayImageLose, winValue, loseValue);
						SetText (m_ClayTextWin, m_ClayTextLose, m_ListStatsRatio[i]);
						break;
					case RatioType.Grass:
						SetOffset (m_GrassBar, ref winValue, ref loseValue);
						SetRectSize (m_GrassImageWin, m_GrassImageLose, winValue, loseValue);
						SetText (m_GrassTextWin, m_GrassTextLose, m_ListStatsRatio[i]);
						break;
					case RatioType.Hard:
						SetOffset (m_HardBar, ref winValue, ref loseValue);
						SetRectSize (m_HardImageWin, m_HardImageLose, winValue, loseValue);
						SetText (m_HardTextWin, m_HardTextLose, m_ListStatsRatio[i]);
						break;
					case RatioType.Indoor:
						SetOffset (m_IndoorBar, ref winValue, ref loseValue);
						SetRectSize (m_IndoorImageWin, m_IndoorImageLose, winValue, loseValue);
						SetText (m_IndoorTextWin, m_IndoorTextLose, m_ListStatsRatio[i]);
						break;
					case RatioType.Total:
						SetOffset (m_TotalBar, ref winValue, ref loseValue);
						SetRectSize (m_TotalImageWin, m_TotalImageLose, winValue, loseValue);
						SetText (m_TotalTextWin, m_TotalTextLose, m_ListStatsRatio[i]);
						break;
					default:
						break;
					}
				}
			}
			
			/// <summary>
			/// Converts a percentage into a height in the bar's units; for example, 30 on a bar 200
			/// high becomes 60. When the bar is null the values stay as percentages and are applied
			/// as heights unchanged.
			/// </summary>
			private void SetOffset (RectTransform bar, ref float winValue, ref float loseValue)
			{
				if (bar == null) { // If the field is always null, it's the prefab that need to be changed with the different RectTransform 
					return;
				}		
					
				winValue = winValue * (bar.sizeDelta.y / 100);
				loseValue = loseValue * (bar.sizeDelta.y / 100);
			}
			
			/// <summary>
			/// Labels always use the per-entry percentage from GetRatioInPercent, whatever the
			/// display mode, so a label can differ from its bar when bars are scaled against the
			/// Total.
			/// </summary>
			private void SetText (Text winText, Text loseText, WinRatio ratio)
			{
				if (winText == null || loseText == null) { // If the field is always null, it's the prefab that need to be changed with the different RectTransform 
					return;
				}
				
				RectTransform rectWin = winText.transform.parent.GetComponent<RectTransform> ();
				RectTransform rectLose = loseText.transform.parent.GetComponent<RectTransform> ();
				
				// If either text's parent has no RectTransform, both labels are written without
				// the height check.
				if (rectWin == null || rectLose == null) {
					winText.text = I18N.Format ("ID_PLAYER_PROFILE_WIN_RATIO_PERCENT_DISPLAY", ratio.m_WinRatio, GetRatioInPercent (ratio, true).ToString ("0.0"));
					loseText.text = I18N.Format ("ID_PLAYER_PROFILE_WIN_RATIO_PERCENT_DISPLAY", ratio.m_LoseRatio, GetRatioInPercent (ratio, false).ToString ("0.0"));
				
				} else {
					// A label is blanked when its parent RectTransform is less than 10 high, so
					// short bars carry no text.
					if (rectWin.sizeDelta.y >= 10) {
						winText.text = I18N.Format ("ID_PLAYER_PROFILE_WIN_RATIO_PERCENT_DISPLAY", ratio.m_WinRatio, GetRatioInPercent (ratio, true).ToString ("0.0"));
					} else {
						winText.text = string.Empty;
					}
				
					if (rectLose.sizeDelta.y >= 10) {
						loseText.text = I18N.Format ("ID_PLAYER_PROFILE_WIN_RATIO_PERCENT_DISPLAY", ratio.m_LoseRatio, GetRatioInPercent (ratio, false).ToString ("0.0"));
					} else {
						loseText.text = string.Empty;
					}
				}
			}
			
			/// <summary>
			/// Sets only the vertical size relative to the current anchors; widths keep their
			/// layout values.
			/// </summary>
			private void SetRectSize (Image winImage, Image loseImage, float winValue, float loseValue)
			{
				if (winImage == null || loseImage == null) { // If the field is always null, it's the prefab that need to be changed with the different RectTransform 
					return;
				}
				
				winImage.rectTransform.SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, winValue);
				loseImage.rectTransform.SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, loseValue);
			}
		}
	}
}
