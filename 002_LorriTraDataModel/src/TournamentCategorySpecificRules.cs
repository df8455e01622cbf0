/*
 * Holds per-category rule values keyed by a category id string: a player count, an age limit and
 * an exclusion flag. They are serialized under protobuf tags 1 to 4 and by Unity through the
 * backing fields. The properties are plain get/set with no validation, so a 0 count or limit is
 * stored as given and its meaning is left to the consumer.
 */
using ProtoBuf;
using System;

namespace LorriTra.DataModel
{
	[ProtoBuf.ProtoContract(Name=@"TournamentCategorySpecificRules")]
	[System.Serializable]
	public class TournamentCategorySpecificRules : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Keeps unknown tags read from a stream so re-serializing preserves them; null until
		/// requested with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// The class does not check that this id matches any TournamentCategory's
		/// tournamentCategoryId; an empty id is stored and skipped on write like any default.
		/// </summary>
		[UnityEngine.SerializeField]
		private string _tournamentCategoryId = "";
		/// <summary>
		/// The ints start at 0 and the bool at false, matching each DefaultValue, so those values
		/// are never written and absent fields read back as 0 or false.
		/// </summary>
		[UnityEngine.SerializeField]
		private int _bestPlayersCount = default(int);
		[UnityEngine.SerializeField]
		private int _ageLimitForBestPlayers = default(int);
		[UnityEngine.SerializeField]
		private bool _excludeOverallTopPlayers = default(bool);
		
		public TournamentCategorySpecificRules() {}
		
		/// <summary>
		/// True for any non-null instance, whatever its fields hold.
		/// </summary>
		public static implicit operator bool(TournamentCategorySpecificRules exists)
		{
			return exists != null;
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tournamentCategoryId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tournamentCategoryId
		{
			get { return _tournamentCategoryId; }
			set { _tournamentCategoryId = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bestPlayersCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bestPlayersCount
		{
			get { return _bestPlayersCount; }
			set { _bestPlayersCount = value; }
		}
		/// <summary>
		/// Encoded as a TwosComplement varint under tag 3: a limit of 21 takes one byte after the
		/// key, while a negative limit takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ageLimitForBestPlayers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ageLimitForBestPlayers
		{
			get { return _ageLimitForBestPlayers; }
			set { _ageLimitForBestPlayers = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"excludeOverallTopPlayers", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool excludeOverallTopPlayers
		{
			get { return _excludeOverallTopPlayers; }
			set { _excludeOverallTopPlayers = value; }
		}
		
		#region IExtensible
		/// <summary>
		/// Returns the stored extension, creating and assigning it through the ref argument only
		/// when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
