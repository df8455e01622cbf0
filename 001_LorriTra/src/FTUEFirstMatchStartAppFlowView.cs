/*
 * Points a tutorial hand at one match of the tournament bracket and raises that match above the
 * overlay through a canvas sort order. BindToTournamentBracket finds the bracket GUI and parents
 * the hand under the match's "Button Action" child. It then starts a watcher coroutine that
 * destroys the hand once the owning flow stops running. DismissView removes the canvas and
 * destroys the hand.
 */
using UnityEngine;

namespace LorriTra
{
    using Tennis;

    public class FTUEFirstMatchStartAppFlowView : BaseAnimatorAppFlowView
    {
		#region private
		private FTUEHand m_HandInstance;

		private Transform m_Anchor;
		private TournamentBracketGUI m_TournamentBracketGUI;

		private System.Collections.IEnumerator m_FTUEForceHandDestructionIfAppFlowIsDismissedCoroutine;
        #endregion

        #region SerializeField

        [SerializeField]
		private FTUEHand.Position m_Position = FTUEHand.Position.BottomLeft;
		[SerializeField]
		private FTUEHand m_HandPrefab;

		[SerializeField]
		private int m_OverlaySortOrder = 200;

		[SerializeField]
		private int m_FocusRoundIndex = 0;
		[SerializeField]
		private int m_FocusMatchIndex = 0;

		#endregion

		#region Properties
		/// <summary>
		/// Searches the scene with FindObjectOfType while nothing is cached, then reuses the GUI it
		/// found.
		/// </summary>
		private TournamentBracketGUI tournamentBracketGUI { get { return (m_TournamentBracketGUI != null ? m_TournamentBracketGUI : m_TournamentBracketGUI = FindObjectOfType<TournamentBracketGUI>()); } }
		#endregion

		private System.Collections.IEnumerator FTUEForceHandDestructionCoroutineIfAppFlowIsDismissed(AppFlow owner)
		{
			FTUEFirstMatchStartAppFlow ftueFirstMatchStartAppFlow = owner as FTUEFirstMatchStartAppFlow;

			// Destroying the hand makes the Unity null check fail from the next frame, which ends
			// the loop.
			while (m_HandInstance != null)
			{
				if (ftueFirstMatchStartAppFlow.isRunning == false)
				{
					Object.Destroy(m_HandInstance.gameObject);
				}

				yield return null;
			}
		}

        internal void BindToTournamentBracket()
		{
			if (!tournamentBracketGUI)
			{
				Debug.LogWarning("Missing Tournament Bracket GUI");

				return;
			}

			RectTransform focusedMatch = tournamentBracketGUI.GetMatchItem(m_FocusRoundIndex, m_FocusMatchIndex);

			if (focusedMatch)
			{
				// A different focused match means the canvas added to the old anchor is removed
				// first.
				if (m_Anchor && (m_Anchor != focusedMatch))
				{
					UIHelpers.RemoveCanvas(m_Anchor, false);
					m_Anchor = null;
				}

				if (!m_HandInstance && m_HandPrefab)
				{
					m_HandInstance = Object.Instantiate(m_HandPrefab);
				}

				if (m_HandInstance)
				{
					Transform parent = focusedMatch.Find("Button Action");

					if (parent)
					{
						// Passing false keeps the hand's local layout rather than its world
						// position.
						m_HandInstance.transform.SetParent(parent, false);
					}
				}

				if (m_HandInstance)
				{
					m_HandInstance.Show();
					m_HandInstance.position = m_Position;
				}

				if (focusedMatch)
				{
					m_Anchor = focusedMatch;

					UIHelpers.SetCanvasSortOrder(focusedMatch, m_OverlaySortOrder, true, 0);
				}
			}

			// Stopping the previous watcher keeps a single coroutine per view when binding
			// repeats.
			if (m_FTUEForceHandDestructionIfAppFlowIsDismissedCoroutine != null)
			{
				Scheduler.StopCoroutine(m_FTUEForceHandDestructionIfAppFlowIsDismissedCoroutine);
			}

			m_FTUEForceHandDestructionIfAppFlowIsDismissedCoroutine = FTUEForceHandDestructionCoroutineIfAppFlowIsDismissed(owner);
			Scheduler.ScheduleCoroutine(m_FTUEForceHandDestructionIfAppFlowIsDismissedCoroutine);
		}

		public override void DismissView()
		{
			base.DismissView();

			if (m_Anchor)
			{
				UIHelpers.RemoveCanvas(m_Anchor, false);
			}

			if (m_HandInstance)
			{
				Destroy(m_HandInstance.gameObject);
			}
		}
	}
}
