/*
 * Unity asset wrapping one GameEventSimulator.EventDefinitions instance, created from the asset
 * menu and exposed read-only inside the assembly.
 */
using UnityEngine;

namespace LorriTra.Tennis
{
	[CreateAssetMenu(fileName = "GameEventDefinitions", menuName = "Dorrobex/Game Event Definitions", order=10000)]
	public class GameEventDefinitionObject : ScriptableObject
	{
        [SerializeField]
        private     GameEventSimulator.EventDefinitions     m_Definitions = new GameEventSimulator.EventDefinitions();

        internal    GameEventSimulator.EventDefinitions     definitions         { get { return m_Definitions; } }
	}
}
