/*
 * Router flow for the tutorial's first-training step. Match, PrepareDispatch and Dispatch each
 * call ParseRequest afresh. It gives None when the gate fails or the URL does not match, Main when
 * the URL names the wanted training category, and ForwardToRequest when the URL matches but names
 * another category. In that last case Dispatch reroutes to the configured route for the wanted
 * category. On Main the step's analytics event is sent once per display, while the keep-alive step
 * name is set on every dispatch.
 */
using UnityEngine;
using System.Text.RegularExpressions;

namespace LorriTra
{
	/// <summary>
	/// Routes the first-training step: only while the TrainingStarted tutorial step is not done and the
	/// player owns staff of the required category.
	/// </summary>
	public class FTUEAddTrainingAppFlow : SimplePrefabAppFlow<bool, FTUEAddTrainingAppFlowView>
	{
		/// <summary>
		/// Set after the first Main dispatch and cleared in Dismiss, so re-dispatches while the
		/// view is up log the step only once.
		/// </summary>
		private bool	m_DispatchedAnalytics = false;

		[Header("Requirements")]
		[SerializeField]
		private DataModel.TrainingCategory	m_SpecificTrainingCategory	= DataModel.TrainingCategory.Physical;
		[SerializeField]
		private DataModel.StaffCategory		m_RequiredStaffCategory		= DataModel.StaffCategory.TENNIS_COACH;

		[Tooltip("0: TrainingCategory")]
		[SerializeField]
		private string m_DispatchRouteOnInvalidTrainingCategory	= "/home/training/{0}";

		private struct RequestMatch
		{
			internal enum Type
			{
				None,
				Main,
				ForwardToRequest
			}

			internal readonly Type		type;
			/// <summary>
			/// Set only by the two-argument constructor, which ParseRequest uses for
			/// ForwardToRequest; it is null for the other types.
			/// </summary>
			internal _Router.Request		requestToForward;

			public RequestMatch(Type type)
				: this()
			{
				this.type = type;
			}

			internal RequestMatch(Type type, _Router.Request request)
				: this()
			{
				this.type				= type;
				this.requestToForward	= request;
			}
		}


		internal override void PrepareDispatch(_Router.Request request)
		{
			RequestMatch match = ParseRequest(request);

			// ForwardToRequest gets no preparation here; its reroute happens only in Dispatch.
			switch(match.type)
			{
			case RequestMatch.Type.None:
				// Do nothing
				break;

			case RequestMatch.Type.Main:
				base.PrepareDispatch(request);
				break;
			}
		}

		internal override void Dispatch(_Router.Request request)
		{
			RequestMatch match = ParseRequest(request);

			switch(match.type)
			{
			case RequestMatch.Type.None:
				// Do nothing
				break;
			
			case RequestMatch.Type.Main:
				if(!m_DispatchedAnalytics)
				{
					AppAnalytics.FtueShowStep(AppAnalytics.StepName.ftueTrainingStart1stTrainingPopup);
					m_DispatchedAnalytics = true;
				}
			KeepAliveAnalytics.Instance.m_CurrentFtueStepName = AppAnalytics.StepName.ftueTrainingStart1stTrainingPopup;
				base.Dispatch(request);
				break;

			case RequestMatch.Type.ForwardToRequest:
				Router.ForwardTo(match.requestToForward);
				break;
			}
		}

		internal override bool Match(_Router.Request request)
		{
			// Claims the request for any outcome but None, including one that will be forwarded.
			return ParseRequest(request).type != RequestMatch.Type.None;
		}

		internal override void Dismiss()
		{
			base.Dismiss();
			m_DispatchedAnalytics = false;
		}

		private static bool WasFTUEPerformed()
		{
			return PlayerHelpers.WasFtuePerformed(DataModel.AppStatistics.FTUE.FTUEType.TrainingStarted, true);
		}

		private RequestMatch ParseRequest(_Router.Request request)
		{
			if(WasFTUEPerformed())
			{
				return new RequestMatch(RequestMatch.Type.None);
			}

			Match match;
			// Both the URL pattern and the staff check must pass; if either fails the result is
			// None.
			if(IsURLMatching(request.baseURL, out match) && HasPlayerStaffRequirements())
			{
				// Critical condition: it has to match with the specific training category we want to direct the player to
				if(!IsRequestTrainingCategoryCorrect(request, match))
				{
					string route = string.Format(m_DispatchRouteOnInvalidTrainingCategory, m_SpecificTrainingCategory);
					return new RequestMatch(RequestMatch.Type.ForwardToRequest, new _Router.Request(route));
				}

				return new RequestMatch(RequestMatch.Type.Main);
			}

			return new RequestMatch(RequestMatch.Type.None);
		}

		private bool HasPlayerStaffRequirements()
		{
			DataModelView.PlayerProfile profile = null;
			bool result;

			// Yields false when there is no game state or no first player, so the step cannot
			// trigger before a profile exists.
			if(Game.gameState != null && ((profile = Game.gameState.players.firstPlayer) != null))
			{
				result = profile.inventory.HasStaffInstanceOfCategory(m_RequiredStaffCategory);
			}
			else
			{
				result = false;
			}
			return result;
		}

		private bool IsRequestTrainingCategoryCorrect(_Router.Request request, Match match)
		{
			// Compares the URL's trainingCategory group text to the enum name, case-sensitively. A
			// named group that took no part in the match has an empty Value, which equals no enum
			// name, so such a request is forwarded.
			return match.Groups["trainingCategory"] != null && match.Groups["trainingCategory"].Value == m_SpecificTrainingCategory.ToString();
		}
	}
}
