/*
 * Routes requests for the tactics screen. ParseRequest classifies a request, Match accepts
 * anything not classified as None, and Dispatch acts on that class. A Show request builds the
 * screen, hands it the first player's profile and closes the details popup. A "#details" request
 * carrying a tactic card class is re-dispatched to the popup's own route. Requests that only the
 * popup matches are passed straight to it. The optional modular flow also receives dispatched
 * requests and is dismissed together with this flow.
 */
using System.Text.RegularExpressions;

using UnityEngine;

using LorriTra.UI;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra._Router;

namespace LorriTra
{
	/////////////////////////////////////////////////////
	public class TacticsAppFlow : SimplePrefabAppFlow<System.Boolean, global::LorriTra.TacticsAppFlowView>
	{
		[SerializeField]
		TacticsDetailsPopupAppFlow m_TacticsDetailsPopupAppFlow;

		[SerializeField]
		ModularAppFlow m_ModularAppFlow;

		const string HASH_DETAILS = "#details";

		/// <summary>
		/// Post key under which a "#details" request carries its MatchTacticCardClass. The same key
		/// is used when the request is rebuilt for the popup.
		/// </summary>
		[SerializeField]
		string m_PostKey_TacticCardClass = "tacticCardClass";

		/////////////////////////////////////////
		internal override void Dispatch(Request request)
		{
			var match = ParseRequest(request);

			switch (match.type)
			{
				case RequestMatch.Type.None:
					break;

				case RequestMatch.Type.Show:
				{
						base.Dispatch(request);

					m_Instance.owner = this;

					LorriTra.DataModelView.PlayerProfile firstPlayer = null;

					if (Game.gameState != null)
                    {
						firstPlayer = Game.gameState.players.firstPlayer;
					}

					// Returning here also skips the modular flow dispatch at the end of the
					// method.
					if (firstPlayer == null)
                    {
						return;
                    }

					m_Instance.SetPlayerProfile(firstPlayer);

					if (m_TacticsDetailsPopupAppFlow)
					{
						m_TacticsDetailsPopupAppFlow.Dismiss();
					}
				}
				break;

				case RequestMatch.Type.DispatchToDetails:
				{
					if (m_TacticsDetailsPopupAppFlow)
					{
						// A fresh request on the popup's mainRoute is built instead of passing the
						// original on. It carries only the card class, under the same post key.
						var req = new Request(m_TacticsDetailsPopupAppFlow.mainRoute)
							.SetPost(m_PostKey_TacticCardClass, match.tacticCardClass);

						Router.DispatchTo(req, true);
					}
				}
				break;

				case RequestMatch.Type.ForwardToDetails:
				{
					if (m_TacticsDetailsPopupAppFlow)
					{
						m_TacticsDetailsPopupAppFlow.Dispatch(request);
					}
				}
				break;
			}

			if (this.m_ModularAppFlow != null)
			{
				this.m_ModularAppFlow.Dispatch(request);
			}
		}

        internal override void Dismiss()
        {
			base.Dismiss();

			if (m_ModularAppFlow == null)
            {
				return;
            }

			m_ModularAppFlow.Dismiss();
		}

        /////////////////////////////////////////
        internal override bool Match(Request request)
		{
            return ParseRequest(request).type != RequestMatch.Type.None;
		}

		/////////////////////////////////////////
		RequestMatch ParseRequest(Request request)
		{
			if (IsURLMatching(request
				.baseURL))
			{
				switch (request.hash)
				{
					// A "#details" hash without a MatchTacticCardClass post leaves the switch and
					// is then offered to the popup, like a request whose URL does not match.
					case HASH_DETAILS:
					{
						if (request.HasPostValue<MatchTacticCardClass>(m_PostKey_TacticCardClass))
						{
							return new RequestMatch(RequestMatch.Type.DispatchToDetails, tacticCardClass: request.GetPost<MatchTacticCardClass>(m_PostKey_TacticCardClass));
						}
					}
					break;

					default:
					{
						return new RequestMatch(RequestMatch.Type.Show);
					}
				}
			}

			if (m_TacticsDetailsPopupAppFlow && m_TacticsDetailsPopupAppFlow.Match(request))
			{
				return new RequestMatch(RequestMatch.Type.ForwardToDetails);
			}

			return new RequestMatch(RequestMatch.Type.None);
		}

		///////////////////////////////////////////
		struct RequestMatch
		{
			internal enum Type
			{
				None,
				Show,
				DispatchToDetails,
				ForwardToDetails,
			};

			internal readonly RequestMatch.Type type;
			internal readonly MatchTacticCardClass tacticCardClass;

			/////////////////////////////////////////
			public RequestMatch(RequestMatch.Type type, MatchTacticCardClass tacticCardClass = null)
			{
				this.type = type;
				this.tacticCardClass = tacticCardClass;
			}
		}
	}
}
