/*
 * Stores per-event NPC tennis level tables, looked up by eventCampaignID through a lazily filled
 * cache, and computes an NPC's tennis level from one table. The calculation first interpolates a
 * min-max level band for the player's level, then interpolates a weight for the NPC's rank. The
 * result sits weight/10 of the way from the band's min to its max.
 */
namespace LorriTra {
	using UnityEngine;
	using System;
	using System.Collections.Generic;
	using LorriTra.DataModel;

	public class NPCEventTennisLevelObject : ScriptableObject {
		private Dictionary<string, NPCEventTennisLevel> dicoCached = new Dictionary<string, NPCEventTennisLevel>();

		[CSVImporter("NPCEventTennisLevel")]
		[SerializeField]
		NPCEventTennisLevel[] m_Definitions = new NPCEventTennisLevel[0];
		public NPCEventTennisLevel[] definitions { get { return m_Definitions; } }

		void InitDicoIfNeeded() {
			if(dicoCached.Count == 0) {
				foreach(NPCEventTennisLevel o in definitions) {
					if(dicoCached.ContainsKey(o.eventCampaignID) == false) {
						dicoCached.Add(o.eventCampaignID, o);
					}
					else {
						Debug.LogError("Error : 2 NPC tennis level same ID " + o.eventCampaignID);
					}
				}
			}
		}

		public NPCEventTennisLevel GetNPCEventTennisLevel(string id) {
			InitDicoIfNeeded();
			if(dicoCached.ContainsKey(id)) {
				return dicoCached[id];
			}
			else {
				Debug.LogError("Error : cant find " + id + " " + dicoCached.Count);
				return null;
			}
		}

