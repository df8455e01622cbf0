/*
 * Holds the stadium layout configs imported from CSV and answers lookups of layout items by layout
 * id. On the first lookup the configs are indexed into a dictionary from layout id to a dictionary
 * from item id to item. Callers reach a layout directly, through a tournament definition, or
 * through the current hitting-partner opponent, whose training surface selects one of four fixed
 * layout ids; GetStadiumLayoutItems chooses between the last two from the grinding flag in
 * PersistentData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LorriTra;
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;

namespace LorriTra
{
    public class TournamentLayoutObject : ScriptableObject
    {
    	[CSVImporter("TournamentLayout")]
    	[SerializeField]
    	LayoutStadiumConfig[] m_Definitions = new LayoutStadiumConfig[0];

        /// <summary>
        /// Built lazily by IntializeIfNeeded; as a plain Dictionary it is not part of the
        /// serialized asset data.
        /// </summary>
        Dictionary<string, Dictionary<string, LayoutStadiumConfig.LayoutStadiumItem>> m_Dictionnary = new Dictionary<string, Dictionary<string, LayoutStadiumConfig.LayoutStadiumItem>>();

    	public LayoutStadiumConfig[] definitions { get { return m_Definitions; } }

        public Dictionary<string, LayoutStadiumConfig.LayoutStadiumItem> GetLayoutDictionnary(string id)
        {
            IntializeIfNeeded();
            // An unknown id logs the id and the number of indexed layouts and returns null, so
            // callers must handle a null dictionary.
            if (m_Dictionnary.ContainsKey(id))
            {
                return m_Dictionnary[id];
            }

            Debug.LogError("Cant find |"+id+"| "+ m_Dictionnary.Count);
            return null;
        }

    	void IntializeIfNeeded()
        {
            // The index is built only while it is empty; with no definitions it stays empty and
            // the loop simply runs again on each lookup.
            if (m_Dictionnary.Count == 0)
            {
                foreach (LayoutStadiumConfig config in definitions)
                {
                    // For a duplicate layout id the first config wins and later ones are logged
                    // and skipped; item ids within one layout follow the same rule.
                    if (m_Dictionnary.ContainsKey(config.tournamentLayoutID) == false)
                    {
                        Dictionary<string, LayoutStadiumConfig.LayoutStadiumItem> currentLayouItemDictionnary = new Dictionary<string, LayoutStadiumConfig.LayoutStadiumItem>();
                        foreach (LayoutStadiumConfig.LayoutStadiumItem item in config.itemsLayoutList)
                        {
                            if (currentLayouItemDictionnary.ContainsKey(item.idItem) == false)
                            {
                                // An item with neither a sprite id nor a colour is still added;
                                // the message only flags it.
                                if (item.spriteID == string.Empty && item.spriteColor == string.Empty)
                                {
                                    Debug.LogError("No need for "+ item.idItem + " in " + config.tournamentLayoutID);
                                }
                                currentLayouItemDictionnary.Add(item.idItem, item);
                            }
                            else
                            {
                                Debug.LogError("dico Already contains " + item.idItem +" "+ currentLayouItemDictionnary.Count+ " " +config.tournamentLayoutID);
                            }
                        }
                        m_Dictionnary.Add(config.tournamentLayoutID, currentLayouItemDictionnary);
                    }
                    else
                    {
                        Debug.LogError("Already contains "+ config.tournamentLayoutID + " " + m_Dictionnary.Count);
                    }
                }
            }
        }

        public Dictionary<string, LayoutStadiumConfig.LayoutStadiumItem> GetStadiumLayoutItems()
        {
            // During a grinding match the layout comes from the opponent's surface; otherwise it
            // comes from the active tournament's definition, and null is returned after logging
            // when there is none.
            if (PersistentData.Instance.GrindingMatchStarted)
            {
                PersistentData.GrindingOpponent currentOpponent = PersistentData.Instance.GetCurrentGrindingOpponent();
                return GetLayoutConfigForHittingPartners(currentOpponent);
            }
            else
            {
                Tournament currentTournament = Tournaments.GetActiveTournament();
                if (currentTournament != null && currentTournament.definition != null)
                {
                    return GetLayoutConfigForTournament(currentTournament.definition);
                }
                else
                {
                    Debug.LogError("No current tournament");
                }
            }

            return null;
        }

        public Dictionary<string, LayoutStadiumConfig.LayoutStadiumItem> GetLayoutConfigForTournament(TournamentDefinition tournamentDefinition)
        {
            if(tournamentDefinition == null)
            {
                Debug.LogError("Null tournament ");
                return null;
            }
            string tournamentLayoutId = tournamentDefinition.idLayoutTournament;
            // A definition without its own layout id falls back to the layout id of the tournament
            // registered under the same season number and definition id.
            if (tournamentLayoutId == string.Empty && tournamentDefinition.tournamentDefinitionId != string.Empty)
            {
                TournamentDefinition noLayoutTC = Tournaments.GetTournament(tournamentDefinition.seasonNumber, tournamentDefinition.tournamentDefinitionId);
                if (noLayoutTC != null)
                {
                    tournamentLayoutId = noLayoutTC.idLayoutTournament;
                }
            }
            // If no layout id is found, a definition with an id logs an error and still goes on to
            // the lookup with the empty id, while a definition without an id returns null without
            // logging.
            if (tournamentLayoutId == string.Empty)
            {
                if (tournamentDefinition.tournamentDefinitionId != string.Empty)
                {
                    Debug.LogError("Cant find layout, empty IdLayout |" + tournamentDefinition.tournamentDefinitionId + "| " + m_Dictionnary.Count);
                }
                else
                {
                    return null;
                }
            }
            return GetLayoutDictionnary(tournamentLayoutId);
        }

        public Dictionary<string, LayoutStadiumConfig.LayoutStadiumItem> GetLayoutConfigForHittingPartners(PersistentData.GrindingOpponent grindingOpponent)
        {
            if (grindingOpponent == null)
            {
                Debug.LogError("Null grinding opponent");
                return null;
            }
            string tournamentLayoutId = GetIDFromGrinding(grindingOpponent);
            return GetLayoutDictionnary(tournamentLayoutId);
        }

        string GetIDFromGrinding(PersistentData.GrindingOpponent grindingOpponent)
        {
            if (grindingOpponent == null)
            {
                Debug.LogError("Null grinding opponent");
                return string.Empty;
            }

            // Each of the four known surfaces maps to its hitting-partner layout, e.g.
            // id_SURFACE_CLAY gives ID_HITTING_PARTNER_CLAY; any other surface logs and yields an
            // empty id, which is passed to the lookup as is.
            switch (grindingOpponent.TrainingSurfaceId)
            {
                case "id_SURFACE_HARD":
                    return "ID_HITTING_PARTNER_HARD";
                case "id_SURFACE_CLAY":
                    return "ID_HITTING_PARTNER_CLAY";
                case "id_SURFACE_INDOOR":
                    return "ID_HITTING_PARTNER_INDOOR";
                case "id_SURFACE_GRASS":
                    return "ID_HITTING_PARTNER_GRASS";
                default:
                    Debug.LogError("grinding opponent surface unknown " + grindingOpponent.TrainingSurfaceId);
                    return string.Empty;
            }
        }


    }
}
