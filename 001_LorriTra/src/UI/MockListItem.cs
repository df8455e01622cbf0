/*
 * Binds any data object to UI callbacks. Assigning data runs Refresh, which reads each configured
 * field from the object by reflection, converts the value to that property's type and invokes its
 * typed event, then raises onDataExists and onData. Assigning null raises only onDataEmpty.
 * Setting isEven raises one of two events. Each typed property array is a serialized list of
 * field-name and typed-event pairs.
 */
using UnityEngine;
using UnityEngine.Events;
using System;

namespace LorriTra.UI
{
	public class MockListItem : MonoBehaviour, IListItem 
	{
		#region Editor Variables
		[SerializeField]
		private UnityEvent onDataEmpty = new UnityEvent();
		[SerializeField]
		private UnityEvent onDataExists = new UnityEvent();
		[SerializeField]
		private ObjectUnityEvent onData = new ObjectUnityEvent();
		[SerializeField]
		private UnityEvent m_OnIsEven = new UnityEvent();
		[SerializeField]
		private UnityEvent m_OnIsOdd = new UnityEvent();
		#endregion
		
		#region Data Variables
		private object m_Data;
		private bool m_IsEven;
		#endregion
		
		#region Properties
		public object data
		{
			get { return m_Data; }
			set
			{
				m_Data = value;
				// Every assignment refreshes, even when the same object is set again, so all
				// listeners fire again.
				Refresh();
			}
		}
		
		public bool isEven
		{
			get { return m_IsEven; }
			set
			{
				m_IsEven = value;
				// Exactly one of the two events fires on each set, even when the value is
				// unchanged.
				if(m_IsEven)
					m_OnIsEven.Invoke();
				else
					m_OnIsOdd.Invoke();
			}
		}
		#endregion
		
		#region Unity Event Classes
		#region String
		[Serializable]
		class StringProperty:TypedPropertyBase<string, StringProperty.StringEvent>
		{
			[Serializable]
			public class StringEvent:UnityEvent<string>{}
		}
		#endregion
		#region Sprite
		[Serializable]
		class SpriteProperty:TypedPropertyBase<Sprite, SpriteProperty.SpriteEvent>
		{
			[Serializable]
			public class SpriteEvent:UnityEvent<Sprite>{}
		}
		#endregion
		#region Floats
		[Serializable]
		class FloatProperty:TypedPropertyBase<float, FloatProperty.FloatEvent>
		{
			[Serializable]
			public class FloatEvent : UnityEvent<float>{}
		}
		#endregion
		#region Bools
		[Serializable]
		class BoolProperty:TypedPropertyBase<bool, BoolProperty.BoolEvent>
		{
			[Serializable]
			public class BoolEvent:UnityEvent<bool>{}
		}
		#endregion
		#region Ints
		[Serializable]
		class IntProperty:TypedPropertyBase<int, IntProperty.IntEvent>
		{
			[Serializable]
			public class IntEvent:UnityEvent<int>{}
		}
		#endregion
		#region Object
		[Serializable]
		class ObjectUnityEvent:UnityEvent<object>{}
		#endregion
		#endregion
		
		#region Serializable Structs
		[SerializeField]
		StringProperty[] m_StringProperties = new StringProperty[0];
		[SerializeField]
		SpriteProperty[] m_SpriteProperties = new SpriteProperty[0];
		[SerializeField]
		FloatProperty[] m_FloatProperties = new FloatProperty[0];
		[SerializeField]
		BoolProperty[] m_BoolProperties = new BoolProperty[0];
		[SerializeField]
		IntProperty[] m_IntProperties = new IntProperty[0];
		#endregion
		
		#region Private Methods
		void Refresh()
		{
			// On null, no typed property event runs, so bound widgets keep whatever values they
			// showed before.
			if(data != null)
			{
				var type = data.GetType();
				
				UpdateProperties(m_StringProperties, type);
				UpdateProperties(m_SpriteProperties, type);
				UpdateProperties(m_FloatProperties, type);
				UpdateProperties(m_BoolProperties, type);
				UpdateProperties(m_IntProperties, type);
				
				// These fire only after every typed property event has been raised.
				onDataExists.Invoke();
				onData.Invoke(data);
			}
			else
				onDataEmpty.Invoke();
		}
		
		/// <summary>
		/// The concrete property arrays are passed in through reference-type array covariance,
		/// because each element type implements ITypedProperty for its own value type.
		/// </summary>
		void UpdateProperties<TType>(ITypedProperty<TType>[] properties, Type type)
		{
			for(int i = 0; i < properties.Length; i++)
			{
				var prop = properties[i].path;
				// Only instance fields, public or non-public, are looked up, not properties; a
				// path that names no field is skipped without a warning.
				var field = type.GetField(prop, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
				if(field == null)
					continue;
				var value = field.GetValue(data);
				try
				{
					// For example, an int field holding 3 becomes 3f for a float property. A
					// failed conversion is only logged, and the loop moves on to the next
					// property.
					var convertedValue = (TType)Convert.ChangeType(value, typeof(TType));
					properties[i].onData.Invoke(convertedValue);
				}
				catch(Exception e)
				{
					Debug.LogWarningFormat(this, "Failed to convert value ({0}) to type {1} ({2})", value, typeof(TType), e);
				}
			}
		}

		#region Helpers
		#region ITypedProperty
		class TypedPropertyBase<TType, TEventType>:ITypedProperty<TType> where TEventType : UnityEvent<TType>
		{
			public string path = string.Empty;

			/// <summary>
			/// The public fields are what Unity serializes. The explicit interface members expose
			/// them read-only to UpdateProperties.
			/// </summary>
			string ITypedProperty<TType>.path
			{
				get { return path; }
			}
			
			UnityEvent<TType> ITypedProperty<TType>.onData
			{
				get { return onData; }
			}

			public TEventType onData;
		}
		#endregion
		#endregion
		#endregion
		#region ITypedProperty internal interface
		interface ITypedProperty<TType>
		{
			string path { get; }

			UnityEvent<TType> onData { get; }
		}
		#endregion
	}
}
