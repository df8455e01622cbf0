/*
 * Chooses one of the shot-definition components under it by weight and passes the GetShootData
 * call on to that component.
 */
namespace LorriTra {
	using System.Collections.Generic;
	using UnityEngine;

	public class TennisBallShootDefinitionSelector : TennisBallShootDefinitionBase {
		private List<TennisBallShootDefinitionBase> m_AvailableDefinitions = null;
		private int m_TotalWeight = -1;
		
		/// <summary>
		/// The child components are collected once, on first use. The list excludes this component,
		/// so it cannot pick itself, and components added later are not seen.
		/// </summary>
		List<TennisBallShootDefinitionBase> availableDefinitions{
			get{
				if (m_AvailableDefinitions == null) {
					m_AvailableDefinitions = new List<TennisBallShootDefinitionBase>();
					GetComponentsInChildren(m_AvailableDefinitions);
					m_AvailableDefinitions.Remove(this);
					m_TotalWeight = 0;
					
					for (int i=0; i<m_AvailableDefinitions.Count; ++i) {
						m_TotalWeight += m_AvailableDefinitions[i].weight;
					}
				}

				return m_AvailableDefinitions;
			}
		}

		public override TennisBallShooter.ShootDefinition GetShootData() {
			if (availableDefinitions.Count == 0) {
				return null;
			}

			// Weighted pick: with weights 1 and 3 the total is 4, so a roll of 0 picks the first
			// entry and rolls 1 to 3 pick the second.
			if (m_TotalWeight > 0) {
				int random = Random.Range(0, m_TotalWeight);
				int searchedWeight = 0;
				for (int i = 0; i < availableDefinitions.Count; ++i) {
					searchedWeight += availableDefinitions[i].weight;
					if (random < searchedWeight) {
						return availableDefinitions[i].GetShootData();
					}
				}
			}

			// Falls back to a uniform pick when the total weight is not positive, or when the loop
			// ends without a match.
			int randomIndex = Random.Range(0, availableDefinitions.Count);
			return availableDefinitions[randomIndex].GetShootData();
		}
	}
}
