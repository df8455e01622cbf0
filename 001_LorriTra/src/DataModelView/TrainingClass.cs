/*
 * View over the training class entries from the game configuration, built lazily into one storage
 * list with three indexes: by id, by training type plus level, and by category. A set of distinct
 * training type ids is built alongside them. Static lookups each run the one-time initialization
 * first. Each instance wraps its staff category requirements at construction and checks them
 * against hired and incoming staff. It also writes its skill impacts into a match player context
 * as one skill modifier keyed by the class id.
 */
namespace LorriTra.DataModelView
{
	using System.Collections.Generic;
	using DataModel;
	using UnityEngine;

	public sealed class TrainingClass : DataModelViewBase<TrainingClass, DataModel.TrainingClass>
	{
		/// <summary>
		/// Filled once in the constructor from the source entries; stays empty when the source is
		/// invalid.
		/// </summary>
		private List<TrainingClass.StaffRequirement> m_StaffRequirements = new List<StaffRequirement>();

		internal TrainingClass(DataModel.TrainingClass source) : base(source)
		{
			InitializeStaffRequirements();
		}

		//-------------------------------------------------------------------------------------------------------------
		// Static Properties(s)                                                                                         
		//-------------------------------------------------------------------------------------------------------------
		#region Static Properties(s)

		public static HashSet<string> TrainingTypes
		{
			// Filled by InitializeIfNecessary, which this getter calls. The set is mutable and shared.
			get { InitializeIfNecessary(); return s_TrainingTypes; }
		}

		#endregion

		//-------------------------------------------------------------------------------------------------------------
		// Methods                                                                                          
		//-------------------------------------------------------------------------------------------------------------
		#region Methods

		public List<StaffRequirement> GetMissingRequirements(List<StaffInstance> ownedStaffInFuture)
		{
			// A requirement counts as met only when some staff has the same category and exactly
			// the same staff class level; a higher level does not count. One staff instance can
			// meet several requirements, e.g. two DOCTOR level 2 requirements are both met by a
			// single DOCTOR level 2.
			List<StaffRequirement> missingRequirements = new List<StaffRequirement>();

			// Only the first player's profile is checked.
			PlayerProfile profile = Game.gameState.players.firstPlayer;

			List<StaffInstance> staffInstances = new List<StaffInstance>();
			// Hired staff count as available. The lookup clears the list before filling it, so the
			// future staff are added after it.
			profile.inventory.GetStaffInstancesByStatus(LorriTra.DataModel.StaffInstance.Status.Hired, staffInstances);
			staffInstances.AddRange(ownedStaffInFuture);


			// Each unmet requirement is returned in requirement order; an empty list means all are
			// met.
			for (int i = 0; i < staffRequirements.Count; ++i)
			{
				StaffRequirement requirement = staffRequirements[i];
				bool requirementFilled = false;

				for (int j = 0; j < staffInstances.Count; ++j)
				{
					StaffInstance staffInstance = staffInstances[j];
					if (staffInstance.category == requirement.category &&
						staffInstance.staffClass.level == requirement.level)
					{
						requirementFilled = true;
						break;
					}
				}

				if (requirementFilled == false)
				{
					missingRequirements.Add(requirement);
				}
			}

			return missingRequirements;
		}

		#endregion

		//-------------------------------------------------------------------------------------------------------------
		// Lookup Method(s)                                                                                            
		//-------------------------------------------------------------------------------------------------------------
		#region Lookup Method(s)

		/// <summary>
		/// Retrieves the training class matching the unique identifier specified.
		/// </summary>
		/// <param name="trainingClassId">The unique identifier of the training class.</param>
		/// <returns>The training class matching the unique identifier specified, null otherwise.</returns>
		public static TrainingClass GetById(string trainingClassId)
		{
			InitializeIfNecessary();
			return DataModelViewAPIHelper.FindByIndex(trainingClassId, s_TrainingClassIdIndex, s_TrainingClassStorage);
		}

		/// <summary>
		/// Retrieves a specific training class based on the training type
		/// and the training level.
		/// </summary>
		/// <param name="trainingTypeId">The training type.</param>
		/// <param name="level">The training level.</param>
		public static TrainingClass GetByTypeAndLevel(string trainingTypeId, int level)
		{
			InitializeIfNecessary();
			// The type and level pair forms one composite key, so type T at level 2 and type T at
			// level 3 are separate entries.
			return DataModelViewAPIHelper.FindByIndex(new _2Key<string, int>(trainingTypeId, level), s_TrainingClassTypeAndLevelIndex, s_TrainingClassStorage);
		}

		public static void GetAllTrainingClasses(List<TrainingClass> mAllTrainingClass)
		{
			InitializeIfNecessary();
			// Initialization runs before the null check, so even a null argument builds the
			// indexes.
			if (mAllTrainingClass == null) return;

			// The list is cleared and then filled with one entry per indexed id, in the
			// dictionary's enumeration order.
			mAllTrainingClass.Clear();

			foreach (string key in s_TrainingClassIdIndex.Keys)
			{
				mAllTrainingClass.Add(GetById(key));
			}
		}

