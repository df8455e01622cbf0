/*
 * Defines the push notification categories as a protobuf contract enum, with each name and number
 * fixed for serialization by the ProtoEnum attributes.
 */
namespace LorriTra.DataModel {
	using ProtoBuf;
	
	
	[ProtoContract(Name=@"TypePushNotification")]
	public enum TypePushNotification {
		
		/// <summary>
		/// Zero is the default enum value, so an unset field deserializes as NO_TYPE.
		/// </summary>
		[ProtoEnum(Name=@"NO_TYPE", Value=0)]
		NO_TYPE = 0,
		
		[ProtoEnum(Name=@"SPECIAL_OFFER", Value=1)]
		SPECIAL_OFFER = 1,
		
		[ProtoEnum(Name=@"STAFF", Value=2)]
		STAFF = 2,
		
		[ProtoEnum(Name=@"DAILY_REWARD", Value=3)]
		DAILY_REWARD = 3,
		
		[ProtoEnum(Name=@"TRAINING", Value=4)]
		TRAINING = 4,
		
		[ProtoEnum(Name=@"OTHER_PUSHNOTIF", Value=5)]
		OTHER_PUSHNOTIF = 5,
	}
}
