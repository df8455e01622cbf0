/*
 * Plays the finals intro animation on its own Animator. When told the animation has finished, it
 * asks the tournament popup to proceed with the start, then deactivates its GameObject after a
 * delay. The return value of StartMTFFinalsAnimation tells the popup whether to wait for that
 * callback or to start at once.
 */
using System.Collections;
using UnityEngine;

namespace LorriTra
{
    public class WorldMapStartMTFFinalsAnimationView : MonoBehaviour
    {
        #region members

        [SerializeField]
        private WorldMapStartTournamentPopupView m_StartTournamentPopup;

        /// <summary>
        /// Seconds OnAnimationFinished waits, after asking the popup to proceed, before
        /// deactivating this object.
        /// </summary>
        [SerializeField]
        private float m_HideDelay = 0.4f;

        #endregion

        #region methods

        /// <summary>
        /// Returns true if animation was successfully started
        /// </summary>
        /// <returns></returns>
        public bool StartMTFFinalsAnimation()
        {
            //trigger start animation
            if (GetComponent<Animator>() != null)
            {
                GetComponent<Animator>().SetTrigger("StartMTFFinalsAnimation");
                // True only when an Animator exists; it reports that the trigger was set, not that
                // the animation actually plays.
                return true;
            }
            else
            {
                return false;
            }
        }

        public void OnAnimationFinished()
        {
            //start match
            if (m_StartTournamentPopup != null)
            {
                // Proceeding happens before the hide delay starts, so the match start does not
                // wait for m_HideDelay.
                m_StartTournamentPopup.StartTournamentProceed();
            }
            else
            {
                Debug.LogError("Error: missing link to WMStartTournamentPopup");
            }
            //wait a little bit and hide
            StartCoroutine(HideMe());
        }

        private IEnumerator HideMe()
        {
            yield return new WaitForSeconds(m_HideDelay);

            gameObject.SetActive(false);
        }

        #endregion
    }
}
