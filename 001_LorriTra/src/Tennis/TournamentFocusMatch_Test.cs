/*
 * Tests focusing matches in a tournament bracket. Focus moves the bracket GUI to a 1-based round
 * and match, fires the "my match" trigger on that match item's Animator, and fires the "other
 * match" trigger on the Animator focused by the call before. m_LatestAnimator carries that
 * previous Animator between calls. FocusAll walks the matches one by one in a coroutine, pausing
 * m_Delay seconds after each.
 */
using UnityEngine;
using System.Collections;

namespace LorriTra.Tennis
{
    public class TournamentFocusMatch_Test : MonoBehaviour
    {
        [SerializeField]
        int m_Round;
        [SerializeField]
        int m_Match;
        [SerializeField]
        TournamentBracketGUI m_BracketGUI;
        Animator m_LatestAnimator;
        [SerializeField]
        float m_Delay = 0.5f;

        [SerializeField]
        string m_AnimatorMyMatchPropertyName = "MyMatch";
        [SerializeField]
        string m_AnimatorOtherMatchPropertyName = "OtherMatch";

        public void Focus()
        {
            Focus(m_Round, m_Match);
        }

        public void Focus(int round, int match)
        {
            if (!m_BracketGUI)
                return;
            
            m_BracketGUI.TeleportToMatch(round, match);

            // GetMatchItem takes 0-based indices, so round 2, match 3 reads item (1, 2).
            RectTransform matchObject = m_BracketGUI.GetMatchItem(round - 1, match - 1);

            Animator latestAnimator = matchObject != null ? matchObject.GetComponent<Animator>() : null;
            if (latestAnimator)
                latestAnimator.SetTrigger(m_AnimatorMyMatchPropertyName);

            if (m_LatestAnimator)
            {
                m_LatestAnimator.SetTrigger(m_AnimatorOtherMatchPropertyName);
            }

            // Stored even when null, so after a missing item the next call fires no "other match"
            // trigger.
            m_LatestAnimator = latestAnimator;
        }

        public void FocusAll()
        {
            StartCoroutine(FocusAllMatches(m_Round, m_Match));
        }

        /// <summary>
        /// After a round's last match, match resets to 1. Starting at (2, 3), it covers round 2
        /// from match 3 on, then all of round 3 and any later rounds.
        /// </summary>
        System.Collections.IEnumerator FocusAllMatches( int round, int match )
        {
            while( round <= m_BracketGUI.tournament.turns.Count )
            {
                while( match <= m_BracketGUI.tournament.turns[ round - 1 ].matches.Count )
                {
                    Focus(round, match);
                    yield return new WaitForSeconds( m_Delay );
                    match++;
                }

                round++;
                match = 1;
            }
        }
    }
}
