/*
 * Runs the tournament bracket screen. Initialize binds a tournament and a player profile to the
 * tournament view, the bracket GUI and the profile views. Show and Dismiss drive the screen's
 * animator, audio, event styling and lifetime. Show picks a category trigger, applies the event
 * trophy, backgrounds, filter colour and header when the tournament comes from an in-game event,
 * and plays a bracket sound indexed by the turns remaining. Dismiss starts a delayed deactivation
 * that a later Show cancels through the shared m_HideMe handle. Tool buttons and a global
 * match-click event open a confirmation popup or a match detail popup.
 */
namespace LorriTra
{
  using System;
  using System.Collections;
  using UnityEngine;
  using UnityEngine.Events;
  using UnityEngine.SceneManagement;
  using UnityEngine.UI;
  using LorriTra.Tennis;
  using LorriTra.UI;
  using LorriTra.DataModel;

  public class TournamentBracketAppFlowView : MonoBehaviour
  {

    [Header( "GUI" )]
    [SerializeField] TournamentView m_TournamentView = null;
    [SerializeField] TournamentBracketGUI m_TournamentBracketGUI = null;
    [SerializeField] RectTransform m_EnergyPreview = null;
    [SerializeField] private Image m_BackgroundImageNormalTournament;
    [SerializeField] private Image m_BackgroundImageEventTournament;
    [SerializeField] private Image m_BackgroundFilterEventTournament;                                                              //L'image du filtre de couleur
    [SerializeField] private Image m_BackgroundImageEventTournamentBottom;
    [SerializeField] private HeaderTournamentEvent m_HeaderParametersEvent;

    [SerializeField] private Image m_TrophyEvent;

    /// <summary>
    /// Handle of the pending HideMe coroutine, kept so that Show or a second Dismiss can stop it.
    /// </summary>
    private IEnumerator m_HideMe = null;
    private Animator m_Animator;

    [Header("Tool")]
    [SerializeField] GameObject m_ToolConfirmationPopup = null;
    [SerializeField] MatchupDetailToolPopup m_PopupDetailsScript = null;

    /// <summary>
    /// Returns the animator try to find a cached one for optimization reason.
    /// </summary>
    Animator animator
    {
      // The Equals(null) test also catches a destroyed Unity component that is not a true null
      // reference, and GetComponent is called again in that case.
      get { return m_Animator != null && !m_Animator.Equals( null ) ? m_Animator : m_Animator = GetComponent<Animator>(); }
    }

    [Header("Animator")]
    [SerializeField] string m_AnimatorTriggerProperty_Show = "Show";
    [SerializeField] string m_AnimatorTriggerProperty_Dismiss = "Dismiss";
    /// <summary>
    /// Each transform listed here must carry a player-profile value view; Initialize pushes the
    /// profile into all of them.
    /// </summary>
    [SerializeField, RestrictWithComponent( typeof( UI.IValueView<PlayerProfile> ) )] Transform[] m_CurrentPlayerProfileViews = new Transform[0];

    [Header( "Dismiss" )]
    [SerializeField] bool m_HideOnDismiss = true;
    /// <summary>
    /// Seconds between Dismiss and deactivation, giving the dismiss animation time to play.
    /// </summary>
    [SerializeField] float m_HideDelay = 0.4f;

