/*
 * ScriptableObject that holds the tactic finale rows from the "tacticsFinalSet" CSV import, and
 * reads only the first row. GetNumberSecondsPickTactic returns that row's display time for picking
 * a tactic. GetPickableTactics looks up how many tactics may be picked, using the player or NPC
 * rules, the number of winning sets and a tactic count. Both methods log an error and return -1
 * when there are no rows.
 */
namespace LorriTra
{
    using LorriTra.DataModel;
    using UnityEngine;

    using System.Collections.Generic;

	//-----------------------------------------------------------------------------------------------------
	public class TacticFinalSetObject : ScriptableObject
	{

		//-----------------------------------------------------------------------------------------------------
		[CSVImporter("tacticsFinalSet")]
		[SerializeField]
		private TacticFinaleSet[]	m_Definitions	= new TacticFinaleSet[0];

		/// <summary>
		/// Returns the serialized array itself rather than a copy, so changes made by callers reach
		/// the stored entries.
		/// </summary>
		public TacticFinaleSet[] definition {get {return m_Definitions;}}

		//-----------------------------------------------------------------------------------------------------
		//-----------------------------------------------------------------------------------------------------
        public int GetNumberSecondsPickTactic()
        {
            if (definition == null || definition.Length < 1)
            {
                Debug.LogError("No definitions TacticFinalSetObject ");
                return -1;
            }


            // Only the first row is read; any later rows are ignored.
            TacticFinaleSet finaltacticEntry = definition[0];
            return finaltacticEntry.nbSecondsDisplayPickingTactic;
        }

//-----------------------------------------------------------------------------------------------------
        public int GetPickableTactics(bool player, int nbTactics, int nbWinningSets)
        {
            if (definition == null || definition.Length < 1)
            {
                Debug.LogError("No definitions TacticFinalSetObject ");
                return -1;
            }

            int pickableTactics = -1;

            TacticFinaleSet finaltacticEntry = definition[0];

            // Players match nbTactics against playerTacticsNumber, NPCs against startDeck. For
            // example, a player with nbTactics 5 and nbWinningSets 2 gets the first item with
            // playerTacticsNumber 5 under a rule for 2 winning sets. If one such rule lacks the
            // item, later rules with the same count are still searched.
            if (player)
            {
                List<PlayerPickingRule> rules = finaltacticEntry.playerPickingRules.rules;
                foreach (PlayerPickingRule rule in rules)
                {
                    
                    if(rule.numberWinningSets == nbWinningSets)
                    {
                        foreach (PlayerPickableTactics pickableentry in rule.items)
                        {
                            if (pickableentry.playerTacticsNumber == nbTactics)
                            {
                                return pickableentry.pickableTactics;
                            }
                        }
                    }
                }
            }
            else
            {
                List<NPCPickingRule> rules = finaltacticEntry.npcPickingRules.rules;
                
                foreach (NPCPickingRule rule in rules)
                {
                    if (rule.numberWinningSets == nbWinningSets)
                    {
                        foreach (NPCPickableTactics pickableentry in rule.items)
                        {
                            if (pickableentry.startDeck == nbTactics)
                            {
                                return pickableentry.pickableTactics;
                            }
                        }
                    }
                }
            }

            // Every match returns early, so reaching this point means nothing matched; the error
            // is logged and -1 is returned.
            if (pickableTactics == -1)
            {
                Debug.LogError("Cant find player=" + player + " nbTactics=" + nbTactics + " nbWinningSets=" + nbWinningSets);
            }

            return pickableTactics;
        }
//-----------------------------------------------------------------------------------------------------
	}
}
