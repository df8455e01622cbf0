/*
 * Handles a player-profile screen used both to create a new career and to edit the existing
 * player, chosen by PersistentData.Instance.EditPlayerFromPlayerProfile. ParseRequest matches any
 * request whose base URL fits this flow, treating the configured submit hash as Submit and
 * anything else as Main. Main sends show-screen analytics once per display, prepares a new game
 * state when creating, and shows the prefab view through the base flow. Submit either builds the
 * game state and routes on, or, when editing, charges an edit price, copies the edited personal
 * fields into the saved player profile and refreshes the view.
 */
using LorriTra;
using LorriTra._Router;
using UnityEngine;

namespace LorriTra {
public class CreateProfileFlowNEW : SimplePrefabAppFlow<bool, CreateProfileFlowViewNEW>
{
    private DataModel.PlayerProfile m_CurrentPlayerProfile = null;
    /// <summary>
    /// Makes repeated Main dispatches send the show-screen analytics only once while the view is
    /// up; Dismiss clears it.
    /// </summary>
    private bool m_DispatchedAnalytics = false;

    /// <summary>
    /// The hash that turns a matching request into Submit, and the route Submit forwards to when a
    /// new career is created outside the new-career follow-up.
    /// </summary>
    [Header("Actions")]
    [Header("Submit")]
    [SerializeField]
    private string m_HashForSubmitAction = "#submit";
    [SerializeField]
    private string m_DispatchRouteForSubmit = "/home";

    private struct RequestMatch
    {
        internal enum Type
        {
            None,
            Main,
            Submit,
        }

        internal readonly Type type;

        internal RequestMatch(Type type) { this.type = type; }
    }

    internal DataModel.PlayerProfile playerProfile
    {
        get { return m_CurrentPlayerProfile; }
    }

    /// <summary>
    /// Every parse result, even None, creates the profile and forces the view to exist before
    /// Dispatch runs.
    /// </summary>
    internal override void PrepareDispatch(Request request)
    {
        var r = ParseRequest(request);
        switch (r.type)
        {
            case RequestMatch.Type.None:
            case RequestMatch.Type.Main:
            default:
                EnsurePlayerProfileIsInstantiated();
                EnsureInstanceIsLive(true);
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
            case RequestMatch.Type.Main:
                if (!m_DispatchedAnalytics)
                {
                    AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.CreatePlayer);
                    // The current screen name is recorded here only when no game state exists yet.
                    if (Game.gameState == null)
                    {
                        PersistentData.Instance.actualScreenName = AppAnalytics.ScreenName.CreatePlayer;
                    }
                    if (!PersistentData.Instance.EditPlayerFromPlayerProfile)
                    {
                        AppAnalytics.FtueShowStep(AppAnalytics.StepName.ftueCreatePlayerScreen);
                    }

                    m_DispatchedAnalytics = true;
                }

                if (!PersistentData.Instance.EditPlayerFromPlayerProfile)
                {
                    // Creating a profile prepares a fresh game state on every Main dispatch,
                    // unlike the once-only analytics above.
                    Game.PrepareNewGameState();
                    KeepAliveAnalytics.Instance.m_CurrentPreFtueScreen = "FTUE_CreatePlayerProfile";
                    KeepAliveAnalytics.Instance.m_CurrentFtueStepName = AppAnalytics.StepName.ftueCreatePlayerScreen;
                }

                EnsurePlayerProfileIsInstantiated();

                base.Dispatch(request);
                break;
            case RequestMatch.Type.Submit:
                Audio.Play("ID_AUDIO_SFX_CREATE_PLAYER_CREATED");
                EnsurePlayerProfileIsInstantiated();

                if (!PersistentData.Instance.EditPlayerFromPlayerProfile)
                {
                    GenerateGameState();

                    // Inside the new-career follow-up, retirement analytics are sent, the
                    // just-created game state is marked PlayerCreated and the router dispatches to
                    // the new-career post route; otherwise it forwards to
                    // m_DispatchRouteForSubmit.
                    if (PersistentData.Instance.FTUENewCareerInProgress)
                    {
                        AppAnalytics.PlayerRetired(AppAnalytics.ScreenName.NewCareerFtue.ToString(), PersistentData.Instance.EndOfCareerRequestedStatus.ToString());
                        Game.currentGameState.currentNTUEStep = DataModel.GameState.NTUECheckPoint.PlayerCreated;
                        Router.DispatchTo(new Request("/home/newcareerftue/post"), true);
                    }
                    else
                    {
                        Router.ForwardTo(new Request(m_DispatchRouteForSubmit));
                    }
                }
                else
                {
                    // The price depends on the number of edits already made; for example the first
                    // edit looks up the price for a count of 0, and the counter rises only after a
                    // successful debit.
                    int l_Price = GameConfiguration.playerProfileParametersObject.GetPriceForEditTime(Game.currentGameState.nbTimesPlayerNameEdited);
                    if (PlayerHelpers.HasEnoughHC(l_Price))
                    {
                        PlayerHelpers.GetManagedPlayerProfile().inventory.DebitHC(l_Price);
                        Game.currentGameState.nbTimesPlayerNameEdited++;
                        EditPlayerInfos();
                        // Runs after the debit and the counter increment, so the view is refreshed
                        // from the changed state.
                        m_Instance.InitCost();
                        m_Instance.PerformUpdate();
                    }
                    else
                    {
                        // With too little currency, nothing is changed and the bank popup is shown
                        // instead.
                        BankManager.Instance.ShowNoHCPopup(AppAnalytics.ScreenName.CreatePlayer);
                    }
                }
                break;
        }
    }

