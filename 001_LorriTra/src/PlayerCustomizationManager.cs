namespace LorriTra
{
    using UnityEngine;
    using UnityEngine.UI;
    using System.Collections.Generic;
    using System.Linq;

    using LorriTra.DataModel;

    public class PlayerCustomizationManager : MonoBehaviour
    {
        #region Attributes

        // The actuals selected controller (color and Slot)
        private SlotPortrait m_ActualSelectionSlot;
        private ColorPortrait m_ActualSelectionColor;

        // The actual profile in constructions
        private List<PlayerBodyPart> m_ActualParts = new List<PlayerBodyPart>();

        // The actual index in list for the shape of the current slot
        private int m_ActualIndex;
        private List<List<List<PlayerBodyPart>>> m_ListNamesSpritesBySlotColorShape = new List<List<List<PlayerBodyPart>>>();

        // The AssetsPath in resources for all sprites by slot by color and by shapes
        [SerializeField]
        SnapScrollView m_SlotSnapScrollView;
        [SerializeField]
        private Transform m_ParentColorButtons;
        private PlayerCustomizationColorButton[] m_ArrayColorButtons;

        [SerializeField]
        private Transform m_ParentSlotButton;

        [SerializeField]
        private LorriTra.UI.PaginationView m_Bullets;

        [SerializeField]
        private LorriTra.UI.UILimitedListNoData m_PortraitCreator;

        // The PlayerPortraitCreation container
        [SerializeField]
        private PlayerPortraitAppFlowView m_PlayerPortraitAppFlowView;

        [SerializeField]
        private Button m_ButtonSave, m_ButtonTrueQuit;

        // For dependances
        private Dictionary<SlotPortrait, int> m_SlotDependantColor = new Dictionary<SlotPortrait, int>();
        private Dictionary<SlotPortrait, int> m_SlotDependantShape = new Dictionary<SlotPortrait, int>();
        private List<SlotPortrait> m_ListSlotsFirstSpriteHideColors = new List<SlotPortrait>();

        // For button order

        private Dictionary<SlotPortrait, int> m_DicoOrderButton = new Dictionary<SlotPortrait, int>();

        // Analytics
        private int m_NbTimeSaved;
        private int m_NbTimeSwitchSlot = 0;
        private int m_NbTimeSwitchItem = 0;
        private int m_NbTimeSwitchColor = 0;
        private int m_NbActionItem = 0;
        private Dictionary<SlotPortrait, int> m_NbActionsPerCategorie;

        [SerializeField]
        private WarningQuitCustomization m_QuitMenu;

        [SerializeField]
        private string m_PrefixLocalization;
        [SerializeField]
        private Text m_TitleCurrentSlot;

        [SerializeField]
        private Image backgroundColor;

        [SerializeField]
        private Text debugTextID;

        private bool m_ArrowsIsShow = true;

        public static bool m_SpritesNeedupdate = false;

        #endregion // Attributes


        #region Unity functions

        /// <summary>
        /// Reloads the saved sprites each time the world map is shown
        /// </summary>
        private void Start()
        {
            GlobalEvents.AddListener<WorldMapFlowView>(GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, m_PortraitCreator.GetComponentInChildren<PortraitCreation>().LoadSavedSprites);
        }


        private void OnDestroy()
        {
            GlobalEvents.RemoveListener<WorldMapFlowView>(GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, m_PortraitCreator.GetComponentInChildren<PortraitCreation>().LoadSavedSprites);
        }

        /// <summary>
        /// CustomizationMenu needs the library to load new sprites, as it launches BEFORE post/pre-content
        /// </summary>
        public static void SpritesWillNeedUpdate()
        {
            m_SpritesNeedupdate = true;
        }

        /// <summary>
        /// Says if the item is unlocked in the save or not
        /// </summary>
        /// <param name="bodyPartID">
        /// PlayerBodyPart part IS A COPIE of object provided in game configuration
        /// Not a reference
        /// </param>
        /// <returns>True if the item is in the save.</returns>
        public bool IsItemUnlocked(string bodyPartID)
        {
            // For debug, no game configuration
            if (Game.currentGameState == null)
            {
                return false;
            }

            return GetListUnlockedItemsFromSave().Contains(bodyPartID);
        }

        public bool IsSlotVisible(PlayerPortraitSlotInfos slot)
        {
            if(GameConfiguration.playerPortraitObject == null)
            {
                return false;
            }
            List<PlayerBodyPart> listBodyPartInThisSlot = GameConfiguration.playerPortraitObject.GetBodyPartsFromSlot(slot.playerPortraitSlot);
            Dictionary<ColorPortrait, int> dicoColorBySlot = new Dictionary<ColorPortrait, int>();
            int nbActualAvailable = 0;

            // ALGO : Check if the actual slot is available, if the slot needs color, check if the the two item in this slot are in the same color category
            foreach (PlayerBodyPart bodyPart in listBodyPartInThisSlot)
            {
                // on check qu'il est dispo : pour un slot, 2 item dispoo minimum est nécessaire pour afficher le slot dans la col de gauche
                bool available = false;
                if (bodyPart.itemState == BodyItemState.IS_UNLOCK)
                {
                    available = true;
                }
                else if (bodyPart.itemState == BodyItemState.IS_LOCK && IsItemUnlocked(bodyPart.playerPortraitId))
                {
                    available = true;
                }

                if (available)
                {
                    nbActualAvailable++;
                    // needEmpty 0 means any two available items make the slot selectable.
                    // needEmpty 1 means two available items must share one colour, checked after
                    // the loop.
                    if (slot.needEmpty == 0)
                    {
                        if (nbActualAvailable >= 2)
                        {
                            return true;
                        }                  
                    }
                    else
                    {
                        // le slot a besoin de color, on va dans le dico on create l'entry si besoin, et on incremente le nombre d'item dispo pour l'entry
                        if (!dicoColorBySlot.ContainsKey(bodyPart.playerPortraitColor))
                        {
                            dicoColorBySlot.Add(bodyPart.playerPortraitColor, 0);
                        }

                        dicoColorBySlot[bodyPart.playerPortraitColor]++;
                    }
                }
            }

            if (slot.needEmpty == 1)
            {
                // This only counts colours that have at least one available item. One item in each
                // of two colours is not enough.
                for (int i = 0; i < dicoColorBySlot.Count; i++)
                {
                    // on veux 2 items pour la même catégorie de couleur
                    if (dicoColorBySlot.Values.ToList()[i] >= 2)
                    {
                        return true;
                    }
                }
            }
            return false;           
        }

        /// <summary>
        /// Says if the button is active or not
        /// </summary>
        /// <param name="PlayerPortraitSlot">This entry, local.</param>
        /// <returns></returns>
        public bool IsSlotButtonVisible(PlayerPortraitSlotInfos slot)
        {
            // A buttonOrder of 0 or less keeps the slot button hidden even when the slot has
            // enough items.
            if (slot.buttonOrder > 0 && IsSlotVisible(slot))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Function which create and update the visual and the customization template 
        /// </summary>
        public void Initialize()
        {
            // On desactive la popups si elle était active
            m_QuitMenu.gameObject.SetActive(false);

            // On récup tous les boutons couleurs
            if (m_ArrayColorButtons == null)
            {
                m_ArrayColorButtons = m_ParentColorButtons.GetComponentsInChildren<PlayerCustomizationColorButton>();
            }

            // On les désactive pour éviatoser l'aniamtion     
            HideAllColors();


            // On save tous le dico des categories dependantes de couleur si ce n'est pas déjà fait
            if (m_SlotDependantColor.Count == 0 || m_SpritesNeedupdate)
            {
                m_SlotDependantColor.Clear();
                m_SlotDependantShape.Clear();
                m_DicoOrderButton.Clear();
                m_ListSlotsFirstSpriteHideColors.Clear();
                foreach (PlayerPortraitSlotInfos info in GameConfiguration.playerPortraitSlotInformationsObject.definitions)
                {
                    if (info.playerPortraitSlot == SlotPortrait.NOSLOT) continue;
                    m_SlotDependantColor.Add(info.playerPortraitSlot, info.dependanceColor);
                    m_SlotDependantShape.Add(info.playerPortraitSlot, info.dependanceShape);
                    if (info.needEmpty == 1)
                    {
                        m_ListSlotsFirstSpriteHideColors.Add(info.playerPortraitSlot);
                    }

                    // If button
                    if (IsSlotButtonVisible(info))
                    {
                        // Only slots with a visible button get an order entry. InitButtons uses
                        // this dictionary both for activation and for sibling position.
                        m_DicoOrderButton.Add(info.playerPortraitSlot, info.buttonOrder);
                    }                                                           
                }
            }

            // On construit la liste d'image de tous les slots si ce n'est pas déjà fait
            if (m_ListNamesSpritesBySlotColorShape.Count == 0 || m_SpritesNeedupdate)
            {
                //construct visual database
                BuildListSprites();
            }


            // On récupe les sprites persos
            m_ActualParts = GetSavedPartIfExistant(m_ActualParts);

            // I set the visual
            m_PortraitCreator.GetComponentInChildren<PortraitCreation>().SetNewBodyParts(m_ActualParts);

            // I get if my actualpart are different or not
            ChangeColorSaverButtonOnSaved();

            if (m_SlotSnapScrollView.GetCurrentElementSnap() != null)
            {
                m_ActualSelectionSlot = m_SlotSnapScrollView.GetCurrentElementSnap().GetComponent<PlayerSlotCustomizationButton>().GetBodyPart();
            }

            // Si il a des nouveaux sprites qui ne sont pas currently seen, on change le dernier element selectionée (celui par default)
            if (Game.currentGameState != null && GameConfiguration.playerPortraitObject != null)
            {
                List<string> listCustomizationItemNotSeen = GetListUnlockedItemsFromSaveUnseen();
                foreach (string playerBodyPartID in listCustomizationItemNotSeen)
                {
                    PlayerBodyPart tempPart = GameConfiguration.playerPortraitObject.GetBodyPartFromIDDico(playerBodyPartID);
                    if (tempPart != null)
                    {
                        m_ActualSelectionSlot = tempPart.playerPortraitSlot;
                        break;
                    }
                }
            }

            m_TitleCurrentSlot.text = I18N.GetFormat(m_PrefixLocalization + m_ActualSelectionSlot.ToString());

            // I initialize my analytics
            m_NbTimeSaved = 0;
            m_NbTimeSwitchSlot = 0;
            m_NbTimeSwitchItem = 0;
            m_NbTimeSwitchColor = 0;
            m_NbActionItem = 0;
            m_NbActionsPerCategorie = new Dictionary<SlotPortrait, int>();
            // Every slot present in the current parts starts at zero actions. The colour and shape
            // handlers increment this without checking for the key, so a slot missing here throws.
            for (int i = 0; i < m_ActualParts.Count; i++)
            {
                if (m_ActualParts[i] != null)
                {
                    if (!m_NbActionsPerCategorie.ContainsKey(m_ActualParts[i].playerPortraitSlot))
                    {
                        m_NbActionsPerCategorie.Add(m_ActualParts[i].playerPortraitSlot, 0);
                    }
                    else
                    {
                        Debug.LogError("Probleme dico " + m_ActualParts[i].playerPortraitSlot);
                    }
                }
            }

            InitButtons();

            // The flag is cleared only after both rebuilds above have used it.
            m_SpritesNeedupdate = false;
        }

        private void InitButtons()
        {
            // Get number of unseen
            Dictionary<SlotPortrait, int> NbUnseenBySlot = new Dictionary<SlotPortrait, int>();
            if (Game.currentGameState != null && GameConfiguration.playerPortraitObject != null)
            {
                List<string> listCustomizationItemNotSeen = GetListUnlockedItemsFromSaveUnseen();
                foreach (string playerBodyPartID in listCustomizationItemNotSeen)
                {
                    PlayerBodyPart tempPart = GameConfiguration.playerPortraitObject.GetBodyPartFromIDDico(playerBodyPartID);
                    if (tempPart != null)
                    {
                        if (!NbUnseenBySlot.ContainsKey(tempPart.playerPortraitSlot))
                        {
                            NbUnseenBySlot.Add(tempPart.playerPortraitSlot, 0);
                        }
                        NbUnseenBySlot[tempPart.playerPortraitSlot]++;
                    }
                }
            }

            // SlotOrder
            foreach (PlayerCustomizationColorButton button in m_ArrayColorButtons)
            {
                foreach (PlayerPortraitButtonOrder buttonOrder in GameConfiguration.playerPortraitButtonObject.definitions)
                {
                    if (button.label == buttonOrder.playerPortraitColorButton)
                    {
                        if (button.transform.GetSiblingIndex() != buttonOrder.playerPortraitColorButtonOrder)
                        {
                            button.transform.SetSiblingIndex(buttonOrder.playerPortraitColorButtonOrder);
                        }
                        break;
                    }
                }
            }

            PlayerSlotCustomizationButton[] arraySlots = m_ParentSlotButton.GetComponentsInChildren<PlayerSlotCustomizationButton>(true);
            List<SlotPortrait> listTempOrderSlot = new List<SlotPortrait>();
            // One entry per enum value, filled with NOSLOT, which serves as the "empty position"
            // marker. buttonOrder values must be below the enum count, or indexing throws.
            for (int i = 0; i < System.Enum.GetNames(typeof(SlotPortrait)).Length; i++)
            {
                listTempOrderSlot.Add(SlotPortrait.NOSLOT);
            }
            foreach (PlayerSlotCustomizationButton slotButton in arraySlots)
            {
                if (!m_DicoOrderButton.ContainsKey(slotButton.label))
                {
                    if (slotButton.gameObject.activeSelf) slotButton.gameObject.SetActive(false);
                }
                else
                {
                    if (!slotButton.gameObject.activeSelf) slotButton.gameObject.SetActive(true);
                }
            }

            foreach (KeyValuePair<SlotPortrait, int> entry in m_DicoOrderButton)
            {
                listTempOrderSlot[entry.Value] = entry.Key;
            }

            // Positions are assigned from the highest order down, and each button's notification
            // badge is refreshed with its unseen count, or 0.
            for (int i = listTempOrderSlot.Count - 1; i >= 0; i--)
            {
                if (listTempOrderSlot[i] != SlotPortrait.NOSLOT)
                {
                    bool hasBeenSet = false;
                    foreach (PlayerSlotCustomizationButton slot in arraySlots)
                    {
                        if (listTempOrderSlot[i].Equals(slot.label))
                        {
                            slot.transform.SetSiblingIndex(i);
                            hasBeenSet = true;
                            if (NbUnseenBySlot.ContainsKey(slot.label))
                            {
                                slot.UpdateNotification(NbUnseenBySlot[slot.label]);
                            }
                            else
                            {
                                slot.UpdateNotification(0);
                            }
                        }
                    }
                    if (!hasBeenSet)
                    {
                        Debug.LogError("cant find " + listTempOrderSlot[i]);
                    }
                }
            }

            // I need to put the invisible stuff at the end so it doesnt mess with the scrollview
            foreach (PlayerSlotCustomizationButton slot in arraySlots)
            {
                // Inactive buttons are moved to the last sibling index so the snap scroll view
                // only lays out the visible ones. This must run before UpdateContent.
                if (!slot.gameObject.activeSelf) slot.transform.SetSiblingIndex(arraySlots.Length - 1);
            }

            // I call update Content
            m_SlotSnapScrollView.UpdateContent();
            // The arrows are marked hidden so the first slot click below shows them again if the
            // slot has more than one shape.
            m_ArrowsIsShow = false;

            // I set the first element as the snap
            foreach (PlayerSlotCustomizationButton slot in arraySlots)
            {
                if (m_ActualSelectionSlot == slot.label)
                {
                    // The button is invoked instead of calling OnSlotClicked directly so its own
                    // click handling and snapping run too.
                    slot.GetComponent<Button>().onClick.Invoke();
                    break;
                }
            }
        }

        /// <summary>
        /// Reset to save
        /// </summary>
        public void OnClickPrevious()
        {
            m_ActualParts = GetSavedPartIfExistant(m_ActualParts);
            m_PortraitCreator.GetComponentInChildren<PortraitCreation>().SetNewBodyParts(m_ActualParts);
            // This offsets the increment that OnSlotClicked adds, so a reset does not count as a
            // slot switch.
            m_NbTimeSwitchSlot--;
            OnSlotClicked(m_ActualSelectionSlot);
        }

        public void OnClickRandom()
        {
            List<PlayerBodyPart> currentSlotSpriteSelected = new List<PlayerBodyPart>();
            foreach (PlayerBodyPart elt in m_ActualParts)
            {
                currentSlotSpriteSelected.Add(elt);
            }

            foreach (PlayerBodyPart first in currentSlotSpriteSelected)
            {
                // Error the slot is unbelievable
                if (first.playerPortraitSlot == SlotPortrait.NOSLOT)
                {
                    Debug.LogError("Random problem, check shapes of slots");
                }

                // Special case for skin color which have no shape
                if (first.playerPortraitSlot == SlotPortrait.FACE) continue;

                bool notGoodState = false;
                int nbTryins = 0;

                int randomColorIndex = -1;
                // Picks are rerolled until one is a real, unlocked item, up to 100000 tries. The
                // error log below triggers from 1000 tries on.
                while (!notGoodState && nbTryins < 100000)
                {
                    ++nbTryins;

                    // List all available colors

                    List<int> listAvailableColors = new List<int>();
                    for (int i = 0; i < m_ListNamesSpritesBySlotColorShape[(int)first.playerPortraitSlot].Count; i++)
                    {
                        if (m_ListNamesSpritesBySlotColorShape[(int)first.playerPortraitSlot][i].Count > 0)
                        {
                            listAvailableColors.Add(i);
                        }
                    }
                    
                    // An empty colour list makes listAvailableColors[0] throw, so every slot here
                    // must have at least one populated colour.
                    int RandomColor = Random.Range(0, listAvailableColors.Count);
                    randomColorIndex = listAvailableColors[RandomColor];

                    // m_ActualParts is indexed with (int)slot - 1, which assumes it holds one
                    // entry per slot in enum order, NOSLOT excluded. A list built from defaults
                    // in config order does not keep that order, and then this writes into a
                    // different slot.
                    m_ActualParts[(int)first.playerPortraitSlot - 1] = m_ListNamesSpritesBySlotColorShape[(int)first.playerPortraitSlot][randomColorIndex][Random.Range(0, m_ListNamesSpritesBySlotColorShape[(int)first.playerPortraitSlot][randomColorIndex].Count)];


                    bool available = m_ActualParts[(int)first.playerPortraitSlot - 1].itemState == BodyItemState.IS_UNLOCK
                        || (m_ActualParts[(int)first.playerPortraitSlot - 1].itemState == BodyItemState.IS_LOCK && IsItemUnlocked(m_ActualParts[(int)first.playerPortraitSlot - 1].playerPortraitId));

                    if (m_ActualParts[(int)first.playerPortraitSlot - 1].playerPortraitSlot != SlotPortrait.NOSLOT && available)
                    {
                        notGoodState = true;
                    }
                }

                if (nbTryins >= 1000)
                {
                    Debug.LogError("Error while : " + nbTryins);
                }

                ChangeSpriteTo(m_ActualParts[(int)first.playerPortraitSlot - 1]);

                // Change the color of other with dependances
                if (m_SlotDependantColor[first.playerPortraitSlot] != 0)
                {
                    foreach (var second in m_SlotDependantColor)
                    {
                        if (second.Key == first.playerPortraitSlot) continue;
                        if (second.Value == m_SlotDependantColor[first.playerPortraitSlot])
                        {
                            // Get the good sprite and change it in the list of selected
                            m_ActualParts[(int)second.Key - 1] = m_ListNamesSpritesBySlotColorShape[(int)second.Key][randomColorIndex][SearchActualShape(second.Key)];
                            ChangeSpriteTo(m_ActualParts[(int)second.Key - 1]);
                        }
                    }
                }

                // Change the shape of second if necessary
                if (m_SlotDependantShape[first.playerPortraitSlot] != 0)
                {
                    foreach (var second in m_SlotDependantShape)
                    {
                        if (second.Key == first.playerPortraitSlot) continue;
                        if (second.Value == m_SlotDependantShape[first.playerPortraitSlot])
                        {
                            // Get the good sprite and change it in the list of selected
                            m_ActualParts[(int)second.Key - 1] = m_ListNamesSpritesBySlotColorShape[(int)second.Key][(int)SearchActualColor(second.Key)][m_ActualParts[(int)first.playerPortraitSlot - 1].playerPortraitShape];
                            ChangeSpriteTo(m_ActualParts[(int)second.Key - 1]);
                        }
                    }
                }

                // For notifs
                UpdateNotifs(first.playerPortraitSlot, first.playerPortraitShape);

                // The actual index does not change unless I change the slot
                m_PortraitCreator.GetComponentInChildren<PortraitCreation>().SetNewBodyParts(m_ActualParts);
            }

            // I change the signal for save if its different than the actual one

            ChangeColorSaverButtonOnSaved();

            // DEBUG
            string actualProfile = string.Empty;
            foreach (var elt in m_ActualParts)
            {
                actualProfile += " / " + elt.playerPortraitId;
            }
            LogManager.DebugLog(actualProfile);

            // For audio / color
            OnSlotClicked(m_ActualSelectionSlot);
        }

        /// <summary>
        /// When you click on any item in the color list on the left
        /// </summary>
        /// <param name="colorClicked">The COLOR of the button which have been clicked</param>
        public void OnColorClicked(ColorPortrait colorClicked)
        {
            // UI / visual
            for (int i = 0; i < m_ArrayColorButtons.Length; ++i)
            {
                if (m_ArrayColorButtons[i].label == colorClicked)
                {
                    m_ArrayColorButtons[i].SetAnimationSelected();                    
                }
                else
                {
                    m_ArrayColorButtons[i].SetAnimationIdle();
                }
            }

            m_NbActionItem++;
            m_NbTimeSwitchColor++;
            m_NbActionsPerCategorie[m_ActualSelectionSlot]++;

            // I just need to update the value of selected color

            m_ActualSelectionColor = colorClicked;

            // The selected colour spreads to every slot in the same colour group, each keeping its
            // own shape. A missing shape is logged, not applied.
            if (m_SlotDependantColor[m_ActualSelectionSlot] != 0)
            {
                foreach (var elt in m_SlotDependantColor)
                {
                    if (elt.Key == m_ActualSelectionSlot) continue;
                    if (elt.Value == m_SlotDependantColor[m_ActualSelectionSlot])
                    {
                        int actualShapeIndex = SearchActualShape(elt.Key);
                        if (actualShapeIndex == -1)
                        {
                            Debug.LogError("Can't find " + elt.Key + " in actualpart");
                        }

                        // On lance deja le prochain sprite pour qu'il le preload
                        if (m_ListNamesSpritesBySlotColorShape.Count > (int)elt.Key && m_ListNamesSpritesBySlotColorShape[(int)elt.Key].Count > (int)m_ActualSelectionColor && m_ListNamesSpritesBySlotColorShape[(int)elt.Key][(int)m_ActualSelectionColor].Count > actualShapeIndex)
                        {
                            ChangeSpriteTo(m_ListNamesSpritesBySlotColorShape[(int)elt.Key][(int)m_ActualSelectionColor][actualShapeIndex]);
                        }
                        else
                        {
                            Debug.LogError("[ChangeColor] Inconsistencies for colorDependance=" + elt.Key + ", acutalSelectionColor=" + m_ActualSelectionColor + ", actualShapeIndex=" + actualShapeIndex);
                        }                      
                    }
                }
            }
            // The dependance previous slot is different
            
            // Si il est dependant on change tous les autres si besoins

            ChangeSpriteTo(m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot][(int)m_ActualSelectionColor][SearchActualShape(m_ActualSelectionSlot)]);
            debugTextID.text = m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot][(int)m_ActualSelectionColor][SearchActualShape(m_ActualSelectionSlot)].playerPortraitId;
            ChangeColorSaverButtonOnSaved();
            m_PortraitCreator.GetComponentInChildren<PortraitCreation>().SetNewBodyParts(m_ActualParts);

            // UpdateNotifs marks the current shape as seen in every colour, not just the selected
            // one.
            UpdateNotifs(m_ActualSelectionSlot, m_ActualIndex);
        }

        /// <summary>
        /// When you click on the buttons on the left with filter
        /// </summary>
        /// <param name="slotClicked">The Slot clicked</param>
        public void OnSlotClicked(SlotPortrait slotClicked)
        {
            // UI / visual
            for (int i = 0; i < m_ArrayColorButtons.Length; ++i)
            {
                m_ArrayColorButtons[i].ResetSelection();
            }

            m_NbActionItem = 0;
            m_NbTimeSwitchSlot++;
            int totalNbActions = 0;
            foreach (var elt in m_NbActionsPerCategorie)
            {
                totalNbActions += elt.Value;
            }

            if (totalNbActions == 0)
            {
                totalNbActions++;
            }

            SlotClicked(slotClicked);
        }

        private void SlotClicked(SlotPortrait slotClicked, bool forceUpdateButtonsShape = false)
        {
            foreach (var elt in m_ArrayColorButtons)
            {
                elt.gameObject.GetComponent<Button>().interactable = false;
            }

            // The colour count is taken before the switch. The colour UI animates out only if the
            // previous slot showed colours. Otherwise it is rebuilt right away.
            int nbColorsBefore = 0;
            for (int i = 0; i < m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot].Count; i++)
            {
                if (m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot][i].Count > 0)
                {
                    nbColorsBefore++;
                }
            }

            // I change the actual slot selection
            m_ActualSelectionSlot = slotClicked;

            m_ActualIndex = SearchActualShape(m_ActualSelectionSlot);
            m_ActualSelectionColor = SearchActualColor(m_ActualSelectionSlot);

            int nbColorsAfter = 0;
            for (int i = 0; i < m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot].Count; i++)
            {
                if (m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot][i].Count > 0)
                {
                    nbColorsAfter++;
                }
            }

            // The UI change only if I are in the good config
            if (nbColorsBefore >= 1)
            {
                m_PlayerPortraitAppFlowView.AnimationColorsHide();
            }
            else
            {
                HideAllColors();
                OnAnimationColorsHiddenEnded();
            }

            m_TitleCurrentSlot.text = I18N.GetFormat(m_PrefixLocalization + slotClicked.ToString());


            // Buttons left right selections
            if (m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot][(int)m_ActualSelectionColor].Count <= 1)
            {
                if (m_ArrowsIsShow || forceUpdateButtonsShape)
                {
                    m_ArrowsIsShow = false;
                    m_PlayerPortraitAppFlowView.AnimationHideArrows();
                }
            }
            else
            {
                if (!m_ArrowsIsShow || forceUpdateButtonsShape)
                {
                    m_ArrowsIsShow = true;
                    m_PlayerPortraitAppFlowView.AnimationShowArrows();
                }
            }
            debugTextID.text = m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot][(int)m_ActualSelectionColor][m_ActualIndex].playerPortraitId;

            UpdateNotifs(m_ActualSelectionSlot, m_ActualIndex);
        }

        private void UpdateNotifs(SlotPortrait currentSlot, int currentIndex)
        {
            if (currentSlot >= SlotPortrait.NOSLOT && m_ListNamesSpritesBySlotColorShape.Count > (int)currentSlot)
            {
                // I just need to update the value of selected color
                // For color, I need to update all my colors
                for (int i = 0; i < m_ListNamesSpritesBySlotColorShape[(int)currentSlot].Count; ++i)
                {
                    // Only need the line string for notifs
                    if (m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot][i].Count > 0 && m_ListNamesSpritesBySlotColorShape[(int)currentSlot][i].Count > currentIndex)
                    {
                        string partID = m_ListNamesSpritesBySlotColorShape[(int)currentSlot][i][currentIndex].playerPortraitId;
                        SetUnlockedItemsFromSaveUnseenToSeen(partID);
                    }
                }

                // Get number of unseen
                int nbUnseenTotal = 0;
                if (GameConfiguration.playerPortraitObject != null)
                {
                    List<string> listCustomizationItemNotSeen = GetListUnlockedItemsFromSaveUnseen();
                    foreach (string playerBodyPartID in listCustomizationItemNotSeen)
                    {
                        if (GameConfiguration.playerPortraitObject.GetBodyPartFromIDDico(playerBodyPartID) == null)
                        {
                            Debug.LogError("[Portrait Notifs] Unable to get body part from ID " + playerBodyPartID);
                            continue;
                        }

                        if (GameConfiguration.playerPortraitObject.GetBodyPartFromIDDico(playerBodyPartID).playerPortraitSlot == currentSlot)
                        {
                            nbUnseenTotal++;
                        }
                    }

                    foreach (PlayerSlotCustomizationButton slot in m_ParentSlotButton.GetComponentsInChildren<PlayerSlotCustomizationButton>())
                    {
                        if (slot.label == currentSlot)
                        {
                            slot.UpdateNotification(nbUnseenTotal);
                        }
                    }
                }
            }
            else
            {
                Debug.LogError("Error " + currentSlot);
            }
        }

        public void OnClicLeft()
        {
            OnClickShapeChange(true);
        }

        public void OnClicRight()
        {
            OnClickShapeChange(false);
        }

        /// <summary>
        /// OnClick left or right, return the Index after removal of the "not-sprite"
        /// </summary>
        /// <returns>Index, new index to change the sprite</returns>
        private int GetIndexAfterNotAvailableRemoved(bool isClickLeft)
        {
            int counter = 0;
            // ActualIndex for the slot and get the rabial index
            int nextIndex = m_ActualIndex + (isClickLeft ? -1 : 1);
            do
            {
                //we check if it's not a "cancel shape"
                counter++;
                if (nextIndex < 0)
                {
                    nextIndex = m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot][(int)m_ActualSelectionColor].Count - 1;
                }
                else if (nextIndex > m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot][(int)m_ActualSelectionColor].Count - 1)
                {
                    nextIndex = 0;
                }

                // A NOSLOT slot marks a padding placeholder, not a real item, so the step is
                // repeated in the same direction until a real item comes up. The counter caps the
                // loop at 10000 steps, for a list with no real item.
                if (m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot][(int)m_ActualSelectionColor][nextIndex].playerPortraitSlot == SlotPortrait.NOSLOT)
                {
                    nextIndex += isClickLeft ? -1 : 1;
                }
            }
            while ((nextIndex < 0 || nextIndex >= m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot][(int)m_ActualSelectionColor].Count || m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot][(int)m_ActualSelectionColor][nextIndex].playerPortraitSlot == SlotPortrait.NOSLOT) && counter < 10000);

            return nextIndex;
        }

        private void ShowBullet()
        {
            SetNumberPagesAndTrigger();

            // We count how many item are unavailable to update the Pagination
            int paginationIndex = 0;
            // The bullet position counts only real items up to and including the current index, so
            // placeholders do not leave gaps in the pagination. Shapes [real, placeholder, real]
            // at index 2 show page 1.
            for (int i = 0; i <= m_ActualIndex; ++i)
            {
                if (m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot][(int)m_ActualSelectionColor][i].playerPortraitSlot != SlotPortrait.NOSLOT)
                {
                    paginationIndex++;
                }
            }

            if (paginationIndex > 0)
            {
                m_Bullets.ShowPage(paginationIndex - 1);
            }
        }

        private void SetNumberPagesAndTrigger()
        {
            int nbItems = 0;
            for (int i = 0; i < m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot][(int)m_ActualSelectionColor].Count; ++i)
            {
                if (m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot][(int)m_ActualSelectionColor][i].playerPortraitSlot != SlotPortrait.NOSLOT)
                {
                    nbItems++;
                }
            }

            // Pagination is shown only when there are at least two real items. Zero hides it.
            if (nbItems > 1)
            {
                m_Bullets.SetAndTrigger(nbItems);
            }
            else
            {
                m_Bullets.SetAndTrigger(0);
            }
        }

        /// <summary>
        /// When you click on the arrow to switch shape
        /// </summary>
        private void OnClickShapeChange(bool isClickLeft)
        {
            // Analytics
            m_NbActionItem = 0;
            // The analytics key must exist, and Initialize creates it only for slots in the
            // current parts.
            m_NbActionsPerCategorie[m_ActualSelectionSlot]++;

            int nextIndex = GetIndexAfterNotAvailableRemoved(isClickLeft);
            m_NbTimeSwitchItem++;
            // I update my index for the selected slot
            m_ActualIndex = nextIndex;

            // Sphere
            ShowBullet();

            // If it has a shape dependance
            ChangeSpriteTo(m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot][(int)m_ActualSelectionColor][nextIndex]);         
                // Slots in the same shape group follow the new index in their own current colour.
                // If that colour lacks the index, the slot is left unchanged and the problem is
                // logged.
                if (m_SlotDependantShape[m_ActualSelectionSlot] != 0)
                {
                    foreach (var elt in m_SlotDependantShape)
                    {
                        if (elt.Key == m_ActualSelectionSlot) continue;
                        if (elt.Value == m_SlotDependantShape[m_ActualSelectionSlot])
                        {
                            if (m_ListNamesSpritesBySlotColorShape[(int)elt.Key][(int)SearchActualColor(elt.Key)].Count > m_ActualIndex)
                            {
                                ChangeSpriteTo(m_ListNamesSpritesBySlotColorShape[(int)elt.Key][(int)SearchActualColor(elt.Key)][m_ActualIndex]);
                            }
                            else
                            {
                                Debug.LogError("no shape for " + elt.Key + " " + (int)SearchActualColor(elt.Key));
                            }                       
                        }
                    }
                }
           

            m_PortraitCreator.GetComponentInChildren<PortraitCreation>().SetNewBodyParts(m_ActualParts);
            ChangeColorSaverButtonOnSaved();

            debugTextID.text = m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot][(int)m_ActualSelectionColor][SearchActualShape(m_ActualSelectionSlot)].playerPortraitId;

            UpdateNotifs(m_ActualSelectionSlot, m_ActualIndex);


            // If first item && if the category needs color hidden 
            // OR
            // SHOULD HIDE COLOR CUSTOMERIZATION
            if ((m_ActualIndex == 0 && m_ListSlotsFirstSpriteHideColors.Contains(m_ActualSelectionSlot)) || m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot][(int)m_ActualSelectionColor][SearchActualShape(m_ActualSelectionSlot)].shouldHideColor)
            {
                m_PlayerPortraitAppFlowView.AnimationColorsHide();
            }
            else if ((m_ActualIndex != 0 && m_ListSlotsFirstSpriteHideColors.Contains(m_ActualSelectionSlot)) || !m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot][(int)m_ActualSelectionColor][SearchActualShape(m_ActualSelectionSlot)].shouldHideColor)
            {
                for (int i = 0; i < m_ArrayColorButtons.Length; ++i)
                {
                    // Colour buttons still active means the panel is already showing, so nothing
                    // is rebuilt.
                    if (m_ArrayColorButtons[i].gameObject.activeSelf)
                    {
                        return;
                    }
                }

                OnAnimationColorsHiddenEnded();
                for (int i = 0; i < m_ArrayColorButtons.Length; ++i)
                {
                        // dis-select it
                        m_ArrayColorButtons[i].ResetSelection();
                }

                // select the actual for the right color
                for (int i = 0; i < m_ArrayColorButtons.Length; ++i)
                {
                    if (m_ArrayColorButtons[i].label == m_ActualSelectionColor)
                    {
                        m_ArrayColorButtons[i].SetAnimationSelected();
                    }
                    else
                    {
                        m_ArrayColorButtons[i].SetAnimationIdle();
                    }
                }
            }
        }

        public bool MustLeaveIfSaved()
        {
            // With unsaved changes the confirm popup is reported and the caller stays. Otherwise
            // the quit button is invoked here.
            if (!IsSavedProfile(m_ActualParts))
            {
                SendPlayerPortraitCloseConfirmPopupDisplayed();
                return false;
            }
            else
            {
                m_ButtonTrueQuit.onClick.Invoke();
                return true;
            }
        }

        // For exit button
        public bool AreActualPartsSaved()
        {
            return IsSavedProfile(m_ActualParts);
        }

        /// <summary>
        /// Animation OnEnded, DOES NOT HAVE TO BE HERE
        /// </summary>
        public void OnAnimationEndedHideConfirmationMenu()
        {
            m_QuitMenu.OnAnimationEndedHideConfirmationMenu();
        }

        // List<Color<shape>>

        //This function goes throw all the PlayerBodyPart objects from the PlayerPortrait object in the configuration
        //AND builds a fast indexing systems for this sprites :
        // 1 - m_ActualParts : store the actual bodyPart for each slot, which are the default at first time.
        // 2 - m_ListNamesSpritesBySlotColorShape : list by slot, by color, by shape. To acces a default value for a color :
        //      use : List<PlayerBodyPart> v_defaultSlotColor = m_ListNamesSpritesBySlotColorShape[(int)SlotPortrait.HairColor/*or any other slot wanted*/][(int)ColorPortrait.Beige]
        // After that, get the accessory with the wanted shape :
        //      use : PlayerBodyPart v_accessory = v_defaultSlotColor[index]
        private void BuildListSprites()
        {
            // I initialize my actual things
            m_ActualParts = new List<PlayerBodyPart>();
            m_ListNamesSpritesBySlotColorShape = new List<List<List<PlayerBodyPart>>>();

            // This functions get the name of every portrait and organize it
            int nbTypes = System.Enum.GetNames(typeof(SlotPortrait)).Length;
            int nbColor = System.Enum.GetNames(typeof(ColorPortrait)).Length;

            // Slot, Color, Shape
            for (int i = 0; i < nbTypes; ++i)
            {
                m_ListNamesSpritesBySlotColorShape.Add(new List<List<PlayerBodyPart>>());
                for (int j = 0; j < nbColor; j++)
                {
                    m_ListNamesSpritesBySlotColorShape[i].Add(new List<PlayerBodyPart>());
                }
            }

            // I build now all names for all assets
            PlayerPortraitObject configurationObject = GameConfiguration.playerPortraitObject;

            // I order the assets shape : for each configuration
            for (int i = 0; i < configurationObject.definitions.Length; ++i)
            {
                PlayerBodyPart element = configurationObject.definitions[i];

                // Do not show always not available
                if (element.itemState == BodyItemState.IS_HIDE)
                {
                    continue;
                }

                // only add value if this is available
                bool mustBeAdded = true;
                if (element.itemState == BodyItemState.IS_LOCK)
                {
                    mustBeAdded = IsItemUnlocked(element.playerPortraitId);
                }

                if (mustBeAdded)
                {
                    // I have to be sure that the color and slot are at least in the list
                    while (m_ListNamesSpritesBySlotColorShape[(int)element.playerPortraitSlot][(int)element.playerPortraitColor].Count - 1 < element.playerPortraitShape)
                    {
                        m_ListNamesSpritesBySlotColorShape[(int)element.playerPortraitSlot][(int)element.playerPortraitColor].Add(new PlayerBodyPart());
                    }

                    // I give the portrait at the correct order
                    m_ListNamesSpritesBySlotColorShape[(int)element.playerPortraitSlot][(int)element.playerPortraitColor][element.playerPortraitShape] = element;

                    // If default, I select it very simply for now
                    if (element.isDefault == DefaultEntryPortrait.ISDEFAULT)
                    {
                        m_ActualParts.Add(configurationObject.definitions[i]);
                    }
                }
            }
        }
    
        public int SearchActualShape(SlotPortrait s)
        {
            foreach (PlayerBodyPart part in m_ActualParts)
            {
                if (part != null)
                {
                    if (part.playerPortraitSlot == s) return part.playerPortraitShape;
                }
            }

            // Error
            Debug.LogError("Can't find " + s);
            return -1;
        }

        private ColorPortrait SearchActualColor(SlotPortrait s)
        {
            foreach (PlayerBodyPart part in m_ActualParts)
            {
                if (part != null)
                {
                    if (part.playerPortraitSlot == s) return part.playerPortraitColor;
                }
            }

            // Error return the default
            return ColorPortrait.NOCOLOR;
        }

        private void HideAllColors()
        {
            if (m_ParentColorButtons.gameObject.activeSelf)
            {
                m_ParentColorButtons.gameObject.SetActive(false);
            }
            foreach (PlayerCustomizationColorButton button in m_ArrayColorButtons)
            {
                if (button.gameObject.activeSelf)
                {
                    button.gameObject.SetActive(false);
                }
            }

            backgroundColor.gameObject.SetActive(false);
        }

        public void OnAnimationColorsHiddenEnded()
        {
            if (!m_ParentColorButtons.gameObject.activeSelf)
            {
                m_ParentColorButtons.gameObject.SetActive(true);
            }

            // DIS-ACTIVATE THEM
            foreach (PlayerCustomizationColorButton button in m_ArrayColorButtons)
            {
                if (button.gameObject.activeSelf)
                {
                    button.gameObject.SetActive(false);
                }
            }

            // For the shape
            ShowBullet();

            // First element always have slot hide color
            if ((m_ActualIndex == 0 && m_ListSlotsFirstSpriteHideColors.Contains(m_ActualSelectionSlot)) || m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot][(int)m_ActualSelectionColor][SearchActualShape(m_ActualSelectionSlot)].shouldHideColor)
            {
                HideAllColors();
            }
            else
            {
                // Büt refresh with available color
                int nbColorsAvailable = 0;
                // Set active color for next page
                if (m_ActualSelectionSlot == SlotPortrait.FACE || m_SlotDependantColor[m_ActualSelectionSlot] != m_SlotDependantColor[SlotPortrait.FACE])
                {
                    for (int i = 0; i < m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot].Count; i++)
                    {
                        if (m_ListNamesSpritesBySlotColorShape[(int)m_ActualSelectionSlot][i].Count > 0)
                        {
                            nbColorsAvailable++;

                            PlayerCustomizationColorButton button = GetButtonIn((ColorPortrait)i, m_ArrayColorButtons);
                            if (button == null)
                            {
                                Debug.LogError("Cant find button " + i + " " + ((ColorPortrait)i));
                            }

                            // If the button is null this line throws right after the log.
                            if (!button.gameObject.activeSelf)
                            {
                                button.gameObject.SetActive(true);
                            }
                            button.gameObject.GetComponent<Button>().interactable = true;
                        }
                    }
                }

                // A single colour offers no choice, so the panel stays hidden.
                if (nbColorsAvailable <= 1)
                {
                    HideAllColors();
                    return;
                }
                backgroundColor.gameObject.SetActive(true);

                // LAUNCH colors UI
                m_PlayerPortraitAppFlowView.AnimationColorsAppears();

                // UNSELECT ALL BUT THE ACTUAL ONE
                for (int i = 0; i < m_ArrayColorButtons.Length; ++i)
                {
                    if (m_ArrayColorButtons[i].label == m_ActualSelectionColor)
                    {
                        m_ArrayColorButtons[i].SetAnimationSelected();
                    }
                    else
                    {
                        m_ArrayColorButtons[i].SetAnimationIdle();
                    }
                }
            }
        }

        // For specfic color
        private PlayerCustomizationColorButton GetButtonIn(ColorPortrait colorToSearch, PlayerCustomizationColorButton[] array)
        {
            foreach (PlayerCustomizationColorButton element in array)
            {
                if (element.label.Equals(colorToSearch))
                {
                    return element;
                }
            }
            return null;
        }

        private void ChangeColorSaverButtonOnSaved()
        {
            if (IsSavedProfile(m_ActualParts))
            {
                m_ButtonSave.interactable = false;
                m_PlayerPortraitAppFlowView.LaunchAnimationSaveNotAvailable();
            }
            else
            {
                m_ButtonSave.interactable = true;
                m_PlayerPortraitAppFlowView.LaunchAnimationSaveReady();
            }
        }

        // Frig but  due to the fact that I merged isSave and isDefault
        private bool IsDefaultProfile(List<PlayerBodyPart> actualParts)
        {
            foreach (PlayerBodyPart part in actualParts)
            {
                if (part.isDefault == DefaultEntryPortrait.OTHER)
                {
                    return false;
                }
            }
            return true;
        }

        private bool IsSavedProfile(List<PlayerBodyPart> actualParts)
        {
            // An empty save is never counted as "saved", so even a default portrait enables Save.
            if (Game.currentGameState == null || Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds.Count == 0)
            {
                return false;
            }

            bool foundOneTransformation = false;
            // Every saved ID must appear among the current parts. Extra current parts are not
            // checked, and neither is order.
            foreach (string savedId in Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds)
            {
                foreach (PlayerBodyPart actual in actualParts)
                {
                    if (actual != null)
                    {
                        if (savedId == actual.playerPortraitId)
                        {
                            foundOneTransformation = true;
                            break;
                        }
                    }
                    else
                    {
                        Debug.LogError("error parts in save");
                    }
                }
                if (!foundOneTransformation)
                {
                    return false;
                }
                else
                {
                    foundOneTransformation = false;
                }
            }
            return true;
        }

        public static List<PlayerBodyPart> GetBodyPartsFromIDSortedBySlot(List<string> bodyPartsIDs)
        {
            // Size is the slot count minus one, because NOSLOT takes no entry. Index (int)slot -
            // 1 then puts the first real slot at 0. For example, with 17 enum values there are 16
            // entries, and a slot whose value is 5 lands at index 4.
            List<PlayerBodyPart> result = new List<PlayerBodyPart>(new PlayerBodyPart[System.Enum.GetValues(typeof(SlotPortrait)).Length - 1]);

            foreach (string elt in bodyPartsIDs)
            {
                PlayerBodyPart instanceBP = GameConfiguration.playerPortraitObject.GetBodyPartFromIDDico(elt);
                if (instanceBP != null)
                {
                    // If two IDs share a slot, the later one wins. Unknown IDs are skipped, and
                    // the null left in their place is filled with a default afterwards.
                    result[(int)instanceBP.playerPortraitSlot - 1] = instanceBP;
                }
            }

            // Set the default if one element is null
            result = SetDefaultSpriteifNull(result);

            return result;
        }

        /// <summary>
        /// Compute a sprite name suited to the actual customization
        /// </summary>
        /// <param name="beforeDependance"></param> The styling a user selected.
        /// <returns></returns>
        public static List<BodyPartSlotAndSprite> GetBodyPartsAfterDependances(List<string> beforeDependance, bool preventWimblmedonSprites = false)
        {
            if (GameConfiguration.playerPortraitObject == null)
            {
                Debug.LogError("No config");
                return new List<BodyPartSlotAndSprite>();
            }

            List<PlayerBodyPart> beforeDependanceAsBodyParts = new List<PlayerBodyPart>();
            foreach (string id in beforeDependance)
            {
                beforeDependanceAsBodyParts.Add(GameConfiguration.playerPortraitObject.GetBodyPartFromIDDico(id));
            }
            return GetBodyPartsAfterDependances(beforeDependanceAsBodyParts, preventWimblmedonSprites);
        }

        /// <summary>
        /// Compute a sprite name suited to the actual customization
        /// </summary>
        /// <param name="beforeDependance"></param> The styling a user selected.
        /// <returns></returns>
        public static List<BodyPartSlotAndSprite> GetBodyPartsAfterDependances(List<PlayerBodyPart> beforeDependance, bool preventWimblmedonSprites = false)
        {
            List<BodyPartSlotAndSprite> afterDependance = new List<BodyPartSlotAndSprite>();

            List<int> playerPortraitIndexTriggers = new List<int>();
            // All trigguers are in a list for easy access
            foreach (PlayerBodyPart bodyPart in beforeDependance)
            {
                if(bodyPart == null)
                {
                    Debug.LogError("Part null ! please check config PlayerPortrait");
                    continue;
                }
               
                // -1 marks an unused trigger or listen entry.
                foreach (int actualDependances in bodyPart.indexDependanceTrigger)
                {
                    if (actualDependances != -1 && !playerPortraitIndexTriggers.Contains(actualDependances))
                    {
                        playerPortraitIndexTriggers.Add(actualDependances);
                    }
                }
            }

            // Do a new list after looking if the dependances have to appear
            foreach (PlayerBodyPart bodyPart in beforeDependance)
            {
                if(bodyPart == null)
                {
                    continue;
                }
                
                bool hasBeenFound = false;

                // If its listen it has a dependance
                foreach (int actualDependances in bodyPart.indexDependanceListen)
                {
                    // One listen entry matching any trigger from the whole portrait switches the
                    // part to its dependency sprite. Several matches add one entry each.
                    if (actualDependances != -1 && playerPortraitIndexTriggers.Contains(actualDependances))
                    {
                        afterDependance.Add(new BodyPartSlotAndSprite(bodyPart.playerPortraitSpriteNameDependance, bodyPart.playerPortraitSpriteNameIfNotAvailable, bodyPart.playerPortraitSlot));
                        hasBeenFound = true;
                    }
                }

                // not found so we keep the old sprites name
                if (!hasBeenFound)
                {
                    afterDependance.Add(new BodyPartSlotAndSprite(bodyPart.playerPortraitSpriteName, bodyPart.playerPortraitSpriteNameIfNotAvailable, bodyPart.playerPortraitSlot));
                }

                // An empty Wimbledon name keeps the sprite chosen above.
                if (!preventWimblmedonSprites && PersistentData.Instance.WimbledonOfficialMatchStarted && bodyPart.playerPortraitSpriteNameIfWimbledon != string.Empty)
                {
                    afterDependance.Last().spriteName = bodyPart.playerPortraitSpriteNameIfWimbledon;
                }
            }

            return afterDependance;
        }

        /// <summary>
        /// Set default body parts where slots are not filled by settings.
        /// </summary>
        /// <param name="list"></param> List to fill in default stuffs.
        public static List<PlayerBodyPart> SetDefaultSpriteifNull(List<PlayerBodyPart> list)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                // i + 1 maps a list position back to its slot value, which matches the (int)slot -
                // 1 layout.
                if (list[i] == null)
                {
                    foreach (PlayerBodyPart element in GameConfiguration.playerPortraitObject.definitions)
                    {
                        // Ok regarding the slot
                        if (i + 1 == (int)element.playerPortraitSlot && element.isDefault == DefaultEntryPortrait.ISDEFAULT)
                        {
                            // For Color dependance, is there an item with the same color 
                            SlotPortrait slotDependance = GetSlotThatDecideTheColorForThisSlot(element.playerPortraitSlot);
                            if (slotDependance != SlotPortrait.NOSLOT)
                            {
                                ColorPortrait colorSelected = ColorPortrait.NOCOLOR;
                                for (int j = 0; j < list.Count; ++j)
                                {
                                    if (list[j] != null && list[j].playerPortraitSlot == slotDependance)
                                    {
                                        colorSelected = list[j].playerPortraitColor;
                                        break;
                                    }
                                }

                                // Use color selected for the dependance slot
                                if (colorSelected != ColorPortrait.NOCOLOR)
                                {
                                    // find the correct shape
                                    foreach (PlayerBodyPart repetitionEntries in GameConfiguration.playerPortraitObject.definitions)
                                    {
                                        if (repetitionEntries.playerPortraitColor == colorSelected && repetitionEntries.playerPortraitSlot == element.playerPortraitSlot && repetitionEntries.playerPortraitShape == element.playerPortraitShape)
                                        {
                                            list[i] = repetitionEntries;
                                            break;
                                        }
                                    }
                                }
                                // auto default
                                else
                                {
                                    list[i] = element;
                                }
                            }
                            // Auto default
                            else
                            {
                                list[i] = element;
                            }
                            break;
                        }
                    }
                }
            }
            return list;
        }

        private static SlotPortrait GetSlotThatDecideTheColorForThisSlot(SlotPortrait slot)
        {
            SlotPortrait result = SlotPortrait.NOSLOT;

            if(GameConfiguration.playerPortraitSlotInformationsObject == null)
            {
                return result;
            }

            foreach (PlayerPortraitSlotInfos element in GameConfiguration.playerPortraitSlotInformationsObject.definitions)
            {
                // dependanceColor 1 ties to FACE and 2 to HAIR_FRONT. Other values return NOSLOT,
                // meaning no deciding slot.
                if (element.playerPortraitSlot == slot && element.dependanceColor > 0)
                {
                    if (element.dependanceColor == 1)
                    {
                        result = SlotPortrait.FACE;
                    }
                    else if (element.dependanceColor == 2)
                    {
                        result = SlotPortrait.HAIR_FRONT;
                    }
                }
            }
            return result;
        }

        // I change the data to the corresponding slot
        private void ChangeSpriteTo(PlayerBodyPart newPlayerPortrait)
        {
            for (int i = 0; i < m_ActualParts.Count; ++i)
            {
                // This only replaces an existing entry for the slot and never adds one. A slot
                // missing from m_ActualParts stays missing.
                if (m_ActualParts[i] != null && m_ActualParts[i].playerPortraitSlot == newPlayerPortrait.playerPortraitSlot)
                {
                    m_ActualParts[i] = newPlayerPortrait;
                }
            }
        }

        /// <summary>
        /// Save the portrait in json and upload it with the game save
        /// </summary>
        public void SavePortrait()
        {
            m_NbTimeSaved++;

            // DEBUG
            string actualProfile = string.Empty;
            if (Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds == null)
            {
                Debug.LogError("No bodyParts in GameState");
            }

            // The save is rewritten in m_ActualParts order. The stored list only changes here, and
            // nothing in this method persists it further.
            Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds.Clear();
            foreach (PlayerBodyPart part in m_ActualParts)
            {
                Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds.Add(part.playerPortraitId);

                actualProfile += part.playerPortraitSlot + " " + part.playerPortraitColor + " " + part.playerPortraitShape + " // ";
            }

            NotificationPlayerCustomization.SetDefaultStateNotificationIfNecessary();

            // Remove popup "did you know"
            Game.currentGameState.playerProfileDB.player.personal.stateNotification.portraitHasBeenSaved = 1;

            // It's saved now !
            ChangeColorSaverButtonOnSaved();


            // Debug
            LogManager.DebugLog(actualProfile);

            // Analytics
            AppAnalytics.PlayerPortraitSaved(m_NbTimeSaved);
        }

        // To set at the initialization / load of the game
        public static List<PlayerBodyPart> GetSavedPartIfExistant(List<PlayerBodyPart> parts)
        {
            // If the list is not in save but we clean the list
            parts.Clear();

            if (Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds != null && Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds.Count > 0)
            {
                parts = GetBodyPartsFromIDSortedBySlot(Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds);
                parts = SetDefaultSpriteifNull(parts);
            }
            else
            {
                // Set by default
                foreach (PlayerBodyPart element in GameConfiguration.playerPortraitObject.definitions)
                {
                    if (element.isDefault == DefaultEntryPortrait.ISDEFAULT)
                    {
                        parts.Add(element);
                    }
                }
            }
            return parts;
        }

        public static void UnlockPlayerBodyPart(string playerBodyPartID, bool setItemsAsUnseen)
        {
            if(Game.currentGameState == null)
            {
                return;
            }
            // A duplicate unlock is logged and not added again, but the rebuild flag is still set.
            if (GetListUnlockedItemsFromSave().Contains(playerBodyPartID))
            {
                Debug.LogError("Already unlocked");
            }
            else
            {
                GetListUnlockedItemsFromSave().Add(playerBodyPartID);
                if (setItemsAsUnseen)
                {
                    GetListUnlockedItemsFromSaveUnseen().Add(playerBodyPartID);
                }
            }

            // If in game, UnlockPlayerBodyPart init the library again
            SpritesWillNeedUpdate();
        }

        public static List<string> GetListUnlockedItemsFromSave()
        {        
            if (Game.currentGameState == null)
            {
                return new List<string>();
            }

            if (Game.currentGameState.itemsUnlockedWithEvent == null)
            {
                Game.currentGameState.itemsUnlockedWithEvent = new EventItemsUnlocked();
            }
            // This returns the live save list, so callers' Add and Remove calls change the save
            // directly.
            return Game.currentGameState.itemsUnlockedWithEvent.listCustomizationUnlocked;
                               
        }

        public static List<string> GetListUnlockedItemsFromSaveUnseen()
        {
            if (Game.currentGameState == null)
            {
                return new List<string>();
            }

            if (Game.currentGameState.itemsUnlockedWithEvent == null)
            {
                Game.currentGameState.itemsUnlockedWithEvent = new EventItemsUnlocked();
            }
            return Game.currentGameState.itemsUnlockedWithEvent.listCustomizationUnlockedAndUnseen;
        }

        public static void SetUnlockedItemsFromSaveUnseenToSeen(string id)
        {
            if (Game.currentGameState == null)
            {
                return;
            }

            if (Game.currentGameState.itemsUnlockedWithEvent == null)
            {
                Game.currentGameState.itemsUnlockedWithEvent = new EventItemsUnlocked();
            }

            if (Game.currentGameState.itemsUnlockedWithEvent.listCustomizationUnlockedAndUnseen.Contains(id))
            {
                Game.currentGameState.itemsUnlockedWithEvent.listCustomizationUnlockedAndUnseen.Remove(id);
            }
        }

        private void SendPlayerPortraitCloseConfirmPopupDisplayed()
        {
            if (Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds == null)
            {
                Debug.LogError("No bodyParts in GameState");
            }
            Dictionary<SlotPortrait, bool> dicoChangedSlots = new Dictionary<SlotPortrait, bool>();

            foreach (SlotPortrait slot in System.Enum.GetValues(typeof(SlotPortrait)))
            {
                dicoChangedSlots.Add(slot, false);
            }

            int numberItemsChanged = GetNbChangementsBetweenActualAndSaved(ref dicoChangedSlots);


            AppAnalytics.PlayerPortraitCloseConfirmPopupDisplayed(numberItemsChanged,
                dicoChangedSlots[SlotPortrait.FACE],
                dicoChangedSlots[SlotPortrait.HAIR_FRONT],
                dicoChangedSlots[SlotPortrait.EYEBROWS],
                dicoChangedSlots[SlotPortrait.EYES],
                dicoChangedSlots[SlotPortrait.NOSE],
                dicoChangedSlots[SlotPortrait.MOUTH],
                dicoChangedSlots[SlotPortrait.FACIAL_HAIR],
                dicoChangedSlots[SlotPortrait.JERSEY],
                dicoChangedSlots[SlotPortrait.HEADBAND],
                dicoChangedSlots[SlotPortrait.SUNGLASSES],
                dicoChangedSlots[SlotPortrait.NECKLACE],
                dicoChangedSlots[SlotPortrait.EARRINGS],
                dicoChangedSlots[SlotPortrait.NECK_TATOO],
                dicoChangedSlots[SlotPortrait.FACIAL_TATOO],
                dicoChangedSlots[SlotPortrait.TENNIS_CAP],
                dicoChangedSlots[SlotPortrait.MASK]);
        }

        public void SendPlayerPortraitCloseConfirmPopupClosed()
        {
        }

        //debug customizationItems modify
        private int GetNbChangementsBetweenActualAndSaved(ref Dictionary<SlotPortrait, bool> dicoSlotBool)
        {
            int count = 0;

            // No change if there is no actual save
            if (Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds.Count == 0)
            {
                return 0;
            }

            // The save is compared slot by slot against current parts, and each differing slot
            // counts once.
            List<PlayerBodyPart> saveSortedBySlot = GetBodyPartsFromIDSortedBySlot(Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds);

            // Compare with the initial save
            foreach (PlayerBodyPart bp in m_ActualParts)
            {
                if (dicoSlotBool.ContainsKey(bp.playerPortraitSlot))
                {
                    if (saveSortedBySlot.Count <= (int)bp.playerPortraitSlot - 1)
                    {
                        Debug.LogError("Problem GetBodyPartsFromIDSortedBySlot(Game.currentGameState) " + saveSortedBySlot.Count + " " + ((int)bp.playerPortraitSlot - 1) + " " +  (int)bp.playerPortraitSlot);
                        continue;
                    }

                    if (bp.playerPortraitId != saveSortedBySlot[(int)bp.playerPortraitSlot - 1].playerPortraitId)
                    {
                        count++;
                        dicoSlotBool[bp.playerPortraitSlot] = true;
                    }
                }
            }
            return count;
        }
        #endregion // Unity functions
    }
}