    /// <summary>
    /// Shows this instance.
    /// </summary>
    internal void Show()
    {
      // Closes any tool popups left open from an earlier showing.
      if (this.m_ToolConfirmationPopup.activeSelf)
      {
        this.m_ToolConfirmationPopup.SetActive(false);
      }

      if (this.m_PopupDetailsScript.gameObject.activeSelf)
      {
        this.m_PopupDetailsScript.gameObject.SetActive(false);
      }

      SendSaveToDorrobex.Instance.SetPlayerPrefAsPointAttained(SendSaveToDorrobex.BootPointAchieved.FirstFlowInitialisationBegan);

      // Stops a pending hide from an earlier Dismiss; without this, the screen would deactivate
      // itself shortly after being reopened.
      if (m_HideMe != null)
      {
        StopCoroutine( m_HideMe );
        m_HideMe = null;
      }

      gameObject.SetActive( true );
      Audio.Play( "ID_AUDIO_SFX_TOURNAMENT_DETAIL_OPENED" );

      if (animator && animator.isActiveAndEnabled)
      {
        // Resets Dismiss before setting Show, so a pending Dismiss trigger cannot send the
        // animator back out.
        animator.ResetTrigger( m_AnimatorTriggerProperty_Dismiss );
        animator.SetTrigger( m_AnimatorTriggerProperty_Show );
      }

      if (m_TournamentView)
      {
        var activeTournament = Tournaments.GetActiveTournament();
        // With no active tournament the turn index stays 0, so the full turn count is used below.
        int currentPlayerTurnIndex = 0;
        if (Game.hasActiveTournament && activeTournament != null)
        {
          currentPlayerTurnIndex = activeTournament.GetCurrentPlayerTurnIndex();
        }

        var tournamentCategoryConfiguration = Tournaments.GetTournamentCategoryConfiguration( m_TournamentView.tournament.definition );
        // Turns left, clamped to a valid points index: with turnCount 5, turn index 2 and 4 points
        // entries, 5 - 2 = 3, which is kept as 3; with no active tournament it is 5, clamped to 3.
        int returnedPower = Mathf.Clamp( m_TournamentView.tournament.definition.turnCount - currentPlayerTurnIndex, 0, tournamentCategoryConfiguration.points.Count - 1 );
        int audioIndex = returnedPower;
        // When the current player has won the active tournament, the sound one step lower is used;
        // from 3 above this gives 2.
        if (activeTournament != null && activeTournament.GetWinner() == Game.currentGameState.playerProfileDB.player.id)
        {
          audioIndex--;
        }

        // Handle the TournamentBracketSceneAnimator for Next Gen tournaments
        switch (Tournaments.GetTournamentType( tournamentCategoryConfiguration.tournamentCategoryId ))
        {
          // Exactly one category trigger is set, chosen from the tournament type of the category.
          case Tournament.TournamentType.FinalsNormal:
            animator.SetTrigger("IsMTFFinalsCategory");
            break;
          case Tournament.TournamentType.FinalsNextGen:
            animator.SetTrigger("IsMTFFinalsNextGenCategory");
            break;
          default:
            animator.SetTrigger("IsBaseCategory");
            break;
        }

        //Check if it's a tournament from an event
        if (InGameEventsManager.Instance.IsThisTournamentFromEvent(tournamentCategoryConfiguration.tournamentCategoryId))
        {
          //Set the trophy from the tournament category, if valid, else disable the trophy event, no need to force its activation
          if (m_TrophyEvent != null && Sprites.HasSprite(tournamentCategoryConfiguration.trophyIconId))
          {
            m_TrophyEvent.sprite = Sprites.GetSprite(tournamentCategoryConfiguration.trophyIconId);
            m_TrophyEvent.enabled = true;
          }
          else if (m_TrophyEvent != null)
          {
            m_TrophyEvent.enabled = false;
          }

          //Disable the audio of 'Generalretour' since and event has been found, the new one will be 'Tournament bracket' from second flow
          PersistentData.Instance.m_OverrideAudioWorldMapEvent = true;

          //Start the particles 'TournamentBracket'
          ParticleSystemManager.Instance.DisplayParticles("TournamentBracket");
        }
        else
        {
          //Not a tournament from an event, keep the default world map audio
          PersistentData.Instance.m_OverrideAudioWorldMapEvent = false;
        }

        //Handle the specific event layout configuration, if no tournament correspond, get the first configuration available
        var layoutConfiguration = InGameEventsManager.Instance.GetFirstLayoutConfigurationForThisTournament(m_TournamentView.tournament.definition.tournamentDefinitionId);

        //Get the tournament background sprite from the event, it can be empty if no tournament from event
        string backgroundAssetId = (layoutConfiguration == null) ? string.Empty : layoutConfiguration.genericBackground;

        //Set the sprites
        InGameEventsManager.Instance.ActivateImageForTournamentEvent(m_BackgroundImageNormalTournament, m_BackgroundImageEventTournament, backgroundAssetId, true);
        // Without a layout configuration, an empty colour id and empty asset ids are passed on for
        // the filter and the bottom image.
        InGameEventsManager.Instance.SetImageColor(m_BackgroundFilterEventTournament, (layoutConfiguration == null) ? string.Empty : layoutConfiguration.tournamentBracketFilterColor);
        InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_BackgroundImageEventTournamentBottom, (layoutConfiguration == null) ? string.Empty : layoutConfiguration.horizontalLargeAsset1Bot, true);

        //Set the parameters in the header for tournaments from events
        m_HeaderParametersEvent.SetTournamentEventParametersInHeader(m_TournamentView.tournament.definition.tournamentDefinitionId);

        // When returnedPower is 0 and the player won, audioIndex is -1, so the range check logs an
        // error instead of indexing the list.
        if (audioIndex > tournamentCategoryConfiguration.audioIDBracket.Count - 1 || audioIndex < 0)
        {
          Debug.LogError("Problem sounds bracket vs nb matches played");
        }
        else
        {
          string selectedAudio = tournamentCategoryConfiguration.audioIDBracket[audioIndex];
          Audio.Play(selectedAudio);
        }
      }

