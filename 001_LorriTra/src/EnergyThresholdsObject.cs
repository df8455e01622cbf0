/*
 * Unity asset wrapping an energy threshold array, tagged with the "EnergyThresholds" import key
 * and readable only inside the assembly.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
	public class EnergyThresholdsObject : ScriptableObject
	{
		[SerializeField]
		[CSVImporterAttribute("EnergyThresholds")]
		private EnergyThreshold[] m_EnergyThresholds = new EnergyThreshold[0];
		internal EnergyThreshold[] energyThresholds 							{ get { return m_EnergyThresholds; } }
	}
}
