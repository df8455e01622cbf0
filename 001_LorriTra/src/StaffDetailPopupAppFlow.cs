/*
 * Drives the staff detail popup. ParseRequest turns each request into a RequestMatch, which
 * PrepareDispatch and Dispatch then act on. On its own URL the #up hash always routes back.
 * Otherwise the staff instance comes from the request's post value, or else from the last instance
 * shown, and each action hash becomes a forward to a configured route. With no action hash, only
 * an instance still being hired opens the popup itself. Speed-up is applied directly to the
 * player's inventory, then forwarded to a success or failure route; foreign URLs go to a claiming
 * subflow.
 */
namespace LorriTra
{
	using DataModel;
	using DataModelView;
	using UnityEngine;

	public class StaffDetailPopupAppFlow : SimplePrefabAppFlow<bool, StaffDetailPopupAppFlowView>
	{
		private struct RequestMatch
		{
			internal enum Type
			{
				None = 0,
				Main,
				DispatchRoute,
				ForwardToSubflow,
				ForwardToRequest,
				SpeedUpStaff,
			}

			internal readonly Type type;
			internal readonly DataModelView.StaffInstance mStaffInstance;
			internal readonly DataModelView.StaffClass mStaffClass;
			internal readonly AppFlow forwardTo;
			internal readonly string dispatchRoute;
			internal readonly _Router.Request forwardRequest;
			internal readonly string staffInstancePostKey;
            internal readonly DataModelView.PlayerProfile mPlayerProfile;

			internal RequestMatch(Type type) : this()
			{
				this.type = type;
			}

			internal RequestMatch(AppFlow forwardTo) : this()
			{
				this.type = Type.ForwardToSubflow;
				this.forwardTo = forwardTo;
			}

			internal RequestMatch(Type type, DataModelView.StaffInstance staffInstance, DataModelView.StaffClass staffClass, DataModelView.PlayerProfile playerProfile) : this()
			{
				this.type = type;
				this.mStaffInstance = staffInstance;
				this.mStaffClass = staffClass;
                this.mPlayerProfile = playerProfile;
			}

			internal RequestMatch(_Router.Request forwardRequest) : this()
			{
				this.type = Type.ForwardToRequest;
				this.forwardRequest = forwardRequest;
			}

            internal RequestMatch(Type type, string dispatchRoute, string staffInstancePostKey, DataModelView.StaffInstance staffInstance) : this()
            {
                this.type = type;
                this.dispatchRoute = dispatchRoute;
				this.mStaffInstance = staffInstance;
				this.staffInstancePostKey = staffInstancePostKey;
            }
		}

        /// <summary>
        /// Set only when Main is dispatched. ParseRequest uses it as the fallback instance when a
        /// request posts none, so action hashes sent from the open popup need no posted instance.
        /// </summary>
        private DataModel.StaffInstance m_CurrentStaffInstance;
		// --------------- INSPECTOR LINKED ---------------

		
        [Header("Requests")]
		[SerializeField] private string m_PostKeyStaffInstanceForMainRequest = "staffInstance";
		
        // ---------------- ACTIONS -------------------------
        [Header("Actions")]
        // Up

        [Header("Up")]
		[SerializeField] private string m_HashUpAction = "#up";
		/// <summary>
		/// The #up match carries no post key, so this route is forwarded with no staff instance
		/// attached.
		/// </summary>
		[SerializeField] private string m_DispatchRouteForUpAction = "/home/staff";

		[Header("Speed up Hiring")]
		[SerializeField] private string m_HashForSpeedUpAction = "#speedup";
		[SerializeField] private string m_DispatchRouteForSpeedUpAction = "/home/staff";
        /// <summary>
        /// Key under which the looked-up instance's data model is posted on the speed-up route.
        /// </summary>
        [SerializeField] private string m_PostKeyStaffInstanceForSpeedUpContract = "staffInstance";

        [Header("Immediate Speed Up Hiring")]
		[SerializeField] private string m_HashSpeedUpImmediateAction = "#speedupImmediate";
		
		/// <summary>
		/// Used as a string.Format pattern with the staff instance id as argument 0. For example, a
		/// pattern ending in "/{0}" with id 12 ends in "/12", and an empty pattern gives an empty
		/// route.
		/// </summary>
		[SerializeField] protected string m_DispatchRouteForSuccessOfImmediateSpeedUpAcceptAction = string.Empty;
		[SerializeField] private string m_PostKeyInstanceForSuccessOfImmediateSpeedUpAcceptAction = "Instance";
		/// <summary>
		/// The profile is posted as the view-model PlayerProfile, while the staff instance is
		/// posted as its data model.
		/// </summary>
		[SerializeField] private string m_PostKeyPlayerProfileForSuccessOfImmediateSpeedUpAcceptAction = "playerProfile";

