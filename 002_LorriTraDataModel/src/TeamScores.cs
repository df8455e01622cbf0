/*
 * Holds a per-team score list that both protobuf-net and Unity can serialize, and lets callers
 * read and write scores by team number. CreateFrom and the explicit cast from int[] turn array
 * positions into team numbers. The indexer finds an entry by linear search or appends one, and
 * CopyTo and Clear reset lists. Nothing stops two entries from sharing a team number, and lookups
 * see only the first of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
		[Serializable, ProtoContract(Name = @"TeamScores")]
		public class TeamScores : IExtensible
		{
			private IExtension extensionObject;
		
			
			/// <summary>
			/// Getter-only: protobuf-net deserializes into the list created by the field
			/// initializer, and Unity serializes that same backing field.
			/// </summary>
			[ProtoMember(1, Name = @"scoreEntries", DataFormat = ProtoBuf.DataFormat.Default)]
			public List<TeamScore> scoreEntries
			{
				get
				{
					return _scoreEntries;
				}
			}
		
			[SerializeField]
			private List<TeamScore> _scoreEntries = new List<TeamScore>();
		
			public static implicit operator bool (TeamScores exists)
			{
				return exists != null;
			}
		
			public TeamScores() {}
			/// <summary>
			/// Index i becomes team number i, so {5, 3} gives team 0 with score 5 and team 1 with
			/// score 3; a null array yields an empty instance.
			/// </summary>
			public static TeamScores CreateFrom(int[] scores)
			{
				TeamScores teamScores = new TeamScores();
				
				if (scores != null)
				{
					for (int i = 0; i < scores.Length; i++)
					{
						teamScores.scoreEntries.Add(new TeamScore {teamNumber = i, score = scores[i]});
					}
				}
				
				return teamScores;
			}
			
			public static explicit operator TeamScores(int[] scores) => CreateFrom(scores);
			
			#region Implementation of IExtensible
			IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			#endregion
			
			#region Complex properties
			
			public IEnumerable<int> teams => scoreEntries.Select(s => s.teamNumber);
			public IEnumerable<int> scores => scoreEntries.Select(s => s.score);
			
			public int this[int teamNumber]
			{
				get
				{
					// A team with no entry reads as 0 and is not added to the list.
					var score = scoreEntries.FirstOrDefault(s => s.teamNumber == teamNumber);
					return score ? score.score : 0;
				}
				set
				{
					var score = scoreEntries.FirstOrDefault(s => s.teamNumber == teamNumber);
					// Writing a missing team appends a new entry, so setting team 7 on an empty
					// list leaves exactly one entry.
					if (!score)
					{
						score = new TeamScore {score = value, teamNumber = teamNumber};
						scoreEntries.Add(score);
					}
					else
					{
						score.score = value;
					}
				}
			}
			
			public void CopyTo(TeamScores target)
			 {
			 	// The target's old entries are dropped and each entry is copied through
			 	// TeamScore's copy constructor, so the two lists hold separate TeamScore objects
			 	// afterwards.
			 	target.scoreEntries.Clear();
			 	for (int i = 0; i < scoreEntries.Count; i++)
			 	{
			 		target.scoreEntries.Add(new TeamScore(scoreEntries[i]));
			 	}
			 }
			 
			 public void Clear()
			 {
			 	scoreEntries.Clear();
			 }
			#endregion
		}
}
