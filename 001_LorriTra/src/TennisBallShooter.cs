/*
 * Launches pooled ball rigidbodies on a ballistic arc that reaches the end point after the given
 * duration. Spawn effects are placed at launch, and out effects are placed at the ball's position
 * once the duration has passed. Each ball goes back to the pool after the duration plus
 * m_OutDuration. A shot is ignored when the match log already has a winner or the duration is not
 * positive.
 */
namespace LorriTra {
	using System.Collections;
	using System.Collections.Generic;
	using UnityEngine;
	using UI;

	using Tennis;

	public class TennisBallShooter : ValueViewBase<MatchSimulator.StepLog> {
		/// <summary>
		/// Holds one shot's start point, end point, duration and effect lists. The Add methods
		/// return the same instance so calls can be chained.
		/// </summary>
		public class ShootDefinition {
			internal class _EffectDefinition {
				public Transform prefab;
				public float duration;
			}

			private Vector3 m_StartingPoint;
			private Vector3 m_EndingPoint;
			private float m_Duration;
			private Animator m_Animator;

			private List<_EffectDefinition> m_SpawnEffects = new List<_EffectDefinition>();
			private List<_EffectDefinition> m_OutEffects = new List<_EffectDefinition>();


			public ShootDefinition(Vector3 startingPoint, Vector3 endingPoint, float duration) {
				m_StartingPoint = startingPoint;
				m_EndingPoint = endingPoint;
				m_Duration = duration;
			}

			internal Vector3 startingPoint {
				get {
					return m_StartingPoint;
				}
			}

			internal Vector3 endingPoint {
				get {
					return m_EndingPoint;
				}
			}

			internal float duration {
				get {
					return m_Duration;
				}
			}

			internal List<_EffectDefinition> spawnEffects {
				get {
					return m_SpawnEffects;
				}
			}

			internal List<_EffectDefinition> outEffects {
				get {
					return m_OutEffects;
				}
			}

			internal Animator animator {
				get {
					return m_Animator;
				}
			}

			public ShootDefinition AddSpawnFX(Transform prefab, float duration) {
				m_SpawnEffects.Add(new _EffectDefinition() { duration = duration, prefab = prefab });
				return this;
			}

			public ShootDefinition AddOutFX(Transform prefab, float duration) {
				m_OutEffects.Add(new _EffectDefinition() { duration = duration, prefab = prefab });
				return this;
			}

			/// <summary>
			/// Negating x and z turns both points half a turn around the world Y axis. For example,
			/// (2,1,-5) becomes (-2,1,5).
			/// </summary>
			public void MirrorStartAndEndPoints() {
				m_StartingPoint = new Vector3(-m_StartingPoint.x, m_StartingPoint.y, -m_StartingPoint.z);
				m_EndingPoint = new Vector3(-m_EndingPoint.x, m_EndingPoint.y, -m_EndingPoint.z);
			}
		}
		
		[SerializeField]
		Rigidbody m_Template = null;

		[SerializeField]
		float m_OutDuration = 0.5f;

		/// <summary>
		/// Inactive balls ready for reuse. NewInstance takes from this list and CollectInstance
		/// adds back to it.
		/// </summary>
		List<Rigidbody> m_AvailableInstances = new List<Rigidbody>();

