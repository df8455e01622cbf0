/*
 * Builds the NPC retirement screen. It reads the retired and emerging NPC IDs from PersistentData,
 * orders the newcomers by their potential-rank template, and fills one list item per retiree with
 * that retiree and the newcomer at the same position. Each retiree also fails the
 * beat-before-retirement achievement. OnClickNext returns to the home route.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LorriTra;
using LorriTra.DataModel;
using LorriTra.UI;
using Router = LorriTra.Router;

using UnityEngine;
using UnityEngine.UI;


namespace LorriTra
{
	public class NPCRetirementAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        [SerializeField]
        private UILimitedListNoData m_NPCSContainer;
        [SerializeField]
        private ScrollRect m_Scroll;

        public void Initialize()
        {
            if (!PersistentData.Instance.IsThereRetiredNPC())
            {
                Router.DispatchTo(new _Router.Request("/home"), true);
            }

            List<string> retiredIDs = new List<string>();
            List<string> emergingIDs = new List<string>();
            PersistentData.Instance.GetRetiredIDsThenClean(ref retiredIDs, ref emergingIDs);
            int retiredNPCCount = retiredIDs.Count;

            // Descending sorting by ranking potential for new emerging NPCs!
            Dictionary<string, int> emergingIDsToPotentialOrder = new Dictionary<string, int>();
            foreach (string emergingID in emergingIDs)
            {
                var playerProfile = Game.currentGameState.playerProfileDB.GetPlayerProfile(emergingID,
                    DataModel.ProfileType.NONPLAYABLE);
                // Emerging IDs with no NPC profile sort as an unknown template, so each retiree
                // keeps a newcomer at its index.
                emergingIDsToPotentialOrder.Add(emergingID, this.GetPotentialRankTemplateOrder(playerProfile != null ? playerProfile.potentialRankTemplate : null));
            }
            List<KeyValuePair<string, int>> emergingIDList = emergingIDsToPotentialOrder.ToList();
            // Sorts ascending by the index of the template in the ranking potentials definitions,
            // so the template listed first comes first. For definitions [A, B, C], templates B,
            // unknown and A get orders 1, 3 and 0 and end up ordered A, B, unknown. List.Sort is
            // not stable, so equal orders keep no set sequence.
            emergingIDList.Sort((KeyValuePair<string, int> l, KeyValuePair<string, int> r) => { return l.Value - r.Value; });

            emergingIDs.Clear();
            foreach (KeyValuePair<string, int> item in emergingIDList)
            {
                emergingIDs.Add(item.Key);
            }

            // When the list can hold every retiree, all items are hidden first; the loop then
            // reactivates only the first retiredNPCCount of them.
            if (m_NPCSContainer.itemCapacity >= retiredNPCCount)
            {
                m_NPCSContainer.DeactivateAllInstances();
            }

            // Retiree i is paired with the i-th emerging ID after sorting, so emergingIDs needs at
            // least retiredNPCCount entries.
            for (int i = 0; i < retiredNPCCount; i++)
            {
                DataModel.PlayerProfile oldCareerPlayerProfile =
                   Game.currentGameState.playerProfileDB.GetPlayerProfile(retiredIDs[i],
                       DataModel.ProfileType.NONPLAYABLE);

                AchievementsManager.Instance.FailAchievement(TopSeedAchievement.AchievementValidationGroup.BeatPlayerBeforeRetirement,
                            new List<string>() { retiredIDs[i] },
                            null);

                DataModel.PlayerProfile newCareerPlayerProfile =
                   Game.currentGameState.playerProfileDB.GetPlayerProfile(emergingIDs[i],
                       DataModel.ProfileType.NONPLAYABLE);

                if (!m_NPCSContainer.GetInstanceAtDataIndex(i).gameObject.activeSelf)
                {
                    m_NPCSContainer.GetInstanceAtDataIndex(i).gameObject.SetActive(true);
                }

                m_NPCSContainer.GetInstanceAtDataIndex(i).GetComponent<RetiringAndNewcommerNPC>().SetNPCs(oldCareerPlayerProfile, newCareerPlayerProfile);

            }

            m_NPCSContainer.Resize(true);
            // Scrolls back to the left edge so the first pair is in view.
            m_Scroll.horizontalNormalizedPosition = 0;
        }

        public void OnClickNext()
        {
            Router.DispatchTo(new _Router.Request("/home"), true);
        }

        /// <summary>
        /// Returns the position of templateId in the ranking potentials definitions. A null or
        /// unmatched ID returns the definition count, so it sorts after every known template. If
        /// the configuration object is missing, every ID returns 0 and all tie.
        /// </summary>
        private int GetPotentialRankTemplateOrder(string templateId)
        {
            var rankingPotentialsNPCObject = GameConfiguration.npcConfiguration.rankingPotentialsNPCObject;

            if (rankingPotentialsNPCObject == null)
                return 0;

            int order = 0;
            foreach (var item in rankingPotentialsNPCObject.definitions)
            {
                if (item.id == templateId)
                    return order;

                order++;
            }

            return order;
        }
    }
}
