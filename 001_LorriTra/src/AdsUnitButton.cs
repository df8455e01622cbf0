/*
 * Child button that forwards clicks to an AdsUnitLauncher on its direct parent and sets its own
 * label. OnClick does nothing if the parent has no launcher, and SetMainTextButton leaves the text
 * unchanged when the id or the argument array is null.
 */
using LorriTra.UI;
using UnityEngine;

namespace LorriTra
{
    public class AdsUnitButton : MonoBehaviour
    {
        #region Inspector
        [Header("MainText")]
        [SerializeField]
        private UnityEngine.UI.Text m_MainText;
        #endregion

        #region Callbacks
        public void OnClick()
        {
            AdsUnitLauncher adsLauncher = transform.parent.GetComponent<AdsUnitLauncher>();
            if (adsLauncher != null)
            {
                adsLauncher.LaunchAdsUnit();
            }
        }
        #endregion

        #region Utils
        public void SetMainTextButton(string mainLocaId, params string[] argsLocaId)
        {
            if (mainLocaId == null || argsLocaId == null)
            {
                return;
            }

            m_MainText.text = I18N.Format(mainLocaId, argsLocaId);
        }
        #endregion
    }
}
