/*
 * Router flow that takes a request carrying an instance, shows a confirmation popup for it and
 * then handles the popup's accept or deny hash. Every entry point runs ParseRequest, which sorts a
 * request into main route, accept, deny, subflow or nothing. On accept, the subclass's
 * TryAcceptAction and CanDo choose between the success and failure routes; both call ExitFlow and
 * forward with the instance and profile posted. Deny only forwards.
 */
using UnityEngine;
using DataModelPlayerProfile = LorriTra.DataModel.PlayerProfile;

namespace LorriTra
{
	//Handles a flow thats responsable for a route that want to get an instance to change states by looking if you can accept it in the moment and awaits for confirmation
	public abstract class InstanceConfirmPopupAppFlowBase<TCan, TInstance, TView> : SimplePrefabAppFlow<bool, TView> where TInstance : class where TView : InstanceConfirmPopupAppFlowBaseView<TInstance>
	{
		//Main route
		[Header("Main Route")]
		[SerializeField]
		private string	m_PostKeyInstanceMainRequest = "instance";
		
		//Actions
		[Header("Actions")]
		[Header("Accept")]
        [SerializeField]
		private string	m_HashAcceptAction = "#accept";
		/// <summary>
		/// Empty by default; CalculateDispatchRouteForSuccessOfAcceptAction returns it unless a
		/// subclass overrides that method.
		/// </summary>
		[Space]
		[SerializeField]
		protected string	m_DispatchRouteForSuccessOfAcceptAction = string.Empty;
		[SerializeField]
		private string	m_PostKeyInstanceForSuccessOfAcceptAction = "Instance";
		[SerializeField]
		private string	m_PostKeyPlayerProfileForSuccessOfAcceptAction = "playerProfile";
		
		[Space]
		[SerializeField]
		protected string	m_DispatchRouteForFailureOfAcceptAction = string.Empty;
		[SerializeField]
		private string	m_PostKeyResultForFailureOfAcceptAction = "result";
		[SerializeField]
		private string	m_PostKeyInstanceForFailureOfAcceptAction = "Instance";
		[SerializeField]
		private string	m_PostKeyPlayerProfileForFailureOfAcceptAction = "playerProfile";
		[Header("Deny")]
		[SerializeField]
		private string	m_HashDenyAction = "#deny";
		/// <summary>
		/// Deny forwards here without saving and without calling ExitFlow, unlike both accept
		/// outcomes.
		/// </summary>
		[SerializeField]
		protected string	m_DispatchRouteOfDenyAction = "#back(1)";
		
		/// <summary>
		/// Both fields are set on the main route and used by ParseRequest as fallbacks, so a later
		/// accept or deny request without an instance post still acts on the instance that was
		/// shown.
		/// </summary>
		private		TInstance			m_CurrentInstance;
		private		LorriTra.DataModel.PlayerProfile	m_CurrentPlayerProfile;
		
		
		internal override void PrepareDispatch(_Router.Request request) {
			RequestMatch	match = ParseRequest(request);
			switch(match.type) {
			case RequestMatch.Type.None: 			break;
			case RequestMatch.Type.MainRoute: 		if(EnsureInstanceIsLive(true)) {
			}	break;
			
			case RequestMatch.Type.ForwardTo: 		match.forwardTo.PrepareDispatch(request); break;
			}
		}
		
		internal override void Dispatch(_Router.Request request) {
			RequestMatch	match = ParseRequest(request);
			switch(match.type) {
			case RequestMatch.Type.None: 			break;
			// OnMainRoute runs whether or not EnsureInstanceIsLive passes; only showing the popup
			// and remembering the instance and profile depend on it.
			case RequestMatch.Type.MainRoute: 		ForwardToSubflow(null, request); if(EnsureInstanceIsLive(true)) {
					this.m_CurrentInstance = match.instance;
					m_CurrentPlayerProfile = match.playerProfile;
					m_Instance.Show();
					m_Instance.SetData(match.playerProfile, match.instance);
				}
				OnMainRoute(match.playerProfile, match.instance, request);
				break;
			case RequestMatch.Type.ForwardTo: 		ForwardToSubflow(match.forwardTo, request);	break;
				
			case RequestMatch.Type.AcceptAction: {
					TCan	can = TryAcceptAction(match.playerProfile, match.instance);
					if(CanDo(can)) {
                        // Only the success path saves, and it saves before leaving the flow and
                        // forwarding.
                        Game.SaveGameState();
						ExitFlow(true);
						Router.ForwardTo(new _Router.Request(CalculateDispatchRouteForSuccessOfAcceptAction(match.playerProfile, match.instance, can)).SetPost(m_PostKeyInstanceForSuccessOfAcceptAction, match.instance).SetPost(m_PostKeyPlayerProfileForSuccessOfAcceptAction, match.playerProfile));
					} else {
						ExitFlow(true);
						// The failure route also receives the TCan result under its own post key.
						Router.ForwardTo(new _Router.Request(CalculateDispatchRouteForFailureOfAcceptAction(match.playerProfile, match.instance, can)).SetPost(m_PostKeyResultForFailureOfAcceptAction, can).SetPost(m_PostKeyInstanceForFailureOfAcceptAction, match.instance).SetPost(m_PostKeyPlayerProfileForFailureOfAcceptAction, match.playerProfile));
					}
				}	break;
				
			case RequestMatch.Type.DenyAction: {
					Router.ForwardTo(new _Router.Request(CalculateDispatchRouteForDenyAction()));
				}	break;
			}
		}
		
