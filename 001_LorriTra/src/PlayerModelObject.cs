using UnityEngine;
using LorriTra.DataModel;

/// \addtogroup Global LorriTra Core
/// @{
namespace LorriTra
{
    /// <summary>
    /// Scriptable Object Container for the Player Model.
    /// </summary>
    [CreateAssetMenu(fileName = "Player Model", menuName = "Dorrobex/Model/Player", order = 10000)]
    public class PlayerModelObject : ScriptableObject
    {
        /// <summary>
        /// Starts as a new profile, so the getter returns an object on a newly created asset.
        /// </summary>
        [SerializeField] PlayerProfile m_Player = new PlayerProfile();

        /// <summary>
        /// The player model.
        /// </summary>
        public PlayerProfile player { get { return m_Player; } }
    }
}
/// @}
