using LorriTra;
using LorriTra.UI;
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.UI;

public class ReputationAchievementDisplay : MonoBehaviour
{
    [SerializeField]
    private Image m_ImageReputationEmpty = null;
    [SerializeField]
    private Image m_ImageReputationInProgress = null;
    [SerializeField]
    private Image m_ImageReputationFull = null;

    /// <summary>
    /// thisScore is the fill fraction from 0 to 1. Exactly 1 shows the full icon. Any other value
    /// shows the in-progress image filled to it. Null sprites keep the current ones.
    /// </summary>
    public void SetReputation(Sprite imageReputationEmpty, Sprite reputationInProgress, Sprite reputationFull, float thisScore)
    {

        if (imageReputationEmpty != null)
        {
            m_ImageReputationEmpty.sprite = imageReputationEmpty;
        }
        m_ImageReputationEmpty.enabled = true;
        if (thisScore == 1)
        {
            m_ImageReputationInProgress.enabled = false;
            m_ImageReputationFull.enabled = true;
            if (reputationFull != null)
            {
                m_ImageReputationFull.sprite = reputationFull;
            }
        }
        else
        {
            m_ImageReputationInProgress.enabled = true;
            m_ImageReputationInProgress.fillAmount = thisScore;
            if (reputationInProgress != null)
            {
                m_ImageReputationInProgress.sprite = reputationInProgress;
            }
            m_ImageReputationFull.enabled = false;
            
        }


    }
}
