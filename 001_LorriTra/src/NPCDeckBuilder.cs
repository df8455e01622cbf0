/*
 * Gives a non-player profile a tactic deck chosen from the configured AI decks. Each time the view
 * updates with a profile, ChooseDeckForNPC runs. GetDeckForNPC keeps the decks whose play style
 * matches and whose rank range contains the profile's rank, then picks one at random. The
 * inventory is then cleaned of tactic classes outside that deck. Finally, the first entries of the
 * deck are added as instances and equipped in order, one slot per entry.
 */
using System.Collections.Generic;
using UnityEngine;
using LorriTra.DataModel;
using LorriTra.UI;
using LorriTra.DataModelView;
using System.Linq;
using TacticInstance = LorriTra.DataModel.TacticInstance;

namespace LorriTra
{
    public class NPCDeckBuilder : ValueViewBase<DataModelView.PlayerProfile>, IValueView<DataModel.PlayerProfile>
    {
        /// <summary>
        /// The getter returns the underlying data profile, or null when no profile is set. The
        /// setter looks up the matching view profile by id in Game.gameState.players. A null value,
        /// or a missing game state, leaves the current profile unchanged.
        /// </summary>
        DataModel.PlayerProfile IValueView<DataModel.PlayerProfile>.value
        {
            get { return base.value?._source; }
            set
            {
                if (Game.gameState != null && value != null)
                    base.value = Game.gameState.players.GetById((DataModelView.PlayerProfile.Id)value.id);
            }
        }

        public override void DoPerformUpdate()
        {
            // A deck is chosen only when a profile is present.
            if (base.value == null) return;
            ChooseDeckForNPC(base.value);
        }


        public static AIDeck GetDeckForNPC(int rank, string style)
        {
            var decks = GameConfiguration.aiDecks;
            var preSelectedDecks = new List<AIDeck>(0);
            for (int i = 0; i < decks.Length; i++)
            {
                var aiDeck = decks[i];
                if (aiDeck == null) continue;
                // Matching needs the exact style and inclusive rank bounds. For example, rank 50
                // fits a deck with rankMin 50 and rankMax 100.
                if (style == aiDeck.playStyleID
                    && rank <= aiDeck.rankMax && rank >= aiDeck.rankMin)
                {
                    preSelectedDecks.Add(aiDeck);
                }
            }

            if (preSelectedDecks.Count == 0)
            {
                Debug.LogError("No deck for " + style + " " + rank);
                return null;
            }

            int index = 0;
            // A number from 0 to 999 is reduced modulo the number of candidates. For example, 742
            // with 3 candidates gives index 742 % 3 = 1, the second candidate.
            int random = UnityEngine.Random.Range(0, 1000);
            index = random % preSelectedDecks.Count;
            return preSelectedDecks[index];
        }

        public static void ChooseDeckForNPC(DataModelView.PlayerProfile npcProfile)
        {
            Debug.Log("Choosing deck for npc");
            int rank = npcProfile.gameplay.rank;
            string style = npcProfile._source.playStyle;
            var deck = GetDeckForNPC(rank, style);
            if (deck == null)
                return;
            //cleaning all the cards which are not in the new deck
            int min = Mathf.Min(deck.deckContent.Count, deck.handSize);
            // The loop walks backward so that RemoveAt does not shift entries that have not been
            // checked yet.
            for (int i = npcProfile._source.inventory.tacticInstances.Count - 1; i >= 0; i--)
            {
                if (!deck.deckContent.Contains(
                    npcProfile._source.inventory.tacticInstances[i].tacticCardClassId))
                {
                    Debug.LogError("Should not have " + npcProfile._source.inventory.tacticInstances[i].tacticCardClassId
                                            + " in its deck,; deck= " + deck.playStyleID + " " + deck.rankMin + " " + deck.rankMax);
                    // Only deck 0 is searched, and only the first slot holding the removed class
                    // is unequipped before the instance is dropped.
                    for (int j = 0; j < npcProfile._source.inventory.matchTacticCardDecks[0].matchTacticCardIds.Count; j++)
                    {
                        if(npcProfile._source.inventory.matchTacticCardDecks[0].matchTacticCardIds[j]== npcProfile._source.inventory.tacticInstances[i].tacticCardClassId) {
                            npcProfile.inventory.UnequipTacticAt(j);
                            break;
                        }
                    }
                    npcProfile._source.inventory.tacticInstances.RemoveAt(i);

                }
            }

            // Each of the first min entries adds one to the count of an existing instance of its
            // class, or creates an instance with count 1. A class listed twice therefore reaches
            // count 2. The class is then equipped at slot i. An unknown class id is logged and its
            // slot is skipped.
            for (int i = 0; i < min; i++)
            {
                var tacticClass = TacticClass.GetById(deck.deckContent[i]);
                if (tacticClass == null)
                {
                    Debug.LogError("Cant find card " + deck.deckContent[i]);
                    continue;
                }
                bool already_contains = false;
                foreach (var tacticInstance in npcProfile._source.inventory.tacticInstances)
                {
                    if (tacticInstance.tacticCardClassId == tacticClass.tacticClassId)
                    {
                        tacticInstance.count++;
                        already_contains = true;
                        break;
                    }
                }

                if (!already_contains)
                {
                    TacticInstance newInstance = new TacticInstance();
                    newInstance.tacticCardClassId = tacticClass.tacticClassId;
                    newInstance.count = 1;

                    npcProfile._source.inventory.tacticInstances.Add(newInstance);
                }

                npcProfile.inventory.EquipTacticAt(i, tacticClass);
            }

            // This logs an error only when no instance is left after filling.
            if (npcProfile._source.inventory.tacticInstances.Count == 0) {
                Debug.LogError("ERROR : Can't add tactic to NPC "
                                        + npcProfile.id.id + " : Deck " + deck.deckContent.Count
                                        + " VS handSize " + deck.handSize
                                        + " VS current " + npcProfile._source.inventory.tacticInstances.Count);
            }

        }
    }
}
