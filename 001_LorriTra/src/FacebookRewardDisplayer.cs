/*
 * Keeps the reward object visible until the first-login reward is marked collected, and also keeps
 * it visible when there is no current game state. SetActive is called only when the state must
 * change.
 */
using UnityEngine;

namespace LorriTra
{
    public class FacebookRewardDisplayer : MonoBehaviour
    {
        [SerializeField] GameObject m_Reward = null;

        public void UpdateData()
        {
            if (Game.currentGameState != null && Game.currentGameState.socialInfo.firstLoginHcRewardCollected == true)
            {
                if (m_Reward.activeSelf == true)
                {
                    m_Reward.SetActive(false);
                }
            }
            else
            {
                if (m_Reward.activeSelf == false)
                {
                    m_Reward.SetActive(true);
                }
            }
        }
    }
}
