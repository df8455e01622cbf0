/*
 * Routes staff-screen requests. ParseRequest sorts each request into a RequestMatch, and
 * PrepareDispatch, Dispatch and Match all act on that sorting. A request on this flow's own URL
 * does one of three things: it shows the staff screen with its categories, opens staff details, or
 * speeds up a hire through the player's inventory; the hash and the posted staff instance decide
 * which. Requests on other URLs go to a subflow when one claims them. On every dispatch, up to
 * five parallel flows registered in Awake are also checked: the one that matched is dispatched and
 * the rest are dismissed.
 */
namespace LorriTra
{
	using System.Collections.Generic;
	using LorriTra.DataModel;
	using LorriTra.DataModelView;
	using LorriTra.UI;
	using UnityEngine;
	using UnityEngine.Serialization;

	public class StaffAppFlow : SimplePrefabAppFlow<bool, StaffAppFlowView>
	{
		/// <summary>
		/// Each of these references is optional, and one left empty is skipped wherever it is used.
		/// Any subset may be assigned in the inspector.
		/// </summary>
		[Header("Parallel flows")]
		[SerializeField] private StaffEndedContractAlertAppFlow m_StaffEndedContractAlertAppFlow;
		[SerializeField] private FTUEAddStaffAppFlow			m_FTUEAddStaffAppFlow;
		[SerializeField] private FTUECompleteHireStaffAppFlow	m_FTUECompleteHireStaffAppFlow;
		[SerializeField] FTUEGetTrainingAppFlow 				m_FTUEGetTrainingAppFlow;
		[SerializeField] NotificationAuthorizationPopupAppFlow  m_FTUENotificationAuthorizationPopupAppFlow;

		// ---------------- ACTIONS -------------------------
		[Header("Actions")]
		[Header("Staff Details")]
		[SerializeField]
		[FormerlySerializedAs("m_ActionStaffDetailsHash")]
		private string m_HashForStaffDetails = "#staffDetails";

		/// <summary>
		/// Key read from the incoming request. The staff instance found there is used only for its
		/// id, which is looked up again in the player's inventory.
		/// </summary>
		[SerializeField]
		[FormerlySerializedAs("m_ActionStaffDetailsPostKeyStaffInstance")]
		private string m_PostKeyStaffInstanceForStaffDetails = "staffInstance";
		
		[Space]
		[SerializeField]
		[FormerlySerializedAs("m_ActionStaffDetailsDispatchRoute")]
		private string m_DispatchRouteForStaffDetails = "/home/staff/details";

		/// <summary>
		/// Key under which the matched instance's underlying data model is posted on the details
		/// route. It is posted as null when the inventory lookup found nothing.
		/// </summary>
		[SerializeField]
		[FormerlySerializedAs("m_ActionStaffDetailsDispatchPostKeyStaffInstance")]
		private string m_PostKeyStaffInstanceForStaffDetailsDispatch = "staffInstance";

		/// <summary>
		/// An empty success or failure route turns off the forward for that outcome only. On
		/// success the game state is still saved even when nothing is forwarded.
		/// </summary>
		[Header("Speed Up Staff Hiring")]
		[SerializeField]
		private string m_HashForSpeedUpStaffHiringDetails = "#speedUpStaff";

		[SerializeField]
		private string m_PostKeyStaffInstanceForSpeedUpStaffHiring = "staffInstance";

		[Space]
		[SerializeField]
		private string m_DispatchRouteForSpeedUpStaffHiringSuccess = "/home/staff/details";

		[SerializeField]
		private string m_PostKeyStaffInstanceForSpeedUpStaffHiringSuccess = "staffInstance";

		[Space]
		[SerializeField]
		private string m_DispatchRouteForSpeedUpStaffHiringFailure = "/home/staff/details";
		/// <summary>
		/// The failure request carries both the staff instance and the CanSpeedUpHireStaffResult,
		/// so the receiving route can read the refusal reasons.
		/// </summary>
		[SerializeField]
		private string m_PostKeyStaffInstanceForSpeedUpStaffHiringFailure = "staffInstance";
		[SerializeField]
		private string m_PostKeyResultForSpeedUpStaffHiringFailure = "result";

