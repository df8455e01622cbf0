using System.Collections.Generic;
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace LorriTra
{
	/// <summary>
	/// Lays a tournament's bracket out: one match view per match, in the container of its round.
	/// Once the player is known, the view of the player's next match is announced.
	/// </summary>
	public class TournamentBracketGUI : MonoBehaviour
	{
		[System.Serializable]
		public class MatchInstanceEvent : UnityEvent<Transform> { }

		[SerializeField]
		private RectTransform[] m_RoundContainers = new RectTransform[0];
		[SerializeField]
		private TournamentMatchView m_MatchTemplate = null;
		[SerializeField]
		private ScrollRect m_ScrollRect = null;
		[SerializeField]
		private Animator m_Animator = null;
		[SerializeField]
		private string m_AnimatorTriggerProperty_DismissVictory = "DismissVictory";
		[SerializeField]
		private MatchInstanceEvent m_OnCurrentMatchInstanceLayedOut = new MatchInstanceEvent();

		private List<List<TournamentMatchView>> m_MatchItems = new List<List<TournamentMatchView>>();
		private Tournament m_Tournament;
		private PlayerProfileId m_PlayerProfileId;

		public MatchInstanceEvent onCurrentMatchInstanceLayedOut { get { return m_OnCurrentMatchInstanceLayedOut; } }

		public Tournament tournament
		{
			get { return m_Tournament; }
			set { m_Tournament = value; Layout(); }
		}

		/// <summary>
		/// Setting the player announces the view of its next match.
		/// </summary>
		public PlayerProfileId playerProfileId
		{
			get { return m_PlayerProfileId; }
			set
			{
				m_PlayerProfileId = value;
				Transform nextMatch = GetNextMatchInstance();
				if (nextMatch)
				{
					m_OnCurrentMatchInstanceLayedOut.Invoke(nextMatch);
				}
			}
		}

		/// <summary>
		/// Removes every match view.
		/// </summary>
		public void Clear()
		{
			foreach (List<TournamentMatchView> round in m_MatchItems)
			{
				foreach (TournamentMatchView item in round)
				{
					if (item)
					{
						Destroy(item.gameObject);
					}
				}
			}
			m_MatchItems.Clear();
		}

		/// <summary>
		/// The view of the player's next match; null when the player has none.
		/// </summary>
		public Transform GetNextMatchInstance()
		{
			if (m_Tournament == null || m_PlayerProfileId == null)
			{
				return null;
			}
			TournamentMatch nextMatch = m_Tournament.GetNextMatchToPlayFor(m_PlayerProfileId);
			for (int round = 0; round < m_Tournament.turns.Count && round < m_MatchItems.Count; round++)
			{
				int index = m_Tournament.turns[round].matches.IndexOf(nextMatch);
				if (nextMatch != null && index >= 0 && index < m_MatchItems[round].Count)
				{
					return m_MatchItems[round][index].transform;
				}
			}
			return null;
		}

		/// <summary>
		/// The view of a match, by 0-based round and match indices; null out of range.
		/// </summary>
		public RectTransform GetMatchItem(int roundIndex, int matchIndex)
		{
			if (roundIndex < 0 || roundIndex >= m_MatchItems.Count || matchIndex < 0 || matchIndex >= m_MatchItems[roundIndex].Count)
			{
				return null;
			}
			return m_MatchItems[roundIndex][matchIndex].transform as RectTransform;
		}

		/// <summary>
		/// Scrolls at once to a match, by 1-based round and match numbers.
		/// </summary>
		public void TeleportToMatch(int round, int match)
		{
			RectTransform item = GetMatchItem(round - 1, match - 1);
			if (item == null || m_ScrollRect == null || m_ScrollRect.content == null)
			{
				return;
			}
			Vector3 itemPosition = m_ScrollRect.content.InverseTransformPoint(item.position);
			m_ScrollRect.content.anchoredPosition = new Vector2(-itemPosition.x, -itemPosition.y);
		}

		/// <summary>
		/// The victory animation is over: the bracket leaves its victory state.
		/// </summary>
		public void DismissVictoryAnimationEnded()
		{
			if (m_Animator && m_Animator.isActiveAndEnabled)
			{
				m_Animator.SetTrigger(m_AnimatorTriggerProperty_DismissVictory);
			}
		}

		private void Layout()
		{
			Clear();
			if (m_Tournament == null || m_MatchTemplate == null)
			{
				return;
			}
			for (int round = 0; round < m_Tournament.turns.Count && round < m_RoundContainers.Length; round++)
			{
				List<TournamentMatchView> items = new List<TournamentMatchView>();
				foreach (TournamentMatch match in m_Tournament.turns[round].matches)
				{
					TournamentMatchView item = Instantiate(m_MatchTemplate);
					item.transform.SetParent(m_RoundContainers[round], false);
					item.gameObject.SetActive(true);
					item.value = match;
					items.Add(item);
				}
				m_MatchItems.Add(items);
			}
		}
	}
}
