/*
 * Runs the tutorial step reported as the coach-hired popup. A request matches when the player owns
 * no training, TrainingStarted is unrecorded and the URL matches. PrepareDispatch and Dispatch
 * each re-check this. Dispatching shows the view and reports the step once until Dismiss resets
 * the flag.
 */
using System;
using LorriTra;
using LorriTra._Router;
using LorriTra.DataModel;

namespace LorriTra
{
	public sealed class FTUEGetTrainingAppFlow : SimplePrefabAppFlow<bool, FTUEGetTrainingAppFlowView>
	{
		private bool m_DispatchedAnalytics;

		public FTUEGetTrainingAppFlow()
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

					// Guarded so the step is reported once per showing. The keep-alive step name
					// below is set on every dispatch.
					if(!m_DispatchedAnalytics)
					{
						AppAnalytics.FtueShowStep(AppAnalytics.StepName.ftueStaffCoachHiredPopup);
						m_DispatchedAnalytics = true;
					}

					KeepAliveAnalytics.Instance.m_CurrentFtueStepName = AppAnalytics.StepName.ftueStaffCoachHiredPopup;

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
			if (Game.currentGameState.playerProfileDB)
			{
				player = Game.currentGameState.playerProfileDB.player;
			}

			// An absent profile DB, player or inventory counts as no training. With
			// TrainingStarted unrecorded, this makes the step match, for example for a profile
			// with zero trainings.
			bool hasTraining = player && player.inventory && player.inventory.inventoryTrainings.Count != 0;

			bool wasFtuePerformed = PlayerHelpers.WasFtuePerformed(AppStatistics.FTUE.FTUEType.TrainingStarted, true);

			return wasFtuePerformed == false && hasTraining == false;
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