      AppAnalytics.ScreenName screenName = AppAnalytics.ScreenName.TournamentBracket;
      // Reports the end of the loading screen to analytics under the TournamentBracket screen
      // name.
      PersistentData.Instance.EndLoadingScreenAnalytics(screenName);

      // Update boolean that informs DLC feature that the first flow is displayed
      PersistentData.Instance.FirstFlowIsDisplayed();
    }

    /// <summary>
    /// Dismisses this instance.
    /// </summary>
    internal void Dismiss()
    {
      // Pushes the hide-started event first, before the animator and coroutine work.
      GlobalEvents.PushEvent( GlobalEventsIds.GEVENT_HIDE_STARTED_REQUEST_ACTIVATE, true );

      if (animator && animator.isActiveAndEnabled)
      {
        animator.ResetTrigger( m_AnimatorTriggerProperty_Show );
        animator.SetTrigger( m_AnimatorTriggerProperty_Dismiss );
      }

      // A coroutine can only start on an active object, so an already inactive screen is just left
      // inactive and no close sound plays.
      if (m_HideOnDismiss && gameObject.activeInHierarchy)
      {
        if (m_HideMe != null)
        {
          // Stops an earlier pending hide so that only one deactivation timer runs.
          StopCoroutine( m_HideMe );
        }

        m_HideMe = HideMe();
        StartCoroutine( m_HideMe );
        Audio.Play( "ID_AUDIO_SFX_TOURNAMENT_DETAIL_CLOSED" );
      }

      //Disale all specific values
      PersistentData.Instance.m_OverrideAudioWorldMapEvent = false;
      // Clears the event audio override and the bracket particles in every case, matching what
      // Show sets for event tournaments.
      ParticleSystemManager.Instance.HideParticles("TournamentBracket");
    }

    /// <summary>
    /// Initializes the specified tournament.
    /// </summary>
    /// <param name="tournament">The tournament.</param>
    /// <param name="playerProfile">The player profile.</param>
    /// <param name="showEnergy">If set to <c>true</c> show energy.</param>
    internal void Initialize( Tournament tournament, PlayerProfile playerProfile, bool showEnergy )
    {
      // Returns with a warning and changes nothing when either argument is missing.
      if (!tournament || !playerProfile)
      {
        Debug.LogWarning("Invalid arguments", this);
        return;
      }

      // tournament view
      if (m_TournamentView)
      {
        m_TournamentView.tournament = tournament;
      }

      // bracket view
      if (m_TournamentBracketGUI)
      {
        // Clears the bracket before assigning the new tournament, so nothing from the previous one
        // is kept.
        m_TournamentBracketGUI.Clear();
        m_TournamentBracketGUI.tournament = tournament;
        m_TournamentBracketGUI.playerProfileId = playerProfile.id;

        // Passes a next-match instance already laid out straight to the layout handler, as the
        // layout event would.
        var currentMatchInstance = m_TournamentBracketGUI.GetNextMatchInstance();
        if (currentMatchInstance)
        {
          OnCurrentMatchInstanceLayedOut( currentMatchInstance );
        }
      }

      // Pushes the profile into every view listed in m_CurrentPlayerProfileViews.
      UIHelpers.SetViewValue( m_CurrentPlayerProfileViews, playerProfile );
    }

