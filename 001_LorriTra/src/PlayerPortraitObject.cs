/*
 * Keeps the portrait body-part rows imported from CSV and answers lookups on them by id, by slot
 * and for colour. GetRandomBodyParts builds a random portrait. It first fills, once, a list of
 * default parts and a per-slot cache. It then copies the defaults and replaces each entry with a
 * part drawn by ethnic-group weights, filtered either by skin colour or by the colour of the first
 * hair-group pick. The back hair is resolved last, by id, from the chosen front hair.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LorriTra.DataModel;
using LorriTra.Tennis;
using System.Linq;
using Helpers = LorriTra.Tennis.Helpers;

namespace LorriTra
{
    public class PlayerPortraitObject : ScriptableObject
    {
        /// <summary>
        /// Guards InitializeCacheForRandomBodyParts so the default list and the per-slot cache are
        /// built only once per instance.
        /// </summary>
        private bool m_CacheInitialized;

        [CSVImporter("PlayerPortrait")]
        [SerializeField]
        private PlayerBodyPart[] m_Definitions = new PlayerBodyPart[0];

        /// <summary>
        /// Maps id to part; GetBodyPartFromIDDico fills it on first use.
        /// </summary>
        Dictionary<string, PlayerBodyPart> dicoIDPlayerPart = new Dictionary<string, PlayerBodyPart>();
        /// <summary>
        /// Every row flagged ISDEFAULT, in definition order. GetRandomBodyParts copies it to fix
        /// which slots a portrait has and in what order.
        /// </summary>
        private List<PlayerBodyPart> m_DefaultBodyPartList = new List<PlayerBodyPart>();
        /// <summary>
        /// For each slot that has a default part, lists every definition in that slot.
        /// </summary>
        private Dictionary<SlotPortrait, List<PlayerBodyPart>> m_BodyPartListPerSlot = new Dictionary<SlotPortrait, List<PlayerBodyPart>>();
        public PlayerBodyPart[] definitions
        {
            get { return m_Definitions; }
        }

        public PlayerBodyPart GetBodyPartFromIDDico(string id)
        {
            // Filled on the first lookup. With no definitions it stays empty, and the fill is
            // tried again on each call.
            if (dicoIDPlayerPart.Count == 0)
            {
                foreach (PlayerBodyPart p in definitions)
                {
                    string idP = p.playerPortraitId;
                    if (!dicoIDPlayerPart.ContainsKey(idP))
                    {
                        dicoIDPlayerPart.Add(idP, p);
                    }
                    else
                    {
                        // With duplicate ids the later row wins, unlike
                        // GetColorPortraitForIDElement.
                        dicoIDPlayerPart[idP] = p;
                    }
                }
            }

            if (dicoIDPlayerPart.ContainsKey(id))
            {
                return dicoIDPlayerPart[id];
            }
            else
            {
                // An unknown id is logged and yields null, so callers must handle a null part.
                Debug.LogError("[GetBodyPartFromIDDico] Cant find " + id + " in config ");
                return null;
            }
        }

        /// <summary>
        /// Linear search; the first row with a matching id wins, and NOCOLOR is returned when none
        /// matches.
        /// </summary>
        public ColorPortrait GetColorPortraitForIDElement(string IDElement)
        {
            for(int index = 0; index < m_Definitions.Length; index++)
            {
                if(m_Definitions[index].playerPortraitId.Equals(IDElement))
                {
                    return m_Definitions[index].playerPortraitColor;
                }   
            }

            return ColorPortrait.NOCOLOR;
        }

        /// <summary>
        /// Builds a new list on each call, in definition order; a slot no row uses gives an empty
        /// list.
        /// </summary>
        public List<PlayerBodyPart> GetBodyPartsFromSlot(SlotPortrait slot)
        {
            List<PlayerBodyPart> listBP = new List<PlayerBodyPart>();

            for (int i = 0; i < m_Definitions.Length; ++i)
            {
                if (m_Definitions[i].playerPortraitSlot == slot)
                {
                    listBP.Add(m_Definitions[i]);
                }
            }

            return listBP;
        }

        /// <summary>
        /// Expects the zero-based group; any value outside 0 to 4 falls back to WHITESKIN.
        /// </summary>
        private ColorPortrait GetSkinByEthnicGroup(int ethnicGroup)
        {
            ColorPortrait color = ColorPortrait.WHITESKIN;

            switch (ethnicGroup)
            {
                case 0:
                    color = ColorPortrait.YELLOWSKIN;
                    break;
                case 1:
                    color = ColorPortrait.WHITESKIN;
                    break;
                case 2:
                    color = ColorPortrait.REDSKIN;
                    break;
                case 3:
                    color = ColorPortrait.BROWNSKIN;
                    break;
                case 4:
                    color = ColorPortrait.BLACKSKIN;
                    break;
                default:
                    color = ColorPortrait.WHITESKIN;
                    break;
            }

            return color;
        }

        private PlayerBodyPart GetBodyPartColorDepedence(int ethnicGroup, ColorPortrait color, List<PlayerBodyPart> listSlots)
        {
            PlayerBodyPart slotTmp = null;
            // Reassigning the parameter to a filtered copy leaves the cached per-slot list
            // untouched. If no part has the colour, the result is null.
            listSlots = listSlots.Where(x => x.playerPortraitColor == color).ToList();
            slotTmp = GetBodyPartByEthnicGroup(ethnicGroup, listSlots);
            return slotTmp;
        }

        private PlayerBodyPart GetBodyPartByEthnicGroup(int ethnicGroup, List<PlayerBodyPart> listSlots)
        {
            // Null or empty input yields null instead of a pick.
            if (listSlots == null || listSlots.Count <= 0)
            {
                return null;
            }
            PlayerBodyPart slotTmp = null;

            float[] weigths = new float[listSlots.Count];

            for (int index = 0; index < listSlots.Count && index < weigths.Length; ++index)
            {
                // Each part's weight for the zero-based group, so every ethniesWeights array needs
                // an entry at that index; for example, group 2 reads the third weight.
                weigths[index] = listSlots[index].ethniesWeights[ethnicGroup];
            }

            // Helpers.RandomIn turns the weights into an index into listSlots.
            int idRandomSlot = Helpers.RandomIn(weigths);

            slotTmp = listSlots[idRandomSlot];

            return slotTmp;
        }

        private void InitializeCacheForRandomBodyParts()
        {
            if (m_CacheInitialized == false)
            {
                m_BodyPartListPerSlot.Clear();
                m_DefaultBodyPartList.Clear();

                foreach (PlayerBodyPart part in m_Definitions)
                {
                    if (part.isDefault == DefaultEntryPortrait.ISDEFAULT)
                    {
                        m_DefaultBodyPartList.Add(part);
                    }
                }

                // A default count other than one less than the number of SlotPortrait values is
                // only logged, and building goes on.
                if (m_DefaultBodyPartList.Count != Enum.GetValues(typeof(SlotPortrait)).Length - 1)
                {
                    Debug.LogError("Not enough player parts default ! " + m_DefaultBodyPartList.Count + " " + Enum.GetValues(typeof(SlotPortrait)).Length);
                }

                // Slots come from the default parts, so a slot without a default part gets no list
                // and is never randomized.
                for (int index = 0; index < m_DefaultBodyPartList.Count; index++)
                {
                    SlotPortrait currentSlot = m_DefaultBodyPartList[index].playerPortraitSlot;
                    if (!m_BodyPartListPerSlot.ContainsKey(currentSlot))
                    {
                        m_BodyPartListPerSlot.Add(currentSlot, new List<PlayerBodyPart>());
                    }

                    foreach (PlayerBodyPart part in m_Definitions)
                    {
                        if (part.playerPortraitSlot == currentSlot)
                        {
                            m_BodyPartListPerSlot[currentSlot].Add(part);
                        }
                    }
                }

                // Set after building, so later calls skip the rebuild even if m_Definitions
                // changes.
                m_CacheInitialized = true;
            }
        }

        /// <summary>
        /// Returns one part per default slot, in default-list order, for a one-based ethnic group.
        /// </summary>
        public List<PlayerBodyPart> GetRandomBodyParts(int ethnicGroup)
        {
            // Must run first, because the defaults and the per-slot lists below come from this
            // cache.
            InitializeCacheForRandomBodyParts();

            // Callers pass one-based groups; the weight arrays and GetSkinByEthnicGroup use
            // zero-based ones (e.g. 1 becomes 0, giving YELLOWSKIN).
            ethnicGroup -= 1;

            // For example, an argument of 5 becomes group 4 here and gives BLACKSKIN.
            ColorPortrait skinColorbyEthnicgroup = GetSkinByEthnicGroup(ethnicGroup);
            // NOCOLOR means "no head-group colour chosen yet"; the first FACIAL_HAIR, HAIR_FRONT or EAR_ACCESSORIES
            // pick sets it and the later ones are matched to it.
            ColorPortrait skinColorbyOthers = ColorPortrait.NOCOLOR;
            string backColor = string.Empty;
            int nbSlotBack = -1;

            // Copying keeps the cached defaults intact. Each entry's slot decides its replacement:
            // slots in the default case keep the default part, and the HAIR_BACK entry waits until
            // after the loop.
            List<PlayerBodyPart> newListPlayerBodyPart = new List<PlayerBodyPart>(m_DefaultBodyPartList);

            for (int i = 0; i < newListPlayerBodyPart.Count; ++i)
            {
                SlotPortrait currentSlot = newListPlayerBodyPart[i].playerPortraitSlot;
                List<PlayerBodyPart> listSlots = new List<PlayerBodyPart>();

                // A slot with no cached list is logged and searched as empty, which yields null.
                if (m_BodyPartListPerSlot.ContainsKey(currentSlot))
                {
                    listSlots = m_BodyPartListPerSlot[currentSlot];
                }
                else
                {
                    Debug.LogError("Problem, no slot " + currentSlot);
                }
                switch (currentSlot)
                {
                    case SlotPortrait.MORPHOLOGY:
                    case SlotPortrait.EARS:
                    case SlotPortrait.FACE:
                    case SlotPortrait.JAW:
                    case SlotPortrait.NECK_TATOO:
                    case SlotPortrait.FACIAL_TATOO:
                    case SlotPortrait.MASK:
                        // Skin-bound slots draw only among parts in the skin colour of the ethnic
                        // group.
                        newListPlayerBodyPart[i] = GetBodyPartColorDepedence(ethnicGroup, skinColorbyEthnicgroup, listSlots);
                        break;
                    case SlotPortrait.FACIAL_HAIR:
                    case SlotPortrait.HAIR_FRONT:
                    case SlotPortrait.EAR_ACCESSORIES:
                        // Whichever of these three slots comes first in the default list draws
                        // from all its parts by weight, and its colour then filters the other two.
                        if (skinColorbyOthers == ColorPortrait.NOCOLOR)
                        {
                            newListPlayerBodyPart[i] = GetBodyPartByEthnicGroup(ethnicGroup, listSlots);
                            skinColorbyOthers = newListPlayerBodyPart[i].playerPortraitColor;
                        }
                        else
                        {
                            newListPlayerBodyPart[i] = GetBodyPartColorDepedence(ethnicGroup, skinColorbyOthers, listSlots);
                        }

                        // The chosen front hair's id is kept to derive the back hair below.
                        if (currentSlot == SlotPortrait.HAIR_FRONT)
                        {
                            backColor = newListPlayerBodyPart[i].playerPortraitId;
                        }
                        break;
                    case SlotPortrait.EYEBROWS:
                    case SlotPortrait.JERSEY:
                    case SlotPortrait.MOUTH:
                    case SlotPortrait.NOSE:
                    case SlotPortrait.EYES:
                    case SlotPortrait.TENNIS_CAP:
                    case SlotPortrait.HEADBAND:
                    case SlotPortrait.EARRINGS:
                    case SlotPortrait.NECKLACE:
                    case SlotPortrait.SUNGLASSES:
                        // Drawn by ethnic weight alone, with no colour filter.
                        newListPlayerBodyPart[i] = GetBodyPartByEthnicGroup(ethnicGroup, listSlots);
                        break;
                    case SlotPortrait.HAIR_BACK:
                        // Only the index is recorded; the part is set after the loop, once the
                        // front hair is known.
                        nbSlotBack = i;
                        break;
                    default:
                        break;
                }
            }

            // The hair-back part is found by id by swapping "FRONT" for "BACK" in the back-head
            // id. If no HAIR_FRONT or HAIR_BACK slot is present, the index stays -1 and the
            // assignment throws.
            string modifyBackID = backColor.Replace("FRONT", "BACK");
            // GetBodyPartFromIDDico logs and returns null when no row has the derived id, which
            // leaves this slot null.
            newListPlayerBodyPart[nbSlotBack] = GetBodyPartFromIDDico(modifyBackID);

            return newListPlayerBodyPart;
        }
    }
}
