/*
 * Builds a player portrait from layered PlayerSlotIdentifier children, one or more per body-part
 * slot. Init collects the children and the per-slot priorities from the game configuration, then
 * uses each priority as the layer's sibling index, which sets the draw order. Saved IDs, default
 * entries or an NPC's list are resolved into PlayerBodyPart entries through
 * PlayerCustomizationManager, and SetNewSprite applies each one to every layer of its slot. For an
 * NPC that has an alternative portrait sprite, all layers are hidden and a single image is shown
 * instead. If the cached state is missing or lacks a slot, the per-slot methods rebuild it by
 * calling Init again.
 */
using LorriTra.DataModel;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class PortraitCreation : MonoBehaviour
    {
        /// <summary>
        /// Every portrait layer found under this object, including inactive ones.
        /// </summary>
        private PlayerSlotIdentifier[] m_ListChilds;
        /// <summary>
        /// Maps each slot to its configured priority, which is used as the layer's sibling index.
        /// </summary>
        private Dictionary<DataModel.SlotPortrait, int> m_DicoSlotPrio;

        [SerializeField]
        Image m_AlternativeImage;



        /// <summary>
        /// Runs Init at Awake so the layers are collected and ordered before any sprite is applied.
        /// </summary>
        void Awake()
        {
            Init();
        }

        private void Init()
        {
            // includeInactive is true so that layers left disabled are still found and can be
            // reactivated below.
            m_ListChilds = transform.GetComponentsInChildren<PlayerSlotIdentifier>(true);
            m_DicoSlotPrio = new Dictionary<DataModel.SlotPortrait, int>();
            if (GameConfiguration.playerPortraitSlotInformationsObject != null)
            {
                foreach (var info in GameConfiguration.playerPortraitSlotInformationsObject.definitions)
                {
                    // Add throws if the configuration lists the same slot twice.
                    m_DicoSlotPrio.Add(info.playerPortraitSlot, info.priority);
                }
            }
            
            for (int i = m_ListChilds.Length - 1; i > 0; i--)
            {
                // Inactive layers are turned back on and logged with their two parent names,
                // because the portrait expects every layer to be active.
                if(!m_ListChilds[i].gameObject.activeSelf)
                {
                    m_ListChilds[i].gameObject.SetActive(true);
                    Debug.LogError(m_ListChilds[i].transform.parent.parent.name + "/" + m_ListChilds[i].transform.parent.name + "/" + m_ListChilds[i].gameObject.name + " inactive !");
                }
                // Each layer takes the priority of its slot as its sibling index. A layer whose
                // slot has no configured priority keeps its place.
                foreach (var pair in m_DicoSlotPrio)
                {
                    if (pair.Key == m_ListChilds[i].bodyPart)
                    {
                        m_ListChilds[i].SetPriorityAndIndex(pair.Value);
                    }
                }
            }

            // The alternative image starts hidden so the layered portrait is what shows.
            if (m_AlternativeImage)
            {
                m_AlternativeImage.gameObject.SetActive(false);
            }
        }

      
        void SetNewSprite( string spriteName,  string spriteIfNotAvailabale, SlotPortrait s)
        {
            // Init runs again when the slot is unknown, rebuilding both the priority map and the
            // child list. If the slot is still missing afterwards, the dictionary lookup throws.
            if (m_DicoSlotPrio == null || !m_DicoSlotPrio.ContainsKey(s))
            {
              Init();
            }
            int prio = m_DicoSlotPrio[s];

            if (m_ListChilds == null)
            {
                m_ListChilds = transform.GetComponentsInChildren<PlayerSlotIdentifier>(true);
            }

            // Every layer of the slot is reordered and given the sprite. While looping, any
            // inactive layer is reactivated, whatever its slot.
            foreach (var child in m_ListChilds)
            {
                if (!child.gameObject.activeSelf)
                {
                    child.gameObject.SetActive(true);
                    Debug.LogError(child.gameObject.name + " inactive !");
                }
                if (child.bodyPart == s)
                {
                    child.SetPriorityAndIndex(prio);
                    child.SetSpriteID(spriteName, spriteIfNotAvailabale);
                }
            }
        }

        /// <summary>
        /// Works like SetNewSprite, but gives a ready Sprite to each matching layer through
        /// SetSprite instead of resolving IDs.
        /// </summary>
        public void ForceSetSprite(Sprite sprite, SlotPortrait s)
        {
            if (m_DicoSlotPrio == null || !m_DicoSlotPrio.ContainsKey(s))
            {
              Init();
            }
            int prio = m_DicoSlotPrio[s];

            if (m_ListChilds == null)
            {
                m_ListChilds = transform.GetComponentsInChildren<PlayerSlotIdentifier>(true);
            }

            foreach (var child in m_ListChilds)
            {
                if (!child.gameObject.activeSelf)
                {
                    child.gameObject.SetActive(true);
                    Debug.LogError(child.gameObject.name + " inactive !");
                }
                if (child.bodyPart == s)
                {
                    child.SetPriorityAndIndex(prio);
                    child.SetSprite(sprite);
                }
            }
        }

        public void SetNewBodyParts(List<PlayerBodyPart> newBodyParts, bool preventWimblmedonSprites = false)
        {
            
            // The list is first resolved through PlayerCustomizationManager's dependency step, and
            // the WIMBLEDON-related flag is passed through unchanged.
            var listAfterDependances = PlayerCustomizationManager.GetBodyPartsAfterDependances(newBodyParts, preventWimblmedonSprites);
           
            // i counts entries from 1 and is used only to name the slot in the error log. The slot
            // named is the one whose enum value equals the entry's 1-based position.
            int i = 1;
            
            foreach (var bodyPart in listAfterDependances)
            {

                if (bodyPart != null)
                {
                    SetNewSprite(bodyPart.spriteName,bodyPart.spriteNameIfNotAvailable, bodyPart.thisSlot);
                    
                }
                else 
                {
                    Debug.LogError("SetNewSprites> ERROR NO SPRITE AT SLOT : " + ((SlotPortrait)i).ToString());
                }

                i++;
            }


        }

        public void SetNewSpritesNPC(string npcID)
        {
            // The alternative portrait is considered only when an alternative Image is assigned.
            // Otherwise the NPC is always drawn from body parts.
            if (m_AlternativeImage != null)
            {
                var parameters = GameConfiguration.NPCEventObject.GetNPCParametersFromConfig(npcID);
                if (parameters != null &&
                    !string.IsNullOrEmpty(parameters.alternativePortraitSpriteId) &&
                    Sprites.HasSprite(parameters.alternativePortraitSpriteId))
                {
                    // The layers are hidden only if Awake has already filled the child list.
                    if (m_ListChilds != null)
                    {
                        foreach (var child in m_ListChilds)
                        {
                            child.gameObject.SetActive(false);
                        }
                    }

                    // The single sprite replaces the layered portrait, and the method returns
                    // without applying any body parts.
                    m_AlternativeImage.sprite = Sprites.GetSprite(parameters.alternativePortraitSpriteId);
                    m_AlternativeImage.gameObject.SetActive(true);
                    return;
                }
                else
                {
                    // Switching back from an alternative portrait re-shows every layer, then hides
                    // the single image.
                    if (m_ListChilds != null)
                    {
                        foreach (var child in m_ListChilds)
                        {
                            child.gameObject.SetActive(true);
                        }
                    }
              
                    m_AlternativeImage.gameObject.SetActive(false);
                }
            }

            List<string> bodyParts = GetListSpritesNPC(npcID);
            List<PlayerBodyPart> sortedList = PlayerCustomizationManager.GetBodyPartsFromIDSortedBySlot(bodyParts);
            // A null in the sorted list is logged with the NPC ID here, and SetNewBodyParts still
            // logs each null entry on its own.
            if (sortedList.Contains(null))
            {
                Debug.LogError("can't find " + npcID + " " + bodyParts );
            }
            SetNewBodyParts(sortedList);

        }

        public void LoadSavedSprites(List<string> bodyParts, bool isBroadcaster = false, bool preventWimblmedonSprites = false)
        {
            
            // A null or empty ID list, or missing portrait configuration, falls back to the
            // default body parts.
            if (bodyParts != null && bodyParts.Count > 0 && GameConfiguration.playerPortraitObject != null)
            {
                SetNewBodyParts(PlayerCustomizationManager.GetBodyPartsFromIDSortedBySlot(bodyParts), preventWimblmedonSprites);
            }
            else 
            {
                LoadDefaultSprites();
            }

            // For a broadcaster, the loop scans the direct children by name. It turns on
            // HEADPHONES and places it one index before HAIR_FRONT. For example, with HAIR_FRONT
            // at index 5 the headphones move to index 4. If a name occurs more than once, the last
            // match wins.
            if (isBroadcaster == true)
            {
                int indexHair = 0;
                Transform headphones = null;
                for (int i = 0; i < transform.childCount; i++)
                {
                    var child = transform.GetChild(i);
                    if (child.name.Equals("HAIR_FRONT"))
                    {
                        indexHair = i;
                    }
                    if (child.name.Equals("HEADPHONES"))
                    {
                        headphones = child;
                        child.gameObject.SetActive(true);
                    }
                }

                headphones.SetSiblingIndex(indexHair - 1);
            }
        }

        /// <summary>
        /// Ignores its argument and reloads the current player's saved portrait.
        /// </summary>
        public void LoadSavedSprites(bool useless)
        {
             LoadSavedSprites();
        }

        //hack for WorldMap
        public void LoadSavedSprites(WorldMapFlowView useless)
        {
            // Ignores its argument and reloads the current player's saved portrait.
            LoadSavedSprites();
        }

        public void LoadSavedSprites()
        {
            // If any link from the game state to the player's personal data is missing, nothing is
            // loaded and the portrait stays as it was. Defaults are applied only when that chain
            // exists but its ID list is null or empty.
            if (Game.currentGameState != null &&
                Game.currentGameState.playerProfileDB != null &&
                Game.currentGameState.playerProfileDB.player != null &&
                Game.currentGameState.playerProfileDB.player.personal != null)
            {

                LoadSavedSprites(Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds);

            }
        }

        private void LoadDefaultSprites()
        {
            // Collects, in configuration order, every definition flagged ISDEFAULT and applies
            // them as one set.
            if (GameConfiguration.playerPortraitObject != null   && GameConfiguration.playerPortraitObject.definitions.Length > 0)
            {
                List<PlayerBodyPart> defaultBodyParts = new List<PlayerBodyPart>();
                foreach (var bodyPart in GameConfiguration.playerPortraitObject.definitions)
                {
                    if (bodyPart.isDefault == DefaultEntryPortrait.ISDEFAULT)
                    {
                        defaultBodyParts.Add(bodyPart);
                    }
                }

                SetNewBodyParts(defaultBodyParts);
            }
            else
            {
                Debug.LogError("Can't load default profile");
            }
        }

        /// <summary>
        /// Looks in the starting players first and returns the first entry whose id matches. Only
        /// then does it look for a NONPLAYABLE profile in the current game state's database, and it
        /// returns null if neither has the ID.
        /// </summary>
        List<string> GetListSpritesNPC(string npcID)
        {
            foreach (var p in GameConfiguration.startingPlayers)
            {
                if (p.id == npcID)
                {
                    return p.portraitListIDBodyParts;
                }
            }
            

            var profile = Game.currentGameState.playerProfileDB.GetPlayerProfile(npcID, DataModel.ProfileType.NONPLAYABLE);
            if (profile != null)
            {
                return profile.personal.bodyPartsIds;
            }
            else
            {
                Debug.LogError("NPC isn't player !");
                return null;
            }

        }
    }
}
