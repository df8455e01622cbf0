/*
 * A debug viewer that shows one player profile at a time, taken either from the save's ranking or
 * from a generated event bracket. Initialize fills listNPCs with every NPC plus the player and
 * browses by ranking number, from 1 up to the list size. InitializeEvent replaces the list with a
 * 32-player bracket for a campaign and browses by zero-based index. IsEventMode decides which
 * display method NextRank, PreviousRank and SetRank use, and actualRank holds the current position
 * in whichever scheme is active. SetNPC is the single place that writes the widgets.
 */
using System.Collections.Generic;
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class NPCDebugManager : ValueViewBase<PlayerProfile>
    {
        [SerializeField] private Text m_NpcName;
        [SerializeField] private Image m_NpcFlag;
        [SerializeField] private Text m_NpcLevel;
        [SerializeField] private Text m_NpcRank;
        [SerializeField] private Text m_NpcWinTag;
        [SerializeField] private UILimitedListNoData m_PortraitCreator;

        /// <summary>
        /// Holds a ranking number in ranking mode and a list index in event mode, and navigation
        /// offsets are applied to it.
        /// </summary>
        private int actualRank = 1;
        private List<PlayerProfile> listNPCs = new List<PlayerProfile>();
        private int actualIndexEvent;
        private List<PlayerProfile> listNPCsEvent;
        private bool IsEventMode;

        public void Initialize()
        {
            listNPCs.Clear();
            foreach (PlayerProfile p in Game.currentGameState.playerProfileDB.npcs)
            {
                listNPCs.Add(p);
            }
            listNPCs.Add(Game.currentGameState.playerProfileDB.player);
            IsEventMode = false;
            // Zero is clamped up to 1, so the view opens on the profile ranked 1.
            DisplayPlayerFromRank(0);
        }

        public void InitializeEvent(string campaignID)
        {
            IsEventMode = true;
            InGameEventConfiguration inGameEventConfiguration = null;
            // The loop checks every definition without stopping, so if several share the campaign
            // ID the last one wins.
            for (int i = 0; i < GameConfiguration.inGameEventConfigurationObject.definitions.Length;i++)
            {
                if(GameConfiguration.inGameEventConfigurationObject.definitions[i].campaignID == campaignID)
                {
                    inGameEventConfiguration = GameConfiguration.inGameEventConfigurationObject.definitions[i];
                }
            }
            
            // An unknown campaign falls back to ranking mode, and Initialize resets IsEventMode to
            // false.
            if (inGameEventConfiguration == null)
            {
                Debug.LogError("Invalid argument " + campaignID,this);
                Initialize();
                return;
            }

            List<PlayerBracketEvent> playersForEvent = NPCEventGenerator.GenerateEventBracket
            (inGameEventConfiguration.eventCampaignConfigID,
             Game.currentGameState.playerProfileDB.player,
             32, PlayerHelpers.GetTennisLevel()
            );

            NPCEventGenerator.LogGeneratedNPCs(playersForEvent);
            // The reordered list sets the browsing order, so index 0 shows its first entry.
            playersForEvent = NPCEventGenerator.OrderParticpantsWithOverridenSeeds(playersForEvent);
            listNPCs.Clear();
            foreach (PlayerBracketEvent p in playersForEvent)
            {
                listNPCs.Add(p.playerProfile);
            }

            DisplayPlayerFromEvent(0);
        }

        public void NextRank(int next)
        {
            // Example: at rank 95 of 100, NextRank(10) asks for 105, which the display method
            // clamps to 100.
            int rankToView = actualRank + next;
            if (IsEventMode)
            {
                DisplayPlayerFromEvent(rankToView);
            }
            else
            {
                DisplayPlayerFromRank(rankToView);
            }
        }

        public void PreviousRank(int previous)
        {
            int rankToView = actualRank - previous;
            if (IsEventMode)
            {
                DisplayPlayerFromEvent(rankToView);
            }
            else
            {
                DisplayPlayerFromRank(rankToView);
            }
        }

        public void SetRank(int newRank)
        {
            if (IsEventMode)
            {
                DisplayPlayerFromEvent(newRank);
            }
            else
            {
                DisplayPlayerFromRank(newRank);
            }
        }

        private void SetNPC(PlayerProfile p)
        {
            m_NpcName.text = PlayerHelpers.GetFullShortName(p.personal, p.id.type == ProfileType.NONPLAYABLE);
            m_NpcFlag.sprite = Sprites.GetSprite(p.personal.countryCode);
            m_NpcLevel.text = "Lv : " + PlayerHelpers.GetPlayersTennisLevel(p);
            m_NpcRank.text = "#" + p.gameplay.rank.ToString();
            m_NpcWinTag.text = p.npcWinTag.ToString();
            if (p.id.type == ProfileType.PLAYABLE)
            {
                m_NpcName.text = "Player : " + PlayerHelpers.GetFullShortName(p.personal, p.id.type == ProfileType.NONPLAYABLE);
                List<PlayerBodyPart> bodyParts = new List<PlayerBodyPart>();
                // A player with stored part IDs gets those parts sorted by slot; otherwise the
                // saved parts are looked up, starting from an empty list.
                if (p.personal.bodyPartsIds.Count > 0)
                {
                    bodyParts = PlayerCustomizationManager.GetBodyPartsFromIDSortedBySlot(p.personal.bodyPartsIds);
                }
                else
                {
                    bodyParts = PlayerCustomizationManager.GetSavedPartIfExistant(bodyParts);
                }

                m_PortraitCreator.GetComponentInChildren<PortraitCreation>().SetNewBodyParts(bodyParts, false);
            }
            else
            {
                m_PortraitCreator.GetComponentInChildren<PortraitCreation>().SetNewSpritesNPC(p.id.id);
            }
        }


        private void DisplayPlayerFromEvent(int index)
        {
            // Out-of-range indexes clamp to the ends, so in a 32-entry bracket -3 becomes 0 and 40
            // becomes 31.
            if (index > listNPCs.Count - 1)
            {
                index = listNPCs.Count - 1;
            }

            if (index < 0)
            {
                index = 0;
            }

            SetNPC(listNPCs[index]);
            actualRank = index;
        }

        private void DisplayPlayerFromRank(int rank)
        {
            if (rank < 1)
            {
                rank = 1;
            }

            if (rank > listNPCs.Count)
            {
                rank = listNPCs.Count;
            }

            // Every profile is checked, so if two share the requested rank each is displayed in
            // turn and the last one stays on screen.
            bool alreadyFinded = false;

            foreach (PlayerProfile p in listNPCs)
            {
                RankingEntry ranking = Game.currentGameState.ranking.GetRank(p.id);
                if (ranking != null)
                {
                    if (rank == ranking.rank)
                    {
                        SetNPC(p);
                        alreadyFinded = true;
                    }
                }
            }

            // When no profile holds the rank, the error is logged and actualRank keeps its
            // previous value.
            if (!alreadyFinded)
            {
                Debug.LogError("Can't find #" + rank + ", list taille = " + listNPCs.Count + " Joueur =" + Game.currentGameState.ranking.GetRank(Game.currentGameState.playerProfileDB.player.id).rank);
                return;
            }

            actualRank = rank;
        }

        /// <summary>
        /// The override does nothing, and the widgets change only through SetNPC.
        /// </summary>
        public override void DoPerformUpdate()
        {
        }
    }

    /// <summary>
    /// Pairs a profile with the event role that bracket generation gives it, and InitializeEvent
    /// keeps only the profile.
    /// </summary>
    public class PlayerBracketEvent
    {
        public EventPlayerType type;
        public PlayerProfile playerProfile;

        public PlayerBracketEvent(EventPlayerType _type, PlayerProfile _playerProfile)
        {
            this.type = _type;
            this.playerProfile = _playerProfile;
        }
    }
}