		/// <summary>
		/// Category lookups use the one-to-many index, which can yield several classes per
		/// category.
		/// </summary>
		public static void GetByCategory(TrainingCategory trainingCategory, List<TrainingClass> mTrainingClasses)
		{
			InitializeIfNecessary();

			DataModelViewAPIHelper.FindByIndex(trainingCategory, s_TrainingClassCategoryIndex, s_TrainingClassStorage, mTrainingClasses);
		}

		public static bool GetTrainingCategoryForTrainingType(string trainingTypeId, out TrainingCategory trainingCategory)
		{
			InitializeIfNecessary();

			// Physical is written even on failure, so the out value must be ignored when the method
			// returns false.
			trainingCategory = TrainingCategory.Physical;
			// The first class in storage order with this type decides the category, and the method
			// returns true; if no class matches, it returns false.
			for (int i = 0; i < s_TrainingClassStorage.Count; ++i)
			{
				if (s_TrainingClassStorage[i].trainingTypeId == trainingTypeId)
				{
					trainingCategory = s_TrainingClassStorage[i].category;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The list is not cleared: types already in it are kept and not added again, and each new
		/// type of the category is appended once.
		/// </summary>
		public static void GetTrainingClassTypes(TrainingCategory trainingCategory, List<string> trainingClassTypes)
		{
			InitializeIfNecessary();

			for (int i = 0; i < s_TrainingClassStorage.Count; ++i)
			{
				if (s_TrainingClassStorage[i].category == trainingCategory && trainingClassTypes.Contains(s_TrainingClassStorage[i].trainingTypeId) == false)
				{
					trainingClassTypes.Add(s_TrainingClassStorage[i].trainingTypeId);
				}
			}
		}

		#endregion
		//-------------------------------------------------------------------------------------------------------------
		// Initialization                                                                                              
		//-------------------------------------------------------------------------------------------------------------
		#region Initialization

		private static bool s_IsInitialized = false;

		private static Dictionary<string, int> s_TrainingClassIdIndex = new Dictionary<string, int>();
		private static Dictionary<_2Key<string, int>, int> s_TrainingClassTypeAndLevelIndex = new Dictionary<_2Key<string, int>, int>();
		private static Dictionary<TrainingCategory, List<int>> s_TrainingClassCategoryIndex = new Dictionary<TrainingCategory, List<int>>();

		private static List<TrainingClass> s_TrainingClassStorage = new List<TrainingClass>();

		private static HashSet<string> s_TrainingTypes = new HashSet<string>();

		private static void InitializeIfNecessary()
		{
			if (s_IsInitialized) return;

			// Storage and all three indexes are cleared before rebuilding, and the flag is set
			// only after the type set is refilled, so a failure midway leaves it false for a fresh
			// rebuild next time.
			s_TrainingClassStorage.Clear();
			s_TrainingClassIdIndex.Clear();
			s_TrainingClassTypeAndLevelIndex.Clear();
			s_TrainingClassCategoryIndex.Clear();

			// Each class is stored once and indexed three ways; the type-and-level dictionary
			// holds one position per pair, while the category index maps a category to a list of
			// positions.
			DataModelViewAPIHelper.InitializeIndexes(
				() => GameConfiguration.trainingClasses,
				(source) => new TrainingClass(source),
				s_TrainingClassStorage,
				new OneOneIndex<string, TrainingClass>(
					s_TrainingClassIdIndex,
					(m) => m.trainingClassId,
					null
				),
				new OneOneIndex<_2Key<string, int>, TrainingClass>(
					s_TrainingClassTypeAndLevelIndex,
					(m) => new _2Key<string, int>(m.trainingTypeId, m.level),
                    null
				),
				new OneManyIndex<TrainingCategory, TrainingClass>(
                    s_TrainingClassCategoryIndex,
					(m) => m.category,
					null
				)
			);

			// The type set is rebuilt from storage after the indexes, so it holds each distinct
			// trainingTypeId once.
			s_TrainingTypes.Clear();
			for (int i = 0; i < s_TrainingClassStorage.Count; ++i)
			{
				if (s_TrainingTypes.Contains(s_TrainingClassStorage[i].trainingTypeId) == false)
				{
					s_TrainingTypes.Add(s_TrainingClassStorage[i].trainingTypeId);
				}
			}

			s_IsInitialized = true;
		}

		#endregion
		//-------------------------------------------------------------------------------------------------------------
		// Property(ies)                                                                                               
		//-------------------------------------------------------------------------------------------------------------
		#region Property(ies)

		public IList<StaffRequirement>	staffRequirements			{ get { return m_StaffRequirements; } }

		private void InitializeStaffRequirements()
		{
			if (IsValid() == false) return;

			for (int i = 0; i < m_Source.staffCategoryRequirements.Count; ++i)
			{
				StaffRequirement requirement = new StaffRequirement(m_Source.staffCategoryRequirements[i]);
				m_StaffRequirements.Add(requirement);
			}
		}

		public string					trainingClassId				{ get { return IsValid() ? m_Source.trainingClassId : string.Empty; } }

		public string					trainingTypeId				{ get { return IsValid() ? m_Source.trainingTypeId : string.Empty; } }

		/// <summary>
		/// An invalid source reports level -1 rather than 0, unlike the other numeric accessors
		/// here.
		/// </summary>
		public int						level						{ get { return IsValid() ? m_Source.level : -1; } }

		public float					energyCost					{ get { return IsValid() ? m_Source.energyCost : 0.0f; } }

		public int						softCurrencyCost			{ get { return IsValid() ? m_Source.softCurrencyCost : 0; } }

		public int						trainingDuration			{ get { return IsValid() ? m_Source.trainingTime : 0; } }

		/// <summary>
		/// An invalid source reports Physical, the same value a real Physical class reports.
		/// </summary>
		public TrainingCategory			category					{ get { return IsValid() ? m_Source.category : TrainingCategory.Physical; } }

		public int 						experienceEarnedOnStart 	{ get { return IsValid() ? m_Source.experienceEarningOnStart : 0;} }

		public int						trainingSlotsDelta			{ get { return IsValid() ? m_Source.trainingSlotsDelta : 0; } }
		
		public float					energyGainRateDelta			{ get { return IsValid() ? m_Source.energyGainRateDelta : 0.0f; } }
		
		public float					energyLossRateDelta			{ get { return IsValid() ? m_Source.energyLossRateDelta : 0.0f; } }

		public string					audioIDPopupInProgressOpened
		{
			get { return IsValid() ? m_Source.audioIDPopupInProgressOpened : string.Empty;	}
		}
		public string					audioIDTrainingStart
		{
			get { return IsValid() ? m_Source.audioIDTrainingStart : string.Empty;	}
		}

		public TrainingEffectDisplay	trainingEffectDisplay
		{
			get { return IsValid() ? m_Source.trainingEffectDisplay : TrainingEffectDisplay.TennisLevel; }
		}

		#endregion

		/// <summary>
		/// A null context or an invalid source only logs a warning and returns, leaving the context
		/// unchanged.
		/// </summary>
		public void FillPlayerContext(Tennis.PlayerContext playerContext)
		{
			if (playerContext == null)
			{
				Debug.LogWarning("Invalid arguments");
				return;
			}

			if (IsValid() == false)
			{
				Debug.LogWarning("Invalid state");
				return;
			}

			// No impacts means the context is left untouched, so no empty modifier is added.
			if (m_Source.skillImpacts == null || m_Source.skillImpacts.Count == 0) return;

			// An existing modifier keyed by this class id is reused, so calling again for the same
			// class updates that one modifier instead of adding another.
			Tennis.SkillsModifier skillsModifier = playerContext.GetUniqueSkillModifier(trainingClassId);
			if (skillsModifier == null)
			{
				skillsModifier = new Tennis.SkillsModifier();
				skillsModifier.source = trainingClassId;
				// A new modifier is tagged with the Rally and Serve steps before it is added to
				// the context.
				skillsModifier.tags.Add(SimulationProperties.StepToString(SimulationProperties.Step.Rally));
				skillsModifier.tags.Add(SimulationProperties.StepToString(SimulationProperties.Step.Serve));
				playerContext.AddSkillModifier(skillsModifier);
			}

			for (int i = 0; i < m_Source.skillImpacts.Count; ++i)
			{
				SkillType skill = m_Source.skillImpacts[i].skillType;
				// Each impact passes its value to SetInputOffset on the entry named after the
				// skill type and binds that entry to the skill; two impacts on the same skill
				// reach the same entry.
				skillsModifier[skill.ToString()]
					.SetInputOffset(m_Source.skillImpacts[i].impact)
					.SetSkills(skill);
			}
		}

		//-------------------------------------------------------------------------------------------------------------
		// Nested types                                                                                                
		//-------------------------------------------------------------------------------------------------------------
		#region Nested class StaffRequirement

		public sealed class StaffRequirement : DataModelViewBase<StaffRequirement, DataModel.TrainingClass.StaffCategoryRequirement>
		{
			/// <summary>
			/// Wraps one staff category requirement; its level falls back to 0 when the source is
			/// invalid.
			/// </summary>
			public StaffRequirement(DataModel.TrainingClass.StaffCategoryRequirement source) : base(source)
			{ }

			public int level
			{
				get { return IsValid() ? m_Source.level : 0; }
			}

			public StaffCategory category
			{
				// An invalid requirement reports DOCTOR, which cannot be told apart from a real
				// DOCTOR requirement.
				get { return IsValid() ? m_Source.staffCategory : StaffCategory.DOCTOR; }
			}
		}

		#endregion
		#region Nested enum Seen

		/// <summary>
		/// Plain enum, not flags; NotSeen is 0, so a default Seen value is NotSeen.
		/// </summary>
		public enum Seen
		{
			Seen = 1,
			NotSeen = 0,
			SeenFx = 2
		}

		#endregion
	}
}
