/*
 * Unity asset holding the list of match difficulty configurations, created from the asset menu and
 * exposed read-only; it has no lookup logic of its own.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra.Tennis
{
	[CreateAssetMenu(fileName = "MatchDifficultyConfiguration", menuName = "Dorrobex/Match Difficulty Configuration", order=10000)]
	public class MatchSimulationDifficultyConfigurationObject : ScriptableObject
	{
		[SerializeField]
		private MatchDifficultyConfiguration[]	m_Configurations = new MatchDifficultyConfiguration[0];
		public MatchDifficultyConfiguration[] configurations				{ get { return m_Configurations; } }
	}
}
