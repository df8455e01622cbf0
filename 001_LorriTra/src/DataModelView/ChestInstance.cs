/*
 * Wraps a data-model chest instance and its earnings in view objects. A chest built from a stored
 * model restores any earnings it already records. A chest built from a chest class gets a fresh
 * model with a new GUID. GenerateEarnings computes earnings once, seeding them from the active
 * tournament's chest seed, saves game state and writes the result back into the model so that a
 * later load restores it. Earnings wraps each stored tactics entry and tracks loot, staff bonuses
 * and whether it has been consumed.
 */
using System;
using LorriTra.DataModel;
using System.Collections.Generic;



namespace LorriTra.DataModelView
{
	public class ChestInstance : DataModelViewBase<ChestInstance, LorriTra.DataModel.ChestInstance>
	{
		/// <summary>
		/// Cached earnings; once set, GenerateEarnings returns this object without regenerating.
		/// </summary>
		private Earnings m_Earnings;


		public string m_OverrideIconId = null;

		/// <summary>
		/// Included a new ChestInstance from the DataModel in the DataModelView.
		/// </summary>
		internal ChestInstance(LorriTra.DataModel.ChestInstance source) : base(source)
		{
			if (IsValid())
			{
				m_Source.overrideSeed = source.overrideSeed;

				// Restores earnings only when the model already holds a timestamped record.
				InitializeEarnings();
			}
		}

		internal ChestInstance(ChestClass chestClass, bool overrideSeed = false, string chestIconOverride = null) : base(new LorriTra.DataModel.ChestInstance())
		{
			if (chestClass != null)
			{
				this.m_Source.chestClassId = chestClass.chestClassId;
			}
			// A null or empty icon override leaves overrideIcon unset.
			if ((chestIconOverride != null) && (chestIconOverride != string.Empty))
			{
				this.m_Source.overrideIcon = chestIconOverride;
			}

			this.m_Source.overrideSeed = overrideSeed;
			// Each chest created this way gets a fresh GUID string as its id.
			this.m_Source.chestInstanceId = System.Guid.NewGuid().ToString();//GUID
		}

		public Earnings GenerateEarnings(PlayerProfile mTargetPlayer, string eventChestId, bool overrideSeed = false)
		{
			if (IsValid() == false)
			{
				return null;
			}

			// Earnings are generated only on the first call; later calls return the cached object
			// even if the player or eventChestId differs.
			if (m_Earnings == null)
			{
				// Get the tournament seed.
				LorriTra.DataModel.Tournament activeTournament = Tournaments.GetActiveTournament();
				int seed = 0;
				// When overrideSeed is true, the tournament seed is neither read nor updated.
				if((activeTournament != null) && (!overrideSeed))
				{
					seed = activeTournament.chestSeed;
				}

				// Random seed if tournament is not available (i.e. tutoral is running)
				System.Random random = new System.Random();
				// A seed of 0 means none was set, so a random seed in 1..999 is drawn (Next
				// excludes its upper bound). The seed is stored on the tournament, so if the first
				// chest draws 417, later chests read 417.
				if (seed == 0)
				{
					seed = random.Next(1, 1000);
					if ((activeTournament != null) && (!overrideSeed))
					{
						activeTournament.chestSeed = seed;
					}
				}
				// Saves state after the seed may have been written to the tournament, before the
				// earnings are generated.
				Game.SaveGameStateNoFeedback();

				// Generate the earnings based on the chest class and the given player profile.
                m_Earnings = chestClass.GenerateEarningsFor(mTargetPlayer, seed, eventChestId);

				// record the earnings in the data model
				if (m_Earnings != null)
				{
					// Links the model earnings into the chest so that a reload restores them
					// through InitializeEarnings.
					m_Source.earnings = m_Earnings._source;
				}
			}
			return m_Earnings;
		}

		private void InitializeEarnings()
		{
			// A creationTimestamp of 0 counts as no earnings recorded.
			if ((m_Source.earnings != null) && (m_Source.earnings.creationTimestamp != 0L))
			{
				m_Earnings = new Earnings(m_Source.earnings);
			}
		}


		#region Getters

		/// <summary>
		/// Returns the unique id of this chest instance.
		/// </summary>
		public string chestInstanceId
		{
			// An invalid instance returns an empty id rather than null.
			get { return IsValid() ? m_Source.chestInstanceId : string.Empty; }
		}

		/// <summary>
		/// Returns the chest class object for this chest instance.
		/// </summary>
		public ChestClass chestClass
		{
			get
			{
				// Looks the class up by id on every access instead of caching it.
				return IsValid() ? ChestClass.GetById(m_Source.chestClassId) : null;
			}
		}

		#endregion


		#region Earnings

