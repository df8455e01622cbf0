/*
 * Stores NPC event portrait rows and looks them up by eventPortraitID through a dictionary filled
 * on the first call, keeping the first row when an ID repeats.
 */
namespace LorriTra {
	using UnityEngine;
	using System;
	using System.Collections.Generic;
	using LorriTra.DataModel;

	public class NPCEventPortraitObject : ScriptableObject {
		private Dictionary<string, NPCEventPortrait> dicoCached = new Dictionary<string, NPCEventPortrait>();

		[CSVImporter("NPCEventPortrait")]
		[SerializeField]
		NPCEventPortrait[] m_Definitions = new NPCEventPortrait[0];
		public NPCEventPortrait[] definitions { get { return m_Definitions; } }

		void InitDicoIfNeeded() {
			if(dicoCached.Count == 0) {
				foreach(NPCEventPortrait o in definitions) {
					if(dicoCached.ContainsKey(o.eventPortraitID) == false) {
						dicoCached.Add(o.eventPortraitID, o);
					}
					else {
						Debug.LogError("Error : 2 NPC portrait same ID " + o.eventPortraitID);
					}
				}
			}
		}

		public NPCEventPortrait GetNPCEventPortrait(string id) {
			InitDicoIfNeeded();
			if(dicoCached.ContainsKey(id)) {
				return dicoCached[id];
			}
			else {
				// An unknown ID is logged together with the cache size and yields null, so callers
				// must handle a missing portrait.
				Debug.LogError("Error : cant find " + id + " " + dicoCached.Count);
				return null;
			}
		}
	}
}
