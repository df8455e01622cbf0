using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// The loading bar of a flow transition, with its percentage.
    /// </summary>
    public class LoadingFlowView : MonoBehaviour
    {
        [SerializeField] private Image m_ProgressBar = null;
        [SerializeField] private Text m_ProgressText = null;

        /// <summary>
        /// Arguments are passed as {0} whole percent.
        /// </summary>
        [SerializeField] private string m_ProgressFormat = "{0}%";

        /// <summary>
        /// progress runs from 0 to 1; 0.456 shows 46%.
        /// </summary>
        public void SetProgress(float progress)
        {
            progress = Mathf.Clamp01(progress);
            if (m_ProgressBar)
            {
                m_ProgressBar.fillAmount = progress;
            }
            if (m_ProgressText)
            {
                m_ProgressText.text = string.Format(m_ProgressFormat, Mathf.RoundToInt(progress * 100f));
            }
        }
    }
}