		// ---------------- STAFF CATEGORIES ----------------
		
		[Header("Staff Screen")]
		[SerializeField] private StaffCategory[] m_StaffCategories = new StaffCategory[0];

		// --------------------- PRIVATE --------------------

		private List<AppFlow> m_ParallelAppFlows = new List<AppFlow>();


        /// <summary>
        /// Dismisses the base flow, then each assigned FTUE or alert flow listed below.
        /// </summary>
        internal override void Dismiss()
        {
            base.Dismiss();

            if (m_FTUEAddStaffAppFlow)
            {
                m_FTUEAddStaffAppFlow.Dismiss();
            }

			if (m_FTUEGetTrainingAppFlow)
			{
				m_FTUEGetTrainingAppFlow.Dismiss();
			}

			if (m_StaffEndedContractAlertAppFlow)
			{
				m_StaffEndedContractAlertAppFlow.Dismiss();
			}

            if (m_FTUECompleteHireStaffAppFlow)
            {
                m_FTUECompleteHireStaffAppFlow.Dismiss();
            }
        }

		/// <summary>
		/// Prepares without showing anything. Main only fills the view's categories, and a subflow
		/// forward passes the preparation on. Staff-detail and speed-up matches fall to the
		/// default, so their work happens only in Dispatch.
		/// </summary>
		internal override void PrepareDispatch(_Router.Request request)
		{
			RequestMatch match = ParseRequest(request);

			switch (match.type)
			{
				default:
				case RequestMatch.Type.None:
					break;

				case RequestMatch.Type.Main:
                    // The view is touched only when EnsureInstanceIsLive reports a live instance.
                    if (EnsureInstanceIsLive())
                    {
                        m_Instance.SetCategories(m_StaffCategories);
                    }
					break;

				case RequestMatch.Type.ForwardToSubflow:
					if (match.forwardSubFlow)
					{
						match.forwardSubFlow.PrepareDispatch(request);
					}
					break;
			}
		}

		internal override void Dispatch(_Router.Request request)
		{
			RequestMatch match = ParseRequest(request);

			// This runs before the switch, whatever the match type. The single matched parallel
			// flow is dispatched and every other registered one is dismissed. When none matched,
			// parallelAppFlow is null and all of them are dismissed.
			for (int i = 0; i < m_ParallelAppFlows.Count; i++)
			{
				if (m_ParallelAppFlows[i] == match.parallelAppFlow)
				{
					m_ParallelAppFlows[i].Dispatch(request);
				}
				else
				{
					m_ParallelAppFlows[i].Dismiss();
				}
			}

			switch (match.type)
			{
				default:
				case RequestMatch.Type.None:
					break;

				case RequestMatch.Type.Main:
					{
						PerformMain();

						// Subflows are dismissed after the main screen is shown, so a return to
						// the main URL closes any open subflow.
						DismissSubflows();
						break;
					}
				case RequestMatch.Type.ForwardToSubflow:
					{
						ForwardToSubflow(match.forwardSubFlow, request);
						break;
					}
				case RequestMatch.Type.ActionStaffDetails:
					{
						// The view-model instance is unwrapped to its data-model _source for the
						// post. The value is null when the inventory had no instance with that id.
						Router.DispatchTo(new _Router.Request(this.m_DispatchRouteForStaffDetails).SetPost<DataModel.StaffInstance>(this.m_PostKeyStaffInstanceForStaffDetailsDispatch, match.mStaffInstance != null ? match.mStaffInstance._source : null));
					}
					break;

				case RequestMatch.Type.ActionSpeedUpStaffHiring:
					{
						// The inventory performs the speed-up and reports the outcome. A reasons
						// value of None counts as success; any other value is a refusal and
						// nothing is saved.
						var hireStaffResult = match.mPlayerProfile.inventory.SpeedUpHireStaff(match.mStaffInstance);
						if (hireStaffResult.reasons == CanSpeedUpHireStaffResult.Reason.None)
						{
							Game.SaveGameState();

							if (string.IsNullOrEmpty(m_DispatchRouteForSpeedUpStaffHiringSuccess) == false)
							{
								Router.ForwardTo(new _Router.Request(m_DispatchRouteForSpeedUpStaffHiringSuccess).SetPost<DataModel.StaffInstance>(m_PostKeyStaffInstanceForSpeedUpStaffHiringSuccess, match.mStaffInstance != null ? match.mStaffInstance._source : null));
							}
						}
						else if (string.IsNullOrEmpty(m_DispatchRouteForSpeedUpStaffHiringFailure) == false)
						{
							Router.ForwardTo(new _Router.Request(m_DispatchRouteForSpeedUpStaffHiringFailure)
								.SetPost<DataModel.StaffInstance>(m_PostKeyStaffInstanceForSpeedUpStaffHiringFailure, match.mStaffInstance != null ? match.mStaffInstance._source : null)
								.SetPost<CanSpeedUpHireStaffResult>(m_PostKeyResultForSpeedUpStaffHiringFailure, hireStaffResult));
						}
					}
					break;
			}
		}

