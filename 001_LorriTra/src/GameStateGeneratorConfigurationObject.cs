/*
 * A Unity asset holding one serialized player template, editable in the inspector and exposed
 * internally so it can be handed to a GameStateGenerator builder.
 */
using UnityEngine;

namespace LorriTra {
	[CreateAssetMenu(fileName = "GameStateGeneratorConfigurationObject", menuName = "Dorrobex/GameStateGeneratorConfigurationObject", order = 10000)]
	public class GameStateGeneratorConfigurationObject : ScriptableObject {
		[SerializeField] GameStateGenerator.Builder.PlayerBuilder m_PlayerBuilder = new GameStateGenerator.Builder.PlayerBuilder();

		internal GameStateGenerator.Builder.PlayerBuilder playerBuilder { get { return m_PlayerBuilder; } }
	}
}
