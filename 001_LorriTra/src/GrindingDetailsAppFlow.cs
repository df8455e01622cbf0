/*
 * Dispatches the grinding details screen, optionally showing it with the ShowInstantly animator
 * trigger in place of its usual show trigger. It then initializes the view and sends a screen
 * analytics event.
 */
using UnityEngine;
using LorriTra._Router;

namespace LorriTra
{
	/// <summary>
	/// Represents the GrindingDetails Feature Module, app flow, matching the host base url/questwizard/#GrindingDetails.
	/// </summary>
	public class GrindingDetailsAppFlow : LorriTra.SimplePrefabAppFlow<bool, LorriTra.GrindingDetailsAppFlowView>
	{
        public const string SHOW_INSTANT_POST_KEY = "ShowInstantlyPostKey";

        const string SHOW_INSTANT_TRIGGER = "ShowInstantly";

        #region App Flow Implementation

        /// <summary>
        /// The implementation of the chained transition.
        /// </summary>
        /// <param name="request">Input request.</param>
        internal override void Dispatch(_Router.Request request)
        {
            Debug.Log("Dispatch grinding " + UnityEngine.Time.frameCount);

            var showInstantly = false;
            string showInstantlyTriggerBackup = string.Empty;
            // The post value is read only when it is present as a bool; without it, showInstantly
            // stays false.
            if (request.HasPostValue<bool>(SHOW_INSTANT_POST_KEY))
            {
                showInstantly = request.GetPost<bool>(SHOW_INSTANT_POST_KEY);
            }

            if (showInstantly)
            {
                // The usual show trigger is saved before the swap so that it can be put back after
                // base.Dispatch runs.
                showInstantlyTriggerBackup = m_Instance.GetAnimatorTriggerPropertyShow();
                m_Instance.SetAnimatorTriggerPropertyShow(SHOW_INSTANT_TRIGGER);
            }


            base.Dispatch(request);

            m_Instance.owner = this;
            m_Instance.Initialize();

            if (showInstantly)
            {
                // Restoring it here limits the instant trigger to this dispatch; later dispatches
                // without the key use the saved trigger.
                m_Instance.SetAnimatorTriggerPropertyShow(showInstantlyTriggerBackup);
            }


            AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.GrindingDetails);

        }
        #endregion
    }
}