    internal override void Dismiss()
    {
        base.Dismiss();
        // Cleared so the next display sends its show-screen analytics again.
        m_DispatchedAnalytics = false;
    }

    internal override bool Match(Request request) { return ParseRequest(request).type != RequestMatch.Type.None; }

    private void EnsurePlayerProfileIsInstantiated()
    {
        if (!m_CurrentPlayerProfile)
        {
            // The profile created or edited is the player's, whose id the confirmation popup reads.
            m_CurrentPlayerProfile = new DataModel.PlayerProfile() { id = new DataModel.PlayerProfileId() { id = "player", type = DataModel.ProfileType.PLAYABLE } };
        }
    }

    private RequestMatch ParseRequest(Request request)
    {
        // Any hash other than the submit hash, including none, is treated as Main.
        if (IsURLMatching(request.baseURL))
        {
            if (request.hash == m_HashForSubmitAction)
            {
                return new RequestMatch(RequestMatch.Type.Submit);
            }

            return new RequestMatch(RequestMatch.Type.Main);
        }

        return new RequestMatch(RequestMatch.Type.None);
    }

    /// <summary>
    /// Unlike CreateProfileFlow.GenerateGameState, this sets no play style and does not exit the
    /// flow; Dispatch routes onward afterwards.
    /// </summary>
    private void GenerateGameState()
    {
        playerProfile.id = new DataModel.PlayerProfileId() { id = "player", type = DataModel.ProfileType.PLAYABLE };
        playerProfile.gameplay = new DataModel.PlayerProfile.GameplayState() { energy = GameConfiguration.energyConfiguration.baseEnergy };

        Game.NewGameState(Tennis.BootGame.savegameId, playerProfile);
        EnergyRecovery.Init(Game.currentGameState.flow, Game.currentGameState.playerProfileDB);
    }

    /// <summary>
    /// Assigns only the personal fields this screen edits to the saved player's profile, then saves
    /// the game state.
    /// </summary>
    private void EditPlayerInfos()
    {
        Game.currentGameState.playerProfileDB.player.personal.backHand = playerProfile.personal.backHand;
        Game.currentGameState.playerProfileDB.player.personal.countryCode = playerProfile.personal.countryCode;
        Game.currentGameState.playerProfileDB.player.personal.mainHand = playerProfile.personal.mainHand;
        Game.currentGameState.playerProfileDB.player.personal.weight = playerProfile.personal.weight;
        Game.currentGameState.playerProfileDB.player.personal.height = playerProfile.personal.height;
        Game.currentGameState.playerProfileDB.player.personal.firstName = playerProfile.personal.firstName;
        Game.currentGameState.playerProfileDB.player.personal.lastName = playerProfile.personal.lastName;

        Game.SaveGameState();
    }
}
}
