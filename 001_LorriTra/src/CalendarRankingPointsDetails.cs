/*
 * Fills the calendar panel that compares one tournament slot across two years: last year's result,
 * this year's result, the points gap between them, and the player's rank and total points
 * movement. SetRankingPointsDetails is the only public entry and runs the steps in a fixed order.
 * It zeroes the two year totals, fills the previous side (or blanks it when there is none), fills
 * the current side, then draws the deltas. SetYearTournamentDetails writes
 * m_PreviousYearTotalWonPoint and m_CurrentYearTotalWonPoint, which both delta methods read, so
 * those must run after both sides are filled. Results come from saved calendar data, or from the
 * active tournament's turns for the one being played.
 */
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class CalendarRankingPointsDetails : MonoBehaviour
    {
        [Header("Previous year details")]
        [SerializeField] private Image m_PreviousLogoTournament = null;
        [SerializeField] private GameObject m_PreviousStarsCounter = null;
        [SerializeField] private Text m_PreviousBracketPosition = null;
        [SerializeField] private Text m_PreviousPointsWon = null;
        [SerializeField] private Text m_NoneTournament = null;
        [SerializeField] private Image m_ShadowTournament = null;

        [Header("Current year details")]
        [SerializeField] private Image m_CurrentLogoTournament = null;
        [SerializeField] private GameObject m_CurrentStarsCounter = null;
        [SerializeField] private Text m_CurrentBracketPosition = null;
        [SerializeField] private Text m_CurrentPointsWon = null;
        [SerializeField] private Image m_CurrentTournamentBackground = null;

        [Header("Points variation between years")]
        [SerializeField] private Text m_PointsWonVariationBetweenYears = null;

        [Header("Week variation array")]
        [SerializeField] private Text m_TipsText = null;
        [SerializeField] private Image m_BackgroundTips = null;

        [Header("Points field")]
        [SerializeField] private Text m_TotalPointsVariation = null;
        [SerializeField] private Text m_TotalPointsDeltaVariation = null;
        [SerializeField] private Image m_PointsVariationArrow = null;
        [SerializeField] private Image m_NoPointsVariationArrow = null;

        [Header("Rank field")]
        [SerializeField] private Text m_RankVariation = null;
        [SerializeField] private Text m_RankVariationDelta = null;
        [SerializeField] private Image m_RankVariationArrow = null;
        [SerializeField] private Image m_NoRankVariationArrow = null;

        // ---------- Color ----------
        [Header("Colors")]
        [SerializeField] private Color m_GreenColor = Color.black;
        [SerializeField] private Color m_RedColor = Color.black;
        [SerializeField] private Color m_NeutralColor = Color.black;
        [SerializeField] private Color m_GreenColorArrow = Color.green;
        [SerializeField] private Color m_RedColorArrow = Color.red;
        [SerializeField] private Color m_NeutralColorArrow = Color.grey;

        // ---------- Format string ----------
        [Header("Format Text")]
        [SerializeField] private string m_FormatPointWon = string.Empty;

        // ---------- Localization ID ----------
        [Header("Localization ID")]
        [SerializeField] private string m_PointWonLocID = string.Empty;
        [SerializeField] private string m_PointsWonLocID = string.Empty;

        // ---------- Localization format ID ----------
        [Header("Format Localization ID")]
        [SerializeField] private string m_FormatRoundTournamentLocID = string.Empty;
        [SerializeField] private string m_PointsVariationLocID = "ID_CALENDAR_DETAILS_POINTS_VARIATION";
        [SerializeField] private string m_PointsVariationCurrentTournamentLocID = "ID_CALENDAR_DETAILS_POINTS_VARIATION_CURRENT_TOURNAMENT";

        // ---------- Tournament details ----------
        private int m_PreviousYearTotalWonPoint = 0;
        private int m_CurrentYearTotalWonPoint = 0;

        /// <summary>
        /// Shows the first total children of the star container and hides the rest, in child order.
        /// With five children and total 3, children 0 to 2 are active and 3 to 4 are inactive. A
        /// total of 0 or less hides all of them, and a total above the child count shows all of
        /// them.
        /// </summary>
        private void SetStarCounter(ref GameObject starsTournament, int total)
        {
            int starsDraw = 0;

            for (int i = 0; i < starsTournament.transform.childCount; i++)
            {
                if (starsDraw < total)
                {
                    if (!starsTournament.transform.GetChild(i).gameObject.activeSelf)
                    {
                        starsTournament.transform.GetChild(i).gameObject.SetActive(true);
                    }

                    starsDraw++;
                }
                else
                {
                    if (starsTournament.transform.GetChild(i).gameObject.activeSelf)
                    {
                        starsTournament.transform.GetChild(i).gameObject.SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// 가장 가까운 round를 가져온다.
        /// </summary>
        /// <param name="totalRound">반환하는 round</param>
        /// <param name="currentRound">현재 round</param>
        private string GetStringForRound(int totalRound, int currentRound)
        {
            // Callers pass the tournament's turn count first and the number of matches played
            // second. When the second is larger, the first is raised by one: turnCount 5 with 6
            // matches formats (6, 6), while 5 with 3 formats (5, 3). The result is a localization
            // ID that the caller resolves through I18N.
            if (currentRound > totalRound)
            {
                totalRound++;
            }

            return string.Format(m_FormatRoundTournamentLocID, totalRound, currentRound);
        }

        /// <summary>
        /// Fills one side of the panel. currentYearTournament picks the current or the previous
        /// widgets, and isThisTournamentCurrentTournament makes results come from the active
        /// tournament instead of from a save.
        /// </summary>
        private void SetYearTournamentDetails(TournamentDefinition tournament, bool currentYearTournament, bool isThisTournamentCurrentTournament)
        {
            // These defaults stay when no save is found: the bracket then formats (1, 1) and the
            // points stay 0, because neither playerMatchs nor turns is set.
            bool hasWinTheTournament = false;
            int turnCount = 1;
            int totalTurn = 1;
            TournamentCalendarSave tournamentCalendarSave = null;
            System.Collections.Generic.List<TournamentMatchCalendarSave> playerMatchs = null;
            System.Collections.Generic.List<TournamentTurn> turns = null;

            // 현재 토너먼트   
            if (!isThisTournamentCurrentTournament)
            {
                // Saved path: results are read from the calendar save for the tournament's season
                // and week, and totalTurn becomes the number of matches the player played.
                tournamentCalendarSave = PlayerHelpers.GetTournamentCalendarSaveBySeasonTime(tournament.seasonNumber, tournament.weekNumber);
                if (tournamentCalendarSave != null)
                {
                    playerMatchs = tournamentCalendarSave.playerTournamentMatchs;
                    hasWinTheTournament = PlayerHelpers.HasPlayerWonTheTournament(tournamentCalendarSave, tournament);
                    turnCount = tournament.turnCount;
                    totalTurn = playerMatchs.Count;
                }
                else // 이전 시즌에 토너먼트 참여 상태가 아님 (trial version)
                {
                    Debug.LogError("No tournament");
                }
            }
            else if (!currentYearTournament && tournament != null)
            {
                // Reached only when the tournament is the active one but the previous side is
                // being filled. It reads the save like the branch above, but logs nothing when no
                // save exists.
                tournamentCalendarSave = PlayerHelpers.GetTournamentCalendarSaveBySeasonTime(tournament.seasonNumber, tournament.weekNumber);
                if (tournamentCalendarSave != null)
                {
                    playerMatchs = tournamentCalendarSave.playerTournamentMatchs;
                    hasWinTheTournament = PlayerHelpers.HasPlayerWonTheTournament(tournamentCalendarSave, tournament);
                    turnCount = tournament.turnCount;
                    totalTurn = playerMatchs.Count;
                }
            }
            else
            {
                // Active path: totalTurn counts the turns listed on the active Normal tournament,
                // and a win is never assumed.
                turns = Tournaments.GetActiveTournament(Tournament.TournamentType.Normal).turns;
                hasWinTheTournament = false;
                turnCount = tournament.turnCount;
                totalTurn = turns.Count;
            }

            if (currentYearTournament && isThisTournamentCurrentTournament)
            {
                hasWinTheTournament = false;
            }

            // For a winner, turnCount is capped at the matches played: 7 turns with 5 matches
            // gives 5.
            if (hasWinTheTournament && turnCount > totalTurn)
            {
                turnCount = totalTurn;
            }

            string pointsString = string.Empty;

            // ADD Logo
            if (currentYearTournament)
            {
                m_CurrentLogoTournament.sprite = Sprites.GetSprite(tournament.iconId);
            }
            else
            {
                m_PreviousLogoTournament.sprite = Sprites.GetSprite(tournament.iconId);
            }

            // Set star of tournament
            if (currentYearTournament)
            {
                SetStarCounter(ref m_CurrentStarsCounter, tournament.starCount);
            }
            else
            {
                SetStarCounter(ref m_PreviousStarsCounter, tournament.starCount);
            }

            // Set bracket position
            if (currentYearTournament)
            {
                // A win shows the winner label; otherwise the round string built by
                // GetStringForRound is resolved.
                if (hasWinTheTournament)
                {
                    m_CurrentBracketPosition.text = I18N.GetFormat("ID_CALENDAR_DETAILS_RESULT_WINNER");
                }
                else
                {
                    m_CurrentBracketPosition.text = I18N.GetFormat(GetStringForRound(turnCount, totalTurn));
                }
            }
            else
            {
                if (hasWinTheTournament)
                {
                    m_PreviousBracketPosition.text = I18N.GetFormat("ID_CALENDAR_DETAILS_RESULT_WINNER");
                }
                else
                {
                    m_PreviousBracketPosition.text = I18N.GetFormat(GetStringForRound(turnCount, totalTurn));
                }
            }

            // 0 stays as the displayed points when there is neither a save nor live turns.
            int totalPoint = 0;
            // For the active tournament, the score comes from the live turn count with no win; on
            // the previous side, a save, if one was found, replaces it. Every other case scores
            // the saved matches. The count then picks the singular word only for exactly 1, so
            // both 0 and 2 use the plural word.
            if (isThisTournamentCurrentTournament && turns != null)
            {
                totalPoint = PlayerHelpers.GetScoreOfTournamentByCategory(tournament, turns.Count, false);
                if (!currentYearTournament && playerMatchs != null)
                {
                    totalPoint = PlayerHelpers.GetScoreOfTournamentByCategory(tournament, playerMatchs.Count, hasWinTheTournament);
                }
            }
            else
            {
                if (playerMatchs != null)
                {
                    totalPoint = PlayerHelpers.GetScoreOfTournamentByCategory(tournament, playerMatchs.Count, hasWinTheTournament);
                }
            }

            // Je n'utilise pas les méthodes de I18N pour changer de langue à la volée.
            // Une fois qu'on a switch la langue, càd toutes les 2 semaines, l'écran devient obsolète.
            if (totalPoint != 1)
            {
                // Plusieurs points gagnés.
                pointsString = string.Format(m_FormatPointWon, totalPoint, I18N.GetFormat(m_PointsWonLocID));
            }
            else
            {
                // Un seul point gagné.
                pointsString = string.Format(m_FormatPointWon, totalPoint, I18N.GetFormat(m_PointWonLocID));
            }

            // Set point won
            if (currentYearTournament)
            {
                // Stores the score for the delta methods: the current side writes the current-year
                // field and the previous side writes the previous-year field.
                m_CurrentPointsWon.text = pointsString;
                m_CurrentYearTotalWonPoint = totalPoint;
            }
            else
            {
                m_PreviousPointsWon.text = pointsString;
                m_PreviousYearTotalWonPoint = totalPoint;
            }

            // Both backgrounds follow the flag of the last call. SetRankingPointsDetails makes
            // that call for the current tournament, so the backgrounds show only while that
            // tournament is the active one.
            if (!isThisTournamentCurrentTournament)
            {
                m_BackgroundTips.gameObject.SetActive(false);
                m_CurrentTournamentBackground.gameObject.SetActive(false);
            }
            else
            {
                m_BackgroundTips.gameObject.SetActive(true);
                m_CurrentTournamentBackground.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// When state is false, only the "none" label shows. When true, that label hides and the
        /// logo, shadow, stars and bracket show. Each toggle checks activeSelf first, so objects
        /// already in the wanted state are not touched.
        /// </summary>
        private void SetStatePreviousYearDetails(bool state)
        {
            if (m_NoneTournament.gameObject.activeSelf != !state)
            {
                m_NoneTournament.gameObject.SetActive(!state);
            }

            if (m_ShadowTournament.gameObject.activeSelf != state)
            {
                m_ShadowTournament.gameObject.SetActive(state);
            }

            if (m_PreviousLogoTournament.gameObject.activeSelf != state)
            {
                m_PreviousLogoTournament.gameObject.SetActive(state);
            }

            if (m_PreviousStarsCounter.gameObject.activeSelf != state)
            {
                m_PreviousStarsCounter.gameObject.SetActive(state);
            }

            if (m_PreviousBracketPosition.gameObject.activeSelf != state)
            {
                m_PreviousBracketPosition.gameObject.SetActive(state);
            }
        }

        /// <summary>
        /// Runs at the start of every refresh. The previous side becomes visible again even if an
        /// earlier refresh had no previous tournament, and both totals restart at 0.
        /// </summary>
        private void ResetPreviousTournamentDetails()
        {
            SetStatePreviousYearDetails(true);

            //init data to 0.
            m_PreviousYearTotalWonPoint = 0;
            m_CurrentYearTotalWonPoint = 0;
        }

        /// <summary>
        /// Used when there is no previous tournament. The points text shows 0 with the plural word,
        /// and the previous total keeps the 0 set by the reset.
        /// </summary>
        private void DisablePreviousTournamentDetails()
        {
            SetStatePreviousYearDetails(false);

            // Reset data to 0.
            m_PreviousPointsWon.text = string.Format(m_FormatPointWon, 0, I18N.GetFormat(m_PointsWonLocID));
        }

        /// <summary>
        /// Shows this year's points minus last year's as a signed, colored label. The two branches
        /// differ only in the tips text, which shows for the active tournament. Example: 45 now
        /// against 90 before gives -45, shown as 45 under the minus-points ID in red. Exactly +1 or
        /// -1 picks the singular IDs, and 0 uses the neutral ID.
        /// </summary>
        private void SetDeltaWonPointsBetweenYears(bool activeTournament)
        {
            if (activeTournament)
            {
                // Si le tournoi est actif.
                int delta = m_CurrentYearTotalWonPoint - m_PreviousYearTotalWonPoint;
                if (delta > 0)
                {
                    if (delta == 1)
                    {
                        m_PointsWonVariationBetweenYears.text = I18N.Format("ID_CALENDAR_MAIN_ADD_PT", delta);
                    }
                    else
                    {
                        m_PointsWonVariationBetweenYears.text = I18N.Format("ID_CALENDAR_MAIN_ADD_PTS", delta);
                    }

                    m_PointsWonVariationBetweenYears.color = m_GreenColor;
                }
                else if (delta < 0)
                {
                    if (delta == -1)
                    {
                        m_PointsWonVariationBetweenYears.text = I18N.Format("ID_CALENDAR_MAIN_MINUS_PT", Mathf.Abs(delta));
                    }
                    else
                    {
                        m_PointsWonVariationBetweenYears.text = I18N.Format("ID_CALENDAR_MAIN_MINUS_PTS", Mathf.Abs(delta));
                    }

                    m_PointsWonVariationBetweenYears.color = m_RedColor;
                }
                else
                {
                    m_PointsWonVariationBetweenYears.text = I18N.Format("ID_CALENDAR_MAIN_PTS", delta);
                    m_PointsWonVariationBetweenYears.color = m_NeutralColor;
                }
                m_TipsText.gameObject.SetActive(true);
            }
            else
            {
                // Si le tournoi n'est pas actif.
                m_TipsText.gameObject.SetActive(false);

                int delta = m_CurrentYearTotalWonPoint - m_PreviousYearTotalWonPoint;
                if (delta > 0)
                {
                    if (delta == 1)
                    {
                        m_PointsWonVariationBetweenYears.text = I18N.Format("ID_CALENDAR_MAIN_ADD_PT", delta);
                    }
                    else
                    {
                        m_PointsWonVariationBetweenYears.text = I18N.Format("ID_CALENDAR_MAIN_ADD_PTS", delta);
                    }

                    m_PointsWonVariationBetweenYears.color = m_GreenColor;
                }
                else if (delta < 0)
                {
                    if (delta == -1)
                    {
                        m_PointsWonVariationBetweenYears.text = I18N.Format("ID_CALENDAR_MAIN_MINUS_PT", Mathf.Abs(delta));
                    }
                    else
                    {
                        m_PointsWonVariationBetweenYears.text = I18N.Format("ID_CALENDAR_MAIN_MINUS_PTS", Mathf.Abs(delta));
                    }

                    m_PointsWonVariationBetweenYears.color = m_RedColor;
                }
                else
                {
                    m_PointsWonVariationBetweenYears.text = I18N.Format("ID_CALENDAR_MAIN_PTS", delta);
                    m_PointsWonVariationBetweenYears.color = m_NeutralColor;
                }
            }
        }

        // 이거는 points와 ranking의 variation을 따짐.
        private void SetPointsAndRankingVariation(TournamentDefinition previousTournament, TournamentDefinition currentTournament, bool activeTournament)
        {
            // Finished tournament: rank and total points are shown as pairs of values with a
            // signed delta and a turned arrow. The active branch below shows current values only.
            if (!activeTournament)
            {
                m_PointsVariationArrow.gameObject.SetActive(true);
                // Both arrows are enabled first; each delta case below then chooses between the
                // arrow and its no-change counterpart.
                m_RankVariationArrow.gameObject.SetActive(true);

                // The save for the current tournament's season and week is mapped back to its
                // definition, whose season and week then key the rank changes.
                TournamentCalendarSave tournamentCalendarSave = PlayerHelpers.GetTournamentCalendarSaveBySeasonTime(currentTournament.seasonNumber, currentTournament.weekNumber);
                TournamentDefinition tournament = Tournaments.GetTournament(tournamentCalendarSave.seasonNumber, tournamentCalendarSave.tournamentDefinitionId);
                RankingChangesOnTournament rankChanges = PlayerHelpers.GetAllChangesTournament(tournament.seasonNumber, tournament.weekNumber);
                m_RankVariation.text = string.Format(I18N.GetFormat(m_PointsVariationLocID), rankChanges.rankBeforeTournament, rankChanges.rankAfterTournament);

                // A drop in rank number counts as a gain. Rank 12 to 8 gives (+4) in green with
                // the arrow turned +90 degrees about z. A rise gives a negative red value with the
                // arrow turned -90, and no change shows the neutral arrow instead.
                int deltaVariation = rankChanges.rankBeforeTournament - rankChanges.rankAfterTournament;
                if (deltaVariation > 0)
                {
                    m_RankVariationDelta.text = "(+" + deltaVariation + ")";
                    m_RankVariationDelta.color = m_GreenColor;
                    m_RankVariationArrow.gameObject.SetActive(true);
                    m_NoRankVariationArrow.gameObject.SetActive(false);
                    m_RankVariationArrow.color = m_GreenColorArrow;
                    // The rotation is reset before Rotate so that repeated refreshes do not add up
                    // the turns.
                    m_RankVariationArrow.rectTransform.localRotation = Quaternion.identity;
                    m_RankVariationArrow.rectTransform.Rotate(0, 0, 90);
                }
                else if (deltaVariation == 0)
                {
                    m_RankVariationDelta.text = "(" + deltaVariation + ")";
                    m_RankVariationDelta.color = m_NeutralColor;
                    m_RankVariationArrow.gameObject.SetActive(false);
                    m_NoRankVariationArrow.gameObject.SetActive(true);
                    m_NoRankVariationArrow.color = m_NeutralColorArrow;
                }
                else
                {
                    m_RankVariationDelta.text = "(" + deltaVariation + ")";
                    m_RankVariationDelta.color = m_RedColor;
                    m_RankVariationArrow.gameObject.SetActive(true);
                    m_NoRankVariationArrow.gameObject.SetActive(false);
                    m_RankVariationArrow.color = m_RedColorArrow;
                    m_RankVariationArrow.rectTransform.localRotation = Quaternion.identity;
                    m_RankVariationArrow.rectTransform.Rotate(0, 0, -90);
                }

                // Score at the tournament's own week; it is formatted as the second value.
                var totalPointBefore = PlayerHelpers.GetScoreAt(currentTournament.seasonNumber, currentTournament.weekNumber, true);

                // Monday d'un tournoi
                int previousSeason = currentTournament.seasonNumber;
                // Finds the week before the tournament through GetPrevWeekJumpHole. In week 1 of
                // any season after the first, the search moves to the previous season and starts
                // from its max week plus one. Season 1 is never stepped back from.
                int previousTheoricalWeek = PlayerHelpers.GetPrevWeekJumpHole(previousSeason, currentTournament.weekNumber);
                if (currentTournament.weekNumber - 1 <= 0 && previousSeason > 1)
                {
                    previousSeason--;
                    previousTheoricalWeek = PlayerHelpers.GetPrevWeekJumpHole(previousSeason, Tournaments.GetSeasonMaxWeek(previousSeason) + 1);
                }

                var totalPointAfter = 0;
                // The earlier score stays 0 when no earlier week or season is found, and for
                // season 1 week 1 when the lookup also returns week 1. Despite its name,
                // totalPointAfter holds this earlier score and is formatted first.
                if (previousTheoricalWeek > 0 && previousSeason > 0)
                {
                    if (previousSeason == 1 && previousTheoricalWeek == 1 && currentTournament.weekNumber == 1)
                    {
                        totalPointAfter = 0;
                    }
                    else
                    {
                        totalPointAfter = PlayerHelpers.GetScoreAt(previousSeason, previousTheoricalWeek, true);
                    }
                }

                m_TotalPointsVariation.text = string.Format(I18N.GetFormat(m_PointsVariationLocID), totalPointAfter, totalPointBefore);

                // The points delta is the difference of the two year totals from
                // SetYearTournamentDetails, not of the two scores shown just above. Example: 30
                // now against 50 last year gives (-20) in red.
                deltaVariation = m_CurrentYearTotalWonPoint - m_PreviousYearTotalWonPoint;
                if (deltaVariation > 0)
                {
                    m_TotalPointsDeltaVariation.text = "(+" + deltaVariation + ")";
                    m_TotalPointsDeltaVariation.color = m_GreenColor;
                    m_PointsVariationArrow.gameObject.SetActive(true);
                    m_NoPointsVariationArrow.gameObject.SetActive(false);
                    m_PointsVariationArrow.color = m_GreenColorArrow;
                    m_PointsVariationArrow.rectTransform.localRotation = Quaternion.identity;
                    m_PointsVariationArrow.rectTransform.Rotate(0, 0, 90);
                }
                else if (deltaVariation == 0)
                {
                    m_TotalPointsDeltaVariation.text = "(" + deltaVariation + ")";
                    m_TotalPointsDeltaVariation.color = m_NeutralColor;
                    m_PointsVariationArrow.gameObject.SetActive(false);
                    m_NoPointsVariationArrow.gameObject.SetActive(true);
                    m_NoPointsVariationArrow.color = m_NeutralColorArrow;
                }
                else
                {
                    m_TotalPointsDeltaVariation.text = "(" + deltaVariation + ")";
                    m_TotalPointsDeltaVariation.color = m_RedColor;
                    m_PointsVariationArrow.gameObject.SetActive(true);
                    m_NoPointsVariationArrow.gameObject.SetActive(false);
                    m_PointsVariationArrow.color = m_RedColorArrow;
                    m_PointsVariationArrow.rectTransform.localRotation = Quaternion.identity;
                    m_PointsVariationArrow.rectTransform.Rotate(0, 0, -90);
                }
            }
            else
            {
                // Active tournament: the earlier week is found the same way. Only that week's
                // score and the player's current rank are shown, each formatted with the
                // current-tournament ID. The deltas are cleared and both variation arrows are
                // hidden.
                int previousSeason = currentTournament.seasonNumber;
                var previousTheoricalWeek = PlayerHelpers.GetPrevWeekJumpHole(previousSeason, currentTournament.weekNumber);
                if (currentTournament.weekNumber - 1 <= 0 && previousSeason > 1)
                {
                    previousSeason--;
                    previousTheoricalWeek = PlayerHelpers.GetPrevWeekJumpHole(previousSeason, Tournaments.GetSeasonMaxWeek(previousSeason) + 1);
                }

                var totalPointAfter = 0;
                if (previousTheoricalWeek > 0 && previousSeason > 0)
                {
                    if (previousSeason == 1 && previousTheoricalWeek == 1 && currentTournament.weekNumber == 1)
                    {
                        totalPointAfter = 0;
                    }
                    else
                    {
                        totalPointAfter = PlayerHelpers.GetScoreAt(previousSeason, previousTheoricalWeek, true);
                    }
                }

                m_TotalPointsVariation.text = string.Format(I18N.GetFormat(m_PointsVariationCurrentTournamentLocID), totalPointAfter);

                m_RankVariation.text = string.Format(I18N.GetFormat(m_PointsVariationCurrentTournamentLocID), Game.currentGameState.playerProfileDB.player.gameplay.rank);
                m_RankVariationDelta.text = string.Empty;
                m_TotalPointsDeltaVariation.text = string.Empty;
                m_PointsVariationArrow.gameObject.SetActive(false);
                m_RankVariationArrow.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// 이전 년도의 토너먼트 정보, 현재 년도의 토너먼트 정보를 전달받아 display 한다.
        /// </summary>
        /// <param name="previousTournament">이전 년도의 토너먼트</param>
        /// <param name="currentTournament">현재 년도의 토너먼트</param>
        /// <param name="isCurrentTornamentTheActiveTournament">현재 년도의 토너먼트가 활성화 상태인지</param>
        public void SetRankingPointsDetails(TournamentDefinition previousTournament, TournamentDefinition currentTournament, bool isCurrentTornamentTheActiveTournament)
        {
            ResetPreviousTournamentDetails();

            // SetYearTournamentDetails 후에 에러가 생기면서 작동안되는 함수가 있어서 순서 조정 
            // 이전 토너먼트가 존재할 때만 true 존재 하지 않을 때는 false
            if (previousTournament != null)
            {
                SetYearTournamentDetails(previousTournament, false, false);
            }
            else
            {
                DisablePreviousTournamentDetails();
            }
            // The current side is filled after the previous one, so its background visibility is
            // the one that stays. Its total is also stored before the two delta steps read both
            // fields.
            SetYearTournamentDetails(currentTournament, true, isCurrentTornamentTheActiveTournament);
            SetDeltaWonPointsBetweenYears(isCurrentTornamentTheActiveTournament);
            SetPointsAndRankingVariation(previousTournament, currentTournament, isCurrentTornamentTheActiveTournament);
        }
    }
}