    private void OnEnable()
    {
      if (m_TournamentBracketGUI)
      {
        // The layout listener is added on enable and removed on disable, so it is attached only
        // while the screen is active.
        m_TournamentBracketGUI.onCurrentMatchInstanceLayedOut.AddListener( OnCurrentMatchInstanceLayedOut );
      }
    }

    private void OnDisable()
    {
      if (m_TournamentBracketGUI)
      {
        m_TournamentBracketGUI.onCurrentMatchInstanceLayedOut.RemoveListener( OnCurrentMatchInstanceLayedOut );
      }
    }

    void OnCurrentMatchInstanceLayedOut( Transform currentMatchInstance )
    {
      if (!currentMatchInstance || !m_EnergyPreview)
      {
        return;
      }
    }

    /// <summary>
    /// Hides the me.
    /// </summary>
    /// <returns>The me.</returns>
    IEnumerator HideMe()
    {
      // Deactivates the object after m_HideDelay seconds, 0.4 by default, unless Show or Dismiss
      // stops the coroutine first.
      yield return new WaitForSeconds( m_HideDelay );
      gameObject.SetActive( false );
    }

    public void VictoryAnimationEnded()
    {
      m_TournamentBracketGUI.DismissVictoryAnimationEnded();
    }

    /// <summary>
    /// Called when [home button clicked].
    /// </summary>
    public void OnHomeButtonClicked()
    {
      var activeTournament = Tournaments.GetActiveTournament();
      // Without an active tournament, navigation goes straight home.
      if (activeTournament != null && InGameEventsManager.Instance.IsThisTournamentFromEvent(activeTournament.definition))
      {
        Router.DispatchTo( new _Router.Request( "/inGameEventsPopup" ) );
      }
      else
      {
        Router.DispatchTo( new _Router.Request( "/home" ) );
      }
    }

    public void OnClickToolBack()
    {
      // Opens the confirmation popup; the Yes button routes to the simulation tool and the No
      // button closes it.
      if (!m_ToolConfirmationPopup.activeSelf)
      {
        m_ToolConfirmationPopup.SetActive(true);
      }
    }

    public void OnClickToolBackYes()
    {
      Router.DispatchTo( new _Router.Request( "/home/tournamentsimulationtool" ) );
    }

    public void OnClickToolBackNo()
    {
      if (m_ToolConfirmationPopup.activeSelf)
      {
        m_ToolConfirmationPopup.SetActive(false);
      }
    }

    public void OnMatchClicked(TournamentMatch match)
    {
      // Activates the detail popup when needed and fills it with the clicked match every time.
      if (! this.m_PopupDetailsScript.gameObject.activeSelf)
      {
        this.m_PopupDetailsScript.gameObject.SetActive( true );
      }

      this.m_PopupDetailsScript.SetItems( match );
    }

    void Start()
    {
      // Listens for match clicks sent through a global event from the simulation tool; OnDestroy
      // removes the listener.
      GlobalEvents.AddListener<TournamentMatch>("GEVENT_TOOL_TOURNAMENT_SIMULATION_POPUP", OnMatchClicked );
    }

    private void OnDestroy()
    {
      GlobalEvents.RemoveListener<TournamentMatch>("GEVENT_TOOL_TOURNAMENT_SIMULATION_POPUP", OnMatchClicked);
    }
  }
}
