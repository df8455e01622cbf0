/*
 * Gates a tutorial popup flow on a single parse: ParseRequest turns each request into Main or
 * None, and Match, PrepareDispatch and Dispatch all use it, so requests are ignored once the
 * staff-hiring tutorial step is done or when the URL does not match. The popup's analytics step is
 * sent at most once between Dismiss calls.
 */
namespace LorriTra
{
    using static LorriTra.DataModel.AppStatistics;
    using LorriTra._Router;

    using UnityEngine;

    /// <summary>
    /// Shows the hire-a-coach tutorial popup until the StaffHiringNegociationStarted tutorial step has been performed.
    /// </summary>
    public class FTUEAddStaffAppFlow : SimplePrefabAppFlow<bool, FTUEAddStaffAppFlowView>
    {
        /// <summary>
        /// Set after the first Main dispatch and cleared in Dismiss, so repeated dispatches of the
        /// same showing send one analytics event.
        /// </summary>
        bool m_DispatchedAnalytics;

        /// <summary>
        /// Only matching requests reach the base preparation.
        /// </summary>
        internal override void PrepareDispatch(Request request)
        {
            if (this.Match(request))
                base.PrepareDispatch(request);
        }

        internal override void Dispatch(Request request)
        {
            var match = this.ParseRequest(request);
            switch (match.type)
            {
                case RequestMatch.Type.None:
                    break;
                case RequestMatch.Type.Main:
                    if (!m_DispatchedAnalytics)
                    {
                        AppAnalytics.FtueShowStep(AppAnalytics.StepName.ftueStaffHireACoachPopup);
                        m_DispatchedAnalytics = true;
                    }
                    // Unlike the one-time event, the keep-alive step name is set on every Main
                    // dispatch.
                    KeepAliveAnalytics.Instance.m_CurrentFtueStepName = AppAnalytics.StepName.ftueStaffHireACoachPopup;
                    base.Dispatch(request);
                    break;
            }
        }

        internal override bool Match(Request request)
        {
            return !(ParseRequest(request).type == RequestMatch.Type.None);
        }

        internal override void Dismiss()
        {
            base.Dismiss();
            m_DispatchedAnalytics = false;
        }

		private static bool ShouldPerformFTUE()
		{
			return !PlayerHelpers.WasFtuePerformed(FTUE.FTUEType.StaffHiringNegociationStarted, true);
		}

        /// <summary>
        /// Both conditions are needed: the tutorial step not yet performed and this flow's URL
        /// matching the request's base URL.
        /// </summary>
        RequestMatch ParseRequest(Request request)
        {
			if (ShouldPerformFTUE() && this.IsURLMatching(request.baseURL))
				return new RequestMatch(RequestMatch.Type.Main);

            return new RequestMatch(RequestMatch.Type.None);
        }

        struct RequestMatch
        {
            internal enum Type
            {
                None,
                Main
            }

            internal readonly Type type;

            public RequestMatch(Type type)
            {
                this.type = type;
            }
        }
    }
}
