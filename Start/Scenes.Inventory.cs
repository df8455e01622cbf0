using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.Start
{
    /// <summary>
    /// The MainMenu scene's training, staff, chests and loot, energy, and the player's profile and portrait:
    /// the home's sections and their popups, with the views and item templates that their lists instantiate.
    /// </summary>
    internal static partial class Scenes
    {
        static partial void AddInventory(MainMenuParts parts)
        {
            GameObject home = parts.homeFlow.gameObject;
            Engine.SetField(parts.homeFlow, "m_TrainingFlow", AddTraining(parts, home));
            Engine.SetField(parts.homeFlow, "m_StaffFlow", AddStaff(parts, home));
            AddProfile(parts, home);
            Engine.SetField(parts.homeFlow, "m_TacticsFlow", AddTactics(parts, home));
            AddEnergy(parts);
            AddChests(parts);
            AddTutorialSections(parts);
        }

        /// <summary>
        /// A chest's opening: the bank's chest popup (BankManager's open-chest view), which shows what the chest gave step by
        /// step (ChestInstanceEarningsAnimation: tactic cards, SC, HC, energy drinks, then dismissed), and the chest button
        /// that opens the last chest the player has.
        /// </summary>
        static void AddChests(MainMenuParts parts)
        {
            GameObject openChest = Inactive("OpenChestView");
            openChest.transform.SetParent(parts.canvas, false);
            Animator animator = openChest.AddComponent<Animator>();
            // Each showing starts the steps again from the first (the view's show event calls ResetAnimation).
            UnityEngine.Events.UnityEvent onShow = new UnityEngine.Events.UnityEvent();
            BaseAnimatorAppFlowView chestView = Add<BaseAnimatorAppFlowView>(openChest, "m_OnShowEvent", onShow);
            Add<DataModelView.ChestInstanceView>(openChest);
            Add<DataModelView.ChestInstanceEarningsView>(openChest, "m_SCAmount", Child(openChest, "m_SCAmount").AddComponent<Text>(), "m_HCAmount", Child(openChest, "m_HCAmount").AddComponent<Text>(),
                "m_EnergyDrinkAmount", Child(openChest, "m_EnergyDrinkAmount").AddComponent<Text>(), "m_TacticView", InventoryValue<TacticEarningView>(openChest, "Tactic",
                    "m_AmountView", InventoryValue<TextIntView>(openChest, "m_TacticAmount")));
            // The steps in their order: from none, each tactic card, the currencies and drinks, then the popup closes.
            System.Type steps = typeof(ChestInstanceEarningsAnimation).GetNestedType("Steps", System.Reflection.BindingFlags.NonPublic);
            string[] stepNames = { "None", "Tactic", "SC", "HC", "EnergyDrinks", "Dismiss" };
            System.Array stepValues = System.Array.CreateInstance(steps, stepNames.Length);
            for (int i = 0; i < stepNames.Length; i++)
            {
                stepValues.SetValue(System.Enum.Parse(steps, stepNames[i]), i);
            }
            UnityEngine.Events.UnityEvent onDismiss = new UnityEngine.Events.UnityEvent();
            onDismiss.AddListener(chestView.DismissView);
            onShow.AddListener(Add<ChestInstanceEarningsAnimation>(openChest, "m_Animator", animator, "m_GlobalAnimator", animator, "m_Steps", stepValues, "OnDismiss", onDismiss).ResetAnimation);
            Engine.SetField(Object.FindObjectOfType<BankManager>(), "m_BankOpenChest", chestView);

            // The loot piece newly unlocked, at /home/lootpiece; its view's chest piece opens in the chest popup.
            GameObject lootView = Inactive("LootPieceUnlockedView");
            lootView.AddComponent<Animator>();
            Add<LootPieceUnlockedAppFlowView>(lootView);
            parts.homeSubflows.Add(Add<LootPieceUnlockedAppFlow>(Child(parts.homeFlow.gameObject, "LootPieceUnlocked"), "m_MainRoute", "/home/lootpiece",
                "m_PrefabView", lootView.GetComponent<LootPieceUnlockedAppFlowView>(), "m_GUIParent", parts.canvas));

            // The special offers' notification beside it is the bank's.
            // The button shows, with the number of chests, while the player has some.
            GameObject chests = Child(parts.canvas.gameObject, "Chests");
            GameObject chestButton = Child(chests, "ChestButton");
            ButtonChestDisplay chestDisplay = chests.AddComponent<ButtonChestDisplay>();
            Engine.SetField(chestDisplay, "m_ChestButton", chestButton);
            Engine.SetField(chestDisplay, "m_Pastille", InventoryValue<TextIntView>(chestButton, "m_Pastille").GetComponent<TextIntView>());
            Engine.FillBlankReferences(chestDisplay, type => type == typeof(UpdateNotificationSpecialOffer));
        }

        /// <summary>
        /// The tactic cards (/home/tactics): the hand's slots and the catalogue's cards with the player's. A card dropped on a
        /// slot is equipped there, and a slot dropped on a card takes that card instead; a card's button opens its details
        /// (/home/tactics/details: effects, count, selling value). The screen's modular rules buy a slot (#buySlot, refused for
        /// its price at #cannotBuySlot) and show the crafting of a card from its duplicates (#craft, the card posted).
        /// </summary>
        static AppFlow AddTactics(MainMenuParts parts, GameObject home)
        {
            // The cards' icons (blank art), without which a card is neither shown in the hand nor dragged.
            Sprites.LoadDictionary(s_BuiltIn.LoadAsset<_Sprites.SpriteDictionaryObject>("default.TacticIcons").dictionary);
            GameObject view = Inactive("TacticsView");
            view.AddComponent<Animator>();
            GameObject cards = Child(view, "Cards");
            GameObject card = TacticSlotItem(cards, "Card", "/home/tactics#details", "tacticCardClass");
            PlayerTacticListView cardList = Add<PlayerTacticListView>(cards, "m_Content", cards.transform,
                "m_TacticList", Add<UILimitedListNoData>(cards, "m_Content", cards.transform, "m_ItemTemplate", card.transform));
            card.SetActive(false);
            Add<PlayerAvailableTacticsDragAndDrop>(cards);
            GameObject hand = Child(view, "Hand");
            GameObject slot = TacticSlotItem(hand, "Slot", "/home/tactics#buySlot", "tacticCanBuyHandSlot");
            Add<PlayerHandView>(hand, "m_Content", Child(hand, "Slots").transform, "m_Template", slot.transform, "m_SlotCount", 6);
            Add<PlayerHandViewToAvailableDragAndDrop>(hand, "m_PlayerAvailableTacticListView", cardList);
            Add<TacticsAppFlowView>(view, "m_PlayerProfileViews", new[] { hand.transform, cards.transform });

            GameObject detailView = Inactive("TacticsDetailsView");
            detailView.AddComponent<Animator>();
            GameObject craft = TacticButton(detailView, "CraftButton", "/home/tactics#craft");
            Add<TacticClassPostRouteValue>(craft, "m_Key", "tacticCardClass", "m_RequestPostValuesViews", new[] { craft.transform });
            GameObject sell = Child(detailView, "SellButton");
            Text count = Child(detailView, "m_NumberOfTactics").AddComponent<Text>();
            Add<TacticsDetailsPopupAppFlowView>(detailView, "m_tacticCardClassDetailsView", Add<TacticCardClassDetailsView>(Child(detailView, "Card"),
                "m_MyEffectList", TacticEffects(detailView, "MyEffects"), "m_OpponentEffectList", TacticEffects(detailView, "OpponentEffects"),
                "m_TacticClassView", craft.transform).transform, "m_NumberOfTactics", new System.Collections.Generic.List<Text> { count },
                "m_NumberOfTacticsObjects", new System.Collections.Generic.List<GameObject> { count.gameObject }, "m_TacticsSellingButton", sell,
                "m_TacticSellingValue", Add<TacticSellingValue>(sell, "m_ValueText", Child(sell, "m_ValueText").AddComponent<Text>()));

            // The crafting popup shows the card that its rule binds from the request (TacticsCraftingAppFlow, which binds none,
            // is left out); the refused slot's popup shows the slot's level and price.
            GameObject craftingView = Inactive("TacticsCraftingView");
            craftingView.AddComponent<Animator>();
            Add<TacticClassPostRouteValue>(craftingView);
            GameObject available = Child(craftingView, "CraftAvailable");
            Add<TacticsCraftingAppFlowView>(craftingView, "m_tacticCardClassCraftingView", craftingView.transform,
                "m_targetName", InventoryText(craftingView, "m_targetName"), "m_sourceCounter", InventoryValue<TextIntView>(craftingView, "m_sourceCounter"),
                "m_targetCounter", InventoryValue<TextIntView>(craftingView, "m_targetCounter"), "m_tacticCounter", InventoryValue<TextIntView>(craftingView, "m_tacticCounter"),
                "m_tacticClone", Child(craftingView, "TacticClone"), "m_craftButtonAvailable", available, "m_craftButtonUnavailable", Child(craftingView, "CraftUnavailable"),
                "m_Interactables", new[] { available.AddComponent<Button>() });
            GameObject cannotBuyView = Inactive("TacticsCannotBuySlotView");
            cannotBuyView.AddComponent<Animator>();
            Add<DataModelView.TacticCanBuyHandSlotView>(cannotBuyView, "m_RequiredXPLevel", InventoryValue<TextIntView>(cannotBuyView, "m_RequiredLevel"),
                "m_RequiredSC", InventoryValue<TextIntView>(cannotBuyView, "m_RequiredSC"));

            GameObject tactics = Child(home, "Tactics");
            GameObject rules = Child(tactics, "Rules");
            ModularAppFlow modular = Add<ModularAppFlow>(rules, "m_MainRoute", "/home/tactics", "m_Rules", new MonoBehaviour[]
            {
                Add<TacticsBuySlotActionDispatcher>(rules, "m_Hash", "#buySlot", "m_DispatchRoute", "/home/tactics#cannotBuySlot"),
                // A card's details are the details popup's.
                Add<ModularRuleActionDispatcher>(rules, "m_Hash", "#details"),
                TacticsPopupRule(parts, Child(rules, "Crafting"), craftingView.GetComponent<TacticsCraftingAppFlowView>(), "tacticCardClass", TypeMap.TypeName.TacticClass),
                TacticsPopupRule(parts, Child(rules, "CannotBuySlot"), Add<BaseAnimatorAppFlowView>(cannotBuyView), "tacticCanBuyHandSlot", TypeMap.TypeName.TacticCanBuyHandSlot),
            });
            TacticsDetailsPopupAppFlow details = Add<TacticsDetailsPopupAppFlow>(Child(tactics, "TacticsDetails"), "m_MainRoute", "/home/tactics/details",
                "m_PrefabView", detailView.GetComponent<TacticsDetailsPopupAppFlowView>(), "m_GUIParent", parts.canvas);
            TacticsAppFlow flow = Add<TacticsAppFlow>(tactics, "m_MainRoute", "/home/tactics", "m_TacticsDetailsPopupAppFlow", details, "m_ModularAppFlow", modular,
                "m_Subflows", new AppFlow[] { details }, "m_PrefabView", view.GetComponent<TacticsAppFlowView>(), "m_GUIParent", parts.canvas);
            parts.homeSubflows.Add(flow);
            return flow;
        }

        /// <summary>
        /// A card or a hand slot (the item that the lists instantiate): its state's animation, its drag and drop, and its button,
        /// which dispatches route with the item's card class (tacticCardClass) or slot purchase (tacticCanBuyHandSlot) posted.
        /// </summary>
        static GameObject TacticSlotItem(GameObject parent, string name, string route, string postKey)
        {
            GameObject item = Child(parent, name);
            Add<DataModelView.TacticSlotDisplayView>(item, "m_TacticDisplayAnimator", item.AddComponent<Animator>());
            Add<TacticSlotDropZoneState>(item);
            item.AddComponent<Draggable>();
            item.AddComponent<DropZone>();
            GameObject button = TacticButton(item, "Button", route);
            if (postKey == "tacticCardClass")
            {
                Add<TacticClassPostRouteValue>(button, "m_Key", postKey, "m_RequestPostValuesViews", new[] { button.transform });
                Add<DataModelView.TacticSlotView>(item, "m_TacticClass", button.transform);
            }
            else
            {
                Add<TacticCanBuyHandSlotPostRouteValue>(button, "m_Key", postKey, "m_RequestPostValuesViews", new[] { button.transform });
                Add<DataModelView.TacticCanBuyHandSlotView>(button, "m_RequiredXPLevel", InventoryValue<TextIntView>(button, "m_RequiredLevel"),
                    "m_RequiredSC", InventoryValue<TextIntView>(button, "m_RequiredSC"));
                Add<DataModelView.TacticSlotView>(item, "m_TacticCanBuyHandSlot", button.transform);
            }
            return item;
        }

        /// <summary>A button that dispatches route with what its post value views give it.</summary>
        static GameObject TacticButton(GameObject parent, string name, string route)
        {
            GameObject button = Child(parent, name);
            button.AddComponent<Button>();
            Add<RouteButton>(button, "m_URL", route);
            return button;
        }

        /// <summary>A card's effects for one player: a list of effect rows (what changes, by how much).</summary>
        static UILimitedList TacticEffects(GameObject parent, string name)
        {
            GameObject list = Child(parent, name);
            GameObject row = Child(list, "Effect");
            Add<MatchTacticCardEffectView>(row, "m_TargetText", Child(row, "m_TargetText").AddComponent<Text>(), "m_ValueText", Child(row, "m_ValueText").AddComponent<Text>());
            row.SetActive(false);
            return Add<UILimitedList>(list, "m_Content", list.transform, "m_ItemTemplate", row.transform, "m_ItemCapacity", 4);
        }

        /// <summary>A rule of the tactics screen that shows view over it, with the value posted under key bound to the view.</summary>
        static ModularRulePrefabView TacticsPopupRule(MainMenuParts parts, GameObject rule, BaseAnimatorAppFlowView view, string key, TypeMap.TypeName type)
        {
            System.Type bindingType = typeof(ModularRulePrefabView).GetNestedType("PostKeyToView", System.Reflection.BindingFlags.NonPublic);
            object binding = System.Activator.CreateInstance(bindingType);
            Engine.SetField(binding, "key", key);
            Engine.SetField(binding, "typeName", type);
            Engine.SetField(binding, "required", true);
            System.Array bindings = System.Array.CreateInstance(bindingType, 1);
            bindings.SetValue(binding, 0);
            return Add<ModularRulePrefabView>(rule, "m_GUIParent", parts.canvas, "m_PrefabView", view, "m_PostKeyToView", bindings);
        }

        /// <summary>
        /// The energy popup (/home/energy), which the world map opens when the player has too little energy: the player's
        /// energy bar and the energy purchases of the popup's layout, whose drink the player buys and drinks.
        /// </summary>
        static void AddEnergy(MainMenuParts parts)
        {
            GameObject popupView = Inactive("PopupEnergyView");
            popupView.AddComponent<Animator>();
            Add<PurchaseEnergyDrinkPopup>(Child(popupView, "EnergyDrink"));
            PopupEnergyAppFlowView energyView = popupView.AddComponent<PopupEnergyAppFlowView>();
            GameObject purchases = Child(popupView, "Purchases");
            GameObject purchase = Child(purchases, "Purchase");
            GameObject energyBar = Child(popupView, "EnergyBar");
            energyBar.AddComponent<Animator>();
            Add<EnergyBarView>(energyBar, "m_EnergyProgressBarAnimator", energyBar.GetComponent<Animator>());
            // The popup's purchases preview their energy on its bar; no match runs here.
            PurchaseView purchaseView = purchase.AddComponent<PurchaseView>();
            Engine.SetField(purchaseView, "m_PopupEnergyAppFlowView", energyView);
            Engine.SetField(purchaseView, "m_BarView", energyBar.GetComponent<EnergyBarView>());
            Engine.FillBlankReferences(purchaseView, type => type == typeof(Tennis.SimulationRunner));
            UILimitedList purchaseList = Add<UILimitedList>(purchases, "m_Content", purchases.transform, "m_ItemTemplate", purchase.transform);
            Add<EnergyPopupLayoutFiller>(purchases, "m_List", purchaseList);
            Engine.SetField(energyView, "m_PlayerProfileViews", new[] { energyBar.transform });
            Engine.FillBlankReferences(energyView);
            Engine.SetField(parts.worldMap, "m_PopupEnergyAppFlow", Add<PopupEnergyAppFlow>(Child(parts.worldMap.gameObject, "PopupEnergy"), "m_MainRoute", "/home/energy",
                "m_PrefabView", energyView, "m_GUIParent", parts.canvas));
            // The draw shows the same popup before a match that the player has too little energy for.
            TournamentBracketAppFlow bracket = parts.router.transform.Find("TournamentBracket").GetComponent<TournamentBracketAppFlow>();
            Engine.SetField(bracket, "m_PopupEnergyAppFlow", Add<PopupEnergyAppFlow>(Child(bracket.gameObject, "PopupEnergy"), "m_MainRoute", "/tournament/bracket/energy",
                "m_PrefabView", energyView, "m_GUIParent", parts.canvas));
        }

        /// <summary>
        /// The player's profile (/home/playerprofile: stats and records), the portrait's customization (/home/playerportrait)
        /// and the equipment tab (/home/equipment).
        /// </summary>
        static void AddProfile(MainMenuParts parts, GameObject home)
        {
            GameObject profileView = Inactive("PlayerProfileView");
            profileView.AddComponent<Animator>();
            // The records and stats tabs find each of their panels' managers inside its container; the rank's graph scrolls.
            GameObject rankEvolution = Child(profileView, "RankEvolution");
            GameObject rankPanel = Child(rankEvolution, "RankEvolutionPanel");
            rankPanel.AddComponent<ScrollRect>().viewport = (RectTransform)rankPanel.transform;
            GameObject graph = Child(rankPanel, "Graph");
            Add<PlayerProfileRankEvolutionManager>(rankPanel, "m_ValuesVerticalRank", InventoryTextList(rankPanel, "RankValues"),
                "m_RankEvolutionDisplayer", Add<RankEvolutionDisplayer>(graph, "m_WeekLines", InventoryTextList(graph, "Weeks"),
                    "m_SeasonLines", InventoryTextList(graph, "Seasons"), "m_ItemsRank", InventoryList(graph, "Ranks", item =>
                    {
                        item.AddComponent<Text>();
                        item.AddComponent<Animator>();
                        item.AddComponent<LateUpdateAnimatorTrigger>();
                    })));
            Add<PlayerProfileAppFlowView>(profileView, "m_ObjectsToDeactivateIfHallOfFame", new System.Collections.Generic.List<GameObject>(),
                "m_PlayerCommonInformations", Add<PlayerProfileCommonInformations>(Child(profileView, "Common"),
                    "m_PlayerPortraitContener", InventoryContainer<PortraitCreation>(profileView, "Portrait")),
                "m_PlayerRecordInformations", Add<PlayerProfileRecordManager>(Child(profileView, "Records"),
                    "m_ContenerPlayerProfileTitlesWonManager", InventoryContainer<PlayerProfileTitlesWonManager>(profileView, "TitlesWon",
                        "m_CategoryContainer", TitlesWonCategories(profileView))),
                "m_PlayerStatsInformations", Add<PlayerProfileStatsManager>(Child(profileView, "Stats"),
                    "m_ContenerPlayerProfileRankEvolutionManager", Add<UILimitedListNoData>(rankEvolution),
                    "m_ContenerPlayerProfileWinRatioManager", InventoryContainer<PlayerProfileWinRatioManager>(profileView, "WinRatio"),
                    "m_ContenerPlayerProfileTennisStatsManager", InventoryContainer<PlayerProfileTennisStatsManager>(profileView, "TennisStats"),
                    "m_ContenerPlayerProfileMostFacedManager", InventoryContainer<PlayerProfileMostFacedManager>(profileView, "MostFaced")));
            // The achievements' tab is the achievements' job (the Rewards group's): it has none here.
            Engine.SetField(profileView.GetComponent<PlayerProfileAppFlowView>(), "m_AchievementManager", null);
            parts.homeSubflows.Add(Add<PlayerProfileAppFlow>(Child(home, "PlayerProfile"), "m_MainRoute", "/home/playerprofile",
                "m_PrefabView", profileView.GetComponent<PlayerProfileAppFlowView>(), "m_GUIParent", parts.canvas));

            GameObject portraitView = Inactive("PlayerPortraitView");
            portraitView.AddComponent<Animator>();
            GameObject customization = Child(portraitView, "Customization");
            PlayerCustomizationManager manager = customization.AddComponent<PlayerCustomizationManager>();
            PlayerPortraitAppFlowView portraitFlowView = Add<PlayerPortraitAppFlowView>(portraitView, "m_playerCustomizationManager", manager);
            // The slots' buttons scroll and snap in a row; each slot and colour of the portrait has its button.
            GameObject slots = Child(customization, "Slots");
            GameObject slotButtons = Child(slots, "SlotButtons");
            foreach (DataModel.SlotPortrait slot in System.Enum.GetValues(typeof(DataModel.SlotPortrait)))
            {
                if (slot != DataModel.SlotPortrait.NOSLOT)
                {
                    GameObject button = Child(slotButtons, slot + " button");
                    button.AddComponent<LayoutElement>();
                    Add<PlayerSlotCustomizationButton>(button, "label", slot, "target", manager);
                }
            }
            GameObject colorButtons = Child(customization, "ColorButtons");
            foreach (DataModel.ColorPortrait color in System.Enum.GetValues(typeof(DataModel.ColorPortrait)))
            {
                if (color != DataModel.ColorPortrait.NOCOLOR)
                {
                    Add<PlayerCustomizationColorButton>(Child(colorButtons, color + " button"), "label", color, "target", manager);
                }
            }
            Add<SnapScrollViewSettings>(slots, "m_SnapPosition", slots.transform, "m_FirstItemTarget", slotButtons.transform.GetChild(0));
            SnapScrollView snap = Add<SnapScrollView>(slots);
            snap.content = (RectTransform)slotButtons.transform;
            GameObject portrait = Child(customization, "Portrait");
            Add<PortraitCreation>(Child(portrait, "PortraitCreation"));
            foreach (object[] field in new[]
            {
                new object[] { "m_SlotSnapScrollView", snap }, new object[] { "m_ParentSlotButton", slotButtons.transform },
                new object[] { "m_ParentColorButtons", colorButtons.transform }, new object[] { "m_PortraitCreator", Add<UILimitedListNoData>(portrait) },
                new object[] { "m_PlayerPortraitAppFlowView", portraitFlowView }, new object[] { "m_PrefixLocalization", "ID_PORTRAIT_SLOT_" },
                new object[] { "m_QuitMenu", Add<WarningQuitCustomization>(Child(customization, "QuitMenu"), "m_AppFlowView", portraitFlowView, "m_Manager", manager) },
            })
            {
                Engine.SetField(manager, (string)field[0], field[1]);
            }
            Engine.FillBlankReferences(manager);
            parts.homeSubflows.Add(Add<PlayerPortraitAppFlow>(Child(home, "PlayerPortrait"), "m_MainRoute", "/home/playerportrait",
                "m_PrefabView", portraitFlowView, "m_GUIParent", parts.canvas));

            GameObject equipmentView = Inactive("EquipmentView");
            Add<EquipmentAppFlowView>(equipmentView);
            EquipmentAppFlow equipment = Add<EquipmentAppFlow>(Child(home, "Equipment"), "m_MainRoute", "/home/equipment",
                "m_PrefabView", equipmentView.GetComponent<EquipmentAppFlowView>(), "m_GUIParent", parts.canvas);
            parts.homeSubflows.Add(equipment);
            Engine.SetField(parts.homeFlow, "m_EquipmentFlow", equipment);
        }

        /// <summary>The staff in StaffCategory's order, as the staff screen lists them.</summary>
        static readonly DataModel.StaffCategory[] k_StaffCategories =
        {
            DataModel.StaffCategory.TENNIS_COACH, DataModel.StaffCategory.FITNESS_TRAINER, DataModel.StaffCategory.MASSEUR,
            DataModel.StaffCategory.PSYCHOLOGIST, DataModel.StaffCategory.DOCTOR,
        };

        /// <summary>
        /// The staff: /staff/{category} lists a category's staff to hire (a rule of its own, with /staff/cannothire), the home's
        /// staff section shows each category's hired staff, and its details lead to the speed-up, extension and termination
        /// confirmations and their refusals; the ended contracts' alert runs beside the section.
        /// </summary>
        static AppFlow AddStaff(MainMenuParts parts, GameObject home)
        {
            GameObject addView = Inactive("StaffAddView");
            Add<StaffAddPopupAppFlowView>(addView, "m_StaffPager", InventoryPager(addView, (page, visible) =>
            {
                if (visible)
                {
                    Add<StaffClassRouteView>(page);
                }
                Add<CanHireStaffClassView>(page, "m_HiringRequiredSoftCurrencyIntView", InventoryValue<TextIntView>(page, "m_RequiredSC"),
                    "m_HiringRequiredExperienceLevelIntView", InventoryValue<TextIntView>(page, "m_RequiredLevel"), "m_HiringRequiredRankIntView", InventoryValue<TextIntView>(page, "m_RequiredRank"));
                StaffClassViews(page, true);
            }));
            GameObject cannotHireView = Inactive("CannotHireStaffView");
            Add<CannotHireStaffAppFlowView>(cannotHireView);
            GameObject staffAdd = Child(parts.router, "StaffAdd");
            CannotHireStaffAppFlow cannotHire = Add<CannotHireStaffAppFlow>(Child(staffAdd, "CannotHireStaff"), "m_MainRoute", "/staff/cannothire",
                "m_PrefabView", cannotHireView.GetComponent<CannotHireStaffAppFlowView>(), "m_GUIParent", parts.canvas);
            // A category is in capitals, so /staff/cannothire is not taken for one.
            parts.rules.Add(Add<StaffAddPopupAppFlow>(staffAdd, "m_MainRoute", "^/staff/(?<staffCategory>[A-Z_]+)$", "m_IsMainRouteRegex", true,
                "m_DispatchRouteForHireSuccess", "/home/staff", "m_DispatchRouteForUpAction", "/home/staff", "m_Subflows", new AppFlow[] { cannotHire },
                "m_PrefabView", addView.GetComponent<StaffAddPopupAppFlowView>(), "m_GUIParent", parts.canvas));

            GameObject staffView = Inactive("StaffView");
            GameObject category = Child(staffView, "StaffCategory");
            // A category's staff, or the first one to hire when none is, on the pages of its pager.
            Add<InventoryStaffCategoryView>(category, "m_AddStaffRouteFormat", "/staff/{0}", "m_Pager", InventoryPager(category, (page, visible) =>
            {
                GameObject ribbon = Child(page, "Ribbon");
                ribbon.AddComponent<Animator>();
                Add<StaffRibbonView>(page, "m_Animator", ribbon.GetComponent<Animator>());
                if (visible)
                {
                    Add<DispatchStaffInstanceView>(page);
                }
                StaffInstanceViews(page, true);
                StaffClassViews(page, true);
            }));
            GameObject categories = Child(staffView, "StaffCategories");
            UILimitedList categoryList = Add<UILimitedList>(categories, "m_Content", categories.transform, "m_ItemTemplate", category.transform,
                "m_ItemCapacity", k_StaffCategories.Length);
            Add<StaffAppFlowView>(staffView, "m_StaffCategoriesList", categoryList, "m_StaffCategories", k_StaffCategories);

            GameObject endedView = Inactive("StaffEndedContractView");
            Add<StaffEndedContractAlertAppFlowView>(endedView, "m_CurrentStaffInstanceViews", new[] { StaffInstanceViews(endedView) });
            GameObject detailView = Inactive("StaffDetailView");
            detailView.AddComponent<Animator>();
            Add<StaffDetailPopupAppFlowView>(detailView, "m_StaffInstanceViews", new[] { StaffInstanceViews(detailView) });

            GameObject staff = Child(home, "Staff");
            GameObject detail = Child(staff, "StaffDetail");
            // A confirmed action goes back to the staff screen, a refused one to its popup, whose #back returns to the details.
            AppFlow[] popups =
            {
                StaffConfirm<SpeedUpStaffContractConfirmPopupAppFlow, CheckCanSpeedUpHireStaffResultView>(parts, detail, "speedup", "HC", "m_RequiredHardCurrencyAmounts", "m_PlayerHardCurrencyAmounts"),
                StaffConfirm<ExtendStaffContractConfirmPopupAppFlow, CheckCanExtendStaffContractView>(parts, detail, "extend", "SC", k_SCAmountViews),
                StaffConfirm<TerminateStaffContractConfirmPopupAppFlow, CheckCanTerminateStaffContractView>(parts, detail, "terminate", "SC", k_SCAmountViews),
                StaffCannot<CannotSpeedUpStaffHiringAppFlow, CannotSpeedUpStaffHiringAppFlowView>(parts, detail, "speedup"),
                StaffCannot<CannotExtendStaffContractPopupAppFlow, CannotExtendStaffContractPopupAppFlowView>(parts, detail, "extend"),
                StaffCannot<CannotTerminateStaffContractPopupAppFlow, CannotTerminateStaffContractPopupAppFlowView>(parts, detail, "terminate"),
            };
            StaffDetailPopupAppFlow details = Add<StaffDetailPopupAppFlow>(detail, "m_MainRoute", "/home/staff/details",
                "m_DispatchRouteForSpeedUpAction", "/home/staff/details/speedup", "m_DispatchRouteForExtendContract", "/home/staff/details/extend",
                "m_DispatchRouteForTerminateContract", "/home/staff/details/terminate", "m_Subflows", popups,
                "m_PrefabView", detailView.GetComponent<StaffDetailPopupAppFlowView>(), "m_GUIParent", parts.canvas);
            StaffEndedContractAlertAppFlow ended = Add<StaffEndedContractAlertAppFlow>(Child(staff, "StaffEndedContractAlert"), "m_MainRoute", "/home/staff/ended",
                "m_PrefabView", endedView.GetComponent<StaffEndedContractAlertAppFlowView>(), "m_GUIParent", parts.canvas);
            // The ended contracts' alert shows over the staff screen, at /home/staff/ended; its #next leads back to /home/staff/.
            StaffAppFlow staffFlow = Add<StaffAppFlow>(staff, "m_MainRoute", "^/home/staff(/|/ended)?$", "m_IsMainRouteRegex", true,
                "m_StaffCategories", k_StaffCategories, "m_StaffEndedContractAlertAppFlow", ended, "m_Subflows", new AppFlow[] { details },
                "m_PrefabView", staffView.GetComponent<StaffAppFlowView>(), "m_GUIParent", parts.canvas);
            parts.homeSubflows.Add(staffFlow);
            return staffFlow;
        }

        /// <summary>The fields of the contract checks' required and owned SC views.</summary>
        static readonly string[] k_SCAmountViews = { "m_RequiredSoftCurrencyAmountIntViews", "m_PlayerSoftCurrencyAmountIntViews" };

        /// <summary>
        /// A confirmation of an action on a staff member's contract, at /home/staff/details/{action}, with what it costs in that
        /// currency and what the player has (the check's fields of those views: required, owned).
        /// </summary>
        static TFlow StaffConfirm<TFlow, TCheck>(MainMenuParts parts, GameObject detail, string action, string currency, params string[] amountViews)
            where TFlow : AppFlow where TCheck : Component
        {
            GameObject view = Inactive("StaffConfirm_" + action);
            Transform check = InventoryValue<TCheck>(view, "Cost", amountViews[0], new[] { InventoryValue<TextIntView>(view, "m_Required" + currency) },
                amountViews[1], new[] { InventoryValue<TextIntView>(view, "m_Player" + currency) });
            Add<StaffInstanceConfirmPopupAppFlowBaseView>(view, "m_StaffInstanceViews", new[] { StaffInstanceViews(view), check }, "m_CurrentPlayerProfileViews", new[] { check });
            return Add<TFlow>(Child(detail, "StaffConfirm_" + action), "m_MainRoute", "/home/staff/details/" + action, "m_PostKeyInstanceMainRequest", "staffInstance",
                "m_DispatchRouteForSuccessOfAcceptAction", "/home/staff", "m_DispatchRouteForFailureOfAcceptAction", "/home/staff/details/cannot" + action,
                "m_PrefabView", view.GetComponent<StaffInstanceConfirmPopupAppFlowBaseView>(), "m_GUIParent", parts.canvas);
        }

        /// <summary>The refusal of an action on a staff member's contract, at /home/staff/details/cannot{action}.</summary>
        static TFlow StaffCannot<TFlow, TView>(MainMenuParts parts, GameObject detail, string action) where TFlow : AppFlow where TView : Component
        {
            GameObject view = Inactive("StaffCannot_" + action);
            Add<TView>(view, "m_CurrentStaffInstanceViews", new[] { StaffInstanceViews(view) });
            return Add<TFlow>(Child(detail, "StaffCannot_" + action), "m_MainRoute", "/home/staff/details/cannot" + action, "m_PostKeyInstanceForMainRequest", "Instance",
                "m_PrefabView", view.GetComponent<TView>(), "m_GUIParent", parts.canvas);
        }

        /// <summary>A staff member's status, weeks left and time left to hire, with its class.</summary>
        static Transform StaffInstanceViews(GameObject parent, bool onParent = false)
        {
            GameObject views = onParent ? parent : Child(parent, "StaffInstance");
            Add<StaffInstanceView>(views, "m_Status", InventoryValue<TextValueView<DataModel.StaffInstance.Status>>(views, "m_Status"),
                "m_SimulatedWeekLeft", InventoryValue<TextIntView>(views, "m_WeeksLeft"),
                "m_HiringTimeLimit", InventoryValue<TextTimeLimitView>(views, "m_TimeLeft", "m_DisplayOnlyPositiveDelays", true), "m_StaffClass", StaffClassViews(views));
            return views.transform;
        }

        /// <summary>A staff class's name, level, cost and contract, on views (where a list's page takes its data) or a child of it.</summary>
        static Transform StaffClassViews(GameObject parent, bool onParent = false)
        {
            GameObject views = onParent ? parent : Child(parent, "StaffClass");
            Add<StaffClassView>(views, "m_FullNames", new[] { InventoryText(views, "m_Name") }, "m_Level", InventoryValue<TextIntView>(views, "m_Level"),
                "m_SoftCurrencyCost", InventoryValue<TextFloatView>(views, "m_SoftCurrencyCost"), "m_ContractWeekDuration", InventoryValue<TextIntView>(views, "m_ContractWeeks"));
            return views.transform;
        }

        /// <summary>
        /// A pager of three pages made by page (the previous, the visible and the next one), whose list takes them from the
        /// scene as they are; the template is the same page, hidden. Only the visible page, the middle one, holds the buttons
        /// (page's second argument).
        /// </summary>
        static LorriTra.UI.Pager InventoryPager(GameObject parent, System.Action<GameObject, bool> page)
        {
            GameObject pager = Child(parent, "Pager");
            GameObject pages = Child(pager, "Pages");
            GameObject template = Child(pages, "PageTemplate");
            page(template, false);
            template.SetActive(false);
            for (int i = 0; i < 3; i++)
            {
                page(Child(pages, "Page"), i == 1);
            }
            UILimitedListNoData list = Add<UILimitedListNoData>(pager, "m_Content", pages.transform, "m_ItemTemplate", template.transform, "m_ItemCapacity", 3);
            return Add<LorriTra.UI.Pager>(pager, "m_ItemList", list);
        }

        /// <summary>The training section: the list of a category's trainings, a training's details, and the start and speed-up confirmations.</summary>
        static AppFlow AddTraining(MainMenuParts parts, GameObject home)
        {
            GameObject listView = Inactive("TrainingView");
            GameObject item = Child(listView, "TrainingItem");
            Add<PlayerTrainingTypeView>(item, "m_TrainingClassViews", new[] { TrainingClassViews(item) },
                "m_TrainingInstanceViews", new[] { TrainingInstanceViews(item) });
            GameObject content = Child(listView, "Trainings");
            UILimitedList list = Add<UILimitedList>(content, "m_Content", content.transform, "m_ItemTemplate", item.transform, "m_ItemCapacity", 9, "m_DisableInactiveItems", true);
            Add<TrainingAppFlowView>(listView, "m_TrainingList", list, "m_TrainingListContent", list.transform);

            GameObject detailView = Inactive("TrainingDetailView");
            detailView.AddComponent<Animator>();
            Add<TrainingDetailPopupAppFlowView>(detailView, "m_TrainingClassViews", new[] { TrainingClassViews(detailView) },
                "m_TrainingInstanceViews", new[] { TrainingInstanceViews(detailView) },
                "m_StartSCView", InventoryValue<TextIntView>(detailView, "StartSC"), "m_CompleteHCView", InventoryValue<TextIntView>(detailView, "CompleteHC"),
                "m_StartSCBoolView", InventoryValue<TextBoolView>(detailView, "HasStartSC"), "m_CompleteHCBoolView", InventoryValue<TextBoolView>(detailView, "HasCompleteHC"));
            GameObject startView = Inactive("StartTrainingConfirmView");
            Add<TrainingClassConfirmPopupAppFlowBaseView>(startView, "m_TrainingClassViews", new[] { TrainingClassViews(startView) });
            GameObject speedUpView = Inactive("SpeedUpTrainingConfirmView");
            Add<TrainingInstanceConfirmPopupAppFlowBaseView>(speedUpView, "m_TrainingInstanceViews", new[] { TrainingInstanceViews(speedUpView) });

            GameObject training = Child(home, "Training");
            GameObject detail = Child(training, "TrainingDetail");
            // A confirmed start or speed-up, and a refused one, go back to the training's details.
            StartTrainingConfirmPopupAppFlow start = Add<StartTrainingConfirmPopupAppFlow>(Child(detail, "StartTrainingConfirm"),
                "m_MainRoute", @"^/home/training/\w+/start$", "m_IsMainRouteRegex", true, "m_PostKeyInstanceMainRequest", "trainingClass",
                "m_DispatchRouteForSuccessOfAcceptAction", "#back(1)", "m_DispatchRouteForFailureOfAcceptAction", "#back(1)",
                "m_DispatchRouteForFailureOfAcceptActionNoEnergy", "/home/energy", "m_PrefabView", startView.GetComponent<TrainingClassConfirmPopupAppFlowBaseView>(), "m_GUIParent", parts.canvas);
            SpeedUpTrainingConfirmPopupAppFlow speedUp = Add<SpeedUpTrainingConfirmPopupAppFlow>(Child(detail, "SpeedUpTrainingConfirm"),
                "m_MainRoute", @"^/home/training/\w+/speedup$", "m_IsMainRouteRegex", true, "m_PostKeyInstanceMainRequest", "trainingInstance",
                "m_DispatchRouteForSuccessOfAcceptAction", "#back(1)", "m_DispatchRouteForFailureOfAcceptAction", "#back(1)",
                "m_PrefabView", speedUpView.GetComponent<TrainingInstanceConfirmPopupAppFlowBaseView>(), "m_GUIParent", parts.canvas);
            TrainingDetailPopupAppFlow details = Add<TrainingDetailPopupAppFlow>(detail, "m_MainRoute", @"^/home/training/(?<trainingCategory>\w+)/details/(?<trainingTypeId>\w+)$",
                "m_IsMainRouteRegex", true, "m_DispatchRouteForStartAction", "/home/training/{0}/start", "m_DispatchRouteForSpeedUpAction", "/home/training/{0}/speedup",
                "m_Subflows", new AppFlow[] { start, speedUp }, "m_PrefabView", detailView.GetComponent<TrainingDetailPopupAppFlowView>(), "m_GUIParent", parts.canvas);
            // The tutorial's notification request runs beside the list; it never takes a route of its own.
            GameObject notificationView = Inactive("NotificationAuthorizationView");
            Add<NotificationAuthorizationPopupAppFlowView>(notificationView);
            NotificationAuthorizationPopupAppFlow notification = Add<NotificationAuthorizationPopupAppFlow>(Child(training, "NotificationAuthorization"),
                "m_PrefabView", notificationView.GetComponent<NotificationAuthorizationPopupAppFlowView>(), "m_GUIParent", parts.canvas);
            TrainingAppFlow trainings = Add<TrainingAppFlow>(training, "m_FTUENotificationAuthorizationPopupAppFlow", notification, "m_MainRoute", k_TrainingsRoute, "m_IsMainRouteRegex", true,
                "m_Subflows", new AppFlow[] { details }, "m_PrefabView", listView.GetComponent<TrainingAppFlowView>(), "m_GUIParent", parts.canvas);
            parts.homeSubflows.Add(trainings);
            return trainings;
        }

        /// <summary>A training class's name, level, costs and time.</summary>
        static Transform TrainingClassViews(GameObject parent)
        {
            GameObject views = Child(parent, "TrainingClass");
            Add<TrainingClassNameView>(views, "m_TrainingNames", new[] { InventoryValue<TextValueView<string>>(views, "m_Name") });
            Add<TrainingClassView>(views, "m_Level", InventoryValue<TextIntView>(views, "m_Level"), "m_SoftCurrencyCost", InventoryValue<TextIntView>(views, "m_SoftCurrencyCost"),
                "m_EnergyCost", InventoryValue<TextFloatView>(views, "m_EnergyCost"), "m_TrainingTime", InventoryValue<TextTimeSpanView>(views, "m_TrainingTime"));
            return views.transform;
        }

        /// <summary>A training in progress: its status and the time left.</summary>
        static Transform TrainingInstanceViews(GameObject parent)
        {
            GameObject views = Child(parent, "TrainingInstance");
            // The time left counts to the end less the seconds that an ad cut (TimeLimit.reducedSeconds), as TimeLimitProgressBar does.
            GameObject timeLeft = InventoryValue<TextTimeSpanView>(views, "m_TimeLeft", "m_DisplayOnlyPositiveDelays", true).gameObject;
            Add<TimeLimitProgressBar>(timeLeft, "m_ProgressRect", Child(timeLeft, "Progress").GetComponent<RectTransform>(), "m_TimeLeftTimeSpanView", timeLeft.transform);
            Add<TrainingInstanceView>(views, "m_Status", InventoryValue<TextValueView<DataModel.TrainingInstance.Status>>(views, "m_Status"),
                "m_TrainingTimeLimit", timeLeft.transform);
            return views.transform;
        }

        /// <summary>A container (a list) holding a panel with its manager T, which the container's owner looks up inside it.</summary>
        static UILimitedListNoData InventoryContainer<T>(GameObject parent, string name, params object[] fields) where T : Component
        {
            GameObject container = Child(parent, name);
            Add<T>(Child(container, name + "Panel"), fields);
            return Add<UILimitedListNoData>(container);
        }

        /// <summary>The titles won's rows: one for each of the seven categories that the records count titles in, with its count.</summary>
        static UILimitedListNoData TitlesWonCategories(GameObject profileView)
        {
            GameObject row = Child(profileView, "TitlesWonCategory");
            row.AddComponent<Animator>();
            row.AddComponent<LateUpdateAnimatorTrigger>();
            Add<PlayerProfileCategoryItem>(row, "m_TournamentCategoryNumebrWon", Child(row, "m_NumberWon").AddComponent<Text>(),
                "m_LogosContainer", InventoryList(row, "Logos", logo => logo.AddComponent<Image>()));
            return Rows(List(profileView, "TitlesWonCategories", row), row, 7);
        }

        /// <summary>A list whose items are made from its template, which item builds.</summary>
        static UILimitedListNoData InventoryList(GameObject parent, string name, System.Action<GameObject> item)
        {
            GameObject list = Child(parent, name);
            GameObject template = Child(list, "Item");
            item(template);
            template.SetActive(false);
            return Add<UILimitedListNoData>(list, "m_Content", list.transform, "m_ItemTemplate", template.transform);
        }

        /// <summary>A list whose items are Texts.</summary>
        static UILimitedListNoData InventoryTextList(GameObject parent, string name)
        {
            return InventoryList(parent, name, item => item.AddComponent<Text>());
        }

        /// <summary>A child object with a Text that a view sets as a string value.</summary>
        static Text InventoryText(GameObject parent, string name)
        {
            return InventoryValue<TextValueView<string>>(parent, name).GetComponent<Text>();
        }

        /// <summary>A child object holding the value view T (and the Text it writes to), whose transform a view's field holds.</summary>
        static Transform InventoryValue<T>(GameObject parent, string name, params object[] fields) where T : Component
        {
            return Add<T>(Child(parent, name), fields).transform;
        }
    }
}
