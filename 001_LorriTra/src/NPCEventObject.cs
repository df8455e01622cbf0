/*
 * Stores NPC event parameter rows and answers two queries. One looks up a row by NPC config ID
 * through a dictionary built on first use; the other selects rows per event, rebuilding the result
 * from the full array on every call.
 */
namespace LorriTra {
	using UnityEngine;
	using System.Collections.Generic;
	using LorriTra.DataModel;

	public class NPCEventObject : ScriptableObject {
		private Dictionary<string, NPCEventParameters> dicoCached = new Dictionary<string, NPCEventParameters>();

		[CSVImporter("NPCEvent")]
		[SerializeField]
		NPCEventParameters[] m_Definitions = new NPCEventParameters[0];
		public NPCEventParameters[] definitions { get { return m_Definitions; } }

		void InitDicoIfNeeded() {
			// An empty cache counts as not built, so with no rows the scan reruns on every lookup.
			// Once the cache is filled, later changes to definitions are not seen.
			if(dicoCached.Count == 0) {
				foreach(NPCEventParameters o in definitions) {
					if(dicoCached.ContainsKey(o.NPCConfigID) == false) {
						dicoCached.Add(o.NPCConfigID, o);
					}
					else {
						// On a duplicate ID the first row is kept and the later one is only
						// logged.
						Debug.LogError("Error : 2 NPC same ID " + o.NPCConfigID);
					}
				}
			}
		}

		public NPCEventParameters GetNPCParametersFromConfig(string idNPC) {
			InitDicoIfNeeded();
			if(dicoCached.ContainsKey(idNPC)) {
				return dicoCached[idNPC];
			}
			return null;
		}

		public Dictionary<string, NPCEventParameters> GetAllNormalNPCsFromEvent(string eventID) {
			return GetAllNPCsFromEvent(eventID, false, false);
		}

		public Dictionary<string, NPCEventParameters> GetAllBossesNPCsFromEvent(string eventID) {
			return GetAllNPCsFromEvent(eventID, false, true);
		}

		/// <summary>
		/// With findAll true the boss flag is ignored; otherwise only rows whose isABossOfEvent
		/// equals findBosses are kept. Repeated NPC IDs within an event keep the first row
		/// silently.
		/// </summary>
		public Dictionary<string, NPCEventParameters> GetAllNPCsFromEvent(string eventID, bool findAll = true, bool findBosses = false) {
			Dictionary<string, NPCEventParameters> theDico = new Dictionary<string, NPCEventParameters>();
			foreach(NPCEventParameters o in definitions) {
				if(o.eventCampaignConfigID == eventID) {
					if((findAll == true) || (o.isABossOfEvent == findBosses)) {
						if(theDico.ContainsKey(o.NPCConfigID) == false) {
							theDico.Add(o.NPCConfigID, o);
						}
					}
				}
			}
			return theDico;
		}
	}
}
