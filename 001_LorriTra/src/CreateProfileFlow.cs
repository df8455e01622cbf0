/*
 * Routes profile creation through a fixed sequence of steps (introduction, personal, tennis,
 * validation) and then builds a new game state from the collected profile. ParseRequest turns each
 * request into a match. The bare main route shows the introduction, a sub-URL such as '/tennis'
 * shows that step, and the '#next' and '#previous' hashes move relative to m_CurrentState using
 * the two transition tables. PrepareDispatch only creates the profile and view, while Dispatch
 * also starts the step on the view and records it as current. Leaving validation with '#next'
 * generates the game state, exits the flow with true and resets the state to None.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

using LorriTra;
using LorriTra._Router;

namespace LorriTra {
public class CreateProfileFlow : AppFlow<bool> {
	[SerializeField] private Transform m_GUIParent = null;
	[SerializeField] private CreateProfileFlowView m_PrefabView = null;
	[SerializeField] private string m_DefaultPlayStyle = string.Empty;

	private State m_CurrentState = State.None;
	private DataModel.PlayerProfile m_CurrentPlayerProfile = null;
	private CreateProfileFlowView m_Instance = null;

	private const string HASH_NEXT = "#next";
	private const string HASH_PREVIOUS = "#previous";

    /// <summary>
    /// Forward transitions for '#next'; ValidationStep leads to GenerateGameState, which
    /// ParseRequest turns into the generate action rather than a step to show.
    /// </summary>
    private static readonly Dictionary<State, State> NextStates = new Dictionary<State, State>
    {
        { State.IntroductionStep, State.PersonalStep },
        { State.PersonalStep, State.TennisStep },
        { State.TennisStep, State.ValidationStep },
        { State.ValidationStep, State.GenerateGameState },
    };

    /// <summary>
    /// Backward transitions for '#previous'; IntroductionStep has no entry, so '#previous' from it
    /// matches nothing.
    /// </summary>
    private static readonly Dictionary<State, State> PreviousStates = new Dictionary<State, State>
    {
        { State.PersonalStep, State.IntroductionStep },
        { State.TennisStep, State.PersonalStep },
        { State.ValidationStep, State.TennisStep },
    };

	internal State currentState { get { return m_CurrentState; } }
    internal DataModel.PlayerProfile playerProfile { get { return m_CurrentPlayerProfile; } }

	/// <summary>
	/// Indexed by State value, so entry i is the URL suffix of State i; the empty entry at index 0
	/// makes mainRoute plus '/' resolve to None, which then matches nothing.
	/// </summary>
	private static readonly string[] StateURLS = { string.Empty, "introduction", "personal", "tennis", "validate" };
	internal enum State
	{
		None,
		IntroductionStep,
		PersonalStep,
		TennisStep,
		ValidationStep,
		GenerateGameState,
	}

    private struct RequestMatch
    {
        internal enum Type
        {
            None,
            ShowState,
            ActionGenerateGameState,
        }

        internal readonly Type type;
        internal readonly State state;

        internal RequestMatch(Type type, State state) { this.type = type; this.state = state; }
    }

    internal override void PrepareDispatch(Request request)
    {
        var r = ParseRequest(request);
        switch (r.type)
        {
            case RequestMatch.Type.None:
                break;
            case RequestMatch.Type.ShowState:
                EnsurePlayerProfileIsInstantiated();
                EnsureInstanceIsLive();
                break;
            case RequestMatch.Type.ActionGenerateGameState:
            default:
                break;
        }
    }

    internal override void Dispatch(Request request)
    {
        var r = ParseRequest(request);
        switch (r.type)
        {
            case RequestMatch.Type.None:
            default:
                break;
            case RequestMatch.Type.ShowState:
                EnsurePlayerProfileIsInstantiated();
                StartState(r.state);
                m_CurrentState = r.state;
                break;
            case RequestMatch.Type.ActionGenerateGameState:
                EnsurePlayerProfileIsInstantiated();
                m_CurrentState = State.GenerateGameState;
                GenerateGameState();
                break;
        }
    }

    /// <summary>
    /// Creates an empty profile on first use and keeps it across requests, so every step fills the
    /// same object.
    /// </summary>
    private void EnsurePlayerProfileIsInstantiated()
    {
        if (!m_CurrentPlayerProfile)
        {
            m_CurrentPlayerProfile = new DataModel.PlayerProfile();
        }
    }

	internal override bool Match(Request request) { return ParseRequest(request).type != RequestMatch.Type.None; }
	internal override void Dismiss()
	{
		if (m_Instance) { m_Instance.Dismiss(); m_Instance = null; }
	}

    private RequestMatch ParseRequest(Request request)
	{
		int stateIndex = GetStateIndexFromURL(mainRoute, request.url);
		// A lookup result of -1 falls back to None; for example mainRoute + '/tennis' gives index
		// 3, which is TennisStep.
		State targetState = (State)(stateIndex != -1 ? stateIndex : (int)State.None);

		// The bare main route always restarts at IntroductionStep, before any hash is looked at.
		if (request.url == mainRoute)
		{
            return new RequestMatch(RequestMatch.Type.ShowState, State.IntroductionStep);
		}

		switch (request.hash)
		{
			case HASH_NEXT:
                // Hash moves depend on m_CurrentState, so they match only after Dispatch has
                // recorded a step; from None, '#next' falls through to no match.
                if (NextStates.ContainsKey(m_CurrentState))
                {
                    targetState = NextStates[m_CurrentState];

                    if (targetState == State.GenerateGameState)
                        return new RequestMatch(RequestMatch.Type.ActionGenerateGameState, State.None);
                    else
                        return new RequestMatch(RequestMatch.Type.ShowState, targetState);
                }
				break;
			case HASH_PREVIOUS:
                if (PreviousStates.ContainsKey(m_CurrentState))
                {
                    targetState = PreviousStates[m_CurrentState];
                    return new RequestMatch(RequestMatch.Type.ShowState, targetState);
                }
				break;
			default:
				// With no recognised hash, only a URL that names a step produces a match.
				if (targetState != State.None)
					return new RequestMatch(RequestMatch.Type.ShowState, targetState);
				break;
		}

        return new RequestMatch(RequestMatch.Type.None, State.None);
    }

	void GenerateGameState()
	{
        // Sets the id to the playable 'player' profile and starts gameplay with the configured
        // base energy before the game state is created from it.
        playerProfile.id = new DataModel.PlayerProfileId() { id = "player", type = DataModel.ProfileType.PLAYABLE };
        playerProfile.gameplay = new DataModel.PlayerProfile.GameplayState() { energy = GameConfiguration.energyConfiguration.baseEnergy };
        playerProfile.playStyle = m_DefaultPlayStyle;

        Game.NewGameState(Tennis.BootGame.savegameId, playerProfile);
        // Runs after NewGameState because it reads the flow and profile database of the game state
        // just created.
        EnergyRecovery.Init(Game.currentGameState.flow, Game.currentGameState.playerProfileDB);
        ExitFlow(true);
        // Reset after exiting so a later '#next' or '#previous' matches nothing until a step is
        // shown again.
        m_CurrentState = State.None;
	}

	int GetStateIndexFromURL(string baseURL, string url)
	{
		int stateIndex = -1;
		for (int i = 0; i < StateURLS.Length; i++)
		{
			// Exact string comparison, so any extra trailing slash or text makes the lookup return
			// -1.
			if (url == baseURL + "/" + StateURLS[i])
			{
				stateIndex = i;
				break;
			}
		}

		return stateIndex;
	}

	void StartState(State targetState)
	{
		EnsureInstanceIsLive();

        // Without a prefab EnsureInstanceIsLive creates nothing, so a warning is logged and the
        // step is not started.
        if (!m_Instance)
        {
            Debug.LogWarning("Missing Prefab");
            return;
        }

        m_Instance.StartState(targetState);
    }

    void EnsureInstanceIsLive()
    {
        if (!m_Instance && m_PrefabView)
        {
            m_Instance = Instantiate(m_PrefabView) as CreateProfileFlowView;
            m_Instance.owner = this;
            m_Instance.gameObject.SetActive(true);
            // Passing false keeps the view's local layout when it is placed under m_GUIParent.
            m_Instance.transform.SetParent(m_GUIParent, false);
        }
    }
}
}
