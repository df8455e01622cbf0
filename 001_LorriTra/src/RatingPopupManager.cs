/*
 * Decides when to show an in-game app rating prompt and drives its two screens. AppRatingDisplay
 * runs on screen changes. It first checks play-time and match thresholds from configuration
 * against the saved popup status (CanDisplayPopup), then sums base, tournament-round and
 * opponent-strength percentages (GetDisplayProbability) and rolls against that total. A shown
 * popup records its baseline and display count in the saved game state. The user picks a star
 * count on the pre-rating screen, which enables the OK button. Confirming swaps to the redirect
 * screen, where the star mapping picks a rate or feedback button and a second roll may reveal a
 * never-ask-again toggle, with analytics sent at each stage.
 */
using UnityEngine;
using LorriTra;
using System;
using UnityEngine.UI;
using LorriTra.DataModel;

/// <summary>
/// Located through Instance. The serialized fields hold the two popup roots, their animators and
/// buttons, and the names of the animator parameters used with them.
/// </summary>
public class RatingPopupManager : MonoBehaviour 
{
    #region Data Members
    // Exposed Vars
	[SerializeField]
	private GameObject m_RatingPopupPreRating = null;
    [SerializeField]
    private GameObject m_RatingPopupredirect = null;
    [SerializeField]
    private Animator m_RatingPopupPreRatingAnimator = null;
    [SerializeField]
    private Animator m_RatingPopupredirectAnimator = null;
    [SerializeField]
    private Animator m_OKButtonAnimator = null;
    [SerializeField]
    private GameObject m_RateButton = null;
    [SerializeField]
    private GameObject m_OKButton = null;
    [SerializeField]
    private GameObject m_ShareFeedbackButton = null;

    [SerializeField]
    private string m_ShowTrigger = "Show";
    [SerializeField]
    private string m_DismissTrigger = "Dismiss";
    /// <summary>
    /// Bool parameter on the redirect animator, set to true only when the never-ask-again roll in
    /// SetNeverAngainButton succeeds.
    /// </summary>
    [SerializeField]
    private string m_ToggleNeveragainButton = "NeverAgainButtonOn";
    /// <summary>
    /// Integer parameter that passes the selected star count to the redirect animator.
    /// </summary>
    [SerializeField]
    private string m_IntNumStars = "NumStars";
    [SerializeField]
    private string m_TriggerOKShow = "OKShow";
    [SerializeField]
    private string m_TriggerOKDismiss = "OKDismiss";

    // Statics
    private static RatingPopupManager m_instance = null;

    /// <summary>
    /// Star count picked by the user, 0 until SetSelectedItemIndex runs. It is matched against
    /// numStars and used as a 1-based index into starsProbabilities.
    /// </summary>
    private int SelectedItemIndex;
    /// <summary>
    /// Set by Start, so Instance can run Start itself when accessed before Unity has started this
    /// component.
    /// </summary>
    private bool m_initialized;
    /// <summary>
    /// True until the first AppRatingDisplay call that gets past the game-state and debug checks,
    /// so that first call evaluates the popup even when not entering the world map.
    /// </summary>
    private bool m_FirstDisplay = true;
    #endregion

    #region Full Properties
    /// <summary>
    /// Lazily finds the scene instance and caches it, returning null with a warning when none
    /// exists. Running Start on first access hides both popups before any caller can show one.
    /// </summary>
    public static RatingPopupManager Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = FindObjectOfType(typeof(RatingPopupManager)) as RatingPopupManager;

