/*
 * Builds one ball shot from inspector settings. The duration is fixed, a random pick from a step
 * list, or a random value in a range. Each end point is either a transform's position or a random
 * point in a box around it. Spawn and out effects are attached to the shot. When either point's
 * transform is missing, the result is null.
 */
namespace LorriTra {
	using UnityEngine;

	public class TennisBallShootDefinition : TennisBallShootDefinitionBase {
		enum _DurationGenerationType {
			Static,
			Step,
			Range
		}

		enum _PointGenerationType {
			Static,
			RandomInBox
		}

		[HeaderAttribute("Duration")]
		[SerializeField]
		_DurationGenerationType m_DurationGenerator = default(_DurationGenerationType);
		
		[SerializeField]
		[Range(0.01f, 3f)]
		float m_Duration = 1f;

		[SerializeField]
		[Range(0.01f, 3f)]
		float[] m_DurationSteps = new float[0];

		[SerializeField]
		[Range(0.01f, 3f)]
		float m_DurationMin = 0.1f;

		[SerializeField]
		[Range(0.01f, 3f)]
		float m_DurationMax = 2f;

		[HeaderAttribute("Starting point")]
		[SerializeField]
		_PointGenerationType m_StartingPointGenerator = default(_PointGenerationType);

		[SerializeField]
		Transform m_StartingPoint = null;

		[SerializeField]
		Vector3 m_StartingExtent = Vector3.one;

		[HeaderAttribute("Ending point")]
		[SerializeField]
		_PointGenerationType m_EndingPointGenerator = default(_PointGenerationType);

		[SerializeField]
		Transform m_EndingPoint = null;

		[SerializeField]
		Vector3 m_EndingPointExtent = Vector3.one;

		[HeaderAttribute("Spawn FX")]
		[SerializeField]
		Transform[] m_SpawnFX = null;

		[SerializeField]
		float m_SpawnFXDuration = 0.5f;

		[HeaderAttribute("Out FX")]
		[SerializeField]
		Transform m_OutFX = null;

		[SerializeField]
		float m_OutFXDuration = 0.5f;

		public override TennisBallShooter.ShootDefinition GetShootData() {
			Vector3 endingPoint;
			Vector3 startingPoint;
			TennisBallShooter.ShootDefinition definition = null;
			
			// The end point is generated first, and the && means the start point is not generated
			// at all when the end point fails.
			if (GeneratePoint(m_EndingPointGenerator, m_EndingPoint, m_EndingPointExtent, out endingPoint)
			    && GeneratePoint(m_StartingPointGenerator, m_StartingPoint, m_StartingExtent, out startingPoint)) {
				float duration = GenerateDuration();
				definition = new TennisBallShooter.ShootDefinition(startingPoint, endingPoint, duration);

				if (m_SpawnFX.Length > 0) {
					for (int i=0; i<m_SpawnFX.Length; ++i) {
						// Every spawn prefab uses the same m_SpawnFXDuration.
						definition.AddSpawnFX(m_SpawnFX[i], m_SpawnFXDuration);
					}
				}

				if (m_OutFX) {
					definition.AddOutFX(m_OutFX, m_OutFXDuration);
				}
			}

			return definition;
		}

		float GenerateDuration() {
			switch (m_DurationGenerator) {
			case _DurationGenerationType.Step:
				if (m_DurationSteps.Length == 0) {
					return m_Duration;
				}
				// The integer Random.Range excludes its maximum, so the index always lies within
				// the array.
				return m_DurationSteps[Random.Range(0, m_DurationSteps.Length)];
			case _DurationGenerationType.Range:
				// The float Random.Range includes both bounds.
				return Random.Range(m_DurationMin, m_DurationMax);
			default:
				return m_Duration;
			}
		}

		bool GeneratePoint(_PointGenerationType generator, Transform originTransform, Vector3 extent, out Vector3 position) {
			switch (generator) {
			case _PointGenerationType.RandomInBox:
				if (originTransform) {
					// Picks a uniform point in the local box, then maps it to world space.
					Vector3 randomInner = new Vector3(Random.Range(-extent.x, extent.x), Random.Range(-extent.y, extent.y), Random.Range(-extent.z, extent.z));
					position = originTransform.TransformPoint(randomInner);
					return true;
				}
				position = Vector3.zero;
				return false;
			default:
				if (originTransform) {
					position = originTransform.position;
					return true;
				}
				position = Vector3.zero;
				return false;
			}
		}
	}
}
