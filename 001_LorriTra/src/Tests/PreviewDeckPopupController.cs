/*
 * Runs a deck preview popup through the router. A request on the entry route that carries a deck
 * stores the posted deck ids, ranks and side flag, picks a title and rebuilds a grid of card views
 * from the deck's card ids. The two action routes then send a new request to a home route built
 * from those stored fields. The home action puts back the former id for the side that was
 * previewed, while the validate action sends the current ids. Action requests only see useful
 * values after an entry request has set them; before that the ids stay -1 and the ranks stay 1.
 */
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace LorriTra.Tests
{
  using _Router;

  public class PreviewDeckPopupController : MonoBehaviour, IRouteHandler
  {
    [SerializeField]
    Text m_TitleText = null;

    [SerializeField]
    GridLayoutGroup m_GridLayoutGroup = null;

    [SerializeField]
    MatchTacticCardGUIView m_CardTemplate = null;

    /// <summary>
    /// These keys name the post values read from and written to requests; their defaults are the
    /// same strings SimulationMenuController uses when it dispatches here.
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
    /// The entry route is the one SimulationMenuController dispatches to; each action route is
    /// answered by dispatching a fresh request to its paired dispatch route.
    /// </summary>
    [SerializeField]
    string m_EntryRoute = "/home/previewDeck";

    [SerializeField]
    string m_ActionRoute_Home = "#home";

    [SerializeField]
    string m_ActionRoute_HomeDispatch = "/home";

    [SerializeField]
    string m_ActionRoute_Validate = "#validate";

    [SerializeField]
    string m_ActionRoute_ValidateDispatch = "/home";

    /// <summary>
    /// Indexed by the previewed deck id minus m_DeckStartingIndex; ids whose index falls outside
    /// the array leave the title text unchanged.
    /// </summary>
    [SerializeField]
    string[] m_Titles = new string[0];

    /// <summary>
    /// Deck ids below this value have no title; with the default 2, id 2 maps to m_Titles[0].
    /// </summary>
    [SerializeField]
    int m_DeckStartingIndex = 2;

    /// <summary>
    /// The deck last shown in the grid, kept so card button callbacks can look up a card by its
    /// index.
    /// </summary>
    MatchTacticCardDeck m_Deck;

    // Variables that are written to
    int m_PlayerDeckId = -1;
    /// <summary>
    /// -1 means no id has been received; the validate action posts an id only when it is not -1.
    /// </summary>
    int m_NPCDeckId = -1;
    /// <summary>
    /// Former ids are what the home action sends back for the side being previewed.
    /// </summary>
    int m_FormerPlayerDeckId = -1;
    int m_FormerNPCDeckId = -1;
    /// <summary>
    /// Ranks start at 1 and are posted back by both actions unchanged.
    /// </summary>
    int m_PlayerRank = 1;
    int m_NPCRank = 1;

    /// <summary>
    /// True when the player's deck is previewed; it chooses the id used for the title and which
    /// former id the home action restores.
    /// </summary>
    bool m_IsPlayer;

    /// <summary>
    /// Returns true when the URL was handled. The entry URL without a posted deck does not count as
    /// handled and falls through to the other checks.
    /// </summary>
    public bool OnURL(Request request)
    {
      // On /home/previewDeck URL
      if ((request.url == m_EntryRoute) && (request.HasPostValue<MatchTacticCardDeck>(m_DeckKey)))
      {
        // Each value is read only when present, so a missing key keeps the value stored from an
        // earlier request, and the 0 default is never used.
        if (request.HasPostValue<int>(m_PlayerDeckIdKey)) { m_PlayerDeckId = request.GetPost<int>(m_PlayerDeckIdKey, 0); }
        if (request.HasPostValue<int>(m_NPCDeckIdKey)) { m_NPCDeckId = request.GetPost<int>(m_NPCDeckIdKey, 0); }
        if (request.HasPostValue<bool>(m_IsPlayerKey)) { m_IsPlayer = request.GetPost<bool>(m_IsPlayerKey, false); }
        if (request.HasPostValue<int>(m_FormerPlayerDeckIdKey)) { m_FormerPlayerDeckId = request.GetPost<int>(m_FormerPlayerDeckIdKey, 0); }
        if (request.HasPostValue<int>(m_FormerNPCDeckIdKey)) { m_FormerNPCDeckId = request.GetPost<int>(m_FormerNPCDeckIdKey, 0); }
        if (request.HasPostValue<int>(m_NPCRankKey)) { m_NPCRank = request.GetPost<int>(m_NPCRankKey, 0); }
        if (request.HasPostValue<int>(m_PlayerRankKey)) { m_PlayerRank = request.GetPost<int>(m_PlayerRankKey, 0); }

        // Update the title based on the chosen deck Id
        if (m_TitleText != null)
        {
          // Example: previewing the player with id 3 and starting index 2 gives index 1, so the
          // title becomes m_Titles[1].
          var deckId = m_IsPlayer ? m_PlayerDeckId : m_NPCDeckId;
          deckId -= m_DeckStartingIndex;
          if ((deckId >= 0) && (deckId < m_Titles.Length))
          { m_TitleText.text = m_Titles[deckId]; }
        }

        var deck = request.GetPost<MatchTacticCardDeck>(m_DeckKey, null);
        FillCardsGrid(deck);

        return true;
      }
      else if (request.url == m_ActionRoute_Home)
      {
        // The previewed side reverts to its former id while the other side keeps its current id.
        var dispatchTo = new Request(m_ActionRoute_HomeDispatch);
        if (!m_IsPlayer)
        {
          dispatchTo.SetPost<int>(m_PlayerDeckIdKey, m_PlayerDeckId);
          dispatchTo.SetPost<int>(m_NPCDeckIdKey, m_FormerNPCDeckId);
        }
        else
        {
          dispatchTo.SetPost<int>(m_NPCDeckIdKey, m_NPCDeckId);
          dispatchTo.SetPost<int>(m_PlayerDeckIdKey, m_FormerPlayerDeckId);
        }
        dispatchTo.SetPost<int>(m_NPCRankKey, m_NPCRank);
        dispatchTo.SetPost<int>(m_PlayerRankKey, m_PlayerRank);
        Router.DispatchTo(dispatchTo, true);

        return true;
      }
      else if (request.url == m_ActionRoute_Validate)
      {
        // Validation keeps the ids chosen for this preview.
        var dispatchTo = new Request(m_ActionRoute_ValidateDispatch);
        if (m_PlayerDeckId != -1)
        { dispatchTo.SetPost<int>(m_PlayerDeckIdKey, m_PlayerDeckId); }
        if (m_NPCDeckId != -1)
        { dispatchTo.SetPost<int>(m_NPCDeckIdKey, m_NPCDeckId); }
        dispatchTo.SetPost<int>(m_NPCRankKey, m_NPCRank);
        dispatchTo.SetPost<int>(m_PlayerRankKey, m_PlayerRank);
        Router.DispatchTo(dispatchTo, true);

        return true;
      }

      // Any other URL is left for other handlers.
      return false;
    }
    /// <summary>
    /// Each card button calls this with the card's position in the deck; indexes outside the stored
    /// deck are ignored.
    /// </summary>
    void OnCardSelected(int cardIndex)
    {
      if ((m_Deck == null) || (m_Deck.matchTacticCardIds == null) || (cardIndex < 0) || (cardIndex >= m_Deck.matchTacticCardIds.Count))
      {
        return;
      }

      var deckId = m_Deck.matchTacticCardIds[cardIndex];
    }

    void Awake()
    {
      // The template stays hidden so it never shows as a card; InstantiateCard activates each
      // clone.
      if (m_CardTemplate != null)
      { m_CardTemplate.gameObject.SetActive(false); }
    }

    void OnEnable()
    {
      // The popup receives routes only while enabled, because OnDisable unregisters it.
      Router.Register(this, false);
    }

    void OnDisable()
    {
      Router.Unregister(this);
    }

    /// <summary>
    /// A null deck or card list leaves both the grid and m_Deck as they were.
    /// </summary>
    void FillCardsGrid(MatchTacticCardDeck deck)
    {
      if ((deck == null) || (deck.matchTacticCardIds == null))
      {
        return;
      }

      m_Deck = deck;

      // Card views from an earlier deck are removed first, so the grid shows only this deck.
      if (m_GridLayoutGroup != null)
      {
        foreach (Transform child in m_GridLayoutGroup.transform)
        {
          // The template is skipped in case it sits under the grid, and children without a card
          // view are kept. Deactivating first hides the old view at once, since Unity's Destroy
          // takes effect later.
          if ((child.GetComponent<MatchTacticCardGUIView>() != null) && ((m_CardTemplate == null) || (child != m_CardTemplate.transform)))
          {
            child.gameObject.SetActive(false);
            Destroy(child.gameObject);
          }
        }
      }
      for (var i = 0; i < deck.matchTacticCardIds.Count; i++)
      {
        // Card ids with no class produce no view, but the closure still uses the deck position i,
        // so button indexes match the deck's card list.
        var cardView = InstantiateCard(deck.matchTacticCardIds[i]);

        if (cardView != null)
        {
          // Grab a button and set it to touch this card
          var button = cardView.GetComponentInChildren<Button>();
          if (button != null)
          {
            var closureValue = i;  // Get a closure on the value so that it doesn't change over time
            button.onClick.AddListener(() => OnCardSelected(closureValue));
          }
        }
      }
    }

    /// <summary>
    /// Returns null when the card id resolves to no class or there is no grid; otherwise returns an
    /// active clone of the template bound to that class.
    /// </summary>
    MatchTacticCardGUIView InstantiateCard(string tacticCardId)
    {
      var cls = MatchTacticCard.GetTacticCardClass(tacticCardId);

      if ((cls == null) || (m_GridLayoutGroup == null))
      {
        return null;
      }

      var instance = Instantiate(m_CardTemplate);
      // worldPositionStays false keeps the template's local layout values under the grid. The
      // clone must be activated because the template was deactivated in Awake.
      instance.transform.SetParent(m_GridLayoutGroup.transform, false);
      instance.gameObject.SetActive(true);
      instance.value = cls;

      return instance;
    }
  }
}
