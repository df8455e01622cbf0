/*
 * Routes a request to the matching subflow, loading the match scene first when needed.
 * ParseRequest sorts each request into no match, direct forward or load-then-forward, and
 * PrepareDispatch, Dispatch and Match all act on that result. In the load path the request is
 * forwarded only after the loading flow's onExit event and two more frames, with the disabled
 * camera switched off. Dismiss unloads the loading flow and re-enables that camera.
 */
using UnityEngine;
using System;
using LorriTra._Router;

namespace LorriTra
{
	public class MatchTestFlow : AppFlow
	{
		[Header("Subflows")]
		[SerializeField] LoadingFlow m_MatchLoadingFlow;
		[Header("Camera")]
		[SerializeField] Camera m_DisabledCamera;

		[System.Serializable]
		struct CategoryClipIdKeyValue
		{
			public string categoryId;
			public string clipId;
		}

		struct RequestMatch
		{
			internal enum Type { None, ForwardTo, LoadThenForwardTo }

			internal readonly Type   type;
			internal readonly AppFlow forwardTo;

			/// <summary>
			/// Chaining to this() zeroes forwardTo, so a request with no target carries null.
			/// </summary>
			internal RequestMatch(Type type) : this()
			{
				this.type = type;
			}

			internal RequestMatch(Type type, AppFlow forwardTo)
			{
				this.type 	    = type;
				this.forwardTo 	= forwardTo;
			}
		}

		internal override void PrepareDispatch(Request request)
		{
			var _RequestMatch = ParseRequest(request);
			Audio.StopFadingAllMusic();
			switch (_RequestMatch.type)
			{
			default:
			case RequestMatch.Type.None:								break;
			// For the load path only the loading flow is prepared; the target subflow is
			// dispatched later without being prepared here.
			case RequestMatch.Type.ForwardTo: 	_RequestMatch.forwardTo.PrepareDispatch(request); break;
			case RequestMatch.Type.LoadThenForwardTo:
				{
					if (m_MatchLoadingFlow) m_MatchLoadingFlow.PrepareDispatch(request);
				}
			break;
			}
		}
		
		internal override void Dispatch(Request request)
		{
            RequestMatch _RequestMatch = ParseRequest(request);
			switch (_RequestMatch.type)
			{
			default:
			case RequestMatch.Type.None:
				{
					DismissSubflows();
				}
				break;
			case RequestMatch.Type.ForwardTo:
				{
					ForwardToSubflow(_RequestMatch.forwardTo, request);
				}
				break;
			case RequestMatch.Type.LoadThenForwardTo: 
				if (m_MatchLoadingFlow)
				{
					var _Triggerable = Rx.Triggerable(() => 
					{						
                        AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.LoadingPrematch);
						m_MatchLoadingFlow.Dispatch(new Request(m_MatchLoadingFlow.mainRoute));
						// The FTUE step is logged only while the tactic-used FTUE has not been
						// performed.
						if (!PlayerHelpers.WasFtuePerformed(DataModel.AppStatistics.FTUE.FTUEType.MatchTacticUsed, true) )
							{
							AppAnalytics.FtueShowStep(AppAnalytics.StepName.ftuePrematchLoadingStarted);
							KeepAliveAnalytics.Instance.m_CurrentFtueStepName = AppAnalytics.StepName.ftuePrematchLoadingStarted;
							}
					});

					((IObservable<bool>)_Triggerable)
						.WaitForUnityEvent(_ => m_MatchLoadingFlow.onExit)
						.WaitForEndOfFrame(2)
						.Select(_ => 
							{
								if (m_DisabledCamera)
								{
									m_DisabledCamera.gameObject.SetActive(false);
									GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_CAMERA_SWITCH, Camera.main);
								}
								// The closure reuses the request and target parsed when Dispatch
								// was called, not a fresh parse.
								_RequestMatch.forwardTo.Dispatch(request);
								return true;
							}
						);
					// The trigger fires only after the wait chain has been attached.
					_Triggerable.Trigger();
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
			if (m_MatchLoadingFlow)
			{
				// The loading flow gets its main route with the #unload fragment before it is
				// dismissed.
				m_MatchLoadingFlow.Dispatch(new Request(m_MatchLoadingFlow.mainRoute + "#unload"));
				m_MatchLoadingFlow.Dismiss();
			}

			base.Dismiss();

			if (m_DisabledCamera)
			{
				m_DisabledCamera.gameObject.SetActive(true);
				GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_CAMERA_SWITCH, m_DisabledCamera);
			}
		}

        RequestMatch ParseRequest(Request request)
        {
            var _Subflow = GetSubflowForRequest(request);

            if (_Subflow)
            {
                // A scene that is already loaded, or no loading flow at all, means a direct
                // forward.
                if (m_MatchLoadingFlow && !m_MatchLoadingFlow.isSceneLoaded)
                {
					return new RequestMatch(RequestMatch.Type.LoadThenForwardTo, _Subflow);
                }
                return new RequestMatch(RequestMatch.Type.ForwardTo, _Subflow);
            }

            return new RequestMatch(RequestMatch.Type.None);
        }
    }
}
