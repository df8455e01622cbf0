using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	/// <summary>
	/// A match comment popping up with its icon and localized text.
	/// </summary>
	public class CommentFX : MonoBehaviour
	{
		[SerializeField]
		private Image m_Icon = null;
		[SerializeField]
		private Text m_Text = null;
		[SerializeField]
		private Animator m_Animator = null;
		[SerializeField]
		private string m_AnimatorTriggerProperty_Show = "Show";

		public void Show(string iconId, string commentId)
		{
			if (m_Icon != null)
			{
				m_Icon.sprite = Sprites.GetSprite(iconId);
			}
			if (m_Text != null)
			{
				m_Text.text = I18N.GetFormat(commentId);
			}
			// SetTrigger is skipped on a missing or inactive animator. The icon and text still
			// update, just without the show animation.
			if (m_Animator && m_Animator.isActiveAndEnabled)
			{
				m_Animator.SetTrigger(m_AnimatorTriggerProperty_Show);
			}
		}
	}
}
