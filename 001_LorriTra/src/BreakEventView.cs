/*
 * Fires a break animation when the configured player wins a game on the other side's serve, and in
 * a tournament it also plays the category's break sound. The step log arrives as value and the
 * participant list as value2. DoPerformUpdate stops unless both the list and the Animator are
 * present. IsBreak then finds the participant's index and compares it with the game and point
 * logs.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LorriTra
{
    using LorriTra.DataModel;
    using LorriTra.Tennis;
    using LorriTra.UI;

    public class BreakEventView : ValueViewBase<MatchSimulator.StepLog, List<PlayerProfile>>
    {
        [SerializeField]
        private Animator m_Anim;

        [SerializeField]
        private ProfileType m_PlayerProfileType;

        [SerializeField]
        private string m_IsBreakTrigger = "IsBreak";

        public override void DoPerformUpdate()
        {
            if (value2 == null)
            {
                return;
            }

            if (m_Anim == null)
            {
                return;
            }

            if (IsBreak())
            {
                m_Anim.SetTrigger(m_IsBreakTrigger);

                if (Game.currentGameState != null && Game.hasActiveTournament)
                {
                    string audioID = Tournaments.GetTournamentCategoryConfiguration(Tournaments.GetActiveTournament().definition).audioIDBreak;
                    // An empty break audio ID is logged together with the category ID and name,
                    // and nothing is played.
                    if (audioID == string.Empty)
                    {
                        Debug.LogError("Cant find audio " + Tournaments.GetActiveTournament().definition.categoryConfigurationID + " " + Tournaments.GetTournamentCategoryConfiguration(Tournaments.GetActiveTournament().definition).nameId);
                    }
                    else
                    {
                        Audio.Play(audioID);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the index of the first participant whose profile type matches, or -1 when none
        /// does. The result is compared directly with the player indices in the logs.
        /// </summary>
        private int GetPlayerIndexFromPlayerProfileType(ProfileType mPlayerProfileType)
        {
            for (int i = 0; i < value2.Count; ++i)
            {
                if (value2[i].id.type == mPlayerProfileType)
                {
                    return i;
                }
            }

            return -1;
        }

        private bool IsBreak()
        {
            int playerIndex = GetPlayerIndexFromPlayerProfileType(m_PlayerProfileType);

            if (value.gameLog == null)
            {
                return false;
            }

            if (value.gameLog.winningPlayerIndex != playerIndex)
            {
                return false;
            }

            // Here the winner is the tracked player. If that player is not the server, the game is
            // a break: index 0 winning while servingPlayerIndex is 1 returns true.
            if (value.gameLog.winningPlayerIndex != value.pointLog.servingPlayerIndex)
            {
                return true;
            }

            return false;
        }		
	}
}
