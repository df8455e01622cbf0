/*
 * Runs the tutorial step that prompts hiring a first staff member. A request matches when the
 * player owns no staff, StaffHiringNegociationStarted is unrecorded and the URL matches.
 * PrepareDispatch and Dispatch each re-check this. Dispatching shows the view and reports the step
 * once until Dismiss.
 */
using LorriTra;
using LorriTra._Router;
using LorriTra.DataModel;

namespace LorriTra
{
	public sealed class FTUEGetStaffAppFlow : SimplePrefabAppFlow<bool, FTUEGetStaffAppFlowView>
	{
		/// <summary>
		/// Reset in Dismiss, so each showing reports FtueShowStep once, while every dispatch
		/// refreshes the keep-alive step name.
		/// </summary>
		private bool m_DispatchedAnalytics;

		public FTUEGetStaffAppFlow()
		{
			
		}

		internal override void PrepareDispatch(Request request)
		{
			switch (ParseRequest(request).type)
			{
				case RequestMatch.Type.None:

					break;

				case RequestMatch.Type.Main:

					base.PrepareDispatch(request);

					break;
			}
		}

		internal override void Dispatch(Request request)
		{
			switch (ParseRequest(request).type)
			{
				case RequestMatch.Type.None:

					break;

				case RequestMatch.Type.Main:

					base.Dispatch(request);

					if(!m_DispatchedAnalytics)
					{
						AppAnalytics.FtueShowStep(AppAnalytics.StepName.ftueWMGetAStaffPopup);
						m_DispatchedAnalytics = true;
					}

					KeepAliveAnalytics.Instance.m_CurrentFtueStepName = AppAnalytics.StepName.ftueWMGetAStaffPopup;

					break;
			}
		}

		internal override bool Match(Request request)
		{
			return ParseRequest(request).type != RequestMatch.Type.None;
		}
		
		internal override void Dismiss()
		{
			base.Dismiss();

			m_DispatchedAnalytics = false;
		}

		private static bool ShouldPerformFTUE()
		{
			PlayerProfile player = null;
			if (Game.currentGameState != null && Game.currentGameState.playerProfileDB)
			{
				player = Game.currentGameState.playerProfileDB.player;
			}

			// A missing state, profile DB, player or inventory counts as no staff. For example, an
			// empty inventoryStaff with the flag unset returns true.
			bool hasStaff = player && player.inventory && (player.inventory.inventoryStaff.Count != 0);

			bool wasFtuePerformed = PlayerHelpers.WasFtuePerformed(AppStatistics.FTUE.FTUEType.StaffHiringNegociationStarted, true);

			return wasFtuePerformed == false && hasStaff == false;
		}

		private RequestMatch ParseRequest(Request request)
		{
			if (ShouldPerformFTUE() && IsURLMatching(request.baseURL))
			{
				return new RequestMatch(RequestMatch.Type.Main);
			}

			return new RequestMatch(RequestMatch.Type.None);
		}

		private struct RequestMatch
		{
			internal readonly Type type;

			public RequestMatch(Type type) : this()
			{
				this.type = type;
			}

			internal enum Type
			{
				None,
				Main,
			}
		}
	}
}
