/*
 * Asset that holds the serialized PlayerProfileConfiguration, the object PlayersImpl uses for
 * tennis level calculations.
 */
using UnityEngine;
using LorriTra._Players;
using LorriTra.DataModel;

namespace LorriTra.Tennis
{
    [CreateAssetMenu(fileName = "PlayerProfileConfiguration", menuName = "Dorrobex/Player Profile Configuration", order = 10000)]
    public class PlayerProfileConfigurationObject : ScriptableObject
    {
        [SerializeField] PlayerProfileConfiguration m_Configuration;
        public PlayerProfileConfiguration configuration { get { return m_Configuration; } }
    }
}