		internal override bool Match(_Router.Request request) {
			RequestMatch	match = ParseRequest(request);
			// A request matches exactly when ParseRequest does not return None, so Match and
			// Dispatch agree on which requests this flow handles.
			return match.type != RequestMatch.Type.None;
		}

		abstract protected TCan TryAcceptAction(DataModelPlayerProfile playerProfile, TInstance Instance);
        abstract protected bool CanDo(TCan canDo);
        virtual protected void OnMainRoute(DataModelPlayerProfile playerProfile, TInstance instance, _Router.Request request)
        {

        }
        virtual protected string CalculateDispatchRouteForSuccessOfAcceptAction(DataModelPlayerProfile playerProfile, TInstance instance, TCan canDo)
        {
            return m_DispatchRouteForSuccessOfAcceptAction;
        }
        virtual protected string CalculateDispatchRouteForFailureOfAcceptAction(DataModelPlayerProfile playerProfile, TInstance instance, TCan canDo)
        {
            return m_DispatchRouteForFailureOfAcceptAction;
        }
        virtual protected string CalculateDispatchRouteForDenyAction()
        {
            return m_DispatchRouteOfDenyAction;
        }

        /// <summary>
        /// The profile is the remembered one, or else the current game state's profile database
        /// player; with neither, a warning is logged and None is returned. On a matching URL, a
        /// posted instance replaces the remembered one. The hash then selects accept, deny or main
        /// route, checked in that order. For example, after a main route shows instance A, a
        /// request to this URL with hash #deny and no post gives DenyAction for A.
        /// </summary>
        private RequestMatch ParseRequest(_Router.Request request) {
			DataModelPlayerProfile playerProfile = m_CurrentPlayerProfile;
			TInstance Instance = this.m_CurrentInstance;

			if(!playerProfile && Game.currentGameState && Game.currentGameState.playerProfileDB) {
				playerProfile = Game.currentGameState.playerProfileDB.player;
			}
			
			if(!playerProfile) {
				Debug.LogWarning("Invalid state");
				return new RequestMatch(RequestMatch.Type.None);
			}
			if(IsURLMatching(request.baseURL)) {
				if(request.HasPostValue<TInstance>(this.m_PostKeyInstanceMainRequest)) {
					Instance = request.GetPost<TInstance>(this.m_PostKeyInstanceMainRequest, null);
				}
				if(request.hash == m_HashAcceptAction && Instance != null) {
					return new RequestMatch(RequestMatch.Type.AcceptAction, Instance, playerProfile);
				} else if(request.hash == m_HashDenyAction && Instance != null) {
					return new RequestMatch(RequestMatch.Type.DenyAction, Instance, playerProfile);
				} else if(Instance != null) {
					return new RequestMatch(RequestMatch.Type.MainRoute, Instance, playerProfile);
				}
			}
			
			// Requests to another URL, or to this URL with no instance, fall through to the
			// subflow lookup.
			AppFlow subflow = GetSubflowForRequest(request);
			if(subflow) {
				return new RequestMatch(subflow);
			}
			
			return new RequestMatch(RequestMatch.Type.None);
		}

		/// <summary>
		/// Result of ParseRequest: the match type plus only the fields that type uses; the
		/// remaining fields stay at their defaults.
		/// </summary>
		private struct RequestMatch {
			internal	readonly	Type type;
			internal				TInstance	instance;
			internal				DataModelPlayerProfile  playerProfile;
			internal				AppFlow		forwardTo;
			
			internal RequestMatch(Type type) {
				// Assigning a new default struct first gives every field a value, which a struct
				// constructor must do before it returns.
				this = new RequestMatch();
				this.type = type;
			}
			internal RequestMatch(Type type, TInstance Instance, DataModelPlayerProfile playerProfile) {
				this = new RequestMatch();
				this.type = type;
				this.instance = Instance;
				this.playerProfile = playerProfile;
			}
			internal RequestMatch(AppFlow forwardTo) {
				this = new RequestMatch();
				this.type = Type.ForwardTo;
				this.forwardTo = forwardTo;
			}
			
			internal enum Type {
				None, MainRoute, AcceptAction, DenyAction, ForwardTo
			}
		}
	}
}
