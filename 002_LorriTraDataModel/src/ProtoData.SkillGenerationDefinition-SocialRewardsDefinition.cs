/*
 * Defines the protobuf-net and Unity data records for skill generation ranges, per-skill values,
 * social configuration entries, friend-count reward tiers and social rewards. Each record stores
 * its data in private [SerializeField] fields, so Unity can serialize it, and exposes it through
 * properties tagged with ProtoMember, so protobuf-net can serialize it. Each record also keeps an
 * extension object in which protobuf-net holds any fields it does not recognise. Skills is the
 * only type with behaviour: it keeps a serialized list of Skill entries and a private map from
 * SkillType to list index. The map is rebuilt lazily whenever its count drifts from the list's
 * count, so every read, write, export and containment check goes through that check first.
 */
namespace LorriTra.DataModel
{
	using global::System;
	using System.ComponentModel;
	using global::ProtoBuf;
	using System.Collections.Generic;
	using UnityEngine;
	
	/// <summary>
	/// Holds min/max pairs for rank, value and three reward amounts, plus a list of skill types;
	/// nothing here relates the pairs or checks that min is at most max.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillGenerationDefinition")]
	public class SkillGenerationDefinition : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net keeps fields it could not map to a ProtoMember here, created only when
		/// GetExtensionObject is called with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		
		[UnityEngine.SerializeField]
		private int _maxRank = default(int);
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so a negative rank costs ten bytes.
		/// Because IsRequired is false and DefaultValue is 0, protobuf-net omits a zero value, and
		/// reading it back leaves the field initializer's 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"maxRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxRank
		{
			get { return _maxRank; }
			set { _maxRank = value; }
		}
		
		[UnityEngine.SerializeField]
		private int _minRank = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"minRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int minRank
		{
			get { return _minRank; }
			set { _minRank = value; }
		}
		
		[UnityEngine.SerializeField]
		private float _maxValue = default(float);
		/// <summary>
		/// FixedSize stores the float as four raw bytes. A value of 0 matches DefaultValue and is
		/// not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float maxValue
		{
			get { return _maxValue; }
			set { _maxValue = value; }
		}
		
		[UnityEngine.SerializeField]
		private float _minValue = default(float);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"minValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float minValue
		{
			get { return _minValue; }
			set { _minValue = value; }
		}
		
		[UnityEngine.SerializeField]
		private global::System.Collections.Generic.List<LorriTra.DataModel.SkillType> _skills = new global::System.Collections.Generic.List<LorriTra.DataModel.SkillType>();
		/// <summary>
		/// There is no setter, so protobuf-net appends decoded entries to the list returned by the
		/// getter. The field initializer keeps that list non-null for a freshly constructed object.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name=@"skills", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<global::LorriTra.DataModel.SkillType> skills
		{
			get { return _skills; }
		}

