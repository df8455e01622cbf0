/*
 * Drives a hint animation through a LateUpdateAnimatorTrigger, which is fetched from this object
 * when it is not assigned. OnShowHint fires the show trigger. The start of the first touch fires
 * the hide trigger, but only while the Animator's base layer is in the HintIdle state.
 */
using UnityEngine;

namespace LorriTra{
	public class HintTriggerer : MonoBehaviour {
		[SerializeField]
		LateUpdateAnimatorTrigger m_LateUpdateAnimatorTrigger;
		[SerializeField]
		string m_ShowHintTrigger = "ShowHint";
		[SerializeField]
		string m_HideHintTrigger = "HideHint";
		
		int m_HintIdleAnimationHash = Animator.StringToHash("HintController@HintIdle");

		LateUpdateAnimatorTrigger animator {
			get{
				if(m_LateUpdateAnimatorTrigger == null)
				{
					m_LateUpdateAnimatorTrigger = GetComponent<LateUpdateAnimatorTrigger>();
				}
				return m_LateUpdateAnimatorTrigger;
			}
		}
		
		void Update()
		{
			if(Input.touchCount > 0)
			{
				if(Input.GetTouch(0).phase == TouchPhase.Began)
				{
					OnHideHint();
				}
			}
		}
		
		public void OnShowHint(){
			if(animator != null){
				animator.SetTrigger(m_ShowHintTrigger);
			}
		}
		
		public void OnHideHint(){
			Animator newAnimator = GetComponent<Animator>();
			if(newAnimator == null) return;
			// Taps during any other state, such as the show transition, do nothing.
			if(newAnimator.GetCurrentAnimatorStateInfo(0).shortNameHash == m_HintIdleAnimationHash && animator != null){
				animator.SetTrigger(m_HideHintTrigger);
			}
		}
	}
}