		/// <summary>
		/// A request that only a parallel flow claims still yields None here when its URL is
		/// foreign and no subflow takes it. Match then returns false for it.
		/// </summary>
		internal override bool Match(_Router.Request request)
		{
			return ParseRequest(request).type != RequestMatch.Type.None;
		}

		private void PerformMain()
		{
            if (EnsureInstanceIsLive())
            {
                m_Instance.Show();
                m_Instance.SetCategories(m_StaffCategories);
            }
		}

		/// <summary>
		/// Holds one classification of a request. Every constructor chains to this(), so fields it
		/// does not set stay null.
		/// </summary>
		private struct RequestMatch
		{
			internal enum Type
			{
				None = 0,
				Main,
				ForwardToSubflow,
				ActionStaffDetails,
				ActionSpeedUpStaffHiring,
			}

			internal readonly Type type;
			internal readonly AppFlow forwardSubFlow;
			internal readonly DataModelView.StaffInstance mStaffInstance;
			internal readonly AppFlow parallelAppFlow;
			internal readonly DataModelView.PlayerProfile mPlayerProfile;

			internal RequestMatch(Type type, AppFlow parallelAppFlow = null) : this()
			{
				this.type = type;
				this.parallelAppFlow = parallelAppFlow;
			}

			internal RequestMatch(AppFlow forwardSubFlow, AppFlow parallelAppFlow = null) : this()
			{
				this.type = Type.ForwardToSubflow;
				this.forwardSubFlow = forwardSubFlow;
				this.parallelAppFlow = parallelAppFlow;
			}

			internal RequestMatch(Type type, DataModelView.StaffInstance mStaffInstance, DataModelView.PlayerProfile mPlayerProfile, AppFlow parallelAppFlow = null) : this()
			{
				this.type = type;
				this.mStaffInstance = mStaffInstance;
				this.parallelAppFlow = parallelAppFlow;
				this.mPlayerProfile = mPlayerProfile;
			}
		}

