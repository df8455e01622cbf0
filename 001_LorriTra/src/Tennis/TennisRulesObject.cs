/*
 * Unity asset holding one TennisRules value, created from the asset menu and exposed read-only.
 */
using UnityEngine;

namespace LorriTra.Tennis
{
	[CreateAssetMenu(fileName = "Tennis Rules", menuName = "Dorrobex/Tennis Rules", order=10000)]
	public class TennisRulesObject : ScriptableObject
	{
        [SerializeField]
        private TennisRules m_Rules;

        public TennisRules rules { get { return m_Rules; } }
	}
}
