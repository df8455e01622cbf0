/*
 * Turns player customization requests into animator triggers for the arrows, colors, confirmation
 * menu and save states. It passes animation-end events back to PlayerCustomizationManager and
 * saves the game state without feedback.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;
using LorriTra.DataModel;
using LorriTra.DataModelView;


namespace LorriTra {
    public class PlayerPortraitAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView {
        
       

		[SerializeField]
		private PlayerCustomizationManager m_playerCustomizationManager;

        #region ISimplePrefabAppFlowView implementation

        /// <summary>
        /// Called by PlayerPortraitAppFlow.Dispatch after the owner is set, and passes setup on to
        /// the customization manager.
        /// </summary>
        internal void Initialize() {
            m_playerCustomizationManager.Initialize();
        }

		public void AnimationShowArrows() {
			// Both arrow triggers are cleared before one is set, so an opposite request still
			// pending cannot also fire and only the latest one takes effect.
			animator.ResetTrigger("ShowArrows");
			animator.ResetTrigger("HideArrows");
			animator.SetTrigger("ShowArrows");
		}

		public void AnimationHideArrows() {
			animator.ResetTrigger("ShowArrows");
			animator.ResetTrigger("HideArrows");
			animator.SetTrigger("HideArrows");
		}

		public void AnimationColorsHide() {
			animator.SetTrigger("ChangeColors");
		}

		public void AnimationColorsAppears() {
			animator.SetTrigger("ShowColors");
		}

		/// <summary>
		/// Meant to be called at the end of the color-hide animation, so the manager can change
		/// colors while they are hidden.
		/// </summary>
		public virtual void OnAnimationColorHiddenEnd() {
			m_playerCustomizationManager.OnAnimationColorsHiddenEnded();
		}

		public void Save() {
            Game.SaveGameStateNoFeedback();
		}

		/// <summary>
		/// Passes the end of the confirmation-hide animation on to the customization manager.
		/// </summary>
		public virtual void OnAnimationEndedHideConfirmationMenu()
        {
            m_playerCustomizationManager.OnAnimationEndedHideConfirmationMenu();
        }

		public void LaunchAnimationConfirmationHide() {
			animator.SetTrigger("HideConfirmation");
		}

		public void LaunchAnimationConfirmationShow() {
			animator.SetTrigger("ShowConfirmation");
		}

		public void LaunchAnimationSaved() {
			animator.SetTrigger("ShowSaved");
		}
		public void LaunchAnimationSaveReady() {
			animator.SetTrigger("SaveReady");			
		}

		public void LaunchAnimationSaveNotAvailable() {
			animator.SetTrigger("SaveNotAvailable");
		}

        #endregion

    }
}
