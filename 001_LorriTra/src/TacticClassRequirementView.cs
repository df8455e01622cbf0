/*
 * Shows what a tactic card class requires and whether the player meets it. It switches two groups
 * of objects by the tactic's lock status for a player profile and fills a list with the card's
 * required training classes. Both the card class (value) and the profile (value2) must be set for
 * this refresh. The sound step after it runs on every update. A public method also reports the
 * details popup to analytics.
 */
using UnityEngine;

using System.Linq;

using LorriTra.UI;
using LorriTra.DataModelView;
using LorriTra.DataModel;


namespace LorriTra
{
    public class TacticClassRequirementView : ValueViewBase<LorriTra.DataModel.MatchTacticCardClass, LorriTra.DataModelView.PlayerProfile>
    {
        [UnityEngine.Serialization.FormerlySerializedAs("requirements")]
        [SerializeField]
        private UIListBase m_RequirementsList;

        /// <summary>
        /// Chooses which of the card's audio ids DoPerformUpdate plays: DISPLAY picks
        /// displayDetailsAudioID, UNLOCKED picks unlockedDetailsAudioID, and any other value plays
        /// nothing.
        /// </summary>
        [SerializeField]
        private SoundWhenSetted m_IsSoundLaunched;

        /// <summary>
        /// Objects switched on while the tactic's status is anything other than Unlocked;
        /// m_ActiveWhenUnlocked always gets the opposite state. Null entries are skipped with a
        /// warning naming their index.
        /// </summary>
        [SerializeField]
        private Transform[] m_ActiveWhenLocked = new Transform[0];

        [SerializeField]
        private Transform[] m_ActiveWhenUnlocked = new Transform[0];

        ////////////////////////////////////////////
        public override void DoPerformUpdate()
        {
            if (base.value != null && base.value2 != null)
            {
                SetTacticCardRequirementIds();
            }
            if (m_IsSoundLaunched == SoundWhenSetted.DISPLAY)
            {
                // Only the first tacticsAudio entry whose card id matches is played.
                foreach (var tacticAudio in GameConfiguration.tacticsAudio)
                {
                    if (tacticAudio.matchTacticCardId == base.value.matchTacticCardId)
                    {
                        Audio.Play(tacticAudio.displayDetailsAudioID);
                        break;
                    }
                }
            }
            else if (m_IsSoundLaunched == SoundWhenSetted.UNLOCKED)
            {
                foreach (var tacticAudio in GameConfiguration.tacticsAudio)
                {
                    if (tacticAudio.matchTacticCardId == base.value.matchTacticCardId)
                    {
                        Audio.Play(tacticAudio.unlockedDetailsAudioID);
                        break;
                    }
                }
            }
        }

        /////////////////////////////////////////////
        void SetTacticCardRequirementIds()
        {
            if (base.value2 != null)
            {
                // The card class is mapped to its view-model TacticClass by
                // matchTacticCardClassId. If no tactic is found, the lock toggles stay as they
                // were, but the requirement list below is still rebuilt.
                var tactic = (base.value != null ? LorriTra.DataModelView.TacticClass.GetById(base.value.matchTacticCardClassId) : null);

                if (tactic != null)
                {
                    var status = base.value2.inventory.GetLockStatusForTactic( tactic, true);
                    var locked = (status.status != LorriTra.DataModelView.PlayerProfile.Inventory.TacticLockStatus.Status.Unlocked);

                    for (int i = 0; i < m_ActiveWhenLocked.Length; i++)
                    {
                        if (m_ActiveWhenLocked[i] != null)
                        {
                            m_ActiveWhenLocked[i].gameObject.SetActive(locked);
                        }
                        else
                        {
                            Debug.LogWarningFormat(this, "Missing reference in m_ActiveWhenLocked at {0}", i);
                        }
                    }

                    for (int i = 0; i < m_ActiveWhenUnlocked.Length; i++)
                    {
                        if (m_ActiveWhenUnlocked[i] != null)
                        {
                            m_ActiveWhenUnlocked[i].gameObject.SetActive(!locked);
                        }
                        else
                        {
                            Debug.LogWarningFormat(this, "Missing reference in m_ActiveWhenUnlocked at {0}", i);
                        }
                    }
                }
            }

            if (m_RequirementsList == null)
            {
                return;
            }

            // Clearing first removes requirements from a previously shown card; a null id list
            // then leaves the list empty.
            m_RequirementsList.Clear();

            var ids = base.value.requiredTrainingClassIds;
            if (ids == null)
            {
                return;
            }

            for (int i = 0; i < base.value.requiredTrainingClassIds.Count; i++)
            {
                var id = ids[i];

                if (id == null)
                {
                    continue;
                }

                var tc = LorriTra.DataModelView.TrainingClass.GetById(id);
                if (tc == null)
                {
                    continue;
                }
                // Ids that are null or map to no TrainingClass are skipped. Each found class's
                // _source is passed to TryInsertAt with index 0. If that inserts at the front, ids
                // [A, B, C] end up shown as C, B, A.
                m_RequirementsList.TryInsertAt(0, tc._source);
            }
        }

        public void SendDetailsPopUpAnalytics()
        {
            if (value != null)
            {
                // The analytics type is "Tactics" when the active scene's name contains "MainMenu"
                // and "Prematch" otherwise. Nothing is sent while no card class is set.
                var type = (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Contains("MainMenu")) ? "Tactics" : "Prematch";

                AppAnalytics.ShowScreen(AppAnalytics.ScreenName.TacticsPopup, type, string.Empty, string.Empty);
            }
        }
    }
}