		/// <summary>
		/// Returns 0 for a null table. Both npcTennisLevelInterval and
		/// npcEventTennisLevelRepartition need at least one row, because the fallbacks index their
		/// last entry.
		/// </summary>
		public float GetTennisLevelFromNPC(NPCEventTennisLevel tennisLevelDefinitions, int rankTennisLevelThisNPC, float tennisLevelPlayer) {
			if(tennisLevelDefinitions == null) {
				return 0;
			}
			float finalTennisLevel = 0.0f;

			float tennisLevelMinAtRankingAtTLPlayer = -1.0f;
			float tennisLevelMaxAtRankingAtTLPlayer = -1.0f;
			// Expects rows in ascending tennisLevelPlayer order. An exact match takes that row,
			// and a level below the first row takes the first row. A level between rows i-1 and i
			// is interpolated: rows (10: 20-30) and (20: 40-60) with player 15 give percentage 0.5
			// and a band of 30-45.
			for(int i = 0; i < tennisLevelDefinitions.npcTennisLevelInterval.Count; ++i) {
				if(tennisLevelPlayer == tennisLevelDefinitions.npcTennisLevelInterval[i].tennisLevelPlayer) {
					tennisLevelMinAtRankingAtTLPlayer = tennisLevelDefinitions.npcTennisLevelInterval[i].tennisLevelMin;
					tennisLevelMaxAtRankingAtTLPlayer = tennisLevelDefinitions.npcTennisLevelInterval[i].tennisLevelMax;
				}
				else if(tennisLevelPlayer < tennisLevelDefinitions.npcTennisLevelInterval[i].tennisLevelPlayer) {
					if(i == 0) {
						tennisLevelMinAtRankingAtTLPlayer = tennisLevelDefinitions.npcTennisLevelInterval[i].tennisLevelMin;
						tennisLevelMaxAtRankingAtTLPlayer = tennisLevelDefinitions.npcTennisLevelInterval[i].tennisLevelMax;
					}
					else {
						float percentage = (tennisLevelPlayer - tennisLevelDefinitions.npcTennisLevelInterval[i - 1].tennisLevelPlayer) / (tennisLevelDefinitions.npcTennisLevelInterval[i].tennisLevelPlayer - tennisLevelDefinitions.npcTennisLevelInterval[i - 1].tennisLevelPlayer);
						tennisLevelMinAtRankingAtTLPlayer = percentage * (tennisLevelDefinitions.npcTennisLevelInterval[i].tennisLevelMin - tennisLevelDefinitions.npcTennisLevelInterval[i - 1].tennisLevelMin) + tennisLevelDefinitions.npcTennisLevelInterval[i - 1].tennisLevelMin;
						tennisLevelMaxAtRankingAtTLPlayer = percentage * (tennisLevelDefinitions.npcTennisLevelInterval[i].tennisLevelMax - tennisLevelDefinitions.npcTennisLevelInterval[i - 1].tennisLevelMax) + tennisLevelDefinitions.npcTennisLevelInterval[i - 1].tennisLevelMax;
					}
				}
				// The search stops once a positive minimum is set, so a row whose minimum is 0 or
				// below does not end the loop.
				if(tennisLevelMinAtRankingAtTLPlayer > 0) {
					break;
				}
			}
			// A value still at -1 means the player level is above every row, so the last row's
			// band is used.
			if(tennisLevelMinAtRankingAtTLPlayer < 0) {
				Debug.LogError("Too high Player tennis level ? " + tennisLevelPlayer);
				tennisLevelMinAtRankingAtTLPlayer = tennisLevelDefinitions.npcTennisLevelInterval[tennisLevelDefinitions.npcTennisLevelInterval.Count - 1].tennisLevelMin;
				tennisLevelMaxAtRankingAtTLPlayer = tennisLevelDefinitions.npcTennisLevelInterval[tennisLevelDefinitions.npcTennisLevelInterval.Count - 1].tennisLevelMax;
			}

			float tennisLevelPercent = -1.0f;
			// Expects rank rows in descending ranking order. A rank above the first row takes that
			// row's weight, and a rank between rows is interpolated. Rows (100, weight 2) and (50,
			// weight 8) with rank 75 give (100-75)/(100-50)=0.5 and weight 5.
			for(int i = 0; i < tennisLevelDefinitions.npcEventTennisLevelRepartition.Count; ++i) {
				if(rankTennisLevelThisNPC == tennisLevelDefinitions.npcEventTennisLevelRepartition[i].ranking) {
					tennisLevelPercent = tennisLevelDefinitions.npcEventTennisLevelRepartition[i].weight;
				}
				else if(rankTennisLevelThisNPC > tennisLevelDefinitions.npcEventTennisLevelRepartition[i].ranking) {
					if(i == 0) {
						tennisLevelPercent = tennisLevelDefinitions.npcEventTennisLevelRepartition[i].weight;
					}
					else {
						float percentage = ((float)(tennisLevelDefinitions.npcEventTennisLevelRepartition[i - 1].ranking - rankTennisLevelThisNPC)) / ((float)(tennisLevelDefinitions.npcEventTennisLevelRepartition[i - 1].ranking - tennisLevelDefinitions.npcEventTennisLevelRepartition[i].ranking));
						tennisLevelPercent = percentage * (tennisLevelDefinitions.npcEventTennisLevelRepartition[i].weight - tennisLevelDefinitions.npcEventTennisLevelRepartition[i - 1].weight) + tennisLevelDefinitions.npcEventTennisLevelRepartition[i - 1].weight;
					}
				}
				if(tennisLevelPercent >= 0) {
					break;
				}
			}
			// A rank below every listed ranking falls back to the last row's weight.
			if(tennisLevelPercent < 0) {
				Debug.LogError("Too high npc rank ? " + rankTennisLevelThisNPC);
				tennisLevelPercent = tennisLevelDefinitions.npcEventTennisLevelRepartition[tennisLevelDefinitions.npcEventTennisLevelRepartition.Count - 1].weight;
			}

			// The weight is read on a scale of ten: band 30-45 with weight 5 gives 15*0.5+30=37.5.
			finalTennisLevel = (tennisLevelMaxAtRankingAtTLPlayer - tennisLevelMinAtRankingAtTLPlayer) * (tennisLevelPercent / 10.0f) + tennisLevelMinAtRankingAtTLPlayer;

			return finalTennisLevel;
		}
	}
}
