/*
 * Runs the tutorial popup step reported as the training-complete popup. PrepareDispatch and
 * Dispatch each re-run ParseRequest, so a request that stops matching between the two calls is
 * ignored. Dispatching shows the view and reports the step. It also records both TrainingCompleted
 * and StaffAndTrainingCompletedPopupRead as performed.
 */
using LorriTra;
using LorriTra._Router;
using LorriTra.DataModel;

namespace LorriTra
{
	/// <summary>
	/// Flow that shows the first-match tutorial step when its URL matches and the StaffAndTrainingCompletedPopupRead step
	/// has not been performed.
	/// </summary>
	public sealed class FTUEGetFirstMatchAppFlow : SimplePrefabAppFlow<bool, FTUEGetFirstMatchAppFlowView>
	{
		/// <summary>
		/// Reset in Dismiss, so FtueShowStep fires once per showing. Repeated dispatches still
		/// refresh the keep-alive step name.
		/// </summary>
		private bool m_DispatchedAnalytics;

		public FTUEGetFirstMatchAppFlow()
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

					// dispatch analytics
					if(!m_DispatchedAnalytics)
					{
						AppAnalytics.FtueShowStep(AppAnalytics.StepName.ftueTrainingTrainingCompletePopup);
						m_DispatchedAnalytics = true;
					}

					KeepAliveAnalytics.Instance.m_CurrentFtueStepName = AppAnalytics.StepName.ftueTrainingTrainingCompletePopup;

					// set ftue as completed
					if (Game.currentGameState != null && Game.currentGameState.appStatistics != null && Game.currentGameState.appStatistics.ftue != null)
					{
						// StaffAndTrainingCompletedPopupRead is the same flag ShouldPerformFTUE
						// passes to WasFtuePerformed. The write is skipped with no error if the
						// state, statistics or ftue record is null.
						Game.currentGameState.appStatistics.ftue.performedActions |= AppStatistics.FTUE.FTUEType.TrainingCompleted | AppStatistics.FTUE.FTUEType.StaffAndTrainingCompletedPopupRead;
					}
		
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
			bool wasFtuePerformed = PlayerHelpers.WasFtuePerformed(AppStatistics.FTUE.FTUEType.StaffAndTrainingCompletedPopupRead, true);
			
			return !wasFtuePerformed;
		}

		private RequestMatch ParseRequest(Request request)
		{
			if (IsURLMatching(request.baseURL) && ShouldPerformFTUE())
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
