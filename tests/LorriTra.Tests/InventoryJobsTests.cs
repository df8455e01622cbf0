/*
 * Drives the game headlessly through BootTests and checks the player's profile afterwards. Each
 * test boots a new save folder, creates a profile, then types routes, "$#" actions and "press"
 * commands, stepping frames with Engine.Run where the screen builds itself over time. It then
 * asserts on currencies, inventory, the router's history or the printed screen. Process-wide
 * switches (the development-build environment variable and UnityPurchasing.TestPaymentsAccepted)
 * are reset in finally blocks so later tests do not inherit them. Shown reads amounts from the
 * printed chest popup, and Cards totals the owned tactic cards.
 */
using System.Collections.Generic;
using System.IO;
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>Training, staff, tactic cards, chests, energy and the portrait, typed on the start's console.</summary>
    [Collection("Engine")]
    public class InventoryJobsTests
    {
        [Fact]
        public void A_training_started_sped_up_and_completed_raises_its_skill_and_one_without_the_SC_is_refused()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
            BootTests.Enter("/createprofile#submit");
            PlayerProfile player = Game.currentGameState.playerProfileDB.player;
            // Taken before training so the later check can require a strict increase.
            float tennisLevel = PlayerHelpers.GetPlayersTennisLevel(player);

            // The "$#" steps act on the popup the previous step opened. From a new profile's 1000
            // SC and 50 HC, starting costs 100 SC (to 900) and speeding up costs 4 HC (to 46).
            BootTests.Enter("/home/training/Physical/details/ID_TRAINING_POWER", "$#start", "$#accept", "$#speedup", "$#accept");

            Assert.Equal(TrainingInstance.Status.Available, Assert.Single(player.inventory.inventoryTrainings).status);
            Assert.Equal(900, player.currency.softCurrency);
            Assert.Equal(46, player.currency.hardCurrency);
            Assert.True(PlayerHelpers.GetPlayersTennisLevel(player) > tennisLevel);

            // Leaves 50 SC, below the endurance training's price, so its start is refused and
            // nothing is spent.
            Game.gameState.players.firstPlayer.inventory.DebitSC(850);
            BootTests.Enter("/home/training/Physical/details/ID_TRAINING_ENDURANCE", "$#start", "$#accept");

            Assert.Single(player.inventory.inventoryTrainings);
            Assert.Equal(50, player.currency.softCurrency);
            // The router stays on the details page after the refusal.
            Assert.EndsWith("/details/ID_TRAINING_ENDURANCE", Router.history[Router.history.Count - 1].url);
        }

        [Fact]
        public void A_staff_member_is_hired_extended_and_terminated_for_their_costs_and_their_bonus_applies_while_hired()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
            // The level-2 filter makes the dispatch below land on /staff/cannothire, with no hire
            // and no spending.
            BootTests.Enter("/createprofile#submit", "/staff/FITNESS_TRAINER#levelFilter(2)");
            PlayerProfile player = Game.currentGameState.playerProfileDB.player;
            // Baseline taken before hiring, for the 5% reduction and its removal after
            // termination.
            float energyLoss = DataModelView.PlayerProfile.Inventory.GetEnergyLossDelta(player, GameConfiguration.economicsConfigurationObject);
            // The pager shows its staff a few frames later.
            Engine.Run(5, 1f / 30f);

            BootTests.Enter("press StaffClassRouteView.Dispatch");

            Assert.Empty(player.inventory.inventoryStaff);
            Assert.Equal(1000, player.currency.softCurrency);
            Assert.Equal("/staff/cannothire", Router.history[Router.history.Count - 1].url);

            BootTests.Enter("/staff/FITNESS_TRAINER");
            Engine.Run(5, 1f / 30f);
            // Dispatching from the unfiltered page lists hireable trainers, unlike the filtered
            // one above.
            BootTests.Enter("press StaffClassRouteView.Dispatch");
            Engine.Run(5, 1f / 30f);
            // The fitness trainers' category is the staff screen's second.
            string trainer = "press Canvas/StaffView(Clone)/StaffCategories/Item: 1/Pager/Pages/Item: 1/DispatchStaffInstanceView.DispatchTo ";
            // Hiring and speeding up: 1000 to 500 SC and 50 to 48 HC.
            BootTests.Enter(trainer + "$#staffDetails", "$#speedup", "$#accept");
            StaffInstance fitnessTrainer = Assert.Single(player.inventory.inventoryStaff);
            Assert.Equal(StaffInstance.Status.Hired, fitnessTrainer.status);
            Assert.Equal(500, player.currency.softCurrency);
            Assert.Equal(48, player.currency.hardCurrency);
            // Its unique bonus: a match's points cost 5% less energy.
            Assert.Equal(energyLoss * 0.95f, DataModelView.PlayerProfile.Inventory.GetEnergyLossDelta(player, GameConfiguration.economicsConfigurationObject), 4);

            // As the end of the week does.
            Staff.IncreaseWeekFor(Game.gameState.players.firstPlayer);
            // Extending after a week costs 50 SC (500 to 450) and sets 10 weeks left.
            BootTests.Enter(trainer + "/home/staff/details#extendContract", "$#accept");
            Assert.Equal(10, fitnessTrainer.simulatedWeekLeft);
            Assert.Equal(450, player.currency.softCurrency);
            // Terminating costs 250 SC (450 to 200) and sets the trainer off duty, so the energy
            // bonus reverts to the baseline.
            BootTests.Enter(trainer + "/home/staff/details#terminateContract", "$#accept");

            Assert.Equal(StaffInstance.Status.OffDuty, fitnessTrainer.status);
            Assert.Equal(200, player.currency.softCurrency);
            Assert.Equal(energyLoss, DataModelView.PlayerProfile.Inventory.GetEnergyLossDelta(player, GameConfiguration.economicsConfigurationObject), 4);
        }

        [Fact]
        public void The_ended_contracts_alert_opened_with_no_ended_contract_shows_without_an_exception()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
            BootTests.Enter("/createprofile#submit");
            // Console.Error is swapped for a StringWriter so that logged exceptions can be
            // searched as text.
            StringWriter errors = new StringWriter();
            TextWriter stderr = System.Console.Error;
            System.Console.SetError(errors);
            try
            {
                BootTests.Enter("/home/staff/ended");
            }
            finally
            {
                // Restored in finally so a throwing Enter does not leave the error stream captured
                // for later tests.
                System.Console.SetError(stderr);
            }

            // Any logged text containing "Exception:" fails the test, even if nothing was thrown
            // to the caller.
            Assert.DoesNotContain("Exception:", errors.ToString());
            Assert.NotNull(Object.FindObjectOfType<StaffEndedContractAlertAppFlowView>());
        }

        [Fact]
        public void A_portrait_changed_and_saved_is_kept_after_a_relaunch()
        {
            string folder = BootTests.NewFolder();
            BootTests.Boot(folder, TextWriter.Null);
            BootTests.Enter("/createprofile#submit");
            // A new career has the portrait's default parts.
            List<string> before = PlayerCustomizationManager.GetSavedPartIfExistant(new List<PlayerBodyPart>()).ConvertAll(part => part.playerPortraitId);

            // Opens one slot, steps its part right once, then saves the portrait and the screen.
            BootTests.Enter("/home/playerportrait", "press PlayerSlotCustomizationButton.OnClick", "press PlayerCustomizationManager.OnClicRight",
                "press PlayerCustomizationManager.SavePortrait", "press PlayerPortraitAppFlowView.Save");
            // Booting again on the same folder reloads the saved profile from disk.
            BootTests.Boot(folder, TextWriter.Null);

            List<string> after = Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds;
            Assert.Equal(before.Count, after.Count);
            // Same count of parts with exactly one new id: only the edited slot changed.
            Assert.Single(after, id => !before.Contains(id));
        }

        [Fact]
        public void An_energy_drink_bought_for_its_SC_refills_energy_and_one_without_the_SC_is_refused()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
            BootTests.Enter("/createprofile#submit");
            PlayerProfile player = Game.currentGameState.playerProfileDB.player;
            // Recorded so the refused purchase can be shown to use up one owned drink.
            int drinks = player.inventory.energyDrinkCount;
            // As a match does.
            Game.gameState.players.firstPlayer.inventory.DebitEnergy(50);

            BootTests.Enter("/home/energy", "press PurchaseView.ApplyEffectSwitch true", "press PurchaseView.consumeEnergyDrink");

            // The first drink costs 100 SC (1000 to 900) and leaves the drink count unchanged.
            Assert.Equal(75f, player.gameplay.energy);
            Assert.Equal(900, player.currency.softCurrency);
            Assert.Equal(drinks, player.inventory.energyDrinkCount);

            // Leaves 50 SC, short of the 100 a drink costs.
            Game.gameState.players.firstPlayer.inventory.DebitSC(850);
            BootTests.Enter("press PurchaseView.ApplyEffectSwitch true", "press PurchaseView.consumeEnergyDrink");

            Assert.Equal(50, player.currency.softCurrency);
            // The balance stays at 50 while the owned drinks drop by one.
            Assert.Equal(drinks - 1, player.inventory.energyDrinkCount);
            // The refusal is the bank's not-enough popup.
            DataModelView.GenericPopUpDisplayView notEnough = GameObject.Find("Canvas/BankNotEnoughPopup").GetComponent<DataModelView.GenericPopUpDisplayView>();
            Assert.True(notEnough.isActiveAndEnabled);
            Assert.Equal(DataModelView.GenericPopUpAnimationState.DisplayNoSC, notEnough.value);
        }

        [Fact]
        public void A_chest_bought_in_the_bank_opens_and_credits_its_contents()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
            BootTests.Enter("/createprofile#submit", "press HeaderActionBar.OpenBank 0");
            PlayerProfile player = Game.currentGameState.playerProfileDB.player;
            // The HC comes from the bank's last gold pack (2000 HC), bought with the payment let through.
            UnityPurchasing.TestPaymentsAccepted = true;
            try
            {
                BootTests.Enter("press BankSimpleItem.OnItemPurchaseRequested");
                Engine.Run(5, 1f / 30f);
            }
            finally
            {
                UnityPurchasing.TestPaymentsAccepted = false;
            }
            // Counted after the gold pack and before the chest, so the check below isolates the
            // chest's cards.
            int cards = Cards(player);

            BootTests.Enter("press ChestInBankItemDisplayer.OnClickThisChest", "press ChestInBankItemDisplayer.OnClickBuyChest");
            Engine.Run(5, 1f / 30f);
            // "screen" returns the printed UI tree that Shown parses.
            string printed = BootTests.Enter("screen");

            // The large chest costs 60 HC; at the player's rank it holds 1000 to 2000 SC, 5 to 15 HC and cards.
            int sc = Shown(printed, "m_SCAmount");
            int hc = Shown(printed, "m_HCAmount");
            Assert.InRange(sc, 1000, 2000);
            Assert.InRange(hc, 5, 15);
            // For example, with sc 1500 and hc 10 the balances are 2500 SC and 2050 - 60 + 10 =
            // 2000 HC.
            Assert.Equal(1000 + sc, player.currency.softCurrency);
            Assert.Equal(2050 - 60 + hc, player.currency.hardCurrency);
            Assert.True(Cards(player) > cards);
            // Each tap shows the next of its contents, and the last closes it once its animation has played.
            GameObject chest = Object.FindObjectOfType<ChestInstanceEarningsAnimation>().gameObject;
            // Capped at 20 taps so a chest that never closes fails the assertion instead of
            // looping; 15 frames per tap let each animation finish.
            for (int tap = 0; tap < 20 && chest.activeInHierarchy; tap++)
            {
                BootTests.Enter("press ChestInstanceEarningsAnimation.ShowNext");
                Engine.Run(15, 1f / 30f);
            }
            Assert.False(chest.activeInHierarchy);
        }

        [Fact]
        public void Each_chest_bought_in_a_session_steps_through_its_contents()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
            BootTests.Enter("/createprofile#submit", "press HeaderActionBar.OpenBank 5");

            // The small chest (SC 300, then 450), twice: a tap for each of its cards, currencies and drinks, and the one that closes it.
            for (int chest = 0; chest < 2; chest++)
            {
                BootTests.Enter("press Canvas/BankView/m_BankChestCategory/NormalChests/m_Content/Item: 0/ChestInBankItemDisplayer.OnClickThisChest",
                    "press ChestInBankItemDisplayer.OnClickBuyChest");
                Engine.Run(5, 1f / 30f);
                DataModelView.ChestInstanceEarningsView view = Object.FindObjectOfType<DataModelView.ChestInstanceEarningsView>();
                DataModelView.ChestInstance.Earnings earnings = view.value;
                // One step per card, or one if there are none, plus one each for SC, HC and drinks
                // when present, plus the closing tap. For example, 3 cards, SC and HC give 3 + 1 +
                // 1 + 0 + 1 = 6.
                int steps = System.Math.Max(1, earnings.tactics.Count) + (earnings.scAmount > 0 ? 1 : 0) + (earnings.hcAmount > 0 ? 1 : 0)
                    + (earnings.energyDrinkAmount > 0 ? 1 : 0) + 1;
                int taps = 0;
                // Taps are counted until the earnings view goes inactive, capped at 20.
                for (; taps < 20 && view.gameObject.activeInHierarchy; taps++)
                {
                    BootTests.Enter("press ChestInstanceEarningsAnimation.ShowNext");
                    Engine.Run(15, 1f / 30f);
                }
                Assert.Equal(steps, taps);
            }
        }

        [Fact]
        public void A_card_dropped_on_a_hand_slot_is_in_the_deck_and_three_duplicates_craft_the_next_level()
        {
            // Set before Boot so the boot and profile creation see a development build; it is
            // cleared in finally.
            System.Environment.SetEnvironmentVariable("UNITY_DEVELOPMENT_BUILD", "1");
            try
            {
                BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
                // The debug panel gives ten cards of each class: the duplicates that chests give over a career.
                BootTests.Enter("/createprofile#submit", "press IsDebugBuild.CreditTactics");
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("UNITY_DEVELOPMENT_BUILD", null);
            }
            PlayerProfile player = Game.currentGameState.playerProfileDB.player;
            BootTests.Enter("/home/tactics");
            // The catalogue's cards show one a frame.
            Engine.Run(30, 1f / 30f);

            // The seventh card (net rush, level 1) dropped on the hand's first slot, then crafted from its details.
            BootTests.Enter("press Canvas/TacticsView(Clone)/Hand/Slots/Item: 0/DropZone.OnDrop Canvas/TacticsView(Clone)/Cards/Item: 6",
                "press Canvas/TacticsView(Clone)/Cards/Item: 6/Button/Button.OnPointerClick", "press Canvas/TacticsDetailsView(Clone)/CraftButton/Button.OnPointerClick",
                "press TacticsCraftingAppFlowView.OnCraftingButtonPressed");

            // The dropped card's id fills slot 0 of the equipped deck.
            Assert.Equal("ID_TACTICCLASS_NET_RUSH_L1", player.inventory.matchTacticCardDecks[player.inventory.equippedMatchTacticCardDeckIndex].matchTacticCardIds[0]);
            // The Tactics bundle's crafting: three cards of a level make one of the next.
            Assert.Equal(11 - 3, player.inventory.tacticInstances.Find(tactic => tactic.tacticCardClassId == "ID_TACTICCLASS_NET_RUSH_L1").count);
            Assert.Equal(10 + 1, player.inventory.tacticInstances.Find(tactic => tactic.tacticCardClassId == "ID_TACTICCLASS_NET_RUSH_L2").count);
        }

        /// <summary>The amount that the chest popup's text of that name shows.</summary>
        static int Shown(string printed, string name)
        {
            // Captures the digits after "OpenChestView/<name>: ". If there is no match the group
            // is empty and int.Parse throws a FormatException.
            return int.Parse(System.Text.RegularExpressions.Regex.Match(printed, "OpenChestView/" + name + ": (\\d+)").Groups[1].Value);
        }

        /// <summary>The tactic cards the player owns.</summary>
        static int Cards(PlayerProfile player)
        {
            // Sums the counts rather than the instances, so duplicates of a class all count; an
            // empty inventory gives 0.
            int count = 0;
            foreach (TacticInstance tactic in player.inventory.tacticInstances)
            {
                count += tactic.count;
            }
            return count;
        }
    }
}
