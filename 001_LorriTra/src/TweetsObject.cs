using System.Collections.Generic;
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of feed post formats, by topic and author.
	/// </summary>
	public class TweetsObject : ScriptableObject
	{
		[CSVImporter("Tweets")]
		[SerializeField]
		private Tweet[] m_Definitions = new Tweet[0];

		/// <summary>
		/// One post of this topic written for this author, drawn at random among them; null when
		/// there is none.
		/// </summary>
		public Tweet GetOneTweet(string topicId, string authorId)
		{
			List<Tweet> candidates = new List<Tweet>();
			for (int i = 0; i < m_Definitions.Length; i++)
			{
				if (m_Definitions[i].tweetTopicId == topicId && m_Definitions[i].authorTypeId == authorId)
				{
					candidates.Add(m_Definitions[i]);
				}
			}
			return candidates.Count > 0 ? candidates[Random.Range(0, candidates.Count)] : null;
		}
	}
}
