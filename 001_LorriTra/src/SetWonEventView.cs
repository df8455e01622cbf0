/*
 * Shows a set-won banner when a simulated step ends a set without ending the match. The step log
 * arrives as value and the participant profiles as value2. On a set win it writes the winner's
 * uppercased last name and fires the animator trigger. It also marks whether the winner is the
 * profile of the configured type, records the number of sets played so far for the final-set view,
 * and plays set-won audio when a tournament is active.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;
using LorriTra.UI;
using LorriTra.Tennis;
using System.Globalization;

namespace LorriTra {
  public class SetWonEventView : ValueViewBase<MatchSimulator.StepLog, List<PlayerProfile>> {
    [SerializeField]
    string m_SetWonAnimTrigger = "SetWon";
    [SerializeField]
    string m_PlayableAnimBool = "Playable";
    [SerializeField]
    string m_SetFormat = "ID_SET";

    [SerializeField]
    Animator m_Anim;
    [SerializeField]
    FinalSetEventView m_FinaleSetEventView;

    [SerializeField]
    ProfileType m_PlayerProfileType;

    [SerializeField]
    Text m_WinnerNameText;

    bool m_SetWon;
    int m_LastMathLogSetLogCount;

    public void UpdateFinalSetEventView() {
      if(m_FinaleSetEventView != null) {
        // Passes the set count recorded at the last set win together with the profiles, so the
        // count matches the most recent set won rather than the current step.
        m_FinaleSetEventView.mUpdate(m_LastMathLogSetLogCount, value2);
      }
    }

    public override void DoPerformUpdate() {

      // Without profiles or an animator nothing happens, not even the set-won check.
      if(value2 == null)
        return;

      if(m_Anim == null)
        return;

      m_SetWon = ComputeSetWon();

      if(m_SetWon) {
        if(m_WinnerNameText != null) {
          // Builds the localized set label, a space, and the winner's last name uppercased with
          // the current culture's rules. value2 is indexed by the set log's winning player index.
          m_WinnerNameText.text = I18N.GetFormat(m_SetFormat) + " " + CultureInfo.CurrentCulture.TextInfo.ToUpper(value2[value.setLog.winningPlayerIndex].personal.lastName);
        }

        m_Anim.SetTrigger(m_SetWonAnimTrigger);

        bool OponnentWon = OpponentWon();

        // The Playable bool is true when the set winner is the profile of the configured type.
        m_Anim.SetBool(m_PlayableAnimBool, !OponnentWon);

        m_LastMathLogSetLogCount = value.matchLog.setLogs.Count;

        if(Game.currentGameState != null && Game.hasActiveTournament) {
          string audioEvent = Tournaments.GetTournamentCategoryConfiguration(Tournaments.GetActiveTournament(null).definition).audioIDSetWon;

          // If the tournament category's set-won audio id is empty, an error is logged instead.
          // The generic set-won sound plays either way.
          if(audioEvent == string.Empty) {
            Debug.LogError("Cant find audio " + Tournaments.GetActiveTournament(null).definition.categoryConfigurationID + " " + Tournaments.GetTournamentCategoryConfiguration(Tournaments.GetActiveTournament(null).definition).nameId);

          } else {
            Audio.Play(audioEvent);
          }

          Audio.Play("ID_AUDIO_SET_WON_GENERIC");

        }
      }
    }

    public void PlaySoundDisapears() {
      Audio.Play("ID_AUDIO_SET_WON_GENERIC_DISAPEARS");
    }

    /// <summary>
    /// Returns the index of the first profile of the given type in value2, or -1 when none matches.
    /// </summary>
    int GetPlayerIndexFromPlayerProfileType(ProfileType mPlayerProfileType) {
      for(int i = 0; i < value2.Count; i++) {
        if(value2[i].id.type == mPlayerProfileType) {
          return i;
        }
      }

      return -1;
    }

    bool OpponentWon() {
      int position = GetPlayerIndexFromPlayerProfileType(m_PlayerProfileType);

      if(position != value.setLog.winningPlayerIndex) {
        return true;
      }

      return false;
    }

    //Evaluate if the set has a winner
    bool ComputeSetWon() {

      // Null set or match logs count as no set won, and a set that also decides the match is not
      // announced here.
      if(value.setLog == null || value.matchLog == null)
        return false;

      //Match has a winner dont show it
      if(value.matchLog.hasAWinner) {
        return false;
      }

      //set has a winner
      if(value.setLog.hasAWinner) {
        return true;
      }

      //doesnt have a winner
      return false;
    }
  }
}
