using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	/// <summary>
	/// One tactic offered in the final set pick. Player slots show the tactic; NPC slots are
	/// initialized hidden and keep their face hidden, though their tactic can still be picked.
	/// Choosing a tactic tells the handler once.
	/// </summary>
	public class TacticFinalSetPickable : MonoBehaviour
	{
		[SerializeField]
		private Image m_Icon = null;
		[SerializeField]
		private Text m_Title = null;
		[SerializeField]
		private Button m_Button = null;
		[SerializeField]
		private GameObject m_Face = null;
		[SerializeField]
		private GameObject m_ChosenMark = null;

		public MatchTacticCardClass m_Tactic;
		public TacticPickableState m_CurrenState = TacticPickableState.Empty;

		private PickableTacticsFinalSetHandler m_Handler;
		private bool m_Hidden;

		/// <summary>
		/// An empty tactic id gives an empty slot. A slot with a tactic can be chosen; initialized
		/// as Hide, it stays face down.
		/// </summary>
		public void InitializeTacticAndDisplay(TacticPickableState state, string tacticClassId, PickableTacticsFinalSetHandler handler)
		{
			m_Handler = handler;
			m_Hidden = state == TacticPickableState.Hide;
			m_Tactic = string.IsNullOrEmpty(tacticClassId) ? null : MatchTacticCard.GetTacticCardClass(tacticClassId);
			if (m_Tactic == null)
			{
				m_CurrenState = m_Hidden ? TacticPickableState.Hide : TacticPickableState.Empty;
			}
			else
			{
				m_CurrenState = TacticPickableState.AvailableClickable;
			}
			Display();
		}

		/// <summary>
		/// Button and NPC pick: a choosable tactic becomes chosen and is reported to the handler.
		/// </summary>
		public void TacticHasBeenChosen()
		{
			if (m_CurrenState != TacticPickableState.AvailableClickable)
			{
				return;
			}
			m_CurrenState = m_Hidden ? TacticPickableState.HideChosen : TacticPickableState.AvailableChosen;
			Display();
			if (m_Handler != null)
			{
				m_Handler.OnTacticChosen(m_Tactic, m_Hidden);
			}
		}

		/// <summary>
		/// Once the picking ends, tactics not chosen can no longer be.
		/// </summary>
		public void LockTacticIfNeccessary()
		{
			if (m_CurrenState == TacticPickableState.AvailableClickable)
			{
				m_CurrenState = TacticPickableState.AvailableNotClickable;
				Display();
			}
		}

		private void Display()
		{
			bool hasTactic = m_Tactic != null;
			if (m_Face != null)
			{
				m_Face.SetActive(hasTactic && !m_Hidden);
			}
			if (hasTactic && m_Icon != null)
			{
				m_Icon.sprite = Sprites.GetSprite(m_Tactic.iconId);
			}
			if (hasTactic && m_Title != null)
			{
				m_Title.text = I18N.GetFormat(m_Tactic.titleId);
			}
			if (m_Button != null)
			{
				m_Button.interactable = !m_Hidden && m_CurrenState == TacticPickableState.AvailableClickable;
			}
			if (m_ChosenMark != null)
			{
				m_ChosenMark.SetActive(m_CurrenState == TacticPickableState.AvailableChosen || m_CurrenState == TacticPickableState.HideChosen);
			}
		}
	}
}
