/*
 * Stores key and audio clip pairs as a serialized array that Unity can save, and rebuilds a
 * string-keyed dictionary from it after each deserialization for lookups. A ScriptableObject asset
 * wraps one such dictionary so it can be created from the asset menu and shared.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra._Audio {

	[Serializable]
	public class AudioDictionary: ISerializationCallbackReceiver
	{

		[Serializable]
		private struct _Entry
		{
			[SerializeField]
			private	string	m_Key;
			[SerializeField]
			private	AudioClip	m_Value;

			public string key
			{
				get
				{
					return this.m_Key;
				}
			}

			public AudioClip value
			{
				get
				{
					return this.m_Value;
				}
			}
		}
		#pragma warning restore 0649

		[SerializeField]
		private _Entry[] m_Entries = new AudioDictionary._Entry[0];

		/// <summary>
		/// Lookup cache that Unity does not serialize; only OnAfterDeserialize fills it, so it
		/// stays empty on an instance that was never deserialized.
		/// </summary>
		private Dictionary<string, _Entry>	m_EntriesDict = new Dictionary<string, _Entry>();

		/// <summary>
		/// Throws KeyNotFoundException for a missing key, so call ContainsKey first when a key may
		/// be absent.
		/// </summary>
		public AudioClip	this[string key]
		{
			get
			{
				return (this.m_EntriesDict[key].value);
			}
		}
		
		public bool	ContainsKey(string key)
		{
			return (this.m_EntriesDict.ContainsKey(key));
		}

		/// <summary>
		/// Nothing to do here, because the array is the serialized source and the dictionary is
		/// never written back into it.
		/// </summary>
		public void	OnBeforeSerialize()
		{

		}

		public void	OnAfterDeserialize()
		{
			this.m_EntriesDict.Clear();
			if (this.m_Entries != null)
			{
				for (int i = 0; i < this.m_Entries.Length; i++)
				{
					// Uses indexer assignment, so a repeated key keeps the later entry instead of
					// throwing.
					this.m_EntriesDict[this.m_Entries[i].key] = this.m_Entries[i];
				}
			}
		}

	}

	[CreateAssetMenu(fileName = "AudioDictionary", menuName =  "Dorrobex/Audio Dictionary", order = 10000)]
	public class AudioDictionaryObject: ScriptableObject
	{
		[SerializeField]
		private AudioDictionary	m_Dictionary = new AudioDictionary();

		public AudioDictionary	dictionary
		{
			get
			{
				return (this.m_Dictionary);
			}
		}

	}
}
