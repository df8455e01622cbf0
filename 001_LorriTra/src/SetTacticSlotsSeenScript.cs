/*
 * Marks content in the first player's inventory as seen. SetTacticHandSlotSeen flags every
 * unlocked hand slot that is not yet seen, and SetTacticSlotsSeen flags every unlocked tactic
 * class as SeenNew. Both return early without a game state or inventory, and both borrow temporary
 * lists from ListPool and release them when done.
 */
using LorriTra.DataModelView;
using LorriTra.Internal;
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra {
    public class SetTacticSlotsSeenScript : MonoBehaviour {

        public void SetTacticHandSlotSeen() {
            DataModelView.IGameState gameMgt = Game.gameState;
            if (gameMgt == null) {
                return;
            }
            DataModelView.PlayerProfile.Inventory mgtInventory = gameMgt.players.firstPlayer.inventory;

            if (mgtInventory == null) {
                return;
            }

            List<int> seenSlotCollection = ListPool<int>.Get();

            // The pooled list is filled with slot indices first; each index is then marked seen in
            // the loop below.
            mgtInventory.GetUnlockedAndUnseenHandSlots(seenSlotCollection);

            for (int i = 0; i < seenSlotCollection.Count; ++i)
            {
                mgtInventory.SetSeenSlotAt(seenSlotCollection[i]);
            }

            ListPool<int>.Release(seenSlotCollection);
        }

        public void SetTacticSlotsSeen() {
            DataModelView.IGameState gameMgt = Game.gameState;
            if (gameMgt == null) {
                return;
            }

            DataModelView.PlayerProfile.Inventory mgtInventory = gameMgt.players.firstPlayer.inventory;

            if (mgtInventory == null) {
                return;
            }

            var resultTacticClasses = ListPool<DataModelView.TacticClass>.Get();
            // Cleared before use so that only the classes added by GetAllTacticsClasses are
            // checked.
            resultTacticClasses.Clear();

            DataModelView.TacticClass.GetAllTacticsClasses(resultTacticClasses);

            if(resultTacticClasses == null) {
                return;
            }

            for (int i = 0; i < resultTacticClasses.Count; ++i) {

                DataModelView.TacticClass tacticClass = resultTacticClasses[i];

                if (tacticClass == null) continue;

                // Only classes whose lock status equals Unlocked are flagged; the comparison is on
                // the status field, and locked classes keep their seen state.
                if(mgtInventory.GetLockStatusForTactic(tacticClass, true).status == DataModelView.PlayerProfile.Inventory.TacticLockStatus.Unlocked.status) {
                    mgtInventory.SetSeenTactic(DataModelView.TacticClass.Seen.SeenNew, tacticClass.tacticClassId);
                }
            }

            ListPool<DataModelView.TacticClass>.Release(resultTacticClasses);
        }
    }
}
