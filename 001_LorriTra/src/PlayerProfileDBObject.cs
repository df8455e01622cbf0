/*
 * Stores a PlayerProfileDB in a ScriptableObject asset. The setter swaps the whole database
 * object.
 */
using UnityEngine;
using LorriTra.DataModel;

/// \addtogroup Imports Imports
/// @{

namespace LorriTra
{
    public class PlayerProfileDBObject : ScriptableObject
    {

        [SerializeField] PlayerProfileDB m_PlayerProfiles = new PlayerProfileDB();
        public PlayerProfileDB playerProfiles { get { return m_PlayerProfiles; }  set { m_PlayerProfiles = value;} }
    }
} //namespace LorriTra
/// @}