		public class Earnings : DataModelViewBase<Earnings, LorriTra.DataModel.ChestInstance.Earnings>
		{
			internal Earnings(LorriTra.DataModel.ChestInstance.Earnings source) : base(source)
			{
				// Create wrappers for the tactics earned.
				if (IsValid())
				{
					// Rebuilds tactic wrappers from the stored list; the loot lists stay empty for
					// earnings loaded this way.
					for (int i = 0; i < m_Source.tactics.Count; i++)
					{
						Earnings.Tactics tactics = new Earnings.Tactics(m_Source.tactics[i]);
						m_Tactics.Add(tactics);
					}
				}
			}

			internal Earnings(int scAmount, int hcAmount, int ecAmount, int energyDrinkAmount, List<Tactics> earnedTactics, List<EarningLootPiece> lootPieces, List<EarningLootItem> lootItems) : base(new LorriTra.DataModel.ChestInstance.Earnings())
			{
				m_Source.scAmount = scAmount;
				m_Source.hcAmount = hcAmount;
				m_Source.ecAmount = ecAmount;
				// A nonzero timestamp makes these earnings count as recorded for
				// InitializeEarnings after a reload.
				m_Source.creationTimestamp = Timestamp.Now;
				m_Source.isConsumed = false;
				m_Source.energyDrinkAmount = energyDrinkAmount;

				m_Tactics.AddRange(earnedTactics);
				// Copies each tactic's model into the model earnings so that it persists with the
				// amounts.
				for (int index = 0; index < m_Tactics.Count; ++index)
				{
					m_Source.tactics.Add(m_Tactics[index]._source);
				}

				m_LootPieces.AddRange(lootPieces);
				m_LootItems.AddRange(lootItems); 
			}



			#region Getters

			private List<Tactics> m_Tactics = new List<Tactics>();
            public List<EarningLootPiece> m_LootPieces = new List<EarningLootPiece>();
            public List<EarningLootItem> m_LootItems = new List<EarningLootItem>();

            //Bonus
            public int scAmmountBonusStaff = 0;
            /// <summary>
            /// The two bonus fields live only on this view object and are not written to the model.
            /// </summary>
            public int hcAmmountBonusStaff = 0;

            public int scAmount
			{
				get { return IsValid() ? m_Source.scAmount : 0; }
			}

			public int hcAmount
			{
				get { return IsValid() ? m_Source.hcAmount : 0; }
			}

			public int ecAmount
			{
				get { return IsValid() ? m_Source.ecAmount : 0; }
			}

			public bool canConsume
			{
				// True only for valid earnings that are not yet marked consumed.
				get { return IsValid() ? m_Source.isConsumed == false : false; }
			}

			public DateTime creationDate
			{
				// Invalid earnings report DateTime.MinValue.
				get { return IsValid() ? Timestamp.ToDateTime(m_Source.creationTimestamp) : DateTime.MinValue; }
			}

			public int energyDrinkAmount
			{
				get { return IsValid() ? m_Source.energyDrinkAmount : 0; }
			}


			public IList<Tactics> tactics
			{
				get
				{
					// Returns the live list, so changes made by callers affect this object.
					return m_Tactics;
				}
			}

			#endregion

			public class EarningLootPiece
			{
				public string LootPieceId;
				public int LootPieceAmount;
				
				public EarningLootPiece(){
				
				}
			}

			public class EarningLootItem : EarningLootPiece{
				
				/// <summary>
				/// Copies only the id; the amount is set to 1, as in every constructor of this
				/// class.
				/// </summary>
				public EarningLootItem(EarningLootItem p_Item)
				{
					LootPieceId = p_Item.LootPieceId;
					LootPieceAmount = 1;
				}

				public EarningLootItem(LorriTra.DataModel.ChestClass.lootItem p_Item)
				{
					LootPieceId = p_Item.lootPieceID;
					LootPieceAmount = 1;
				}

				public EarningLootItem(int p_LootItemProbability, string p_LootPieceID)
				{
					LootPieceId = p_LootPieceID;
					LootPieceAmount = 1;
				}

			}



			public class Tactics : DataModelViewBase<Tactics, LorriTra.DataModel.ChestInstance.Earnings.Tactics>
			{
				internal Tactics(LorriTra.DataModel.ChestInstance.Earnings.Tactics source)
					: base(source)
				{
				}

				/// <summary>
				/// Builds a new model entry for the given tactic class id and count.
				/// </summary>
				internal Tactics(string tacticClassId, int amount)
					: base(new LorriTra.DataModel.ChestInstance.Earnings.Tactics())
				{
					m_Source.tacticClassId = tacticClassId;
					m_Source.amount = amount;
				}

				#region Getters

				public TacticClass tacticClass
				{
					get
					{
						return IsValid() ? TacticClass.GetById(m_Source.tacticClassId) : null;
					}
				}

				public int amount
				{
					get { return IsValid() ? m_Source.amount : 0; }
				}

				#endregion
			}
			public void MarkAsConsumed()
			{
				if (IsValid())
				{
					// Repeated calls keep the first consume timestamp.
					if (m_Source.isConsumed == false)
					{
						m_Source.isConsumed = true;
						m_Source.consumeTimestamp = Timestamp.Now;
					}
				}
			}
		}

		#endregion



	}
}