		public void Shoot(ShootDefinition definition) {
			if (value.matchLog != null && value.matchLog.hasAWinner) {
				return;
			}
			if (definition.duration <= 0f) {
				return;
			}

			Rigidbody rb = NewInstance();
			// A zero mass is refused.
			if (!rb || rb.mass == 0f) {
				return;
			}

			// For example, a 1.2 s flight with m_OutDuration 0.5 returns the ball to the pool
			// after 1.7 s.
			StartCoroutine(CollectInstance(rb, definition.duration + m_OutDuration));
			
			// Solves end = start + v·t + g·t²/2 for v. With t = 1 and gravity (0,-9.81,0), this
			// term is (0,-4.905,0), so the launch velocity gains 4.905 upward.
			Vector3 lockingForce = Physics.gravity * definition.duration * 0.5f;
			// Velocity is the straight-line speed minus half of gravity times the duration,
			// applied to offset the drop during the flight.
			Vector3 velocity = (definition.endingPoint - definition.startingPoint) / definition.duration - lockingForce;
			
			rb.position = definition.startingPoint;
			rb.velocity = velocity;

			Vector3 effectDirection = (definition.endingPoint - definition.startingPoint).normalized;
			Vector3 worldUp = Vector3.up;
			// Effects face along the straight line from start to end.
			Quaternion effectRotation = Quaternion.FromToRotation(Vector3.forward, effectDirection);

			foreach (ShootDefinition._EffectDefinition effect in definition.spawnEffects) {
				Transform effectInstance = NewEffect(effect.prefab);
				if (!effectInstance) {
					continue;
				}
				
				effectInstance.position = rb.position;
				effectInstance.rotation = effectRotation;
				
				StartCoroutine(CollectEffect(effectInstance, effect.prefab, effect.duration));
			}

			foreach (ShootDefinition._EffectDefinition effect in definition.outEffects) {
				// Each out effect appears after the flight duration, at wherever the ball is at
				// that moment.
				StartCoroutine(TriggerEffects(effect.prefab, rb, definition.duration, effectRotation, effect.duration));
			}

			Debug.DrawLine(definition.startingPoint, definition.startingPoint + velocity, Color.cyan, 1f);
		}

		/// <summary>
		/// Hides the template so that only its clones are visible.
		/// </summary>
		protected override void Awake() {
			if (m_Template) {
				m_Template.gameObject.SetActive(false);
			}
		}

		Rigidbody NewInstance() {
			Rigidbody instance = null;
			// A new clone is made only when the pool is empty, and it is parented under this
			// object while keeping its local transform.
			if (m_AvailableInstances.Count == 0 && m_Template) {
				instance = Instantiate(m_Template);
				instance.transform.SetParent(transform, false);
				m_AvailableInstances.Add(instance);
			}

			if (m_AvailableInstances.Count > 0) {
				instance = m_AvailableInstances[0];
				m_AvailableInstances.RemoveAt(0);
			}

			if (instance) {
				instance.gameObject.SetActive(true);
				TrailRenderer trailRenderer = null;
				// Clears the trail so that a reused ball draws no streak from its previous
				// position.
				if (trailRenderer = instance.GetComponent<TrailRenderer>()) {
					trailRenderer.Clear();
				}
			}

			return instance;
		}

		IEnumerator CollectInstance(Rigidbody instance, float delay) {
			yield return new WaitForSeconds(delay);
			instance.gameObject.SetActive(false);
			m_AvailableInstances.Add(instance);
		}

		Transform NewEffect(Transform prefab) {
			if (!prefab) { return null; }

			Transform newInstance = Instantiate(prefab);
			newInstance.transform.SetParent(transform, false);
			newInstance.gameObject.SetActive(true);
			return newInstance;
		}

		IEnumerator CollectEffect(Transform instance, Transform prefab, float delay) {
			// A non-positive delay destroys the effect right away.
			if (delay > 0f) {
				yield return new WaitForSeconds(delay);
			}

			Destroy(instance.gameObject);
		}

		IEnumerator TriggerEffects(Transform prefab, Rigidbody rigidbody, float delay, Quaternion effectRotation, float effectDuration) {
			yield return new WaitForSeconds(delay);
			Transform effectInstance = NewEffect(prefab);
			if (!effectInstance) { yield break; }

			effectInstance.position = rigidbody.position;
			effectInstance.rotation = effectRotation;
			yield return new WaitForSeconds(effectDuration);
			Destroy(effectInstance.gameObject);

		}

		public override void DoPerformUpdate() {
			;
		}
	}
}
