/*
 * Base for components that produce a shot definition. Its inspector weight is used for weighted
 * random selection.
 */
namespace LorriTra {
	using UnityEngine;

	public abstract class TennisBallShootDefinitionBase : MonoBehaviour {
		[SerializeField]
		int m_Weight = 1;

		public int weight {
			get {
				return m_Weight;
			}
		}

		public abstract TennisBallShooter.ShootDefinition GetShootData();
	}
}
