/*
 * Carries one tennis-level adjustment record: a context enum, an integer level difference, and
 * offset and factor float pairs for the player and the opponent. protobuf-net serializes them
 * under field numbers 1 to 6, and Unity serializes them through the [SerializeField] backing
 * fields. The class only stores these values and leaves how they are applied to its users. Unknown
 * fields met while reading are kept in extensionObject through IExtensible, so a read-then-write
 * round trip carries them along.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
		[Serializable, ProtoContract(Name = @"TennisLevelModifier")]
		public class TennisLevelModifier : IExtensible
		{
			private IExtension extensionObject;
		
			/// <summary>
			/// protobuf-net skips writing a value equal to its DefaultValue and, on read, leaves
			/// the initializer's value in place. Each DefaultValue must therefore match its field
			/// initializer, and here both are CONSTANT.
			/// </summary>
			[DefaultValue(TennisLevelModifierContext.CONSTANT)]
			[ProtoMember(1, IsRequired = false, Name = @"context", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
			public TennisLevelModifierContext context
			{
				get => _context;
				set => _context = value;
			}
			[SerializeField]
			private TennisLevelModifierContext _context = TennisLevelModifierContext.CONSTANT;
			
			[DefaultValue(0)]
			[ProtoMember(2, IsRequired = false, Name = @"tennisLevelDifference", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
			public int tennisLevelDifference
			{
				get => _tennisLevelDifference;
				set => _tennisLevelDifference = value;
			}
			[SerializeField]
			private int _tennisLevelDifference = default;
			
			/// <summary>
			/// FixedSize writes each float as 4 bytes, and 0f matches the default initializer, so a
			/// zero offset is left out of the output.
			/// </summary>
			[DefaultValue(0f)]
			[ProtoMember(3, IsRequired = false, Name = @"offsetPlayer", DataFormat = ProtoBuf.DataFormat.FixedSize)]
			public float offsetPlayer
			{
				get => _offsetPlayer;
				set => _offsetPlayer = value;
			}
			[SerializeField]
			private float _offsetPlayer = default;
			
			[DefaultValue(0f)]
			[ProtoMember(4, IsRequired = false, Name = @"factorPlayer", DataFormat = ProtoBuf.DataFormat.FixedSize)]
			public float factorPlayer
			{
				get => _factorPlayer;
				set => _factorPlayer = value;
			}
			[SerializeField]
			private float _factorPlayer = default;
			
			[DefaultValue(0f)]
			[ProtoMember(5, IsRequired = false, Name = @"offsetOpponent", DataFormat = ProtoBuf.DataFormat.FixedSize)]
			public float offsetOpponent
			{
				get => _offsetOpponent;
				set => _offsetOpponent = value;
			}
			[SerializeField]
			private float _offsetOpponent = default;
			
			[DefaultValue(0f)]
			[ProtoMember(6, IsRequired = false, Name = @"factorOpponent", DataFormat = ProtoBuf.DataFormat.FixedSize)]
			public float factorOpponent
			{
				get => _factorOpponent;
				set => _factorOpponent = value;
			}
			[SerializeField]
			private float _factorOpponent = default;
			
		
			public static implicit operator bool (TennisLevelModifier exists)
			{
				return exists != null;
			}
		
			public TennisLevelModifier() {}
		
			#region Implementation of IExtensible
			IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			#endregion
		}
}
