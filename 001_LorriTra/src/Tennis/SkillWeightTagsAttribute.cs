using UnityEngine;

namespace LorriTra.Tennis
{
	/// <summary>
	/// Names the tags a skill weight definition field may use (for example "Server" and
	/// "Receiver"), so the field lists only the players those tags stand for.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public class SkillWeightTagsAttribute : PropertyAttribute
	{
		private readonly string[] m_Tags;

		public SkillWeightTagsAttribute(params string[] tags)
		{
			m_Tags = tags;
		}
	}
}
