using System.Collections.Generic;
using UnityEngine;
using LorriTra.DataModel;
using LorriTra.UI;

namespace LorriTra
{
    /// <summary>
    /// The achievements of the player profile screen, one card each, in the order the
    /// achievements manager gives: done and not collected, in progress, collected, failed.
    /// </summary>
    public class AchievementsDisplayManager : MonoBehaviour
    {
        [SerializeField]
        private UILimitedListNoData m_AchievementsList = null;

        public void SetCurrentAchievements()
        {
            if (AchievementsManager.Instance == null)
            {
                return;
            }

            List<string> achievementIds = AchievementsManager.Instance.GetToDisplayPlayerProfileAchievements();

            m_AchievementsList.DeactivateAllInstances();
            for (int i = 0; i < achievementIds.Count; i++)
            {
                Transform item = m_AchievementsList.GetInstanceAtDataIndex(i);
                if (item == null)
                {
                    continue;
                }
                item.gameObject.SetActive(true);

                string achievementId = achievementIds[i];
                item.GetComponent<AchievementItemDisplayer>().SetAchievementItemStateAndInfos(
                    AchievementsManager.Instance.m_AllAchievements[achievementId],
                    GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(achievementId));
            }
        }
    }
}
