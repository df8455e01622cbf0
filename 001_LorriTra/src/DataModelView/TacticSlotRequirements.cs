/*
 * Read-only view over the tactic slot requirement entries from the economics configuration, built
 * lazily into a list plus an index keyed by slot count. Every public static entry point first runs
 * the one-time initialization, so lookups and the totalSlotCount maximum always see the same
 * indexed data. Each property falls back to 0 when its source is invalid.
 */
namespace LorriTra.DataModelView
{
	using System.Collections.Generic;
	using LorriTra.DataModel;
	using System.Linq;

	public sealed class TacticSlotRequirements : DataModelViewBase<TacticSlotRequirements, DataModel.TacticSlotRequirements>
	{
		internal TacticSlotRequirements(DataModel.TacticSlotRequirements source) : base(source)
		{}

		public static int totalSlotCount
		{
			get
			{
				InitializeIfNecessary();

				// The highest indexed slot count is taken as the total, e.g. keys 1, 2 and 4 give
				// 4; an empty index gives 0 because Max would throw on a sequence with no keys.
				return s_TacticSlotRequirementsIdIndex.Keys.Count > 0 ? s_TacticSlotRequirementsIdIndex.Keys.Max() : 0;
			}
		}
		//-------------------------------------------------------------------------------------------------------------
		// Lookup Method(s)                                                                                            
		//-------------------------------------------------------------------------------------------------------------
		#region Lookup Method(s)

		public static TacticSlotRequirements GetById(int slotCount)
		{
			InitializeIfNecessary();
			return DataModelViewAPIHelper.FindByIndex(slotCount, s_TacticSlotRequirementsIdIndex, s_TacticSlotRequirementsStorage);
		}

		#endregion
		//-------------------------------------------------------------------------------------------------------------
		// Initialization                                                                                              
		//-------------------------------------------------------------------------------------------------------------
		#region Initialization

		private static bool s_IsInitialized = false;

		/// <summary>
		/// Maps each entry's slotCount to that entry's position in the storage list.
		/// </summary>
		private static Dictionary<int, int>					s_TacticSlotRequirementsIdIndex = new Dictionary<int, int>();

		private static List<DataModelView.TacticSlotRequirements>	s_TacticSlotRequirementsStorage	= new List<DataModelView.TacticSlotRequirements>();

		private static void InitializeIfNecessary()
		{
			if (s_IsInitialized) return;

			// Both collections are cleared before rebuilding, and the flag is set only at the end,
			// so an exception during the build leaves it false and the next call starts over from
			// empty collections; a missing economics configuration yields an empty array, so the
			// collections stay empty.
			s_TacticSlotRequirementsStorage.Clear();
			s_TacticSlotRequirementsIdIndex.Clear();

			// Initialize all Tactic Slot Requirements
			DataModelViewAPIHelper.InitializeIndexes(
				() => GameConfiguration.economicsConfigurationObject != null ? GameConfiguration.economicsConfigurationObject.tacticSlotRequirements : new DataModel.TacticSlotRequirements[0],
				(source) => new DataModelView.TacticSlotRequirements(source),
				s_TacticSlotRequirementsStorage,
				new OneOneIndex<int, DataModelView.TacticSlotRequirements>(
					s_TacticSlotRequirementsIdIndex,
					(m) => m.slotCount,
					null
				)
			);

			s_IsInitialized = true;
		}

		#endregion
		//-------------------------------------------------------------------------------------------------------------
		// Property(ies)                                                                                               
		//-------------------------------------------------------------------------------------------------------------
		#region Property(ies)

		public int		scCost				{ get { return IsValid() ? m_Source.scCost : 0;			} }

		public int		slotCount			{ get { return IsValid() ? m_Source.slotCount : 0;		} }

		public int		xpLevelRequired		{ get { return IsValid() ? m_Source.xpLevelRequired : 0;} }

		#endregion
	}
}
