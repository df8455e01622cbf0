/*
 * Draws a random weight between two bounds. Each bound grows with a contextual weight and with the
 * squared gap between that weight and another. A serialized pair of Boundary values holds the
 * tuning, and an optional NumberTable records the bounds and the drawn value.
 */
using System;
using UnityEngine;

namespace LorriTra.Tennis
{
	/// <summary>
	/// Generate a min and a max weight using a player weight and an opponent weight.
	/// Assuming X > Y
	///    Boundaries = OffsetNerfA + (X * ScaleA) + (Pow(X-Y,2) * ScaleB)
	///    Weight     = RandomIn(Boundaries);
	/// </summary>
	[Serializable]
	public struct MinMaxRandom
	{
		public const string REPORT_MIN = "Min";
		public const string REPORT_MAX = "Max";
		public const string REPORT_VALUE = "Value";
		
		[Serializable]
		public struct Boundary
		{
			[SerializeField]
			private float m_Offset;

			[SerializeField]
			private float m_Scale;
			
			[SerializeField]
			private float m_InputScale;


			public float CalculateBoundary(float contextualWeight, float otherWeight)
			{
				float offset = CalculateOffset(contextualWeight, otherWeight);
				// Example: offset 1, scale 0.5, input scale 2, and weights 10 and 7 give 1 + 9 *
				// 0.5 + 2 * 10 = 25.5.
				return offset + m_InputScale * contextualWeight;
			}
			
			private float CalculateOffset(float firstWeight, float secondWeight)
			{
				return m_Offset + (float)System.Math.Pow(Mathf.Abs(firstWeight - secondWeight), 2) * m_Scale;
			}
		}

		[SerializeField]
		private Boundary m_Minimum;

		[SerializeField]
		private Boundary m_Maximum;


		public float CalculateWeight(float firstWeight, float firstContextualWeight, float otherWeight, NumberTable report)
		{
			float min = m_Minimum.CalculateBoundary(firstContextualWeight, otherWeight);
			float max = m_Maximum.CalculateBoundary(firstContextualWeight, otherWeight);

			float result = UnityEngine.Random.Range(min, max);

			// NumberTable's implicit bool conversion skips logging for a null report; Add sums
			// into existing keys, so repeated calls on one report accumulate.
			if (report)
			{
				report.Add(REPORT_MIN, min);
				report.Add(REPORT_MAX, max);
				report.Add(REPORT_VALUE, result);
			}

			return result;
		}
	}
}
