namespace LorriTra.DataModelView
{
	using System.Collections.Generic;
	using LorriTra.DataModel;
	using UnityEngine;

	/// <summary>
	/// A Tactic Context is a set of conditions defining how and where a Tactic can be played.
	/// It contains a trigger whereas in what type of context the set is valid,
	/// and also defines all strings concatenated on the UI.
	/// </summary>
	public sealed class TacticContext : DataModelViewBase<TacticContext, DataModel.TacticContext>
	{
		internal TacticContext(DataModel.TacticContext source) : base(source)
		{}

		//-------------------------------------------------------------------------------------------------------------
		// Lookup Method(s)                                                                                            
		//-------------------------------------------------------------------------------------------------------------
		#region Lookup Method(s)
		
		/// <summary>
		/// Retrieves the tactic context matching the surface specified.
		/// This function only work when using the type surface based
		/// </summary>
		/// <param name="surfaceId">The surface to match</param>
		/// <returns>The tactic context matching the surface, null otherwise</returns>
		public static TacticContext GetSurfaceContextById(string surfaceId)
		{
			InitializeIfNecessary();
			// Only contexts of type Surface are put in this index, so a surface id that belongs to
			// another type of context finds nothing and gives null.
			return DataModelViewAPIHelper.FindByIndex(surfaceId, s_TacticContextSurfaceIdIndex, s_TacticContextStorage);
		}

		/// <summary>
		/// Retrieves the energy tactic context matching the current level
		/// and the target of the tactic. The target could be the Server or
		/// the Receiver
		/// </summary>
		/// <param name="level">the level to match</param>
		/// <param name="target">the target of the tactic, Server or Receiver</param>
		/// <returns>The corresponding tactic context or null if invalid</returns>
		public static TacticContext GetEnergyContextByLevel(int level, string target)
		{
			InitializeIfNecessary();
			// A linear scan because energy contexts are not indexed. The first match in
			// configuration order wins, so a duplicate level and target pair is never reached.
			for (int i = 0; i < s_TacticContextStorage.Count; ++i)
			{
				// The target is compared as an exact, case-sensitive string, so it must be spelled
				// as in the configuration.
				if (s_TacticContextStorage[i].type == MatchTacticCardClass.ContextTriggerType.LowEnergy
					&& s_TacticContextStorage[i].m_Source.energyLevel == level
					&& s_TacticContextStorage[i].m_Source.target == target)
				{
					return s_TacticContextStorage[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Retrieves the context of the type specified.
		/// This function will iterate over all contexts if
		/// the type isn't Energy or Surface which doesn't have 
		/// unique condition
		/// </summary>
		/// <param name="type">The type to search</param>
		/// <param name="target">The target of the tactic</param>
		/// <returns>The context matching the conditions, null otherwise</returns>
		public static TacticContext GetContextByType(MatchTacticCardClass.ContextTriggerType type, string target)
		{
			InitializeIfNecessary();
			// Returns the first context of this type for the target. For types with several
			// entries per target, every entry after the first is never returned.
			for (int i = 0; i < s_TacticContextStorage.Count; ++i)
			{
				if (s_TacticContextStorage[i].type == type
					&& s_TacticContextStorage[i].m_Source.target == target)
				{
					return s_TacticContextStorage[i];
				}
			}
			return null;
		}

		#endregion
		//-------------------------------------------------------------------------------------------------------------
		// Initialization                                                                                              
		//-------------------------------------------------------------------------------------------------------------
		#region Initialization

		private static bool s_IsInitialized = false;

		private static Dictionary<string, int>				s_TacticContextSurfaceIdIndex   = new Dictionary<string, int>();

		private static List<DataModelView.TacticContext>    s_TacticContextStorage			= new List<DataModelView.TacticContext>();

		private static void InitializeIfNecessary()
		{
			// Initialization runs once per process. Configuration loaded or changed after the
			// first lookup is not seen until the flag is cleared.
			if (s_IsInitialized) return;

			// The storage and index are cleared before building so that a second run cannot leave
			// duplicate entries behind.
			s_TacticContextStorage.Clear();
			s_TacticContextSurfaceIdIndex.Clear();

			// Initialize all Tactic Contexts
			DataModelViewAPIHelper.InitializeIndexes(
				() => GameConfiguration.matchTacticCardClassObject 	!= null ? GameConfiguration.matchTacticCardClassObject.tacticContextDefinitions : null,
				(source) => new DataModelView.TacticContext(source),
				s_TacticContextStorage,
				new OneOneIndex<string, DataModelView.TacticContext>(
					s_TacticContextSurfaceIdIndex,
					(m) => m.surfaceId,
					(m) => m.type == MatchTacticCardClass.ContextTriggerType.Surface
				)
			);

			// The flag is set only after the indexes are built. An exception while building leaves
			// it false, so the next lookup tries again.
			s_IsInitialized = true;
		}

		#endregion
		//-------------------------------------------------------------------------------------------------------------
		// Property(ies)                                                                                               
		//-------------------------------------------------------------------------------------------------------------
		#region Property(ies)

		public DataModel.MatchTacticCardClass.ContextTriggerType type
		{
			// An invalid view reports the default enum value, which is the first member of
			// ContextTriggerType, so callers cannot tell it apart from a real context of that
			// type.
			get { return IsValid() ? m_Source.type : default(DataModel.MatchTacticCardClass.ContextTriggerType); }
		}

		public string				surfaceId			{ get { return IsValid() ? m_Source.surfaceId : string.Empty;	} }

		/// <summary>
		/// Unlike TournamentCategory.icon, this does not check HasSprite first, so a missing sprite
		/// id goes straight to GetSprite.
		/// </summary>
		public Sprite				icon				{ get { return IsValid() ? Sprites.GetSprite(m_Source.spriteId) : null; } }

		/// <summary>
		/// The name of the context
		/// </summary>
		public string				name				{ get { return IsValid() ? I18N.GetFormat(m_Source.nameId, false) : null; } }

		/// <summary>
		/// A string we concat to the string in usedDescription from MatchTacticCardClass
		/// </summary>
		public string				usedDescription		{ get { return IsValid() ? I18N.GetFormat(m_Source.usedDescriptionId, false) : null;	} }

		/// <summary>
		/// the level on the energy bar
		/// </summary>
		public int					energyLevel			{ get { return IsValid() ? m_Source.energyLevel : 0; } }
		#endregion
	}
}
