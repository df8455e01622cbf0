/*
 * Checks the text of the InputField on the same object and reports the result through an event,
 * animators and sounds. Text is valid when its length lies within the minimum and maximum and, if
 * a pattern is set, the regex finds a match in it. OnEnable fetches the field, subscribes to its
 * changes and pushes the current text once through InputChanged, so the animators start in sync
 * without a sound. Each later edit runs OnInputChanged, which raises onValueChanged, sets the
 * animator flags and then plays the valid or invalid sound.
 */
namespace LorriTra
{
	using System;

	using UnityEngine;
	using UnityEngine.Events;

	using UnityEngine.UI;

	using System.Text.RegularExpressions;

	/// <summary>
	/// InputField Validator
	/// </summary>
	[RequireComponent(typeof(InputField))]
	public class InputFieldValidator : MonoBehaviour
	{
		// -----------------------------------
		// ... StringEvent

		/// <summary>
		/// StringEvent.
		/// </summary>
		[Serializable]
		public class StringEvent : UnityEvent<string>
		{
		}

		/// <summary>
		/// OnValueChanged.
		/// </summary>
		public StringEvent		onValueChanged = new StringEvent();

		// -----------------------------------
		// ... members
		[SerializeField]
		private InputField		m_InputField;

		[SerializeField]
		private int				m_MinimumLength;

		[SerializeField]
		private int				m_MaximumLength = 20;

		[SerializeField]
		private Animator		m_ValidInputAnimator;

		[SerializeField]
		private Animator		m_HelpMessageAnimator;

		[SerializeField]
		private string			m_ValidationRegexp = string.Empty;

		[SerializeField]
		private string			m_ValidInputAnimatorPropertyName = "IsValid";

		[SerializeField]
		private string			m_HelpMessageAnimatorPropertyName = "DisplayHelp";

		[SerializeField]
		private string			m_SoundInvalid;

		[SerializeField]
		private string			m_SoundValid;

		// ----------------------------------
		/// <summary>
		/// Set a new regex validation.
		/// </summary>
		/// <param name="newRegex">New regex.</param>
		public void		SetRegex(string newRegex)
		{
			// An empty argument falls back to a letters-only pattern, which also accepts empty
			// text. A null argument is stored as is, and isValid then skips the regex check.
			if (newRegex == string.Empty)
			{
				m_ValidationRegexp = @"^[a-zA-Z]*$";
			}
			else
			{
				m_ValidationRegexp = newRegex;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="LorriTra.InputFieldValidator"/> is valid.
		/// </summary>
		/// <value><c>true</c> if is valid; otherwise, <c>false</c>.</value>
		public bool		isValid
		{
			get
			{
				if (!m_InputField)
				{
					return (false);
				}

				// Both bounds are inclusive: with the default maximum of 20, a 20-character text
				// passes and a 21-character text fails.
				if (m_InputField.text.Length < m_MinimumLength ||
					m_InputField.text.Length > m_MaximumLength)
				{
					return (false);
				}

				bool	validRegexp = true;

				if (!string.IsNullOrEmpty(m_ValidationRegexp))
				{
					// Regex.Match searches the whole text, so an unanchored pattern passes when
					// any part of the text matches.
					Match	match = Regex.Match(m_InputField.text, m_ValidationRegexp);

					validRegexp = match.Success;
				}

				return (validRegexp);
			}
		}

		/// <summary>
		/// Value of the InputField.
		/// </summary>
		/// <value>The value.</value>
		public string	value
		{
			// Invalid text reads back as empty, so callers cannot tell invalid input from an empty
			// field.
			get { return (isValid ? m_InputField.text : string.Empty); }
			set
			{
				if (m_InputField)
				{
					m_InputField.text = value;
				}
			}
		}

		private void	OnInputChanged(string input)
		{
			InputChanged(input);

			if (isValid)
			{
				if (m_SoundValid != string.Empty)
				{
					Audio.Play(m_SoundValid);
				}
			}
			else if (m_SoundInvalid != string.Empty)
			{
				Audio.Play(m_SoundInvalid);
			}
		}

		private void	InputChanged(string input)
		{
			onValueChanged.Invoke(input);

			if (m_ValidInputAnimator)
			{
				m_ValidInputAnimator.SetBool(m_ValidInputAnimatorPropertyName, isValid);
			}

			if (m_HelpMessageAnimator)
			{
				// Help shows only for invalid, non-empty text, so a blank field with a nonzero
				// minimum length stays without the help message.
				bool	helpShouldBeDisplayed = !isValid && (!m_InputField || m_InputField.text.Length != 0);

				m_HelpMessageAnimator.SetBool(m_HelpMessageAnimatorPropertyName, helpShouldBeDisplayed);
			}
		}

		private void	OnEnable()
		{
			// The component is fetched again here, replacing any serialized reference.
			m_InputField = GetComponent<InputField>();

			m_InputField.onValueChanged.AddListener(OnInputChanged);

			InputChanged(m_InputField.text);
		}

		private void	OnDisable()
		{
			m_InputField.onValueChanged.RemoveListener(OnInputChanged);
		}
	}
}
