using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// Places the object between two world positions; the animated weight goes from the first
	/// (0) to the second (1).
	/// </summary>
	public class BarycentricPosition : MonoBehaviour
	{
		[SerializeField, Range(0f, 1f)]
		private float m_Weight = 0f;

		private Vector3 m_From;
		private Vector3 m_To;

		public Vector3 from
		{
			get { return m_From; }
			set { m_From = value; }
		}

		public Vector3 to
		{
			get { return m_To; }
			set { m_To = value; }
		}

		private void LateUpdate()
		{
			transform.position = Vector3.Lerp(m_From, m_To, m_Weight);
		}
	}
}
