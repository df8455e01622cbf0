/*
 * Repeatedly gets shot data from a definition and fires it on a shooter. It waits
 * m_DelayBetweenShoot, scaled by the game's simulation speed multiplier, between attempts. No shot
 * is fired while any object tagged "BallTag" exists.
 */
namespace LorriTra {
	using System.Collections;
	using UnityEngine;

	public class TennisBallShooterTrigger : MonoBehaviour {
		[SerializeField]
		TennisBallShooter m_Shooter = null;

		[SerializeField]
		TennisBallShootDefinitionBase m_Definition = null;

		[SerializeField]
		bool m_ShootOnStart = false;

		[SerializeField]
		float m_DelayBetweenShoot = 0.3f;

		public void StartShooting() {
			StartCoroutine(Shooting());
		}

		public void StopShooting() {
			StopAllCoroutines();
		}

		void Start() {
			if (m_ShootOnStart) {
				StartShooting();
			}
		}

		IEnumerator Shooting() {
			// The loop ends once the component is disabled. StopShooting ends it at once by
			// stopping all coroutines.
			while (enabled) {
				Shoot();
				float simulationSpeedMultiplier = 1f;
				if (Game.isAvailable && Game.currentGameState != null && Game.currentGameState.settings != null) {
					simulationSpeedMultiplier = Game.currentGameState.settings.simulationSpeedMultiplier;
				}
				// For example, a delay of 0.3 with a multiplier of 2 waits 0.6 s; the multiplier
				// is 1 when no game settings are available.
				yield return new WaitForSeconds(m_DelayBetweenShoot*simulationSpeedMultiplier);
			}
		}

		void Shoot() {
			if (!m_Shooter || !m_Definition) {
				return;
			}

			// An existing tagged ball skips this attempt; the loop tries again after the next
			// delay.
			GameObject[] balls = GameObject.FindGameObjectsWithTag("BallTag");
			if (balls.Length > 0) {
				return;
			}

			TennisBallShooter.ShootDefinition data = m_Definition.GetShootData();
			if (data != null) {
				m_Shooter.Shoot(data);
			}
		}
	}
}
