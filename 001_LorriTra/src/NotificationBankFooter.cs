/*
 * Shows a badge with the number of rewarded-ad bank offers the player can take right now, and
 * re-checks it on a timer while the component is enabled. OnEnable starts one polling coroutine
 * and OnDisable stops it. Both go through m_RefreshCoroutine, which is null whenever no loop runs,
 * so re-enabling starts exactly one new loop. Each tick counts the hard- and soft-currency ad
 * units that pass the availability checks, and the badge is shown only when that count is above
 * zero.
 */
using System.Collections;
using UnityEngine;

namespace LorriTra
{
    public class NotificationBankFooter : MonoBehaviour
    {
        [SerializeField]
        private LorriTra.UI.TextIntView    m_NumberNotif;
        [SerializeField]
        private GameObject                      m_Pastille;

        /// <summary>
        /// Handle of the running refresh loop. Null means none is running, which is what OnEnable
        /// tests before starting another.
        /// </summary>
        private IEnumerator                     m_RefreshCoroutine;
        [SerializeField]
        private float                           m_RefreshDelay = 1.0f;

        public void OnEnable()
        {
            if (m_RefreshCoroutine == null)
            {
                m_RefreshCoroutine = RefreshCoroutine();
                StartCoroutine(m_RefreshCoroutine);
            }
        }

        public void OnDisable()
        {
            if (m_RefreshCoroutine != null)
            {
                StopCoroutine(m_RefreshCoroutine);
                m_RefreshCoroutine = null;
            }
        }

        public void UpdatePastille()
        {
            if (m_Pastille == null || m_NumberNotif == null)
            {
                return;
            }

            int number = 0;
            // Each type adds at most one, so the badge reads 0, 1 or 2. With both units available
            // it shows 2.
            number += CanDisplayAdsUnitBankByType(DataModel.AdsUnitType.RVHardCurrency) ? 1 : 0;
            number += CanDisplayAdsUnitBankByType(DataModel.AdsUnitType.RVSoftCurrency) ? 1 : 0;

            if (number > 0)
            {
                m_Pastille.SetActive(true);
                m_NumberNotif.value = number;
            }
            else
            {
                m_Pastille.SetActive(false);
            }
        }

        /// <summary>
        /// CompareTo above zero means the unit's timer is still after the current local time. For
        /// example, a timer at 10:05 checked at 10:00 gives false. The speed-up permission and the
        /// tutorial step must also pass.
        /// </summary>
        bool CanDisplayAdsUnitBankByType(DataModel.AdsUnitType type)
        {
            if (AdsUnitTimerManager.Instance.GetTimerByType(type).CompareTo(System.DateTime.Now) > 0 || !AdsUnitTimerManager.Instance.PlayerCanSpeedUp(type))
            {
                return false;
            }

            // No reward is counted until the FTUECompleted tutorial step has been done.
            if (!PlayerHelpers.WasFtuePerformed(DataModel.AppStatistics.FTUE.FTUEType.FTUECompleted, true))
            {
                return false;
            }
            return true;
        }

        IEnumerator RefreshCoroutine()
        {
            while (isActiveAndEnabled == true)
            {
                UpdatePastille();
                yield return new WaitForSeconds(m_RefreshDelay);
            }

            // Reached only when the loop ends on its own because the object went inactive, and
            // clearing the handle lets the next OnEnable start a loop. StopCoroutine in OnDisable
            // keeps the loop from getting here, which is why OnDisable clears the handle itself.
            m_RefreshCoroutine = null;
        }

        
    }
}
