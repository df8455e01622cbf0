/*
 * Stores settings tied to one device identifier, two strings and two flags, in a form that
 * protobuf-net and Unity can serialize, with extensionObject keeping any unread fields for round
 * trips.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
		[Serializable, ProtoContract(Name = @"TestDeviceUUID")]
		public class TestDeviceUUID : IExtensible
		{
			private IExtension extensionObject;
		
			/// <summary>
			/// The empty string is both the DefaultValue and the initializer, so an empty ID is not
			/// written.
			/// </summary>
			[DefaultValue("")]
			[ProtoMember(1, IsRequired = false, Name = @"deviceUUID", DataFormat = ProtoBuf.DataFormat.Default)]
			public string deviceUUID
			{
				get => _deviceUUID;
				set => _deviceUUID = value;
			}
			[SerializeField]
			private string _deviceUUID = "";
			
			/// <summary>
			/// Both flags default to true: a true value is left off the wire, and a reader that
			/// finds no field 3 gets true from the initializer, so an absent field never turns into
			/// false.
			/// </summary>
			[DefaultValue(true)]
			[ProtoMember(3, IsRequired = false, Name = @"useLiveopsTest", DataFormat = ProtoBuf.DataFormat.Default)]
			public bool useLiveopsTest
			{
				get => _useLiveopsTest;
				set => _useLiveopsTest = value;
			}
			[SerializeField]
			private bool _useLiveopsTest = true;
			
			[DefaultValue(true)]
			[ProtoMember(4, IsRequired = false, Name = @"disableAnalytics", DataFormat = ProtoBuf.DataFormat.Default)]
			public bool disableAnalytics
			{
				get => _disableAnalytics;
				set => _disableAnalytics = value;
			}
			[SerializeField]
			private bool _disableAnalytics = true;
			
			[DefaultValue("")]
			[ProtoMember(5, IsRequired = false, Name = @"advertisingId", DataFormat = ProtoBuf.DataFormat.Default)]
			public string advertisingId
			{
				get => _advertisingId;
				set => _advertisingId = value;
			}
			[SerializeField]
			private string _advertisingId = "";
			
		
			public static implicit operator bool (TestDeviceUUID exists)
			{
				return exists != null;
			}
		
			public TestDeviceUUID() {}
		
			#region Implementation of IExtensible
			IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			#endregion
		}
}
