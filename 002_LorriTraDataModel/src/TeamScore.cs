/*
 * Holds one team's score as a team number and a score. It offers a copy constructor, and both
 * members are ZigZag-encoded for protobuf-net.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

namespace LorriTra.DataModel
{
	[Serializable, ProtoContract(Name=@"TeamScore")]
	public class TeamScore : IExtensible
	{

		private IExtension extensionObject;
		/// <summary>
		/// The field starts at -1, which matches the DefaultValue, and the constructor keeps it at
		/// -1. A message with no teamNumber therefore reads back as -1.
		/// </summary>
		[UnityEngine.SerializeField]
		private int _teamNumber = -1;
		[UnityEngine.SerializeField]
		private int _score = 0;

		public TeamScore()
		{
			// Sets both values explicitly, so a fresh instance has teamNumber -1 and score 0.
			teamNumber = -1;

			score = 0;
		}

		/// <summary>
		/// Runs the default constructor first, then copies both values. The extension data of copy
		/// is not carried over, and a null copy throws NullReferenceException.
		/// </summary>
		public TeamScore(TeamScore copy) : this()
		{
			teamNumber = copy.teamNumber;
			score = copy.score;
		}

		public static implicit operator bool(TeamScore exists)
		{
			return exists != null;
		}

		/// <summary>
		/// ZigZag maps small negatives to small varints; for example, -1 becomes 1 and 2 becomes 4.
		/// Here -1 is the default, so it is left out of the output entirely.
		/// </summary>
		[DefaultValue(-1)]
		[ProtoMember(1, IsRequired = false, Name=@"teamNumber", DataFormat = DataFormat.ZigZag)]
		public int teamNumber
		{
			get { return _teamNumber; }
			set { _teamNumber = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = DataFormat.ZigZag)]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		#region IExtensible Members

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		#endregion
	}
}
