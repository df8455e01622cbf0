/*
 * Pairs a configuration type with an integer threshold and amount in a form that protobuf-net and
 * Unity can serialize; the class holds values only and leaves their meaning to callers.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
		[Serializable, ProtoContract(Name = @"Time2CurrencyConfiguration")]
		public class Time2CurrencyConfiguration : IExtensible
		{
			private IExtension extensionObject;
		
			/// <summary>
			/// TwosComplement encodes the enum and the ints as plain varints, so negative values
			/// take ten bytes. Values equal to their DefaultValue, such as HCSpeedUp or 0, are not
			/// written at all.
			/// </summary>
			[DefaultValue(Time2CurrencyConfigurationType.HCSpeedUp)]
			[ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
			public Time2CurrencyConfigurationType type
			{
				get => _type;
				set => _type = value;
			}
			[SerializeField]
			private Time2CurrencyConfigurationType _type = Time2CurrencyConfigurationType.HCSpeedUp;
			
			[DefaultValue(0)]
			[ProtoMember(2, IsRequired = false, Name = @"threshold", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
			public int threshold
			{
				get => _threshold;
				set => _threshold = value;
			}
			[SerializeField]
			private int _threshold = default;
			
			[DefaultValue(0)]
			[ProtoMember(3, IsRequired = false, Name = @"amount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
			public int amount
			{
				get => _amount;
				set => _amount = value;
			}
			[SerializeField]
			private int _amount = default;
			
		
			/// <summary>
			/// Lets callers test an instance with if (config), which is true for any non-null
			/// instance whatever its field values.
			/// </summary>
			public static implicit operator bool (Time2CurrencyConfiguration exists)
			{
				return exists != null;
			}
		
			public Time2CurrencyConfiguration() {}
		
			#region Implementation of IExtensible
			IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			#endregion
		}
}