		[UnityEngine.SerializeField]
		private float _rewardVictorySCMaxValue = default(float);
		[ProtoMember(6, IsRequired = false, Name=@"rewardVictorySCMaxValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float rewardVictorySCMaxValue
		{
			get { return _rewardVictorySCMaxValue; }
			set { _rewardVictorySCMaxValue = value; }
		}
		
		[UnityEngine.SerializeField]
		private float _rewardVictorySCMinValue = default(float);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rewardVictorySCMinValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float rewardVictorySCMinValue
		{
			get { return _rewardVictorySCMinValue; }
			set { _rewardVictorySCMinValue = value; }
		}
		
		[UnityEngine.SerializeField]
		private float _rewardDefeatSCMaxValue = default(float);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rewardDefeatSCMaxValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float rewardDefeatSCMaxValue
		{
			get { return _rewardDefeatSCMaxValue; }
			set { _rewardDefeatSCMaxValue = value; }
		}
		
		[UnityEngine.SerializeField]
		private float _rewardDefeatSCMinValue = default(float);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"rewardDefeatSCMinValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float rewardDefeatSCMinValue
		{
			get { return _rewardDefeatSCMinValue; }
			set { _rewardDefeatSCMinValue = value; }
		}
		
		[UnityEngine.SerializeField]
		private float _rewardXPMaxValue = default(float);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"rewardXPMaxValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float rewardXPMaxValue
		{
			get { return _rewardXPMaxValue; }
			set { _rewardXPMaxValue = value; }
		}
		
		[UnityEngine.SerializeField]
		private float _rewardXPMinValue = default(float);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"rewardXPMinValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float rewardXPMinValue
		{
			get { return _rewardXPMinValue; }
			set { _rewardXPMinValue = value; }
		}

		/// <summary>
		/// Lets callers write if (definition) as a null check; it compares references only and says
		/// nothing about the field values.
		/// </summary>
		public static implicit operator bool(SkillGenerationDefinition exists)
		{
			return exists != null;
		}

		/// <summary>
		/// Explicit interface implementation that hands the stored extension field to protobuf-net
		/// by reference, so the library can create and keep it in place.
		/// </summary>
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Pairs the serialized Skill list with a SkillType-to-index map so values can be looked up by
	/// type without a linear search; Unity calls the receiver methods around its own serialization.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Skills")]
	public class Skills : global::ProtoBuf.IExtensible, ISerializationCallbackReceiver
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		[UnityEngine.SerializeField]
		private List<Skill> _skills = new List<Skill>();
		[global::ProtoBuf.ProtoMember(1, Name=@"skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Skill> skills
		{
			get { return _skills; }
		}

		/// <summary>
		/// Not serialized by protobuf-net (no ProtoMember) or by Unity, which does not store
		/// Dictionary fields. After any deserialization it starts empty and is rebuilt from the
		/// list on first use.
		/// </summary>
		Dictionary<SkillType, int> m_Skills = new Dictionary<SkillType, int>();

		public static implicit operator bool(Skills exists)
		{
			return exists != null;
		}

		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		/// <summary>
		/// Writes into result a value for each skill in from, blended toward the same skill in to.
		/// Skills that appear only in to are ignored. lerp is not clamped, so values outside 0..1
		/// extrapolate. Any null argument makes the call do nothing.
		/// </summary>
		public static void Interpolate(Skills from, Skills to, float lerp, Skills result)
		{
			if (from == null || to == null || result == null)
				return;

			foreach (Skill skill in from.skills)
			{
				float vFrom = skill.value;
				// A skill absent from to is treated as 0, so it fades toward zero rather than
				// being kept.
				float vTo = to.ContainsSkill(skill.name) ? to[skill.name] : 0.0f;

				// Linear blend: with vFrom 10, vTo absent (0) and lerp 0.25, the result is 10 + (0
				// - 10) * 0.25 = 7.5.
				float vIterpolate = vFrom + (vTo - vFrom) * lerp;

				// Goes through the indexer setter, which appends the skill to result if result
				// does not yet have it.
				result[skill.name] = vIterpolate;
			}
		}

		/// <summary>
		/// Gives every listed skill in result the same blended value; duplicate names simply write
		/// the same value twice.
		/// </summary>
		public static void Interpolate(SkillType[] skillNames, float from, float to, float lerp, Skills result)
		{
			if (skillNames == null || result == null)
				return;

			for (int i = 0; i < skillNames.Length; i++)
			{
				SkillType skillName = skillNames[i];

				// With from 2, to 6 and lerp 0.5 the value is 2 + 4 * 0.5 = 4, the same for each
				// skill in skillNames.
				float vIterpolate = from + (to - from) * lerp;

				result[skillName] = vIterpolate;
			}
		}

		/// <summary>
		/// Replaces this object's contents with toCopy's. The Skill objects are added by reference,
		/// so later value writes through either object change both. toCopy must not be null, since
		/// its members are read without a check.
		/// </summary>
		public void Import(Skills toCopy)
		{
			skills.Clear();
			skills.AddRange(toCopy.skills);
			m_Skills.Clear();
			// Copies the source map as it stands; if it was stale, the next count check here
			// rebuilds it from the copied list.
			foreach (var skill in toCopy.m_Skills)
			{
				m_Skills[skill.Key] = skill.Value;
			}
		}

		/// <summary>
		/// Rebuilds both list and map from toCopy in one pass, keeping toCopy's order and its Skill
		/// references.
		/// </summary>
		public void Import(List<Skill> toCopy)
		{
			skills.Clear();
			m_Skills.Clear();
			for (int i = 0; i < toCopy.Count; i++)
			{
				skills.Add(toCopy[i]);
				// With duplicate names, the later index wins and the map ends up smaller than the
				// list, so each later count check rebuilds it with the same result.
				m_Skills[toCopy[i].name] = i;
			}
		}

		/// <summary>
		/// Fills exportTarget with new Skill objects, so the caller can change them without
		/// touching this instance. Entries follow the map's enumeration order, which Dictionary
		/// does not promise to match list order.
		/// </summary>
		public void Export(List<Skill> exportTarget)
		{
			if (exportTarget == null)
				return;

			EnsureDictionaryValidity();
			exportTarget.Clear();
			foreach (var skill in m_Skills)
			{
				// Reads the value through the stored index, so a duplicate name exports only the
				// value at the later index.
				exportTarget.Add(new Skill { name = skill.Key, value = skills[skill.Value].value });
			}
		}

		/// <summary>
		/// Reads or writes a skill value by type, using the map to find the list slot.
		/// </summary>
		public float this[SkillType key]
		{
			get
			{
				EnsureDictionaryValidity();
				// A missing skill reads as 0, which cannot be told apart from a stored 0; use
				// ContainsSkill for that.
				if (!m_Skills.ContainsKey(key))
					return 0.0f;

				return skills[m_Skills[key]].value;
			}
			set
			{
				// The map is refreshed before this lookup so that it matches the list.
				EnsureDictionaryValidity();
				if (!m_Skills.ContainsKey(key))
				{
					// An unknown key is appended to the list and its new last index is recorded,
					// so the list and map counts stay equal.
					skills.Add(new Skill { name = key, value = value});
					m_Skills[key] = skills.Count - 1;
				}
				skills[m_Skills[key]].value = value;
			}
		}
		/// <summary>
		/// Validates the map first, so the result reflects entries added straight to the skills
		/// list.
		/// </summary>
		public bool ContainsSkill(SkillType key)
		{
			EnsureDictionaryValidity();
			return m_Skills.ContainsKey(key);
		}

		/// <summary>
		/// Rebuilds the map from list positions. Unity calls this after deserializing; the count
		/// check calls it for protobuf-net loads and for direct list edits.
		/// </summary>
		public void OnAfterDeserialize()
		{
			m_Skills.Clear();
			if (skills != null)
			{
				for (int i = 0; i < skills.Count; i++)
				{
					m_Skills[skills[i].name] = i;
				}
			}
		}

		/// <summary>
		/// Nothing needs preparing, because the list is already the serialized form and the map is
		/// derived from it.
		/// </summary>
		public void OnBeforeSerialize()
		{}

		/// <summary>
		/// Compares counts only, so renaming an entry in the list without changing the count leaves
		/// the map pointing at the old names.
		/// </summary>
		void EnsureDictionaryValidity()
		{
			if (m_Skills.Count != skills.Count)
				OnAfterDeserialize();
		}
	}

	/// <summary>
	/// A string key paired with an int value; nothing here interprets either one.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SocialConfigurationDefinition")]
	public class SocialConfigurationDefinition : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		[UnityEngine.SerializeField]
		private string _socialConfigId = "";
		/// <summary>
		/// An empty string matches DefaultValue and is omitted on write, so a missing id reads back
		/// as the initializer's empty string.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"socialConfigId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string socialConfigId
		{
			get { return _socialConfigId; }
			set { _socialConfigId = value; }
		}
		[UnityEngine.SerializeField]
		private int _socialConfigValue = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"socialConfigValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int socialConfigValue
		{
			get { return _socialConfigValue; }
			set { _socialConfigValue = value; }
		}


		public static implicit operator bool(SocialConfigurationDefinition exists)
		{
			return exists != null;
		}

		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	
	/// <summary>
	/// One reward tier, described by a rank range, a reward percentage and localisation and sprite
	/// ids; no code here checks the range or its overlap with other tiers.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SocialFriendsLimitation")]
	public class SocialFriendsLimitation : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		[UnityEngine.SerializeField]
		private string _socialFriendsLimitationId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"socialFriendsLimitationId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string socialFriendsLimitationId
		{
			get { return _socialFriendsLimitationId; }
			set { _socialFriendsLimitationId = value; }
		}
		
		[UnityEngine.SerializeField]
		private int _socialFriendsLimitationRankMin = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"socialFriendsLimitationRankMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int socialFriendsLimitationRankMin
		{
			get { return _socialFriendsLimitationRankMin; }
			set { _socialFriendsLimitationRankMin = value; }
		}
		
		[UnityEngine.SerializeField]
		private int _socialFriendsLimitationRankMax = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"socialFriendsLimitationRankMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int socialFriendsLimitationRankMax
		{
			get { return _socialFriendsLimitationRankMax; }
			set { _socialFriendsLimitationRankMax = value; }
		}
		
		[UnityEngine.SerializeField]
		private float _percentReward = default(float);
		/// <summary>
		/// Stored as a raw float; no code here shows whether 10 means ten percent or a factor of
		/// ten.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"percentReward", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float percentReward
		{
			get { return _percentReward; }
			set { _percentReward = value; }
		}
		
		[UnityEngine.SerializeField]
		private string _socialTierTitleLocalizationId = "";
		/// <summary>
		/// These three string ids are stored as given, and empty strings are omitted on write like
		/// the other defaults.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name=@"socialTierTitleLocalizationId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string socialTierTitleLocalizationId
		{
			get { return _socialTierTitleLocalizationId; }
			set { _socialTierTitleLocalizationId = value; }
		}
		
		[UnityEngine.SerializeField]
		private string _socialRewardDescriptionLocalizationId = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"socialRewardDescriptionLocalizationId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string socialRewardDescriptionLocalizationId
		{
			get { return _socialRewardDescriptionLocalizationId; }
			set { _socialRewardDescriptionLocalizationId = value; }
		}
		
		[UnityEngine.SerializeField]
		private string _socialRewardBackgroundSpriteId = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"socialRewardBackgroundSpriteId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string socialRewardBackgroundSpriteId
		{
			get { return _socialRewardBackgroundSpriteId; }
			set { _socialRewardBackgroundSpriteId = value; }
		}

		public static implicit operator bool(SocialFriendsLimitation exists)
		{
			return exists != null;
		}

		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Reward amounts for a rank, split into base int values and float friend percentages for each
	/// of HC and SC, plus two fixed HC rewards.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SocialRewardsDefinition")]
	public class SocialRewardsDefinition : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		[UnityEngine.SerializeField]
		private string _socialRewardsId = "";
		[ProtoMember(1, IsRequired = false, Name=@"socialRewardsId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string socialRewardsId
		{
			get { return _socialRewardsId; }
			set { _socialRewardsId = value; }
		}
		
		[UnityEngine.SerializeField]
		private int _socialRewardsRank = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"socialRewardsRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int socialRewardsRank
		{
			get { return _socialRewardsRank; }
			set { _socialRewardsRank = value; }
		}
		
		[UnityEngine.SerializeField]
		private int _socialRewardsBaseHC = default(int);
		/// <summary>
		/// Kept as an int while its friend percentage is a float; nothing here combines the two or
		/// says how the result is rounded.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"socialRewardsBaseHC", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int socialRewardsBaseHC
		{
			get { return _socialRewardsBaseHC; }
			set { _socialRewardsBaseHC = value; }
		}
		
		[UnityEngine.SerializeField]
		private float _socialRewardsFriendPercentHC = default(float);
		[ProtoMember(4, IsRequired = false, Name=@"socialRewardsFriendPercentHC", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float socialRewardsFriendPercentHC
		{
			get { return _socialRewardsFriendPercentHC; }
			set { _socialRewardsFriendPercentHC = value; }
		}
		
		[UnityEngine.SerializeField]
		private int _socialRewardsBaseSC = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"socialRewardsBaseSC", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int socialRewardsBaseSC
		{
			get { return _socialRewardsBaseSC; }
			set { _socialRewardsBaseSC = value; }
		}
		
		[UnityEngine.SerializeField]
		private float _socialRewardsFriendPercentSC = default(float);
		[ProtoMember(6, IsRequired = false, Name=@"socialRewardsFriendPercentSC", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float socialRewardsFriendPercentSC
		{
			get { return _socialRewardsFriendPercentSC; }
			set { _socialRewardsFriendPercentSC = value; }
		}
		
		[UnityEngine.SerializeField]
		private int _socialFirstLoginRewardHC = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"socialFirstLoginRewardHC", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int socialFirstLoginRewardHC
		{
			get { return _socialFirstLoginRewardHC; }
			set { _socialFirstLoginRewardHC = value; }
		}
		
		[UnityEngine.SerializeField]
		private int _socialFirstLikeRewardHC = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"socialFirstLikeRewardHC", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int socialFirstLikeRewardHC
		{
			get { return _socialFirstLikeRewardHC; }
			set { _socialFirstLikeRewardHC = value; }
		}

		/// <summary>
		/// Null check only, like the implicit bool operators on the other records.
		/// </summary>
		public static implicit operator bool(SocialRewardsDefinition exists)
		{
			return exists != null;
		}

		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
