/*
 * Inspector-editable float range that yields a random value between its stored bounds.
 */
using UnityEngine;

namespace LorriTra
{
	[System.Serializable]
	public struct MinMax
	{
		[SerializeField]
		private float m_Min;
		
		[SerializeField]
		private float m_Max;
		
		public float RandomMinMax()
		{
			return Random.Range(m_Min, m_Max);
		}
	}
}
