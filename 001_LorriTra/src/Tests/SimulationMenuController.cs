/*
 * Runs a simulation menu where a player deck and an NPC deck are chosen by index and rank and
 * handed to a test game-state generator. A deck index minus m_DeckStartingIndex selects a play
 * style from m_DeckTypes, and that style plus a rank selects a configuration that GetDeck turns
 * into a tactic card deck. Choosing a deck that has cards dispatches to the preview popup route
 * with both sides' current and former indexes, the ranks and the deck. The popup later dispatches
 * back to the home route, where OnURL restores the buttons and sliders, recomputes deck ids and
 * play styles, and stores the resolved ids in two static fields. A deck with no cards skips the
 * preview and is equipped directly.
 */
using LorriTra._Router;
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace LorriTra.Tests
{
  public class SimulationMenuController : MonoBehaviour, IRouteHandler
  {
    /// <summary>
    /// Static, so every instance shares them; they hold the configuration deckId of the last
    /// resolved deck for each side and become null when no configuration matched.
    /// </summary>
    static public string LastChosenPlayerDeckId = string.Empty;
    static public string LastChosenOpponentDeckId = string.Empty;

    /// <summary>
    /// Most entry points return early when this is not assigned.
    /// </summary>
    [SerializeField]
    Test_GameStateGenerator m_GameStateGenerator = null;

    /// <summary>
    /// Without this object GetDeck returns an empty deck with a null id.
    /// </summary>
    [SerializeField]
    MatchTacticCardDeckConfigurationObject m_DeckConfigurationObject = null;

    [SerializeField]
    MultipleChoicesButton m_PlayerDeckButtons = null;

    [SerializeField]
    MultipleChoicesButton m_NPCDeckButtons = null;

    [SerializeField]
    Slider m_PlayerRankSlider = null;

    [SerializeField]
    Slider m_NPCRankSlider = null;

    /// <summary>
    /// These keys must match the ones PreviewDeckPopupController reads.
    /// </summary>
    [SerializeField]
    string m_PlayerDeckIdKey = "playerDeckId";

    [SerializeField]
    string m_NPCDeckIdKey = "NPCDeckId";

    [SerializeField]
    string m_FormerPlayerDeckIdKey = "formerPlayerDeckId";

    [SerializeField]
    string m_FormerNPCDeckIdKey = "formerNPCDeckId";

    [SerializeField]
    string m_DeckKey = "deck";

    [SerializeField]
    string m_IsPlayerKey = "isPlayer";

    [SerializeField]
    string m_NPCRankKey = "NPCRank";

    [SerializeField]
    string m_PlayerRankKey = "playerRank";

    /// <summary>
    /// By default the popup's home and validate actions both dispatch to this route, and the
    /// preview dispatch route matches the popup's entry route.
    /// </summary>
    [SerializeField]
    string m_ActionRoute_Home = "/home";

    [SerializeField]
    string m_ActionRoute_DeckPopupDispatch = "/home/previewDeck";

    /// <summary>
    /// Offset between deck indexes and m_DeckTypes positions; with 2, index 2 is m_DeckTypes[0] and
    /// the button choice shown is index minus 2.
    /// </summary>
    [SerializeField]
    int m_DeckStartingIndex = 2;

    [SerializeField]
    string[] m_DeckTypes = new string[0];

    /// <summary>
    /// Unloaded whenever the home route is handled.
    /// </summary>
    [SerializeField]
    string m_GameplayScene = "Tennis_Stadium";

    /// <summary>
    /// -1 marks an unset index; Awake replaces it with m_DeckStartingIndex before any request
    /// arrives, since these fields are not serialized.
    /// </summary>
    int m_PlayerDeckIndex = -1;
    int m_NPCDeckIndex = -1;
    int m_FormerPlayerDeckIndex = -1;
    int m_FormerNPCDeckIndex = -1;
    int m_PlayerRank = 1;
    int m_NPCRank = 1;

    /// <summary>
    /// Handles only the home route and reports any other URL as not handled.
    /// </summary>
    public bool OnURL(Request request)
    {
      if (request.url == m_ActionRoute_Home)
      {
        // Presumably returning from the previewDeck popup

        // Unload the gameplay scene early, so that the user sees the transition
        SceneManager.UnloadSceneAsync(m_GameplayScene);

        // The request still counts as handled, but none of its values are read.
        if (m_GameStateGenerator == null)
        { return true; }


        if (request.HasPostValue<int>(m_PlayerDeckIdKey))
        {
          m_PlayerDeckIndex = request.GetPost<int>(m_PlayerDeckIdKey, 0);

          if (m_PlayerDeckButtons != null)
          { m_PlayerDeckButtons.value = Mathf.Max(0, (m_PlayerDeckIndex - m_DeckStartingIndex)); }
        }
        if (request.HasPostValue<int>(m_NPCDeckIdKey))
        {
          m_NPCDeckIndex = request.GetPost<int>(m_NPCDeckIdKey, 0);

          if (m_NPCDeckButtons != null)
          { m_NPCDeckButtons.value = Mathf.Max(0, (m_NPCDeckIndex - m_DeckStartingIndex)); }
        }

        if (request.HasPostValue<int>(m_NPCRankKey))
        {
          // A rank is stored only when its slider exists; without one the previous rank is kept.
          if (m_NPCRankSlider)
          {
            m_NPCRank = request.GetPost<int>(m_NPCRankKey, 0);
            m_NPCRankSlider.value = m_NPCRank;
          }
        }

        if (request.HasPostValue<int>(m_PlayerRankKey))
        {
          if (m_PlayerRankSlider)
          {
            m_PlayerRank = request.GetPost<int>(m_PlayerRankKey, 0);
            m_PlayerRankSlider.value = m_PlayerRank;
          }
        }

        string resolvedDeckId = null;
        // GetDeck is skipped for index -1, which leaves resolvedDeckId null, so the static id
        // becomes null.
        var playerDeck = m_PlayerDeckIndex != -1 ? GetDeck(m_PlayerDeckIndex, m_PlayerRank, out resolvedDeckId) : null;
        LastChosenPlayerDeckId = resolvedDeckId; // Update the match settings deck id

        // Example: player index 4 with offset 2 gives m_DeckTypes[2], or an empty style if the
        // array is shorter.
        var deckIndex = m_PlayerDeckIndex - m_DeckStartingIndex;
        var playStyle = ((deckIndex >= 0) && (deckIndex < m_DeckTypes.Length)) ? m_DeckTypes[deckIndex] : string.Empty;

        m_GameStateGenerator.SetPlayerPlayStyle(playStyle);

        resolvedDeckId = null;
        var npcDeck = m_NPCDeckIndex != -1 ? GetDeck(m_NPCDeckIndex, m_NPCRank, out resolvedDeckId) : null;
        LastChosenOpponentDeckId = resolvedDeckId; // Update the match settings deck id

        deckIndex = m_NPCDeckIndex - m_DeckStartingIndex;
        playStyle = ((deckIndex >= 0) && (deckIndex < m_DeckTypes.Length)) ? m_DeckTypes[deckIndex] : string.Empty;

        m_GameStateGenerator.SetNPCPlayStyle(playStyle);

        return true;
      }

      return false;
    }

    /// <summary>
    /// Reads the rank from the slider first, so the deck is resolved for the rank currently shown.
    /// </summary>
    public void SetPlayerDeckIndexAndPreview(int deckIndex)
    {
      if (m_GameStateGenerator == null)
      { return; }

      if (m_PlayerRankSlider) { m_PlayerRank = (int)m_PlayerRankSlider.value; }

      string resolvedDeckId;
      var deck = GetDeck(deckIndex, m_PlayerRank, out resolvedDeckId);
      LastChosenPlayerDeckId = resolvedDeckId; // Update the match settings deck id
      SetDeckIndexAndGoToPreview(deckIndex, deck, true);
    }


    public void SetNPCDeckIndexAndPreview(int deckIndex)
    {
      if (m_GameStateGenerator == null)
      { return; }

      if (m_NPCRankSlider) { m_NPCRank = (int)m_NPCRankSlider.value; }

      string resolvedDeckId;
      var deck = GetDeck(deckIndex, m_NPCRank, out resolvedDeckId);
      LastChosenOpponentDeckId = resolvedDeckId; // Update the match settings deck id
      SetDeckIndexAndGoToPreview(deckIndex, deck, false);
    }

    /// <summary>
    /// Stores the new rank and sets the player's play style again from the stored deck index.
    /// </summary>
    void OnPlayerRankChanged(float value)
    {
        if (m_PlayerRankSlider == null)
        { return; }

        m_PlayerRank = (int)value;

        if (m_GameStateGenerator != null)
        {
          var deckIndex = m_PlayerDeckIndex - m_DeckStartingIndex;
          var playStyle = ((deckIndex >= 0) && (deckIndex < m_DeckTypes.Length)) ? m_DeckTypes[deckIndex] : string.Empty;

          m_GameStateGenerator.SetPlayerPlayStyle(playStyle);
        }
      }

    /// <summary>
    /// The NPC counterpart of OnPlayerRankChanged.
    /// </summary>
    void OnNPCRankChanged(float value)
    {
      if (m_NPCRankSlider == null)
      { return; }

      m_NPCRank = (int)value;

      if (m_GameStateGenerator != null)
      {
        var deckIndex = m_NPCDeckIndex - m_DeckStartingIndex;
        var playStyle = ((deckIndex >= 0) && (deckIndex < m_DeckTypes.Length)) ? m_DeckTypes[deckIndex] : string.Empty;

        m_GameStateGenerator.SetNPCPlayStyle(playStyle);
      }
    }

    void Awake()
    {
      // Each of these fields still holds -1 here, so all four start at m_DeckStartingIndex.
      m_PlayerDeckIndex = (m_PlayerDeckIndex == -1) ? m_DeckStartingIndex : m_PlayerDeckIndex;
      m_NPCDeckIndex = (m_NPCDeckIndex == -1) ? m_DeckStartingIndex : m_NPCDeckIndex;

      m_FormerPlayerDeckIndex = (m_FormerPlayerDeckIndex == -1) ? m_DeckStartingIndex : m_FormerPlayerDeckIndex;
      m_FormerNPCDeckIndex = (m_FormerNPCDeckIndex == -1) ? m_DeckStartingIndex : m_FormerNPCDeckIndex;
    }

    void OnEnable()
    {
      Router.Register(this, false);

      if (m_PlayerRankSlider != null)
      {
        m_PlayerRankSlider.onValueChanged.AddListener(OnPlayerRankChanged);
        // Applying the current slider value right away syncs the rank, because onValueChanged
        // fires only on later changes.
        OnPlayerRankChanged(m_PlayerRankSlider.value);
      }

      if (m_NPCRankSlider != null)
      {
        m_NPCRankSlider.onValueChanged.AddListener(OnNPCRankChanged);
        OnNPCRankChanged(m_NPCRankSlider.value);
      }
    }
    void OnDisable()
    {
      // Removing the listeners matches the AddListener calls in OnEnable, so re-enabling does not
      // add them twice.
      Router.Unregister(this);

      if (m_PlayerRankSlider != null)
      {
        m_PlayerRankSlider.onValueChanged.RemoveListener(OnPlayerRankChanged);
      }

      if (m_NPCRankSlider != null)
      {
        m_NPCRankSlider.onValueChanged.RemoveListener(OnNPCRankChanged);
      }
    }

    /// <summary>
    /// Resolves the play style from the index, asks the configuration object for the configuration
    /// matching that style and rank, and fills a new deck from it. When there is no configuration
    /// object or no match, it returns an empty deck and deckId stays null.
    /// </summary>
    MatchTacticCardDeck GetDeck(int deckIndex, int rank, out string deckId)
    {
      var deckType = deckIndex - m_DeckStartingIndex;
      var playStyle = ((deckType >= 0) && (deckType < m_DeckTypes.Length)) ? m_DeckTypes[deckType] : string.Empty;
      deckId = null;

      if (m_DeckConfigurationObject)
      {
        var config = m_DeckConfigurationObject.GetDeckConfiguration(playStyle, rank);
        if (config)
        {
          var deck = new MatchTacticCardDeck();
          MatchTacticCardDeckConfigurationExtensions.PopulateDeck(config, deck);
          deckId = config.deckId;
          return deck;
        }
      }

      return new MatchTacticCardDeck();
    }

    int GetHandSize(int deckIndex, int rank)
    {
      var deckType = deckIndex - m_DeckStartingIndex;
      var playStyle = ((deckType >= 0) && (deckType < m_DeckTypes.Length)) ? m_DeckTypes[deckType] : string.Empty;

      return (m_DeckConfigurationObject != null) ? m_DeckConfigurationObject.GetNumberOfCardSlots(playStyle, rank) : 3;
    }

    /// <summary>
    /// Sets the chosen side's play style, then either equips an empty deck directly or sends the
    /// deck to the preview popup.
    /// </summary>
    void SetDeckIndexAndGoToPreview(int deckIndex, MatchTacticCardDeck deck, bool isPlayer)
    {
      var deckType = deckIndex - m_DeckStartingIndex;
      var playStyle = ((deckType >= 0) && (deckType < m_DeckTypes.Length)) ? m_DeckTypes[deckType] : string.Empty;

      if (m_GameStateGenerator)
      {
        if (isPlayer)
        {
          m_GameStateGenerator.SetPlayerPlayStyle(playStyle);
        }
        else
        {
          m_GameStateGenerator.SetNPCPlayStyle(playStyle);
        }
      }

      // An empty deck is equipped without a preview, and the current and former index both become
      // the new one. Both callers return early when the generator is null.
      if ((deck == null) || (deck.matchTacticCardIds == null) || (deck.matchTacticCardIds.Count == 0))
      {
        if (isPlayer)
        {
          m_GameStateGenerator.SetPlayerEquippedMatchTacticCardDeck(deck);
          m_PlayerDeckIndex = deckIndex;
          m_FormerPlayerDeckIndex = deckIndex;
        }
        else
        {
          m_GameStateGenerator.SetNPCEquippedMatchTacticCardDeck(deck);
          m_NPCDeckIndex = deckIndex;
          m_FormerNPCDeckIndex = deckIndex;
        }

        return;
      }

      // Dispatch to the PreviewDeck route
      var dispatchTo = new Request(m_ActionRoute_DeckPopupDispatch);
      // The former indexes are taken before the chosen side changes, so the popup's home action
      // can revert it. Example: player at 2 choosing 4 gives former 2 and current 4.
      m_FormerPlayerDeckIndex = m_PlayerDeckIndex;
      m_FormerNPCDeckIndex = m_NPCDeckIndex;
      if (isPlayer)
      { m_PlayerDeckIndex = deckIndex; }
      else
      { m_NPCDeckIndex = deckIndex; }

      // The sliders are read again, so the posted ranks match what is shown.
      if (m_PlayerRankSlider) { m_PlayerRank = (int)m_PlayerRankSlider.value; }
      if (m_NPCRankSlider) { m_NPCRank = (int)m_NPCRankSlider.value; }

      // An index still at -1 falls back to the first deck index.
      m_FormerNPCDeckIndex = (m_FormerNPCDeckIndex == -1) ? m_DeckStartingIndex : m_FormerNPCDeckIndex;
      m_FormerPlayerDeckIndex = (m_FormerPlayerDeckIndex == -1) ? m_DeckStartingIndex : m_FormerPlayerDeckIndex;

      dispatchTo.SetPost<int>(m_PlayerDeckIdKey, m_PlayerDeckIndex);
      dispatchTo.SetPost<int>(m_NPCDeckIdKey, m_NPCDeckIndex);
      dispatchTo.SetPost<MatchTacticCardDeck>(m_DeckKey, deck);
      // The popup uses this flag to pick its title and to decide which former index its home
      // action restores.
      dispatchTo.SetPost<bool>(m_IsPlayerKey, isPlayer);
      dispatchTo.SetPost<int>(m_FormerNPCDeckIdKey, m_FormerNPCDeckIndex);
      dispatchTo.SetPost<int>(m_FormerPlayerDeckIdKey, m_FormerPlayerDeckIndex);
      dispatchTo.SetPost<int>(m_PlayerRankKey, m_PlayerRank);
      dispatchTo.SetPost<int>(m_NPCRankKey, m_NPCRank);
      Router.DispatchTo(dispatchTo, true);
    }
  }
}