                if (m_instance == null)
                {
                    Debug.LogWarning("RatingPopupManager> Cannot access RatingPopupManager, Not created yet.");
                }
            }

            if(m_instance != null && !m_instance.m_initialized)
            {
                m_instance.Start();
            }

            return m_instance;
        }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Walks every configured entry whose numStars equals SelectedItemIndex. A value of 1 shows the
    /// rate button and 2 shows the feedback button. Other values, or no match, leave both buttons
    /// as they were. With no break, the last matching entry holding 1 or 2 decides.
    /// </summary>
    private void SetButtonRateOrShare()
    {

        if (GameConfiguration.appRatingObject == null)
        {
            return;
        }

        StarRatingMatch[] dicStarRating = GameConfiguration.appRatingObject.starRatingMatchingObject.definitions;

        for (int i = 0; i < dicStarRating.Length; i++)
        {
            if (dicStarRating[i].numStars == SelectedItemIndex)
            {
                switch (dicStarRating[i].buttonToDisplay)
                {
                    case 1:
                        m_RateButton.SetActive(true);
                        m_ShareFeedbackButton.SetActive(false);
                        break;

                    case 2:
                        m_RateButton.SetActive(false);
                        m_ShareFeedbackButton.SetActive(true);
                        break;
                }

            }

        }
    }

    /// <summary>
    /// Called when a star is chosen: stores it and reveals the OK button, which the pre-rating
    /// screen hides when shown.
    /// </summary>
    public void SetSelectedItemIndex(int value)
    {
        SelectedItemIndex = value;
        m_OKButton.SetActive(true);
        m_OKButtonAnimator.SetTrigger(m_TriggerOKShow);

    }


    /// <summary>
    /// Called only from Start to hide both screens at load.
    /// </summary>
    private void SetPopupsActive(bool active)
    {
        m_RatingPopupredirect.SetActive(active);
        m_RatingPopupPreRating.SetActive(active);
    }

    /// <summary>
    /// Saves the opt-out at once; CanDisplayPopup and ResetAppRatingDisplayDelays both stop early
    /// once it is set.
    /// </summary>
    public void NeverAskAgain()
    {
        Game.currentGameState.appRatingPopupStatus.neverAskAgain = true;
        Game.SaveGameState();
    }

    /// <summary>
    /// Rolls whether the redirect screen shows the never-ask-again toggle; the parameter shadows
    /// the field of the same name. The chance is the star entry of starsProbabilities (1 star uses
    /// index 0) plus the numberOfDisplayProbabilities entry for the display count. When the count
    /// passes the end of that list, the last entry is used: with count 5 and three entries, index
    /// 2.
    /// </summary>
    private void SetNeverAngainButton(int SelectedItemIndex)
    {
        if (GameConfiguration.appRatingObject == null || Game.currentGameState == null)
        {
            return;
        }

        DontAskAgainProbability dontAskagainProbabilitiesData = GameConfiguration.appRatingObject.dontAskAgainProbabilitiesObject.definitions[0];
        int numberOfDisplayTimes = Game.currentGameState.appRatingPopupStatus.numberOfDisplayTimes;
        int probability = 0;
        // No roll once the display count exceeds minNumberOfDisplay; with minNumberOfDisplay 3,
        // the toggle can appear only while the count is at most 3.
        if (dontAskagainProbabilitiesData.minNumberOfDisplay < numberOfDisplayTimes)
        {
            return;
        }
        // Zero stars adds nothing from the star table, which also avoids reading index -1.
        if (SelectedItemIndex>0)
        {
            probability += dontAskagainProbabilitiesData.starsProbabilities[SelectedItemIndex - 1];
        }
        if (numberOfDisplayTimes < dontAskagainProbabilitiesData.numberOfDisplayProbabilities.Count)
        {
            probability += dontAskagainProbabilitiesData.numberOfDisplayProbabilities[numberOfDisplayTimes];
        }
        else
        {
            probability += dontAskagainProbabilitiesData.numberOfDisplayProbabilities[dontAskagainProbabilitiesData.numberOfDisplayProbabilities.Count - 1];
        }
        bool doAskAgainButton = GetResultProbability(probability);
        if (doAskAgainButton)
        {
            m_RatingPopupredirectAnimator.SetBool(m_ToggleNeveragainButton, true);
        }

    }

    #region Rating Pop up Pre Rating Methods

    /// <summary>
    /// The display analytics event is sent before the null checks, so it goes out even when screen
    /// references are missing. The OK button stays hidden until a star is picked. The final save
    /// persists the status changes AppRatingDisplay makes just before calling this.
    /// </summary>
    public void ShowRatingPopupPreRating()
    {
        SendAppRatingVirtualRatingPopupDisplayed();
        
        if (!m_RatingPopupPreRatingAnimator)
        {
            return;
        }
        if (!m_RatingPopupPreRating)
        {
            return;
        }
        m_RatingPopupPreRating.SetActive(true);
        m_OKButton.SetActive(false);
        m_RatingPopupPreRatingAnimator.SetTrigger(m_ShowTrigger);
        AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.AppRating_VirtualRating);
        Game.SaveGameState();

    }

    /// <summary>
    /// Closes the star screen, logs the post-rating event, then opens the redirect screen. The
    /// never-again bool and the star integer are set on the animator before its show trigger fires,
    /// and the rate/feedback choice is made after the screen is active.
    /// </summary>
    public void DismissPreRatingAndShowRatingPopupRedirect()
    {
        if (!m_RatingPopupPreRatingAnimator)
        {
            return;
        }
        if (!m_RatingPopupPreRating)
        {
            return;
        }

        m_RatingPopupPreRatingAnimator.SetTrigger(m_DismissTrigger);
        m_OKButtonAnimator.SetTrigger(m_TriggerOKDismiss);

        SendAppRatingPostVirtualRatingPopupDisplayed();

        if (!m_RatingPopupredirectAnimator)
        {
            return;
        }
        if (!m_RatingPopupredirect)
        {
            return;
        }
        m_RatingPopupredirect.SetActive(true);
        SetNeverAngainButton(SelectedItemIndex);
        m_RatingPopupredirectAnimator.SetInteger(m_IntNumStars, SelectedItemIndex);
        m_RatingPopupredirectAnimator.SetTrigger(m_ShowTrigger);
        SetButtonRateOrShare();

        AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.AppRating_PostVirtualRating);

    }

    /// <summary>
    /// Closing without confirming returns to the home route; no rating or status is saved here.
    /// </summary>
    public void DismissPopupPreRating()
    {
        if (!m_RatingPopupPreRatingAnimator)
        {
            return;
        }
        if (!m_RatingPopupPreRating)
        {
            return;
        }
        m_RatingPopupPreRatingAnimator.SetTrigger(m_DismissTrigger);
        m_OKButtonAnimator.SetTrigger(m_TriggerOKDismiss);
        Router.DispatchTo(new LorriTra._Router.Request("/home"), true);
    }
    #endregion
    #region Rating Pop up Redirect methods
    /// <summary>
    /// Leaves the redirect screen for the home route without storing a rating.
    /// </summary>
    public void DismissPopupRedirect()
    {
        if (!m_RatingPopupredirectAnimator)
        {
            return;
        }
        if (!m_RatingPopupredirect)
        {
            return;
        }
        m_RatingPopupredirectAnimator.SetTrigger(m_DismissTrigger);
        Router.DispatchTo(new LorriTra._Router.Request("/home"), true);
    }

    /// <summary>
    /// Opens the platform store page for the app, then records the chosen stars as userRating and
    /// saves at once.
    /// </summary>
    public void RateApp()
    {
        Application.OpenURL("market://details?id=com.dorrobex.topseedtennis");
        Game.currentGameState.appRatingPopupStatus.userRating = SelectedItemIndex;
        Game.SaveGameState();
    }
    #endregion
    #region Rating Pop up Pre rating/Redirect Auto function calls

    /// <summary>
    /// Gate before any roll: false with no config or game state, or after opt-out. Total official
    /// matches and total hours must both reach the configured minimums. A first popup needs nothing
    /// more. Later ones also need gaps from the baseline stored at the last display: last shown at
    /// 10 h and 20 matches, now at 13 h and 26 matches, the gaps of 3 and 6 pass only if the
    /// configured gaps are at most 3 and 6.
    /// </summary>
    private bool CanDisplayPopup()
    {

        if (GameConfiguration.appRatingObject == null || Game.currentGameState == null)
        {
            return false;
        }

        // A state without a status object gets a fresh one stored in it, so the field reads below
        // have something to read.
        if (Game.currentGameState.appRatingPopupStatus == null)
        {
            Game.currentGameState.appRatingPopupStatus = new GameState.AppRatingPopupStatus();
        }
        
        if (Game.currentGameState.appRatingPopupStatus.neverAskAgain)
        {
            return false;
        }

        BaseAppRatingProbability baseAppRatingProbabilityData = GameConfiguration.appRatingObject.baseAppRatingProbabilitiesObject.definitions[0];
        int totalTimePlayed = PlayerHelpers.GetTotalTimePlayedInHours();
        int totalOfficialMatchesHasBeenPlayed = PlayerHelpers.GetNumberOfOfficialMatchesPlayed();
        int lastDisplayTimeRatingPopup = Game.currentGameState.appRatingPopupStatus.lastDisplayTimeRatingPopup;
        int lastDisplayMatchesNumberRatingPopup = Game.currentGameState.appRatingPopupStatus.lastDisplayMatchesNumberRatingPopup;
        int minimumTimePlayed = baseAppRatingProbabilityData.minimumCumulativeTimePlayed;
        int minimumMatchNumber = baseAppRatingProbabilityData.minimumNumberOfMatches;
        int timeSinceLastDisplay = totalTimePlayed - lastDisplayTimeRatingPopup;
        int numberMatchesSinceLastDisplay = totalOfficialMatchesHasBeenPlayed - lastDisplayMatchesNumberRatingPopup;


        if (totalOfficialMatchesHasBeenPlayed >= minimumMatchNumber && totalTimePlayed >= minimumTimePlayed)
        {

            if (!Game.currentGameState.appRatingPopupStatus.hasDisplayedAppRatingPopup)
            {
                return true;
            }
            else if (timeSinceLastDisplay >= baseAppRatingProbabilityData.minimumTimeBetweenTwoDisplays && numberMatchesSinceLastDisplay >= baseAppRatingProbabilityData.minimumNumberOfMatchesBetweenTwoDisplays)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        return false;



    }

    /// <summary>
    /// Stores the current hour and match totals as the baseline that CanDisplayPopup measures its
    /// gaps from; AppRatingDisplay calls it when a popup is shown.
    /// </summary>
    private void ResetAppRatingDisplayDelays()
    {

        if (GameConfiguration.appRatingObject == null || Game.currentGameState == null)
        {
            return;
        }

        if (Game.currentGameState.appRatingPopupStatus == null)
        {
            Game.currentGameState.appRatingPopupStatus = new GameState.AppRatingPopupStatus();
        }

        if (Game.currentGameState.appRatingPopupStatus.neverAskAgain)
        {
            return;
        }


        int totalOfficialMatchesHasBeenPlayed = PlayerHelpers.GetNumberOfOfficialMatchesPlayed();
        int totalTimePlayed = PlayerHelpers.GetTotalTimePlayedInHours();
        Game.currentGameState.appRatingPopupStatus.lastDisplayTimeRatingPopup = totalTimePlayed;
        Game.currentGameState.appRatingPopupStatus.lastDisplayMatchesNumberRatingPopup = totalOfficialMatchesHasBeenPlayed;
    }

    /// <summary>
    /// Sums percentage points: the configured base chance, then for an official active tournament,
    /// or else the latest calendar tournament, a round modifier from the star-count table and an
    /// opponent modifier from comparing tennis levels. GetResultProbability rolls the total, so a
    /// total of 99 or more always passes.
    /// </summary>
    private int GetDisplayProbability()
    {

        if (GameConfiguration.appRatingObject == null || Game.currentGameState == null)
        {
            return 0;
        }

        int probability = 0;

        probability += GameConfiguration.appRatingObject.baseAppRatingProbabilitiesObject.definitions[0].baseProbabilityToDisplay;
        Tournament activeTournament = null;
        TournamentCalendarSave activeCalendarSave = null;
        if (Game.hasOfficialActiveTournament)
        {
            activeTournament = Tournaments.GetActiveTournament();
        }
        else if (Game.currentGameState.calendarTournaments.Count > 0)
        {
            // The last calendar entry is taken as the current one.
            activeCalendarSave = Game.currentGameState.calendarTournaments[Game.currentGameState.calendarTournaments.Count - 1];
        }

        if (activeTournament != null)
        {
            // The round modifier applies only once the tournament is over; the opponent modifier
            // below applies either way.
            if (activeTournament.isOver)
            {

                TournamentRoundProbabilityModifier[] tournamentRoundProbabilityList = GameConfiguration.appRatingObject.tournamentRoundProbabilityModifiersObject.definitions;
                TournamentRoundProbabilityModifier tournamentRoundProbabilityModifier = null;
                // No break, so with duplicate star counts the last matching entry is used.
                for (int i = 0; i < tournamentRoundProbabilityList.Length; i++)
                {
                    if (tournamentRoundProbabilityList[i].numStarsTournament == activeTournament.definition.starCount)
                    {
                        tournamentRoundProbabilityModifier = tournamentRoundProbabilityList[i];
                    }
                }

                bool playerWon = PlayerHelpers.WasVictoriousAtLastMatch(activeTournament);
                // The index counts rounds from the end. With turnCount 5 and 5 turns reached, the
                // index is 1; stopping after 3 turns gives 3. Winning at index 1 drops it to 0, so
                // entry 0 is the winner's modifier.
                int indexFromRound = activeTournament.definition.turnCount - activeTournament.turns.Count + 1;
                if (playerWon && indexFromRound == 1)
                {
                    indexFromRound--;
                }

                // An index equal to the list count passes this check and is clamped to the last
                // entry.
                if (tournamentRoundProbabilityModifier == null || indexFromRound < 0 || indexFromRound > tournamentRoundProbabilityModifier.probabilities.Count)
                {
                    Debug.LogError("RatingPopUpManager> Error probabilty index out of bound : " + indexFromRound);
                }
                else
                {
                    probability += tournamentRoundProbabilityModifier.probabilities[Mathf.Clamp(indexFromRound, 0, tournamentRoundProbabilityModifier.probabilities.Count - 1)];
                }
            }
            // With no known last opponent, the opponent modifier is skipped and the sum so far is
            // returned.
            PlayerProfile opponent = PlayerHelpers.GetLastOpponentProfile(activeTournament);
            if (opponent == null)
            {
                return probability;
            }

            float opponentTennisLevel = PlayerHelpers.GetPlayersTennisLevel(opponent);
            float managedPlayerTennisLevel = PlayerHelpers.GetPlayersTennisLevel(PlayerHelpers.GetManagedPlayerProfile()._source);
            bool wonLastMatch = PlayerHelpers.WasVictoriousAtLastMatch(activeTournament);

            TournamentPlayerProbabilityModifier tournamentPlayerProbabilityModifier = null;
            // Definition 0 is used after a win, definition 1 after a loss.
            if (wonLastMatch)
            {
                tournamentPlayerProbabilityModifier = GameConfiguration.appRatingObject.tournamentPlayerProbabilityModifiersObject.definitions[0];
            }
            else
            {
                tournamentPlayerProbabilityModifier = GameConfiguration.appRatingObject.tournamentPlayerProbabilityModifiersObject.definitions[1];
            }

            // The opponent counts as better when at least betterPlayerTL above the player, and
            // worse when at least worsePlayerTL below; otherwise similar. Example: player 40 with
            // both thresholds 5, an opponent at 45 or more is better and at 35 or less is worse.
            if (opponentTennisLevel >= managedPlayerTennisLevel + tournamentPlayerProbabilityModifier.betterPlayerTL)
            {
                probability += tournamentPlayerProbabilityModifier.betterPlayer;
            }
            else if (opponentTennisLevel <= managedPlayerTennisLevel - tournamentPlayerProbabilityModifier.worsePlayerTL)
            {
                probability += tournamentPlayerProbabilityModifier.worsePlayer;
            }
            else
            {
                probability += tournamentPlayerProbabilityModifier.similarPlayer;
            }



        }

        //Calendar Tournaments
        if (activeCalendarSave != null)
        {

            // Same scheme for the calendar tournament. The round index comes from the number of
            // matches the player has played, and the win test covers the whole tournament rather
            // than the last match.
            TournamentDefinition tournamentDefinition = Tournaments.GetTournament(activeCalendarSave.seasonNumber, activeCalendarSave.tournamentDefinitionId);
            TournamentRoundProbabilityModifier[] tournamentRoundProbabilityList = GameConfiguration.appRatingObject.tournamentRoundProbabilityModifiersObject.definitions;
            TournamentRoundProbabilityModifier tournamentRoundProbabilityModifier = null;
            for (int i = 0; i < tournamentRoundProbabilityList.Length; i++)
            {
                if (tournamentRoundProbabilityList[i].numStarsTournament == tournamentDefinition.starCount)
                {
                    tournamentRoundProbabilityModifier = tournamentRoundProbabilityList[i];
                }
            }
            
            bool playerWon = false;
            TournamentMatchCalendarSave lastMatch = null;
            if (activeCalendarSave.playerTournamentMatchs.Count > 0)
            {
                lastMatch = activeCalendarSave.playerTournamentMatchs[activeCalendarSave.playerTournamentMatchs.Count - 1];
            }
            // With no played match this returns 0, dropping the base probability already added.
            if (lastMatch == null)
            {
                return 0;
            }
            playerWon = PlayerHelpers.HasPlayerWonTheTournament(activeCalendarSave, tournamentDefinition);
            int indexFromRound = tournamentDefinition.turnCount - activeCalendarSave.playerTournamentMatchs.Count + 1;
            if (playerWon && indexFromRound == 1)
            {
                indexFromRound--;
            }

            if (tournamentRoundProbabilityModifier == null || indexFromRound < 0 || indexFromRound > tournamentRoundProbabilityModifier.probabilities.Count)
            {
                Debug.LogError("RatingPopUpManager> Error probabilty index out of bound : " + indexFromRound);
            }
            else
            {
                probability += tournamentRoundProbabilityModifier.probabilities[Mathf.Clamp(indexFromRound, 0, tournamentRoundProbabilityModifier.probabilities.Count - 1)];
            }
            // The opponent is the profile of the npc in the player's last calendar match.
            PlayerProfile opponent = Game.currentGameState.playerProfileDB.GetPlayerProfile(lastMatch.npc);
            if (opponent == null)
            {
                return probability;
            }

            float opponentTennisLevel = PlayerHelpers.GetPlayersTennisLevel(opponent);
            float managedPlayerTennisLevel = PlayerHelpers.GetPlayersTennisLevel(PlayerHelpers.GetManagedPlayerProfile()._source);
            TournamentPlayerProbabilityModifier tournamentPlayerProbabilityModifier = null;

            if (playerWon)
            {
                tournamentPlayerProbabilityModifier = GameConfiguration.appRatingObject.tournamentPlayerProbabilityModifiersObject.definitions[0];
            }
            else
            {
                tournamentPlayerProbabilityModifier = GameConfiguration.appRatingObject.tournamentPlayerProbabilityModifiersObject.definitions[1];
            }

            if (opponentTennisLevel >= managedPlayerTennisLevel + tournamentPlayerProbabilityModifier.betterPlayerTL)
            {
                probability += tournamentPlayerProbabilityModifier.betterPlayer;
            }
            else if (opponentTennisLevel <= managedPlayerTennisLevel - tournamentPlayerProbabilityModifier.worsePlayerTL)
            {
                probability += tournamentPlayerProbabilityModifier.worsePlayer;
            }
            else
            {
                probability += tournamentPlayerProbabilityModifier.similarPlayer;
            }

        }
        return probability;

    }
    #endregion
    #region Rating Pop up Pre rating/Redirect MonoBehaviour prerequisit

    /// <summary>
    /// Hides both screens and marks the component ready; Instance may call this before Unity does.
    /// </summary>
    private void Start()
    {
        SetPopupsActive(false);
        m_initialized = true;
    }

    /// <summary>
    /// Draws 0 to 99 and passes when the draw is at most the probability: 30 passes on 31 of the
    /// 100 draws, 0 on one, and a negative total never passes.
    /// </summary>
    private bool GetResultProbability(int probability)
    {
        System.Random random = new System.Random();
        int randomNumber = random.Next(0, 100);
        if (randomNumber <= probability)
        {
            return true;
        }
        return false;
    }

    #endregion
    #region Second Forms Log GameAnalytics
    /// <summary>
    /// Reports the pre-rating display with context on screen, tournament, round and player. Nothing
    /// is sent without a managed profile, and the tournament id falls back to N/A.
    /// </summary>
    void SendAppRatingVirtualRatingPopupDisplayed()
    {
        Tournament tournament = Tournaments.GetActiveTournament();
        LorriTra.DataModelView.PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();
        if (playerProfile == null)
        {
            return;
        }

        AppAnalytics.appRatingVirtualRatingPopupDisplayed(Game.gameState.screenName.ToString(),
                                                                   Game.currentGameState.appRatingPopupStatus.numberOfDisplayTimes,
                                                                   tournament != null ? tournament.definition.tournamentDefinitionId : "N/A",
                                                                   PlayerHelpers.GetCurrentRoundName(Tournaments.GetActiveTournamentInstance()),
                                                                   playerProfile.inventory.experienceLevel,
                                                                   playerProfile.gameplay.rank,
                                                                   AppAnalytics.GetTennisLevelAnalytics(),
                                                                   playerProfile.inventory.softCurrency,
                                                                   playerProfile.inventory.hardCurrency,
                                                                   PlayerHelpers.GetTotalTimePlayedInHours(),
                                                                   PlayerHelpers.GetCalendarTimePlayedInDays(),
                                                                   Mathf.FloorToInt(playerProfile.inventory.energy),
                                                                   Game.currentGameState.currentSeason,
                                                                   Game.currentGameState.currentWeek
            );
    }

    /// <summary>
    /// Same context, but carries the chosen star count instead of the screen and display count.
    /// </summary>
    public void SendAppRatingPostVirtualRatingPopupDisplayed()
    {
        Tournament tournament = Tournaments.GetActiveTournament();
        LorriTra.DataModelView.PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();
        if (playerProfile == null)
        {
            return;
        }

        AppAnalytics.appRatingPostVirtualRatingPopupDisplayed(SelectedItemIndex,
                                                                   tournament != null ? tournament.definition.tournamentDefinitionId : "N/A",
                                                                   PlayerHelpers.GetCurrentRoundName(Tournaments.GetActiveTournamentInstance()),
                                                                   playerProfile.inventory.experienceLevel,
                                                                   playerProfile.gameplay.rank,
                                                                   AppAnalytics.GetTennisLevelAnalytics(),
                                                                   playerProfile.inventory.softCurrency,
                                                                   playerProfile.inventory.hardCurrency,
                                                                   PlayerHelpers.GetTotalTimePlayedInHours(),
                                                                   PlayerHelpers.GetCalendarTimePlayedInDays(),
                                                                   Mathf.FloorToInt(playerProfile.inventory.energy),
                                                                   Game.currentGameState.currentSeason,
                                                                   Game.currentGameState.currentWeek
            );

    }

    /// <summary>
    /// Reports the user's final choice, passed in as result, together with the stars and the
    /// display count.
    /// </summary>
    public void SendappRatingPostVirtualRatingResult(string result)
    {
        Tournament tournament = Tournaments.GetActiveTournament();
        LorriTra.DataModelView.PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();
        if (playerProfile == null)
        {
            return;
        }

        AppAnalytics.appRatingPostVirtualRatingResult(SelectedItemIndex,
                                                           result,
                                                           Game.currentGameState.appRatingPopupStatus.numberOfDisplayTimes,
                                                           tournament != null ? tournament.definition.tournamentDefinitionId : "N/A",
                                                           PlayerHelpers.GetCurrentRoundName(Tournaments.GetActiveTournamentInstance()),
                                                           playerProfile.inventory.experienceLevel,
                                                           playerProfile.gameplay.rank,
                                                           AppAnalytics.GetTennisLevelAnalytics(),
                                                           playerProfile.inventory.softCurrency,
                                                           playerProfile.inventory.hardCurrency,
                                                           PlayerHelpers.GetTotalTimePlayedInHours(),
                                                           PlayerHelpers.GetCalendarTimePlayedInDays(),
                                                           Mathf.FloorToInt(playerProfile.inventory.energy),
                                                           Game.currentGameState.currentSeason,
                                                           Game.currentGameState.currentWeek
            );

    }

    #endregion
    #endregion

    #region Routines Methods
    // Function to be called each time a screen is requested in order to call pop up
    public bool AppRatingDisplay(AppAnalytics.ScreenName previousScreen)
    {
        // Returns whether the roll showed the popup; false when there is no game state.
        bool IsDisplayed = false;
        if (Game.gameState == null)
        {
            return IsDisplayed;
        }
        // The debug flag shows the popup once and clears itself. It skips the gates, the counters
        // and the baseline, and the return stays false.
        if (PersistentData.Instance.DebugForceRating)
        {
            PersistentData.Instance.DebugForceRating = false;
            ShowRatingPopupPreRating();
            return IsDisplayed;
        }
        // Evaluated on the first call, then only when moving onto the world map from another
        // screen.
        if (m_FirstDisplay || (previousScreen != AppAnalytics.ScreenName.WorldMap && Game.gameState.screenName == AppAnalytics.ScreenName.WorldMap))
        {
            m_FirstDisplay = false;
            bool dateOk = CanDisplayPopup();
            LogManager.DebugLog("can display rating with time /nb tournaments ? " + dateOk.ToString());
            if (!dateOk)
            {
                return IsDisplayed;
            }
            int probability = GetDisplayProbability();
            LogManager.DebugLog("RatingPopUpManager> probability = " + probability, "Default", true);
            IsDisplayed = GetResultProbability(probability);
            LogManager.DebugLog("RatingPopUpManager> display = " + IsDisplayed, "Default", true);
            // Baseline, flag and counter are updated before ShowRatingPopupPreRating saves the
            // game state, so all three are persisted with this display.
            if (IsDisplayed)
            {
                ResetAppRatingDisplayDelays();
                Game.currentGameState.appRatingPopupStatus.hasDisplayedAppRatingPopup = true;
                Game.currentGameState.appRatingPopupStatus.numberOfDisplayTimes = Game.currentGameState.appRatingPopupStatus.numberOfDisplayTimes + 1;
                ShowRatingPopupPreRating();
            }
        }
        return IsDisplayed;

    }
    #endregion
}