		[Space] [SerializeField] protected string m_DispatchRouteForFailureOfImmediateSpeedUpAcceptAction = string.Empty;
        [SerializeField] private string m_PostKeyResultForFailureOfImmediateSpeedUpAcceptAction = "result";


		/// <summary>
		/// The extend and terminate actions each forward to their route, with the instance posted
		/// under their own key.
		/// </summary>
		[Header("Extend Contract")]
        [SerializeField] private string m_HashForExtendContractAction = "#extendContract";
        [SerializeField] private string m_DispatchRouteForExtendContract = "/home/staff";
        [SerializeField] private string m_PostKeyStaffInstanceForExtendContract = "staffInstance";

		[Header("Terminate Contract")]
		[SerializeField] private string m_HashForTerminateContractAction = "#terminateContract";
		[SerializeField] private string m_DispatchRouteForTerminateContract = "/home/staff";
		[SerializeField] private string m_PostKeyStaffInstanceForTerminateContract = "staffInstance";

		/// <summary>
		/// For Main this only loads the popup's data. Only Dispatch records m_CurrentStaffInstance
		/// and shows the popup.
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
					if (EnsureInstanceIsLive())
                    {
                        m_Instance.SetData(match.mStaffInstance._source, match.mStaffClass._source, match.mPlayerProfile._source);
                    }
					break;

