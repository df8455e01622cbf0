/*
 * Fires the configured Animator trigger on click, and does nothing when no Animator is assigned.
 */
using UnityEngine;

public class ButtonPlayBehaviour : MonoBehaviour 
{
	[SerializeField] Animator m_Anim = null;
	[SerializeField] string m_AnimTrigger = "Clicked";

	public void OnClick()
	{
		if(m_Anim == null)
			return;

		m_Anim.SetTrigger(m_AnimTrigger);
	}
}
