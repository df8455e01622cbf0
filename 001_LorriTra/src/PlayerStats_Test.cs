/*
 * Copies inspector-set skill values into its own PlayerProfile during Awake, so other components
 * reading Model afterwards see those skills. Each entry writes its Value under its Key in the
 * profile's skills.
 */
using UnityEngine;

namespace LorriTra
{
    using DataModel;

    public class PlayerStats_Test : MonoBehaviour
    {
        [System.Serializable]
        struct PlayerStatsKeyValue
        {
            public SkillType Key;
            public int Value;
        }

        [SerializeField]
        PlayerStatsKeyValue[] m_Statistics;

        PlayerProfile m_Model = new PlayerProfile();
        public PlayerProfile Model { get { return m_Model; } }

        void Awake()
        {
            for (int i = 0; i < m_Statistics.Length; i++)
            {
                m_Model.skills[m_Statistics[i].Key] = m_Statistics[i].Value;
            }
        }
    }
}