				case RequestMatch.Type.ForwardToSubflow:
					match.forwardTo.PrepareDispatch(request);
					break;
			}
		}

		internal override void Dispatch(_Router.Request request)
		{
			RequestMatch match = ParseRequest(request);

			switch (match.type)
			{
				default:
				case RequestMatch.Type.None:
					break;

				case RequestMatch.Type.Main:
					if (EnsureInstanceIsLive())
                    {
                        // Recorded before showing, so later action hashes on the same popup
                        // resolve to this instance.
                        m_CurrentStaffInstance = match.mStaffInstance._source;

                        m_Instance.SetData(match.mStaffInstance._source, match.mStaffClass._source, match.mPlayerProfile._source);
						m_Instance.Show();
					}

					// Any open subflow is closed once the popup itself is shown.
					DismissSubflows();
					break;

				case RequestMatch.Type.ForwardToSubflow:
					ForwardToSubflow(match.forwardTo, request);
					break;

				case RequestMatch.Type.ForwardToRequest:
					Router.ForwardTo(match.forwardRequest);
					break;

				case RequestMatch.Type.DispatchRoute:
					{
                        var request2 = new _Router.Request(match.dispatchRoute);
                        // For #up both the post key and the instance are null, so this check is
                        // what stops that route from posting anything.
                        if (!string.IsNullOrEmpty(match.staffInstancePostKey))
                        {
                            request2.SetPost<DataModel.StaffInstance>(match.staffInstancePostKey, match.mStaffInstance._source);
                        }

						Router.ForwardTo(request2);
					}
					break;
				case RequestMatch.Type.SpeedUpStaff:
					{
						// A reasons value of None from the inventory counts as success. Any other
						// value takes the failure route, which also carries the result.
						var hireStaffResult = match.mPlayerProfile.inventory.SpeedUpHireStaff(match.mStaffInstance);
						string dispatchRouteBuilt = string.Empty;
						if (hireStaffResult.reasons == CanSpeedUpHireStaffResult.Reason.None)
						{
                            // The id is read from the view model only when the instance is present;
                            // a null instance formats as empty.
                            dispatchRouteBuilt = string.Format(m_DispatchRouteForSuccessOfImmediateSpeedUpAcceptAction, match.mStaffInstance != null ? (object)match.mStaffInstance.staffInstanceId : null);
							Router.ForwardTo(new _Router.Request(dispatchRouteBuilt)
								.SetPost<DataModel.StaffInstance>(m_PostKeyInstanceForSuccessOfImmediateSpeedUpAcceptAction, match.mStaffInstance != null ? match.mStaffInstance._source : null)
								.SetPost<DataModelView.PlayerProfile>(m_PostKeyPlayerProfileForSuccessOfImmediateSpeedUpAcceptAction, match.mPlayerProfile));
						}
						else
						{
                            dispatchRouteBuilt = string.Format(m_DispatchRouteForFailureOfImmediateSpeedUpAcceptAction, match.mStaffInstance != null ? (object)match.mStaffInstance.staffInstanceId : null);
							Router.ForwardTo(new _Router.Request(dispatchRouteBuilt)
								.SetPost<CanSpeedUpHireStaffResult>(m_PostKeyResultForFailureOfImmediateSpeedUpAcceptAction, hireStaffResult)
								.SetPost<DataModel.StaffInstance>(m_PostKeyInstanceForSuccessOfImmediateSpeedUpAcceptAction, match.mStaffInstance != null ? match.mStaffInstance._source : null)
								.SetPost<DataModelView.PlayerProfile>(m_PostKeyPlayerProfileForSuccessOfImmediateSpeedUpAcceptAction, match.mPlayerProfile));
						}
					}
					break;
			}
		}

		internal override bool Match(_Router.Request request)
		{
			return ParseRequest(request).type != RequestMatch.Type.None;
		}

		private RequestMatch ParseRequest(LorriTra._Router.Request request)
		{
			// #up is checked first, so it routes back even without game state or any staff
			// instance.
			if (IsURLMatching(request.baseURL) && request.hash == this.m_HashUpAction)
			{
				return new RequestMatch(RequestMatch.Type.DispatchRoute, this.m_DispatchRouteForUpAction, null, null);
			}

			var mPlayerProfile = Game.gameState != null ? Game.gameState.players.firstPlayer : null;
			DataModel.StaffInstance mStaffInstance = null;
			DataModelView.StaffClass mStaffClass = null;
			// Staff matching needs both a player profile and this flow's URL. Without either, the
			// request drops to subflow matching.
			if(mPlayerProfile != null && IsURLMatching(request.baseURL))
            {
                // The posted instance wins. When the key is absent or its value fails the truth
                // test, the assignment from m_CurrentStaffInstance supplies the fallback; if that
                // is empty too, the block is skipped.
                if ((request.HasPostValue<DataModel.StaffInstance>(m_PostKeyStaffInstanceForMainRequest) && (mStaffInstance = request.GetPost<DataModel.StaffInstance>(m_PostKeyStaffInstanceForMainRequest)))
					|| (mStaffInstance = m_CurrentStaffInstance))
				{
					// A class id that finds no class skips every action and the status check, and
					// the request drops to subflow matching.
					if ((mStaffClass = DataModelView.StaffClass.GetById(mStaffInstance.staffClassId)) != null)
					{
						// The action routes post this inventory-looked-up view model, not the
						// posted data model directly.
						var instance = mPlayerProfile.inventory.GetStaffInstance(mStaffInstance.staffInstanceId);
						// Action hashes are checked before status, so they apply whatever the
						// staff member's status.
						if (request.hash == this.m_HashForExtendContractAction)
						{
							return new RequestMatch(RequestMatch.Type.DispatchRoute, this.m_DispatchRouteForExtendContract, m_PostKeyStaffInstanceForExtendContract, instance);
						}
						else if (request.hash == this.m_HashSpeedUpImmediateAction)
						{
							return new RequestMatch(RequestMatch.Type.SpeedUpStaff, instance, mStaffClass, mPlayerProfile);
						}
						else if (request.hash == this.m_HashForSpeedUpAction)
						{
							return new RequestMatch(RequestMatch.Type.DispatchRoute, this.m_DispatchRouteForSpeedUpAction, m_PostKeyStaffInstanceForSpeedUpContract, instance);
						}
						else if (request.hash == this.m_HashForTerminateContractAction)
						{
							return new RequestMatch(RequestMatch.Type.DispatchRoute, this.m_DispatchRouteForTerminateContract, m_PostKeyStaffInstanceForTerminateContract, instance);
						}

						// Every status other than HiringInProcess is None and not claimed by
						// this popup, and subflows are not tried either.
						switch (mStaffInstance.status)
						{
							case DataModel.StaffInstance.Status.Hired:
							case DataModel.StaffInstance.Status.OffDuty:
							default:
								return new RequestMatch(RequestMatch.Type.None);
							//showing the following cases as speed up hiring
							//for FTUE, it has elapsed, but we are waiting staff.
							case DataModel.StaffInstance.Status.HiringInProcess:
								return new RequestMatch(RequestMatch.Type.Main, instance, mStaffClass, mPlayerProfile);
						}
					}
				}
            }

            // Reached for foreign URLs and for own-URL requests that found no profile, instance or
            // class.
            AppFlow targetSubFlow = null;
			if ((targetSubFlow = GetSubflowForRequest(request)))
			{
				return new RequestMatch(targetSubFlow);
			}

			return new RequestMatch(RequestMatch.Type.None);
		}
	}
}
