namespace LorriTra
{
	using System;
	using System.Collections.Generic;

	using UnityEngine;
	using UnityEngine.Events;

	using UnityEngine.UI;

	/// <summary>
	/// ChoicesButton
	/// </summary>
	public class MultipleChoicesButton : MonoBehaviour
	{
		// -----------------------------------
		// ... IntEvent

		/// <summary>
		/// IntEvent.
		/// </summary>
		[Serializable]
		public class IntEvent : UnityEvent<int>
		{
		}

		/// <summary>
		/// OnValueChanged.
		/// </summary>
		public IntEvent		onValueChanged = new IntEvent();

		// -----------------------------------
		// ... members
		[SerializeField]
		private Animator		m_IsValidAnimator;

		[SerializeField]
		private Button[]		m_Buttons = new Button[0];

		[SerializeField]
		private string			m_ButtonAnimatorPropertyName = "IsSelected";

		[SerializeField]
		private string			m_IsValidAnimatorPropertyName = "IsValid";

		[SerializeField]
		private int				m_DefaultSelectedButtonIndex = -1;

		private int							m_SelectedButtonIndex = -1;

		private Dictionary<Button, Animator>		m_ButtonAnimators = new Dictionary<Button, Animator>();

		// ----------------------------------
		/// <summary>
		/// True if a button has been selected.
		/// </summary>
		/// <value><c>true</c> if is valid; otherwise, <c>false</c>.</value>
		public bool		isValid
		{
			get
			{
				// -1, the default, or any index past the end counts as no selection.
				return (m_SelectedButtonIndex >= 0 && m_Buttons.Length > m_SelectedButtonIndex);
			}
		}

		/// <summary>
		/// The new selected button index.
		/// </summary>
		/// <value>The new selected button index.</value>
		public int		value
		{
			get { return (m_SelectedButtonIndex); }
			set
			{
				// Routes through the same path as a click, so the animators and isValid update
				// before listeners are notified.
				OnButtonSelected(value);
				onValueChanged.Invoke(value);
			}
		}

		/// <summary>
		/// Selects the button with the specified id.
		/// </summary>
		/// <param name="id">The button id.</param>
		public void		Select(string id)
		{
			for (int buttonIndex = 0; buttonIndex < m_Buttons.Length; ++buttonIndex)
			{
				// Matches on the button GameObject name, and the first match wins; null entries
				// are skipped.
				if (m_Buttons[buttonIndex] && m_Buttons[buttonIndex].name == id)
				{
					value = buttonIndex;

					break;
				}
			}
		}

		private void	OnButtonSelected(int buttonIndex)
		{
			m_SelectedButtonIndex = buttonIndex;

			for (int iter = 0; iter < m_Buttons.Length; ++iter)
			{
				// This lookup needs the entries added in OnEnable, so it only works while the
				// component is enabled.
				if (m_ButtonAnimators[m_Buttons[iter]])
				{
					m_ButtonAnimators[m_Buttons[iter]].SetBool(m_ButtonAnimatorPropertyName, iter == buttonIndex);
				}
			}

			if (m_IsValidAnimator)
			{
				m_IsValidAnimator.SetBool(m_IsValidAnimatorPropertyName, isValid);
			}

			onValueChanged.Invoke(buttonIndex);
		}

		private void	OnEnable()
		{
			for (int iter = 0; iter < m_Buttons.Length; ++iter)
			{
				int			localIter = iter;	// Variable is needed locally, so that the lambda takes the right value.

				m_ButtonAnimators[m_Buttons[iter]] = m_Buttons[iter].GetComponent<Animator>();
				m_Buttons[iter].onClick.AddListener(
					() =>
					{
						OnButtonSelected(localIter);
					}
				);
			}

			// With the default of -1 every button starts unselected and the group reads as
			// invalid.
			OnButtonSelected(m_DefaultSelectedButtonIndex);
		}

		private void	OnDisable()
		{
			for (int iter = 0; iter < m_Buttons.Length; ++iter)
			{
				// Clears every click listener on these buttons, including ones registered by other
				// scripts.
				m_Buttons[iter].onClick.RemoveAllListeners();
			}
		}
	}
}
