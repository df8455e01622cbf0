/*
 * Routes requests for the alert shown when staff contracts have ended and the player has not seen
 * them yet. ParseRequest classifies every request, and Match, PrepareDispatch and Dispatch each
 * call it. A request to this flow's own route shows the alert for a posted staff instance or the
 * first unseen one. Its '#next' hash marks the shown instance as seen and forwards either to the
 * next unseen instance or back to the staff screen. A staff-screen URL is redirected to the alert
 * while unseen contracts remain, and Dispatch also reports the expired contract to analytics.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using LorriTra._Router;
using LorriTra.DataModel;
using LorriTra.Internal;

namespace LorriTra
{
	public class StaffEndedContractAlertAppFlow : SimplePrefabAppFlow<bool, StaffEndedContractAlertAppFlowView>
	{
		/// <summary>
		/// Result of ParseRequest. None means the flow does not handle the request, Main carries
		/// the data to show, and ForwardRequest carries a request to redirect to.
		/// </summary>
		private struct RequestMatch
		{
			internal enum Type
			{
				None,
				Main,
				ForwardRequest,
			}

			internal readonly Type type;
			internal readonly PlayerProfile playerProfile;
			internal readonly StaffInstance staffInstance;
			internal readonly Request forwardRequest;
			internal readonly int totalEnded;

			internal RequestMatch(Type type)
			{
				// Assigning the default struct first zeroes every readonly field, so each
				// constructor only needs to set the fields its case uses.
				this = new RequestMatch();
				this.type = type;
			}

			internal RequestMatch(Type type, PlayerProfile playerProfile, StaffInstance staffInstance, int totalEnded)
			{
				this = new RequestMatch();
				this.type = type;
				this.playerProfile = playerProfile;
				this.staffInstance = staffInstance;
				this.totalEnded = totalEnded;
			}

			internal RequestMatch(Request forwardRequest)
			{
				this = new RequestMatch();
				this.type = Type.ForwardRequest;
				this.forwardRequest = forwardRequest;
			}

		}

		/// <summary>
		/// The instance last shown by Dispatch; a later '#next' request marks it as seen.
		/// </summary>
		private StaffInstance m_CurrentStaffInstance = null;

		/// <summary>
		/// Built once, on first use, from m_CatchingRegex, so changes to the pattern after that
		/// point have no effect.
		/// </summary>
		private Regex catchingRegex => m_CatchingRegexInstance ?? (m_CatchingRegexInstance = new Regex(m_CatchingRegex));
		private Regex m_CatchingRegexInstance;

		#region Params

		[Header("Main Route")]
		[SerializeField]
		private string m_PostKeyStaffInstanceForMainRoute = "staffInstance";

		[SerializeField]
		private string m_PostKeyTotalEndedForMainRoute = "totalEnded";

		[Header("Unseen Staff Route")]
		[SerializeField]
		private string m_CatchingRegex = "^/home/staff$";

		[Header("Actions")]
		[Header("Next")]
		[SerializeField]
		private string m_HashForNext = "#next";

		[SerializeField]
		private string m_PostKeyTotalEndedForNextRoute = "totalEnded";

		[Space]
		[SerializeField]
		private string m_DispatchRouteForNextWith = "/home/staff/ended";

		[SerializeField]
		private string m_PostKeyStaffInstanceForNextWith = "staffInstance";

		[SerializeField]
		private string m_PostKeyTotalEndedForNextWith = "totalEnded";

		[Space]
		[SerializeField]
		private string m_DispatchRouteForNextWithout = "/home/staff/";

		#endregion

		internal override void PrepareDispatch(Request request)
		{
			RequestMatch match = ParseRequest(request);
			switch(match.type)
			{
				case RequestMatch.Type.Main:
					if(EnsureInstanceIsLive())
					{
						m_Instance.SetData(match.playerProfile, match.staffInstance, match.totalEnded);
					}
					break;
				default:
					break;
			}
		}

		internal override void Dispatch(Request request)
		{
			RequestMatch match = ParseRequest(request);
			switch(match.type)
			{
				case RequestMatch.Type.Main:
					if(EnsureInstanceIsLive())
					{
						m_Instance.Show();
						m_CurrentStaffInstance = match.staffInstance;
						m_Instance.SetData(match.playerProfile, match.staffInstance, match.totalEnded);

						//Analytics
						// Without a posted instance or an unseen ended contract there is no contract to report.
						if(match.staffInstance)
						{
							DataModelView.PlayerProfile playerProfileModel =	PlayerHelpers.GetManagedPlayerProfile();
							DataModelView.StaffInstance staffInstance = playerProfileModel.inventory.GetStaffInstance(match.staffInstance.staffInstanceId);
							DataModelView.StaffClass staffClass = staffInstance.staffClass;
							AppAnalytics.StaffContractExpired(
								staffMemberId: staffClass.staffClassId,
								staffMemberName: staffClass._source.lastName,
								staffMemberCountry: staffClass._source.countryCode,
								staffMemberCategory: staffClass.category.ToString(),
								staffMemberLevel: staffClass.level,
								staffNegoDuration: staffClass.hiringDuration,
								playerTotalCoach: playerProfileModel.inventory.GetStaffCountOfCategory(StaffCategory.TENNIS_COACH),
								playerTotalFitnessTrainer: playerProfileModel.inventory.GetStaffCountOfCategory(StaffCategory.FITNESS_TRAINER),
								playerTotalMasseur: playerProfileModel.inventory.GetStaffCountOfCategory(StaffCategory.MASSEUR),
								playerTotalPsychologist: playerProfileModel.inventory.GetStaffCountOfCategory(StaffCategory.PSYCHOLOGIST),
								playerTotalDoctor: playerProfileModel.inventory.GetStaffCountOfCategory(StaffCategory.DOCTOR),
								playerXPLevel: playerProfileModel.inventory.experienceLevel,
								playerRank: playerProfileModel._source.gameplay.rank,
								playerTL: AppAnalytics.GetTennisLevelAnalytics(),
								playerEnergy: playerProfileModel._source.gameplay.energy,
								playerSC: playerProfileModel.inventory.softCurrency,
								playerHC: playerProfileModel.inventory.hardCurrency,
								totalTimePlayed: PlayerHelpers.GetTotalTimePlayedInHours(),
								calendarTimePlayed: PlayerHelpers.GetCalendarTimePlayedInDays());
						}
					}

					// Reached for every Main match, even when no instance could be made live.
					ForwardToSubflow(null, request);
					break;

				case RequestMatch.Type.ForwardRequest:
					Router.ForwardTo(match.forwardRequest);
					break;

				case RequestMatch.Type.None:
				default:
					break;
			}
		}

		internal override bool Match(Request request)
		{
			return ParseRequest(request).type != RequestMatch.Type.None;
		}

		/// <summary>
		/// Returns None unless a player profile with an inventory is loaded. Otherwise totalEnded
		/// starts as the count of unseen ended contracts, and a posted value may replace it.
		/// </summary>
		private RequestMatch ParseRequest(Request request)
		{
			PlayerProfile playerProfile = null;
			if (Game.currentGameState && Game.currentGameState.playerProfileDB)
			{
				playerProfile = Game.currentGameState.playerProfileDB.player;
			}
			if(!playerProfile || !playerProfile.inventory)
			{
				return new RequestMatch(RequestMatch.Type.None);
			}

			int totalEnded;
			var unseenStaffInstance = GetUnseenStaffInstance(playerProfile, out totalEnded);

			if(IsURLMatching(request.baseURL))
			{
				if(request.hash == m_HashForNext)
				{
					//Mark current staff as seen
					if(m_CurrentStaffInstance)
					{
						// This marking and save run whenever a '#next' request is parsed,
						// including from Match.
						playerProfile.inventory.MarkEndedStaffContractAsSeen(m_CurrentStaffInstance);
						Game.SaveGameState();
					}

					//Forward to next
					if(unseenStaffInstance)
					{
						//Get total ended post optionally
						if(request.HasPostValue<int>(m_PostKeyTotalEndedForNextRoute))
						{
							totalEnded = request.GetPost<int>(m_PostKeyTotalEndedForNextRoute);
						}
						// Example: with three unseen contracts left, this forwards to the ended
						// route, posting the first of them and totalEnded 3 unless the request
						// posted its own count.
						return new RequestMatch(new Request(m_DispatchRouteForNextWith)
							.SetPost(m_PostKeyStaffInstanceForNextWith, unseenStaffInstance)
							.SetPost(m_PostKeyTotalEndedForNextWith, totalEnded));
					}

					//Forward back to main
					return new RequestMatch(new Request(m_DispatchRouteForNextWithout));
				}

				if(request.HasPostValue<int>(m_PostKeyTotalEndedForMainRoute))
				{
					totalEnded = request.GetPost<int>(m_PostKeyTotalEndedForMainRoute);
				}

				StaffInstance staffInstance = null;
				if(request.HasPostValue<StaffInstance>(m_PostKeyStaffInstanceForMainRoute))
				{
					staffInstance = request.GetPost<StaffInstance>(m_PostKeyStaffInstanceForMainRoute);
				}
				else
				{
					// Without a posted instance, the first unseen one is shown; this may be null
					// when none remain.
					staffInstance = unseenStaffInstance;
				}

				return new RequestMatch(RequestMatch.Type.Main, playerProfile, staffInstance, totalEnded);
			}

			// Redirects from the staff screen only when an unseen ended contract exists; otherwise
			// the request is not matched.
			Match match = catchingRegex.Match(request.baseURL);
			if(match.Success && unseenStaffInstance)
			{
				return new RequestMatch(new Request(m_DispatchRouteForNextWith)
							.SetPost(m_PostKeyStaffInstanceForNextWith, unseenStaffInstance)
							.SetPost(m_PostKeyTotalEndedForNextWith, totalEnded));
			}

			return new RequestMatch(RequestMatch.Type.None);
		}

		/// <summary>
		/// Takes a pooled list, returns its first element and its count, and releases the list
		/// before returning, so no reference to the list leaves the method.
		/// </summary>
		private static StaffInstance GetUnseenStaffInstance(PlayerProfile playerProfile, out int totalEnded)
		{
			StaffInstance result = null;
			var list = ListPool<StaffInstance>.Get();
			playerProfile.inventory.GetUnseenEndedStaffContracts(list);
			if(list.Count > 0)
			{
				result = list[0];
			}
			totalEnded = list.Count;
			ListPool<StaffInstance>.Release(list);
			return result;
		}
	}
}