		private RequestMatch ParseRequest(LorriTra._Router.Request request)
		{
			// Parallel flows are tried in a fixed order and the first match wins. For example, a
			// request matched by both the add-staff and the training FTUE flows is given to
			// add-staff only.
			AppFlow parallelFlow = null;
			if (m_FTUEAddStaffAppFlow && m_FTUEAddStaffAppFlow.Match(request))
            {
				parallelFlow = m_FTUEAddStaffAppFlow;
			}
			else if (m_FTUECompleteHireStaffAppFlow && m_FTUECompleteHireStaffAppFlow.Match(request))
            {
				parallelFlow = m_FTUECompleteHireStaffAppFlow;
			}
			else if (m_FTUEGetTrainingAppFlow && m_FTUEGetTrainingAppFlow.Match(request))
			{
				parallelFlow = m_FTUEGetTrainingAppFlow;
			}
			else if (m_StaffEndedContractAlertAppFlow && m_StaffEndedContractAlertAppFlow.Match(request))
			{
				parallelFlow = m_StaffEndedContractAlertAppFlow;
			}
			else if (m_FTUENotificationAuthorizationPopupAppFlow && m_FTUENotificationAuthorizationPopupAppFlow.Match(request))
			{
				parallelFlow = m_FTUENotificationAuthorizationPopupAppFlow;
			}

			// The profile is null when there is no game state.
			DataModelView.PlayerProfile mPlayerProfile = Game.gameState != null ? Game.gameState.players.firstPlayer : null;
			if (IsURLMatching(request.baseURL))
			{
				// The details hash is tested before the speed-up hash. A request on this URL with
				// any other hash, or without the posted instance, falls back to Main.
				if (request.hash == m_HashForStaffDetails && request.HasPostValue<DataModel.StaffInstance>(m_PostKeyStaffInstanceForStaffDetails))
				{
					var staffInstanced = request.GetPost<DataModel.StaffInstance>(m_PostKeyStaffInstanceForStaffDetails);
					var mStaffInstance = mPlayerProfile.inventory.GetStaffInstance(staffInstanced.staffInstanceId);
					return new RequestMatch(RequestMatch.Type.ActionStaffDetails, mStaffInstance, mPlayerProfile, parallelFlow);
				}
				else if (request.hash == m_HashForSpeedUpStaffHiringDetails && request.HasPostValue<DataModel.StaffInstance>(m_PostKeyStaffInstanceForSpeedUpStaffHiring))
				{
					var staffInstanced = request.GetPost<DataModel.StaffInstance>(m_PostKeyStaffInstanceForSpeedUpStaffHiring);
					var mStaffInstance = mPlayerProfile.inventory.GetStaffInstance(staffInstanced.staffInstanceId);
					return new RequestMatch(RequestMatch.Type.ActionSpeedUpStaffHiring, mStaffInstance, mPlayerProfile, parallelFlow);
				}
				return new RequestMatch(RequestMatch.Type.Main, parallelFlow);
			}
			else
			{
				AppFlow targetSubFlow = null;
				// For a foreign URL, the subflow lookup decides between a forward and None. The
				// parallel flow is kept in both results.
				if ((targetSubFlow = GetSubflowForRequest(request)))
				{
					return new RequestMatch(targetSubFlow, parallelFlow);
				}
				return new RequestMatch(RequestMatch.Type.None, parallelFlow);
			}
		}

		/// <summary>
		/// Registers the assigned parallel flows in the same order ParseRequest tries them.
		/// Dispatch loops over this list, so an unassigned flow is neither dispatched nor dismissed
		/// there.
		/// </summary>
		protected override void Awake()
        {
            base.Awake();

            if (m_FTUEAddStaffAppFlow)
			{
				m_ParallelAppFlows.Add(m_FTUEAddStaffAppFlow);
			}
            if (m_FTUECompleteHireStaffAppFlow)
            {
                m_ParallelAppFlows.Add(m_FTUECompleteHireStaffAppFlow);
            }
            if (m_FTUEGetTrainingAppFlow)
            {
                m_ParallelAppFlows.Add(m_FTUEGetTrainingAppFlow);
            }
            if (m_StaffEndedContractAlertAppFlow)
            {
                m_ParallelAppFlows.Add(m_StaffEndedContractAlertAppFlow);
            }
			if (m_FTUENotificationAuthorizationPopupAppFlow)
			{
				m_ParallelAppFlows.Add(m_FTUENotificationAuthorizationPopupAppFlow);
			}
		}
	}
}
