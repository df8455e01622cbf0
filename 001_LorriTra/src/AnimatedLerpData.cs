using UnityEngine;

/// <summary>
/// Where an item slides to, and in how many seconds. Views keep one per animation and copy it
/// for each item, with the item's own target.
/// </summary>
[System.Serializable]
public class AnimatedLerpData
{
	public Vector3 m_TargetPosition;
	public float m_Duration = 0.5f;

	public AnimatedLerpData()
	{
	}

	public AnimatedLerpData(AnimatedLerpData other)
	{
		m_TargetPosition = other.m_TargetPosition;
		m_Duration = other.m_Duration;
	}
}
