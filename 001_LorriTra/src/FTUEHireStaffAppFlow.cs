/*
 * Runs the tutorial step for hiring a first staff member inside the staff add popup. A request
 * matches while StaffHiringNegociationStarted is unrecorded and the URL matches. On dispatch it
 * tops up soft currency when the balance is short, subscribes once to the staff-hired event, shows
 * the view and reports the step. Dismiss unsubscribes and resets the analytics flag. A hire
 * records the step, which stops later matches.
 */
using LorriTra;
using LorriTra._Router;
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	public class FTUEHireStaffAppFlow : SimplePrefabAppFlow<bool, FTUEHireStaffAppFlowView>
	{
		/// <summary>
		/// Keeps AddListener from running twice across repeated dispatches. Dismiss removes the
		/// listener only when one was added.
		/// </summary>
		private bool m_EventListened;
		private bool m_DispatchedAnalytics;

		internal override void PrepareDispatch(Request request)
		{
			if (Match(request))
			{
				base.PrepareDispatch(request);
			}
		}

		internal override void Dispatch(Request request)
		{
			switch (ParseRequest(request).type)
			{
				case RequestMatch.Type.None:

					break;

				case RequestMatch.Type.Main:

					// restore player softCurrency

					var gameObject = GameObject.FindWithTag("StaffAddPopupAppFlowView");
					if (gameObject != null)
					{
						var staffAddPopupAppFlowView = gameObject.GetComponent<StaffAddPopupAppFlowView>();
						PlayerProfile player = Game.currentGameState && Game.currentGameState.playerProfileDB ? Game.currentGameState.playerProfileDB.player : null;

						if (staffAddPopupAppFlowView && player && player.currency)
						{
							StaffClass c  = staffAddPopupAppFlowView.displayedClass;

							if (c != null)
							{
								// restore current balance to old amount
								if (player.currency.softCurrency < c.softCurrencyCost)
								{
									player.currency.softCurrency += c.softCurrencyCost;
								}
							}
						}
					}


					if (!m_EventListened)
					{
						GlobalEvents.AddListener<StaffClass>(GlobalEventsIds.GEVENT_STAFF_HIRED, OnStaffHired);
						m_EventListened = true;
					}

					base.Dispatch(request);
					
					if(!m_DispatchedAnalytics)
					{
						AppAnalytics.FtueShowStep(AppAnalytics.StepName.ftueStaffCoachDetailsPopup);
						m_DispatchedAnalytics = true;
					}
					
					KeepAliveAnalytics.Instance.m_CurrentFtueStepName = AppAnalytics.StepName.ftueStaffCoachDetailsPopup;

					break;
			}
		}



		internal override void Dismiss()
		{
			base.Dismiss();

			if (m_EventListened)
			{
				GlobalEvents.RemoveListener<StaffClass>(GlobalEventsIds.GEVENT_STAFF_HIRED, OnStaffHired);
				m_EventListened = false;
			}

			m_DispatchedAnalytics = false;
		}

		internal override bool Match(Request request)
		{
			return ParseRequest(request).type != RequestMatch.Type.None;
		}
		
		private static bool ShouldPerformFTUE()
		{
			bool wasFtuePerformed = PlayerHelpers.WasFtuePerformed(AppStatistics.FTUE.FTUEType.StaffHiringNegociationStarted, true);

			return wasFtuePerformed == false;
		}

		private RequestMatch ParseRequest(Request request)
		{
			if (ShouldPerformFTUE() && IsURLMatching(request.baseURL))
			{
				return new RequestMatch(RequestMatch.Type.Main);
			}

			return new RequestMatch(RequestMatch.Type.None);
		}

		
		private void OnStaffHired(StaffClass arg0)
		{
			// Sets the flag that ShouldPerformFTUE here and in FTUEGetStaffAppFlow passes to
			// WasFtuePerformed. The write is skipped if the state, statistics or ftue record is
			// missing.
			if (Game.currentGameState && Game.currentGameState.appStatistics && Game.currentGameState.appStatistics.ftue)
			{
				Game.currentGameState.appStatistics.ftue.performedActions |= AppStatistics.FTUE.FTUEType.StaffHiringNegociationStarted;
			}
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
