/*
 * Sets up a test match between two NPC profiles, each picked through an IASelector, on a chosen
 * surface, and then starts it. On Start it restores the last pair and the tactics setting from
 * PersistentData and shows the surface panel. If PersistentData.LaunchTestMatch is set, it
 * launches the match at once. StartTestMatch hides the setup controls, saves the choices back to
 * PersistentData and dispatches a TournamentMatch to the match-start route. Both restart methods
 * reload TestMatchScene additively, and the flag each one sets decides whether the fresh Start
 * goes straight to StartTestMatch.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using LorriTra.DataModel;
using LorriTra._Router;

namespace LorriTra
{
    public class IAChoseTestMatch : MonoBehaviour
    {
        [SerializeField]
        private IASelector m_IATop;
        [SerializeField]
        private IASelector m_IABot;
        [SerializeField]
        private SurfaceChose m_SurfaceChoser;
        [SerializeField]
        private Image m_StadiumImage;
        [SerializeField]
        private Toggle m_ToggleTactics;
        [SerializeField]
        private GameObject m_TacticsParent;
        [SerializeField]
        private GameObject m_SurfaceParent;
        [SerializeField]
        private GameObject m_ButtonChangeTactics;

        void Start()
        {
            m_StadiumImage.enabled = false;
            // A stored player is restored only if it exists and its profile type is not NONE;
            // otherwise the selector is left as it is.
            if (PersistentData.Instance.LastTopPlayer != null && PersistentData.Instance.LastTopPlayer.id.type != ProfileType.NONE)
            {
                m_IATop.SetValuesIA(PersistentData.Instance.LastTopPlayer);
            }
            if (PersistentData.Instance.LastBotPlayer != null && PersistentData.Instance.LastBotPlayer.id.type != ProfileType.NONE)
            {
                m_IABot.SetValuesIA(PersistentData.Instance.LastBotPlayer);
            }

            m_ToggleTactics.gameObject.SetActive(true);
            m_ToggleTactics.isOn = PersistentData.Instance.CanUseTactics;

            // The screen begins on the surface panel with the tactics panel hidden, which is the
            // state ClickOnChangeTactics toggles from.
            StopChangeTactics();
            m_ButtonChangeTactics.SetActive(true);

            // Fills the tactics list view from the human player's profile, not from either NPC.
            UIHelpers.SetViewValue<PlayerProfile>(m_TacticsParent.GetComponentInChildren<PlayerTacticListView>().transform, Game.currentGameState.playerProfileDB.player);

            // RestartThenPlayMatch sets this before the reload, so the reloaded scene starts the
            // match without any user input.
            if (PersistentData.Instance.LaunchTestMatch)
            {
                StartTestMatch();
            }
        }

        public void SetCanUseTactics(bool value)
        {
            PersistentData.Instance.CanUseTactics = value;
        }

        public void RestartToPrematch()
        {
            // Cleared before reloading so the fresh Start stays on the setup screen.
            PersistentData.Instance.LaunchTestMatch = false;
            SceneManager.UnloadSceneAsync("TestMatchScene");
            SceneManager.LoadSceneAsync("TestMatchScene", LoadSceneMode.Additive);
        }

        public void RestartThenPlayMatch()
        {
            // Set before reloading so the fresh Start calls StartTestMatch, which clears the flag
            // again.
            PersistentData.Instance.LaunchTestMatch = true;
            SceneManager.UnloadSceneAsync("TestMatchScene");
            SceneManager.LoadSceneAsync("TestMatchScene", LoadSceneMode.Additive);
        }

        /// <summary>
        /// Swaps between the surface and tactics panels, using the surface panel's active state as
        /// the current mode.
        /// </summary>
        public void ClickOnChangeTactics()
        {
            if (m_SurfaceParent.activeSelf)
            {
                ChangeTactics();
            }
            else
            {
                StopChangeTactics();
            }
        }

        /// <summary>
        /// Keeps the two sides from being the same profile. When the ids match, the top selector
        /// moves to the next rank through its input handler (rank 7 becomes 8), or to 999 once the
        /// rank is 1000 or more. Every IASelector.SetValuesIA calls this at its end.
        /// </summary>
        public void OnIAChanged()
        {
            if (m_IATop.m_ThisIA.id.id == m_IABot.m_ThisIA.id.id)
            {
                if (m_IATop.m_ThisIA.gameplay.rank < 1000)
                {
                    m_IATop.OnValueInputChanged((m_IATop.m_ThisIA.gameplay.rank + 1).ToString());
                }
                else
                {
                    m_IATop.OnValueInputChanged(999.ToString());
                }
            }
        }

        /// <summary>
        /// Runs every frame so the route buttons in the tactics view and in both decks stay
        /// disabled, including any buttons created after a view refresh.
        /// </summary>
        private void Update()
        {
            foreach (RouteButton block in m_TacticsParent.GetComponentsInChildren<RouteButton>())
            {
                block.enabled = false;
            }
            m_IABot.DisableRouteButtons();
            m_IATop.DisableRouteButtons();
        }

        private void ChangeTactics()
        {
            m_SurfaceParent.SetActive(false);
            m_TacticsParent.SetActive(true);
        }

        private void StopChangeTactics()
        {
            m_SurfaceParent.SetActive(true);
            m_TacticsParent.SetActive(false) ;
        }

        public void StartTestMatch()
        {
            m_ToggleTactics.gameObject.SetActive(false);
            m_SurfaceParent.SetActive(false);
            m_TacticsParent.SetActive(false);
            m_ButtonChangeTactics.SetActive(false);
            m_IABot.m_Deck.gameObject.SetActive(false);
            m_IATop.m_Deck.gameObject.SetActive(false);
            // If no surface was chosen, the match falls back to the grass surface id.
            if (m_SurfaceChoser.m_Surface == string.Empty)
            {
                m_SurfaceChoser.m_Surface = "id_SURFACE_GRASS";
            }
            m_StadiumImage.enabled = true;

            // Cleared here so a later reload does not start another match on its own. The chosen
            // players, surface and tactics flag are kept for the next Start to restore.
            PersistentData.Instance.LaunchTestMatch = false;
            PersistentData.Instance.LastTopPlayer = m_IATop.m_ThisIA;
            PersistentData.Instance.LastBotPlayer = m_IABot.m_ThisIA;
            PersistentData.Instance.LastSurface = m_SurfaceChoser.m_Surface;
            PersistentData.Instance.GrindingMatchStarted = true;
            PersistentData.Instance.IsTestMatch = true;
            PersistentData.Instance.CanUseTactics = m_ToggleTactics.isOn;
            m_StadiumImage.sprite = Sprites.GetSprite(PersistentData.Instance.LastSurface);

            TournamentMatch match = new TournamentMatch();
            match.AddParticipant(PersistentData.Instance.LastTopPlayer.id, 0, 0, 0);
            match.AddParticipant(PersistentData.Instance.LastBotPlayer.id, 1, 1, 1);

            Debug.Log("Play match " + PersistentData.Instance.LastSurface + " "+
                PersistentData.Instance.LastTopPlayer.personal.fullName+ " " +
                PersistentData.Instance.LastTopPlayer.inventory.numberOfCardSlots + " " +
                PersistentData.Instance.LastBotPlayer.personal.fullName + " " +
                PersistentData.Instance.LastBotPlayer.inventory.numberOfCardSlots + " "+
                 PersistentData.Instance.CanUseTactics + " ");

            // Posts the match under the key matchTest to the match-start route.
            Router.DispatchTo(new Request("/matchtest/matchStart").SetPost<TournamentMatch>("matchTest", match), true);
        }
    }
}
