/*
 * Unity asset wrapping one time simulation configuration. The constructor creates an empty one
 * when none is set, so timeConfiguration is not null on a fresh instance before Unity fills in
 * saved data.
 */
using UnityEngine;

namespace LorriTra.Tennis
{
	[CreateAssetMenu(fileName = "TimeConfiguration", menuName = "Dorrobex/Time Configuration", order=10000)]
	public class TimeSimulationConfigurationObject : ScriptableObject
	{
        [SerializeField]
        private TimeSimulationConfiguration m_TimeConfiguration;

        protected TimeSimulationConfigurationObject()
        {
            if (m_TimeConfiguration == null)
            {
                m_TimeConfiguration = new TimeSimulationConfiguration();
            }
        }

        public TimeSimulationConfiguration timeConfiguration
        {
            get { return m_TimeConfiguration; }
        }
	}
}
