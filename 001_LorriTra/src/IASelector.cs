/*
 * Lets the user pick one NPC profile by rank, either with a slider or by typing a rank. It then
 * shows that profile's portrait, level, rank, name, flag and deck. The NPC list is sorted by rank
 * and then by full name, so a slider value is a list index. Each selection goes through
 * SetValuesIA, which also notifies the owning IAChoseTestMatch so it can keep the top and bottom
 * picks apart.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using LorriTra.DataModel;

namespace LorriTra
{
    public class IASelector : MonoBehaviour
    {
        /// <summary>
        /// NPC profiles ordered by rank, then by full name; filled once, in Start.
        /// </summary>
        List<PlayerProfile> m_IaProfiles;
        public PlayerProfile m_ThisIA;

        [SerializeField]
        private IAChoseTestMatch m_IaManager;
        [SerializeField]
        private PortraitCreation m_Portrait;
        [SerializeField]
        private Text m_IATennisLevel;
        [SerializeField]
        private Text m_IARank;
        [SerializeField]
        private Text m_IAName;
        [SerializeField]
        private Image m_IAFlag;
        [SerializeField]
        public Slider m_Slider;
        [SerializeField]
        public InputField m_Input;
        [SerializeField]
        public Transform m_Deck;

        private void Start()
        {
            if(m_IaProfiles == null)
            {
                m_IaProfiles = Game.currentGameState.playerProfileDB.npcs;
                m_IaProfiles = m_IaProfiles.OrderBy(o => o.gameplay.rank).ThenBy(o => o.personal.fullName).ToList();
            }
            // Starts on the entry with the smallest rank value.
            SetValuesIA(m_IaProfiles[0]);
        }
        /// <summary>
        /// Turns a typed rank into a list index. Ranks above the player's drop by one before the
        /// index (rank - 1) is taken: with player rank 5, input 7 gives index 5 and input 3 gives
        /// index 2. The text must parse as an int, since int.Parse throws otherwise.
        /// </summary>
        public void OnValueInputChanged(string value)
        {
            int rank = int.Parse(value);
            if (rank > Game.currentGameState.playerProfileDB.player.gameplay.rank)
            {
                rank -= 1;
            }
            OnValueSliderChanged(rank - 1);
        }

        /// <summary>
        /// Clamps the value into 0..Count-1 and truncates it to an index. The profile is applied
        /// only when a portrait is linked.
        /// </summary>
        public void OnValueSliderChanged(float value)
        {
            if (value > m_IaProfiles.Count - 1)
            {
                value = m_IaProfiles.Count - 1;
            }
            else if (value < 0)
            {
                value = 0;
            }
            if (m_Portrait)
            {
                SetValuesIA(m_IaProfiles[(int)(value)]);
            }
            else
            {
                Debug.LogError("Link player portrait in GO");
            }
        }

        public void DisableRouteButtons()
        {
            foreach (RouteButton block in m_Deck.GetComponentsInChildren<RouteButton>())
            {
                block.enabled = false;
            }
        }

        public void SetValuesIA(PlayerProfile p)
        {
            m_ThisIA = p;
            m_Portrait.SetNewSpritesNPC(m_ThisIA.id.id);
            m_IATennisLevel.text = string.Empty + PlayerHelpers.GetPlayersTennisLevel(m_ThisIA);
            m_IARank.text = string.Empty + m_ThisIA.gameplay.rank;
            //Hack to avoid problems with spaghetti code of UI elements values changed on UI in other call
            if (m_ThisIA.gameplay.rank < Game.currentGameState.playerProfileDB.player.gameplay.rank)
            {
                // The slider position mirrors OnValueInputChanged's mapping: ranks below the
                // player's map to rank - 1, and the rest map to rank - 2 (rank 7 with player rank
                // 5 gives 5).
                m_Slider.value = m_ThisIA.gameplay.rank - 1;
            }
            else
            {
                m_Slider.value = m_ThisIA.gameplay.rank - 2;
            }

            m_Input.text = m_IARank.text;
            m_IAName.text = PlayerHelpers.GetFullShortName(m_ThisIA.personal, m_ThisIA.id.type == ProfileType.NONPLAYABLE);
            m_IAFlag.sprite = Sprites.GetSprite(m_ThisIA.personal.countryCode);
            UIHelpers.SetViewValue<PlayerProfile>(m_Deck, m_ThisIA);
            // Deck route buttons are disabled again after each refresh of the deck view.
            DisableRouteButtons();
            // Lets the manager resolve a clash with the other selector; this may call back into
            // OnValueInputChanged on the top selector.
            m_IaManager.OnIAChanged();
        }
    }
}
