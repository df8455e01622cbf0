/*
 * Shows the final-set banner at most once per component, when the match enters its deciding set.
 * DoPerformUpdate does nothing. Callers drive the view through mUpdate with the count of finished
 * sets, and ComputeFinalSet checks the step log in value against the rules in value2. Once the
 * MatchTacticUsed first-time step counts as performed, the tactics handler decides whether the
 * pickable variant appears. In a tournament the category's set-won sound and a generic final-set
 * sound play with the banner.
 */
using UnityEngine;
using System.Collections.Generic;
using LorriTra.UI;
using LorriTra.Tennis;

namespace LorriTra
{
    using LorriTra.DataModel;
    using static LorriTra.DataModel.AppStatistics.FTUE;

    public class FinalSetEventView : ValueViewBase<MatchSimulator.StepLog, TennisRules>
    {
        [SerializeField]
        private Animator m_Anim;

        [SerializeField]
        private string m_FinalSetAnimTrigger = "FinalSet";
        /// <summary>
        /// Set the first time the banner fires and never cleared in this class, so later calls on
        /// the same component show nothing.
        /// </summary>
        private bool m_HasShownBanner;

        [SerializeField]
        private PickableTacticsFinalSetHandler m_PickableTacticsHandler;

        public void HideAfterPick()
        {
            m_Anim.SetTrigger("FinalSetPickableHide");
        }

        public void TimerStartPickTactics()
        {
            m_PickableTacticsHandler.StartTimer();
        }
		
        public void mUpdate(int lastMathLogSetLogCount, List<PlayerProfile> participants)
        {
            if (m_Anim == null)
            {
                return;
            }

            bool isfinalset = ComputeFinalSet(lastMathLogSetLogCount);

            if (isfinalset && !m_HasShownBanner)
            {
                if (PlayerHelpers.WasFtuePerformed(FTUEType.MatchTacticUsed, true))
                {
                    // When the handler reports it is displayed, ambient sound effects pause at
                    // once and the pickable animation runs. Otherwise the plain banner trigger
                    // fires.
                    bool displayed = m_PickableTacticsHandler.InitializeAndGetIsDisplayed(participants);

                    if (displayed)
                    {
                        Audio.PauseImmediatlyAllSFXAmbiance();
                        m_Anim.SetTrigger("FinalSetPickable");
                    }
                    else
                    {
                        m_Anim.SetTrigger(m_FinalSetAnimTrigger);
                    }
                }
                else
                {
                    m_Anim.SetTrigger(m_FinalSetAnimTrigger);
                }

                m_HasShownBanner = true;

                if (Game.currentGameState != null && Game.hasActiveTournament)
                {
                    string audioID = Tournaments.GetTournamentCategoryConfiguration(Tournaments.GetActiveTournament().definition).audioIDSetWon;
                    if (audioID == string.Empty)
                    {
                        Debug.LogError("Cant find audio " + Tournaments.GetActiveTournament().definition.categoryId + " " + Tournaments.GetTournamentCategoryConfiguration(Tournaments.GetActiveTournament().definition).nameId);
                    }
                    else
                    {
                        Audio.Play(audioID);
                    }

                    Audio.Play("ID_AUDIO_FINAL_SET_GENERIC");
                }
            }
        }

        public void PlaySoundDisapears()
        {
            Audio.Play("ID_AUDIO_FINAL_SET_GENERIC_DISAPEARS");
        }

        public override void DoPerformUpdate()
        {
        }

        private bool ComputeFinalSet(int lastMathLogSetLogCount)
        {
            if (value.setLog == null || value.matchLog == null || value.gameLog == null)
            {
                return false;
            }

            if (value.matchLog.hasAWinner)
            {
                return false;
            }
            TennisRules tennisRules = value2;
            // The deciding set begins after (minSetToWin - 1) * 2 finished sets, when each side
            // has won minSetToWin - 1. That is 2 sets for minSetToWin 2 and 4 for minSetToWin 3.
            // Only that exact count passes.
            if ((tennisRules.match.minSetToWin - 1) * 2 != lastMathLogSetLogCount)
            {
                return false;
            }

            return true;
        }	
	}
}
