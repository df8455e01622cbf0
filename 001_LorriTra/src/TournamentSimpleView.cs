/*
 * Drives one calendar card for a tournament week. SetTournament compares a TournamentDefinition
 * with the current season and week, and then takes one of three paths: it lists the tournament
 * among the week's unplayed tournaments with their logos, shows the active tournament's progress,
 * or shows a finished result with the points won or lost. Visual states are switched by firing
 * named Animator triggers, so a path can fire a category trigger as well as a state trigger. The
 * card keeps either the played definition or the unplayed list as state. Reset clears that state
 * before reuse, and SendDatasToPersistant copies it into PersistentData.
 * ForceActualTournamentEnded redraws the card as finished for the tournament just played.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using LorriTra;
using LorriTra.DataModel;


namespace LorriTra
{
 public class TournamentSimpleView : MonoBehaviour
 {
  [Header("Generic Display Objects")]
  [SerializeField]
  private Text m_Week;

  [Header("One tournament")]
  [SerializeField]
  private Text m_TournamentName;
  [SerializeField]
  private Text m_TournamentLocation;
  [SerializeField]
  private Text m_PointsEarned;
  [SerializeField]
  private Image m_ImagePointsWon;
  [SerializeField]
  private Image m_ImagePointsLost;
  [SerializeField]
  private Image m_ImagePointsStatic;
  [SerializeField]
  private Text m_TextResult;
  [SerializeField]
  private Image m_TournamentImage;
  [SerializeField]
  private Image m_Trophy;
  [SerializeField]
  private CalendarStar m_ParentStars;
  [SerializeField]
  private List<LayoutStadiumConfig.LayoutStadiumItem> m_BackgroundSurface;
  [SerializeField]
  private Text m_TextResultHeader;
  [Header("Mutiple tournaments")]
  [SerializeField]
  private Text m_TextNextUnlock;
  [SerializeField]
  private Image m_NotAvailableFilter;
  [SerializeField]
  private UI.UILimitedListNoData m_ParentLogosOfTheWeek;
  [SerializeField]
  private Image m_Lock;

  /// <summary>
  /// When true, ForceActualTournamentEnded disables the points text instead of computing the
  /// ranking delta.
  /// </summary>
  public bool m_HidePointVariation;

  /// <summary>
  /// Set when the card shows a single tournament that is in progress or finished; null while the
  /// card lists unplayed tournaments.
  /// </summary>
  private TournamentDefinition m_ThisWeekTournamentPlayed;
  /// <summary>
  /// Unplayed tournaments of this card, unique by tournamentDefinitionId; it grows across
  /// SetTournament calls until Reset clears it.
  /// </summary>
  private List<TournamentDefinition> m_ThisWeekTournamentsNotPlayed = new List<TournamentDefinition>();
  /// <summary>
  /// Fetched lazily from this GameObject by each method that fires triggers, so any of them can run
  /// first.
  /// </summary>
  private Animator m_Animator;

  

  /// <summary>
  /// Zero-based week index set by SetTournament, so week 1 gives 0; it stays -1 until then.
  /// </summary>
  public int dataIndex = -1;

  /// <summary>
  /// Copies what the card shows into PersistentData. The unplayed list takes priority over the
  /// played tournament, and the method only logs an error when neither is set.
  /// </summary>
  public void SendDatasToPersistant()
  {
   if (m_ThisWeekTournamentsNotPlayed.Count > 0)
   {
    if( gameObject.GetComponentInParent<ScrollOnlyOneDirection>() != null)
    {
     // The scroll content's vertical position is saved only when the card sits under a
     // ScrollOnlyOneDirection.
     PersistentData.Instance.lastScrollPos = GetComponentInParent<ScrollOnlyOneDirection>().content.localPosition.y;
    }   
    // The pager index counts from 0 while the stored season counts from 1, so page 0 is saved as
    // season 1. This line needs a UI.Pager ancestor.
    PersistentData.Instance.lastSeasonSeen = GetComponentInParent<UI.Pager>().GetIndex() + 1;
    PersistentData.Instance.SetTournamentListToDetails(m_ThisWeekTournamentsNotPlayed);
    // The week is read from the first listed tournament.
    PersistentData.Instance.lastWeekSeen = m_ThisWeekTournamentsNotPlayed[0].weekNumber;
   }
   else if (m_ThisWeekTournamentPlayed != null)
   {
    if (gameObject.GetComponentInParent<ScrollOnlyOneDirection>() != null)
    {
     PersistentData.Instance.lastScrollPos = GetComponentInParent<ScrollOnlyOneDirection>().content.localPosition.y;
    }
    // Here the season comes from the definition itself rather than from the pager.
    PersistentData.Instance.lastSeasonSeen = m_ThisWeekTournamentPlayed.seasonNumber;
    PersistentData.Instance.SetTournamentListToDetails( new List<TournamentDefinition>() { m_ThisWeekTournamentPlayed });
    PersistentData.Instance.lastWeekSeen = m_ThisWeekTournamentPlayed.weekNumber;
   }
   else
   {
    Debug.LogError("No data to send !");
   }
  }

  /// <summary>
  /// Must run before the card is filled for another week, because AddToAllTournamentsThisWeek
  /// appends to the existing list and skips duplicates, and it only fills logo slots whose sprite
  /// is null.
  /// </summary>
  public void Reset()
  {
   ResetLogosTournaments();
   m_ThisWeekTournamentsNotPlayed.Clear();
   m_ThisWeekTournamentPlayed = null;
   if( m_Animator == null)
   {
    m_Animator = GetComponent<Animator>();
   }
  }

  /// <summary>
  /// Redraws the card as the tournament just finished. The source is picked in priority order: the
  /// active event tournament, then the official normal one, then
  /// PersistentData.lastActiveTournament. With none of these it logs and returns without changing
  /// the card.
  /// </summary>
  public void ForceActualTournamentEnded()
  {
   if (m_Animator == null)
   {
    m_Animator = GetComponent<Animator>();
   }
   DataModel.Tournament tournamentPlayed = null;
   if (Tournaments.IsEventTournament())
   {
    tournamentPlayed = Tournaments.GetActiveTournament(DataModel.Tournament.TournamentType.EventTournament);
   }
   else if (Game.hasOfficialActiveTournament)
   {
    tournamentPlayed = Tournaments.GetActiveTournament(DataModel.Tournament.TournamentType.Normal);
   }
   else if (PersistentData.Instance.lastActiveTournament != null)
   {
    tournamentPlayed = PersistentData.Instance.lastActiveTournament;
   }
   else
   {
    Debug.LogError("No current tournament");
   }
   if( tournamentPlayed == null)
   {
    return;
   }

   var currentTournamentPlayed = tournamentPlayed.definition;

   // Sets the PersistentData flag before the card is drawn.
   PersistentData.Instance.forceActualTournamentEnded = true;
   m_ThisWeekTournamentPlayed = currentTournamentPlayed;
   m_Week.text = I18N.Format("ID_CALENDAR_MAIN_WEEK", currentTournamentPlayed.weekNumber);

   var tCategory = Tournaments.GetTournamentCategoryConfiguration(currentTournamentPlayed);
   if (tCategory != null && m_Trophy != null)
   {
    m_Trophy.sprite = Sprites.GetSprite(tCategory.trophyIconId);
   }
   else
   {
    // Logs which of category, trophy image and definition are present; drawing continues without a
    // new trophy sprite.
    Debug.LogError("null " + (tCategory != null) + " " + (m_Trophy != null) + " " + (currentTournamentPlayed != null));
   }
   SetTournamentGenericInformations(currentTournamentPlayed);

   bool weWonTournament = false;

   // Only the last turn is checked. The player counts as winner only when they take part in one of
   // its matches and are that match's winner, so a player absent from the last turn counts as
   // having lost.
   foreach (var match in tournamentPlayed.turns[tournamentPlayed.turns.Count - 1].matches)
   {
    if( match.IsParticipant(Game.currentGameState.playerProfileDB.player.id))
    {
     weWonTournament = match.GetWinner() == Game.currentGameState.playerProfileDB.player.id;
     break;
    }
   }

   if (weWonTournament)
   {
    // The winner text goes to the first Text found on m_TextResult's own object or its children,
    // while the lost branch writes to m_TextResult directly.
    m_TextResult.GetComponentInChildren<Text>().text = I18N.GetFormat("ID_CALENDAR_MAIN_RESULT_WINNER");
    m_TextResultHeader.text = I18N.GetFormat("ID_CALENDAR_MAIN_RESULT");
    m_Animator.SetTrigger("TournementEndedWon");
   }
   else
   {
    m_Animator.SetTrigger("TournementEndedLost");
    // The round name is computed from the live tournament object.
    m_TextResult.text = PlayerHelpers.GetTournamentRoundNameOfCurrentTournament(tournamentPlayed);
   }

   var category = Tournaments.GetTournamentType(tournamentPlayed.definition.categoryId);
   bool isMasterFinalsType = category == DataModel.Tournament.TournamentType.FinalsNormal;
   bool isNextGenFinalsType = category == DataModel.Tournament.TournamentType.FinalsNextGen;

   // Finals categories fire their own ended trigger. A next-gen finals tournament without
   // qualification falls back to IsBaseCategory.
   if (isNextGenFinalsType && PlayerHelpers.IsQualifiedForNextGenFinals())
   {
    m_Animator.SetTrigger("IsMTFFutureEnded");
   }
   else if( isMasterFinalsType)
   {
    m_Animator.SetTrigger("IsMTFMasterEnded");
   }
   else
   {
    m_Animator.SetTrigger("IsBaseCategory");
   }

   if (!m_HidePointVariation)
   {
    // Here and in SetResult, enabled is only assigned when its state has to change.
    if (!m_PointsEarned.enabled)
    {
     m_PointsEarned.enabled = true;
    }
    var changes = PlayerHelpers.GetAllChangesTournament(currentTournamentPlayed.seasonNumber, currentTournamentPlayed.weekNumber);
    // Passes null for the save argument, whereas SetResultTournamentEnded passes the stored save.
    var delta = PlayerHelpers.GetDeltaScoreCalendarOnly(currentTournamentPlayed , null , weWonTournament);
    SetResult(changes, delta);
   }
   else if (m_PointsEarned.enabled)
   {
    m_PointsEarned.enabled = false;
   }
  }

  /// <summary>
  /// Shows the ranking point delta, leaving exactly one of the won, lost or static icons enabled
  /// and choosing a singular or plural key. For example, a delta of -4 enables m_ImagePointsLost
  /// and formats ID_CALENDAR_MAIN_MINUS_PTS with 4, while -1 uses ID_CALENDAR_MAIN_MINUS_PT. A
  /// delta of 0 shows ID_CALENDAR_MAIN_PT with 0.
  /// </summary>
  private void SetResult(RankingChangesOnTournament changes, int delta)
  {
   int delta_Score = delta;

   if (delta_Score > 0)
   {
    if (m_ImagePointsLost.enabled)
    {
     m_ImagePointsLost.enabled = false;
    }

    if (!m_ImagePointsWon.enabled)
    {
     m_ImagePointsWon.enabled = true;
    }

    if (m_ImagePointsStatic.enabled)
    {
     m_ImagePointsStatic.enabled = false;
    }

    if (delta_Score == 1)
    {
     m_PointsEarned.text = I18N.Format("ID_CALENDAR_MAIN_ADD_PT", 1);
    }
    else
    {
     // Abs leaves a positive delta unchanged; in the negative branch it strips the sign.
     m_PointsEarned.text = I18N.Format("ID_CALENDAR_MAIN_ADD_PTS", Mathf.Abs(delta_Score));
    }
   }
   else if (delta_Score < 0)
   {
    if (!m_ImagePointsLost.enabled)
    {
     m_ImagePointsLost.enabled = true;
    }

    if (m_ImagePointsWon.enabled)
    {
     m_ImagePointsWon.enabled = false;
    }

    if (m_ImagePointsStatic.enabled)
    {
     m_ImagePointsStatic.enabled = false;
    }

    if (delta_Score == -1)
    {
     m_PointsEarned.text = I18N.Format("ID_CALENDAR_MAIN_MINUS_PT", 1);
    }
    else
    {
     m_PointsEarned.text = I18N.Format("ID_CALENDAR_MAIN_MINUS_PTS", Mathf.Abs(delta_Score));
    }
   }
   else
   {
    if (m_ImagePointsWon.enabled)
    {
     m_ImagePointsWon.enabled = false;
    }

    if (m_ImagePointsLost.enabled)
    {
     m_ImagePointsLost.enabled = false;
    }

    if (!m_ImagePointsStatic.enabled)
    {
     m_ImagePointsStatic.enabled = true;
    }

    m_PointsEarned.text = I18N.Format("ID_CALENDAR_MAIN_PT", 0);
   }
  }

  /// <summary>
  /// Empties every logo slot, including inactive ones because the search passes true, by clearing
  /// the sprite and deactivating the object. AddToAllTournamentsThisWeek treats a null sprite as a
  /// free slot, so every slot becomes reusable.
  /// </summary>
  public void ResetLogosTournaments()
  {
   var logoImages = m_ParentLogosOfTheWeek.GetComponentsInChildren<Image>(true);

   for (int i = logoImages.Length - 1; i >= 0; i--)
   {
    if (logoImages[i].sprite != null)
    {
     logoImages[i].sprite = null;
     logoImages[i].gameObject.SetActive(false);
    }
    else
    {
     logoImages[i].gameObject.SetActive(false);
    }
   }
  }

  /// <summary>
  /// The text is only assigned when the formatted string differs from the current one.
  /// </summary>
  public void SetTournamentWeek( int weekNumber)
  {
   var newText = I18N.Format("ID_CALENDAR_MAIN_WEEK", weekNumber);
   if(m_Week.text != newText)
   {
    m_Week.text = newText;
   }
  }

  /// <summary>
  /// Fills the card for one tournament. A week with weekPlayable 0 is listed as a hole and the
  /// method returns. A later week is listed as available. The current week depends on
  /// skipCurrentToFuture and on the official active tournament. An earlier week shows a finished
  /// result when a matching save exists, or is listed as not available when no save exists.
  /// Repeated calls for tournaments of the same week add to the logo list.
  /// </summary>
  public void SetTournament(TournamentDefinition tournament , bool skipCurrentToFuture = false)
  {
   dataIndex = tournament.weekNumber - 1;
   if (m_Animator == null)
   {
    m_Animator = GetComponent<Animator>();
   }

   var category = Tournaments.GetTournamentType(tournament.categoryId);
   bool isMasterFinalsType = category == DataModel.Tournament.TournamentType.FinalsNormal;
   bool isNextGenFinalsType = category == DataModel.Tournament.TournamentType.FinalsNextGen;

   // Finals categories get their own triggers later, in the branch that matches their state.
   if (!isNextGenFinalsType && !isMasterFinalsType)
   {
     m_Animator.SetTrigger("IsBaseCategory");
   }

   var tournamentSave = Tournaments.GetTournamentSave(tournament.seasonNumber , tournament.weekNumber);
   // A hole also fills m_TextNextUnlock with the next season in which the tournament becomes
   // playable.
   if (tournament.weekPlayable == 0)
   {
    AddToAllTournamentsThisWeek(tournament , true);
    m_Animator.SetTrigger("NotAvailable");
    return;
   }

   // Example: with current season 2 week 10, both season 2 week 11 and any week of season 3 count
   // as future.
   if (tournament.seasonNumber > Game.currentGameState.currentSeason || ( tournament.seasonNumber == Game.currentGameState.currentSeason && tournament.weekNumber > Game.currentGameState.currentWeek))
   {
    AddToAllTournamentsThisWeek(tournament , false);
    m_Animator.SetTrigger("Available");
    if (isMasterFinalsType || isNextGenFinalsType)
    {
     m_Animator.SetTrigger("MTFNotAvailable");
    }
   }
   else if (tournament.seasonNumber == Game.currentGameState.currentSeason && tournament.weekNumber == Game.currentGameState.currentWeek)
   {
    // With skipCurrentToFuture set, the current week is drawn like a future week.
    if (skipCurrentToFuture )
    {
     AddToAllTournamentsThisWeek(tournament , false);
     m_Animator.SetTrigger("Available");
     if (isNextGenFinalsType && PlayerHelpers.IsQualifiedForNextGenFinals())
     {
      m_Animator.SetTrigger("IsMTFFutureAvailable");
     }
     else if( isMasterFinalsType && PlayerHelpers.IsQualifiedForMasterFinals())
     {
      m_Animator.SetTrigger("IsMTFMasterAvailable");
     }
    }
    else if (!Game.hasOfficialActiveTournament)
    {
     AddToAllTournamentsThisWeek(tournament , false);
     m_Animator.SetTrigger("AvailableCurrentWeek");
     if (isNextGenFinalsType && PlayerHelpers.IsQualifiedForNextGenFinals())
     {
      m_Animator.SetTrigger("IsMTFFutureAvailable");
     }
     else if (isMasterFinalsType && PlayerHelpers.IsQualifiedForMasterFinals())
     {
      m_Animator.SetTrigger("IsMTFMasterAvailable");
     }
    }
    else if( tournament.tournamentDefinitionId == Tournaments.GetActiveTournament(DataModel.Tournament.TournamentType.Normal).definition.tournamentDefinitionId)
    {
     // Only a tournament whose definition matches the active normal one shows progress. Other
     // tournaments of the current week get no state trigger in this case.
     m_ThisWeekTournamentPlayed = Tournaments.GetActiveTournament(DataModel.Tournament.TournamentType.Normal).definition;
     SetTournamentGenericInformations(Tournaments.GetActiveTournament(DataModel.Tournament.TournamentType.Normal).definition);
     SetCurrentTournament();
     m_Animator.SetTrigger("TournementInProgress");

     if (isMasterFinalsType)
     {
      m_Animator.SetTrigger("IsMTFMasterEnded");
     }
     else if (isNextGenFinalsType)
     {
      m_Animator.SetTrigger("IsMTFFutureEnded");
     }
    }
    
    // Every current-week case returns here, so none of them fires IsNotEventTournament.
    return;
   }
   else
   {
    // Past week: an empty calendar list is only logged, and handling continues.
    if( Game.currentGameState.calendarTournaments.Count == 0)
    {
     Debug.LogError("No tournament done?");
    }
    if(tournamentSave != null )
    {
     // A save whose definition or season differs leaves the card without a state trigger, so only
     // IsNotEventTournament fires.
     if (IsSameTournament(tournamentSave, tournament))
     {
      m_ThisWeekTournamentPlayed = tournament;
      SetTournamentGenericInformations(tournament);
      SetResultTournamentEnded(tournamentSave, tournament);
      return;
     }
    }
    else
    {
     // A past week with no save is listed as not available.
     AddToAllTournamentsThisWeek(tournament , false);
     m_Animator.SetTrigger("NotAvailable");
     if (isMasterFinalsType || isNextGenFinalsType)
     {
      m_Animator.SetTrigger("MTFNotAvailable");
     }
    }
   }
   // Reached by future weeks, past weeks without a save, and past weeks whose save does not match.
   m_Animator.SetTrigger("IsNotEventTournament");
  }

  /// <summary>
  /// Blanks the single-tournament fields (background surface, stars, location and name) before the
  /// card lists tournaments.
  /// </summary>
  void SetTournamentsGenericInformations(TournamentDefinition tournament)
  {
   LayoutStadiumManager.ResetItems(m_BackgroundSurface, "33566FFF");

   m_ParentStars.SetStars(0);
   m_TournamentLocation.text = string.Empty;
   m_TournamentName.text = string.Empty;
  }

  /// <summary>
  /// Fills name, location, icon, background and stars from the definition. The location keeps its
  /// previous text when the city lookup returns null. Logo sprites are cleared without deactivating
  /// their objects, and the next-unlock text is emptied.
  /// </summary>
  void SetTournamentGenericInformations(TournamentDefinition td)
  {
   var cityDef = GameConfiguration.GetCity(td.cityId);
   if (cityDef != null)
   {
    m_TournamentLocation.text = I18N.GetFormat(GameConfiguration.GetCity(td.cityId).nameID);
   }
   m_TournamentName.text = I18N.GetFormat(td.nameId);
   m_TournamentImage.sprite = Sprites.GetSprite(td.iconId);
   LayoutStadiumManager.CustomizeItemsTournament(td, m_BackgroundSurface);
   m_ParentStars.SetStars(td.starCount);
   foreach (var image in m_ParentLogosOfTheWeek.GetComponentsInChildren<Image>(true))
   {
    image.sprite = null;
   }
   m_TextNextUnlock.text = string.Empty;
  }

  /// <summary>
  /// Matches on definition id and season only; the week is not compared.
  /// </summary>
  bool IsSameTournament(TournamentCalendarSave tournament , TournamentDefinition tournamentBis)
  {
   return tournament.tournamentDefinitionId == tournamentBis.tournamentDefinitionId && tournament.seasonNumber == tournamentBis.seasonNumber;
  }

  /// <summary>
  /// Adds a tournament to this card's unplayed list and shows its logo in the first free slot,
  /// scanning child Images from last to first; a slot is free when its sprite is null. For a
  /// duplicate definition id the method returns right after the single-tournament fields are
  /// blanked. When no slot takes the logo, the list is asked for the instance at index
  /// logoImages.Length, and that logo gets the sprite but is kept inactive.
  /// </summary>
  void AddToAllTournamentsThisWeek(TournamentDefinition tournament , bool isHole)
  {
   SetTournamentsGenericInformations(tournament);
   foreach( var tournamentPresent in m_ThisWeekTournamentsNotPlayed)
   {
    if( tournamentPresent.tournamentDefinitionId == tournament.tournamentDefinitionId)
    {
     return;
    }
   }
   m_ThisWeekTournamentsNotPlayed.Add(tournament);

   var logoImages = m_ParentLogosOfTheWeek.GetComponentsInChildren<Image>(true);
   bool hasBeenHandled = false;

   for (int i = logoImages.Length - 1; i >= 0; i--)
   {
    if (logoImages[i].sprite == null)
    {
     logoImages[i].sprite = Sprites.GetSprite(tournament.iconId);
     // A missing sprite deactivates the slot and leaves hasBeenHandled false, so the fallback
     // below runs as well.
     if (logoImages[i].sprite == null)
     {
      Debug.LogError("Can't find " + tournament.iconId + " " + tournament.cityId);
      logoImages[i].gameObject.SetActive(false);
     }
     else
     {
      logoImages[i].gameObject.SetActive(true);
      hasBeenHandled = true;
     }
     break;
    }
   }
   if( !hasBeenHandled)
   {
    var newLogo = m_ParentLogosOfTheWeek.GetInstanceAtDataIndex(logoImages.Length);
    if (newLogo != null && newLogo.GetComponent<Image>() != null)
    {
     newLogo.GetComponent<Image>().sprite = Sprites.GetSprite(tournament.iconId);
     newLogo.gameObject.SetActive(false);
    }
   }
   // For a hole, seasons from the tournament's own season up to Tournaments.maxSeason are searched
   // for the same definition with weekPlayable 1. Seasons count from 1 while the array counts from
   // 0, so season 3 reads index 2. The first match shows its season number; finding no match only
   // logs.
   if (isHole)
   {
    for (int i = tournament.seasonNumber; i <= Tournaments.maxSeason; ++i)
    {
     foreach (var tournamentFuture in Tournaments.GetAllTournaments()[ i - 1 ].definitions)
     {
      if (tournament.tournamentDefinitionId == tournamentFuture.tournamentDefinitionId
         && tournamentFuture.weekPlayable == 1)
      {
       m_TextNextUnlock.text = I18N.Format("ID_CALENDAR_NEXT_AVAILABLE", i);
       return;
      }
     }
    }
    Debug.LogError("Cant find " + tournament.tournamentDefinitionId);
   }
   else if( m_TextNextUnlock.text != string.Empty)
   {
    m_TextNextUnlock.text = string.Empty;
   }
  }

  /// <summary>
  /// Shows a finished past tournament from its save. Win status, trophy, point delta and round name
  /// come from the save and the definition, and a finals category fires an extra ended trigger.
  /// </summary>
  void SetResultTournamentEnded(TournamentCalendarSave tournament , TournamentDefinition tournamentInConfig)
  {
   var weWonTournament = PlayerHelpers.HasPlayerWonTheTournament(tournament, tournamentInConfig);
   var category = Tournaments.GetTournamentType(tournamentInConfig.categoryId);
   bool isMasterFinalsType = category == DataModel.Tournament.TournamentType.FinalsNormal;
   bool isNextGenFinalsType = category == DataModel.Tournament.TournamentType.FinalsNextGen;

   m_Trophy.sprite = Sprites.GetSprite(Tournaments.GetTournamentCategoryConfiguration(tournamentInConfig).trophyIconId);
   var changes = PlayerHelpers.GetAllChangesTournament(tournamentInConfig.seasonNumber, tournamentInConfig.weekNumber);
   var delta = PlayerHelpers.GetDeltaScoreCalendarOnly(tournamentInConfig , tournament , weWonTournament);
   SetResult(changes,delta);

   if (isMasterFinalsType)
   {
    m_Animator.SetTrigger("IsMTFMasterEnded");
   }
   else if (isNextGenFinalsType)
   {
    m_Animator.SetTrigger("IsMTFFutureEnded");
   }
   if (weWonTournament)
   {
    m_TextResult.GetComponentInChildren<Text>().text = I18N.GetFormat("ID_CALENDAR_MAIN_RESULT_WINNER");
    m_TextResultHeader.text = I18N.GetFormat("ID_CALENDAR_MAIN_RESULT");
    m_Animator.SetTrigger("TournementEndedWon");
   }
   else
   {
    m_TextResultHeader.text = I18N.GetFormat("ID_CALENDAR_MAIN_RESULT");
    // The round name is computed from the save, while the in-progress view uses the live
    // tournament.
    m_TextResult.text = PlayerHelpers.GetTournamentRoundNameOfFinishedTournament(tournament);
    m_Animator.SetTrigger("TournementEndedLost");
   }
  }

  /// <summary>
  /// Shows the progress of the active normal tournament: its current round name under the
  /// next-match header, and its category's trophy. Logs and returns when no official tournament is
  /// active.
  /// </summary>
  void SetCurrentTournament()
  {
   if( !Game.hasOfficialActiveTournament)
   {
    Debug.LogError("No current tournaments but trying to set it ");
    return;
   }
   m_TextResult.text = PlayerHelpers.GetTournamentRoundNameOfCurrentTournament(Tournaments.GetActiveTournament(DataModel.Tournament.TournamentType.Normal));
   m_TextResultHeader.text = I18N.GetFormat("ID_CALENDAR_MAIN_NEXT_MATCH");
   m_Trophy.sprite = Sprites.GetSprite(Tournaments.GetTournamentCategoryConfiguration(Tournaments.GetActiveTournament(DataModel.Tournament.TournamentType.Normal).definition).trophyIconId);
  }

  /// <summary>
  /// Forwards to a CalendarNarrationView on the grandparent transform, if there is one. This needs
  /// transform.parent.parent to exist.
  /// </summary>
  public void EndNarration()
  {
   if( transform.parent.parent.GetComponent<CalendarNarrationView>() != null)
   {
    transform.parent.parent.GetComponent<CalendarNarrationView>().EndNarration();
   }
  }

  public void LaunchAnimationHighlight(bool check)
  {
   if (m_Animator == null)
   {
    m_Animator = GetComponent<Animator>();
   }

   if (check)
   {
    m_Animator.SetTrigger("HighlightMoveBot");
   }
   else
   {
    m_Animator.SetTrigger("HighlightMoveBotNoCheck");
   }
  }

  public void LaunchAnimationHighlightBrievly(bool check)
  {
   if (m_Animator == null)
   {
    m_Animator = GetComponent<Animator>();
   }

   if (check)
   {
    m_Animator.SetTrigger("HighlightBrievly");
   }
   else
   {
    m_Animator.SetTrigger("HighlightBrievlyNoCheck");
   }
  }

  public void CleanHighlight()
  {
   if (m_Animator == null)
   {
    m_Animator = GetComponent<Animator>();
   }
   m_Animator.SetTrigger("CleanHighlight");
  }

  /// <summary>
  /// Picks one of four triggers from check and the player's finals qualification. Qualified players
  /// get the move variant and others the jump variant, each with a NoCheck form used when check is
  /// false.
  /// </summary>
  public void LaunchAnimationHighlightEndOfYear(bool check)
  {
   if (m_Animator == null)
   {
    m_Animator = GetComponent<Animator>();
   }

   if (check && PersistentData.Instance.IsPlayerQualifiedForFinals)
   {
    m_Animator.SetTrigger("HighlightMoveBotAndEndOfYear");
   }
   else if (check)
   {
    m_Animator.SetTrigger("HighlightJumpToBotAndEndOfYear");
   }
   else if (PersistentData.Instance.IsPlayerQualifiedForFinals)
   {
    m_Animator.SetTrigger("HighlightMoveBotAndEndOfYearNoCheck");
   }
   else
   {
    m_Animator.SetTrigger("HighlightJumpToBotAndEndOfYearNoCheck");
   }
  }

  public void LaunchEndOfSeason()
  {
   if (m_Animator == null)
   {
    m_Animator = GetComponent<Animator>();
   }

   m_Animator.SetTrigger("EndOfSeason");
  }

  public void LaunchEndOfSeasonHide()
  {
   if (m_Animator == null)
   {
    m_Animator = GetComponent<Animator>();
   }

   m_Animator.SetTrigger("EndOfSeasonHide");
  }

  /// <summary>
  /// Forwards to the grandparent CalendarNarrationView's LaunchAnimationPreviousSeason, if that
  /// view is present.
  /// </summary>
  public void LaunchAnimationNextSeason()
  {
   if (transform.parent.parent.GetComponent<CalendarNarrationView>() != null)
   {
    transform.parent.parent.GetComponent<CalendarNarrationView>().LaunchAnimationPreviousSeason();
   }
  }

  public void LaunchHighlight()
  {
   if (transform.parent.parent.GetComponent<CalendarNarrationView>() != null)
   {
    transform.parent.parent.GetComponent<CalendarNarrationView>().LaunchHighlight();
   }
  }

  /// <summary>
  /// Each of these three methods plays one fixed audio id.
  /// </summary>
  public void LaunchSoundCheckDisplayed()
  {
   Audio.Play("ID_AUDIO_EOW_NARRATION_CHECK_APPEARS");
  }

  public void LaunchSoundCursorPositionned()
  {
   Audio.Play("ID_AUDIO_EOW_NARRATION_CURSOR_POSITIONNED");
  }

  public void LaunchSoundCursorMoves()
  {
   Audio.Play("ID_AUDIO_EOW_NARRATION_CURSOR_MOVES");
  }


 }

 /// <summary>
 /// Holds a player's rank and points before and after one tournament, in the form that
 /// PlayerHelpers.GetAllChangesTournament gives to SetResult.
 /// </summary>
 public class RankingChangesOnTournament
 {
  public int rankBeforeTournament;
  public int rankAfterTournament;
  public int pointsBeforeTournament;
  public int pointsAfterTournament;
 }
}
