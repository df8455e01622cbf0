/*
 * Wraps a serialized player profile in view objects that expose its identity, gameplay stats and
 * inventory, and writes every change straight back into the wrapped data model. PlayerProfile
 * builds its Id, Inventory and Gameplay views once, in its constructor. When the profile is not
 * valid, each view wraps null and its getters fall back to defaults instead of leaving the
 * properties null. Inventory holds most of the logic: currency credits and debits guarded by
 * per-value hashes, chest and loot collection, staff hiring, tactic cards and decks, and
 * trainings. It keeps managed caches built from the source at construction (owned staff, merged
 * trainings, tactic instances, loot pieces), and its mutations update the cache and the source
 * list together before pushing global events or analytics.
 */
namespace LorriTra.DataModelView
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using LorriTra.Internal;

	public sealed class PlayerProfile : DataModelViewBase<PlayerProfile,LorriTra.DataModel.PlayerProfile>
	{
		/// <summary>
		/// The index is stored first, then the Id, Inventory and Gameplay views are built in that
		/// order. Gameplay comes last, so while the Inventory constructor runs, the owning
		/// profile's gameplay property is still null. Nothing reached from the Inventory
		/// initializers may read gameplay through the owning profile.
		/// </summary>
		internal PlayerProfile(LorriTra.DataModel.PlayerProfile source, int sourceIndex) : base(source)
		{

			this.sourceIndex = sourceIndex;
			InitializeId();
			InitializeInventory();
			InitializeGameplay();
		}

		/// <summary>
		/// Position given by whoever builds the view; the static energy-loss path passes 0 when it
		/// wraps a bare data model in a temporary view.
		/// </summary>
		internal int sourceIndex
		{
			get;
			private set;
		}

		/// <summary>
		/// Read-only view over the source's gameplay block. Each getter returns 0 when the source
		/// or its gameplay block is missing, so callers get numbers rather than exceptions from an
		/// empty profile.
		/// </summary>
		public sealed class Gameplay : DataModelViewBase<PlayerProfile.Gameplay,LorriTra.DataModel.PlayerProfile>
		{
			public Gameplay(LorriTra.DataModel.PlayerProfile source) : base(source)
			{

			}

			public int rank
			{
				get
				{
					return IsValid() ? m_Source.gameplay.rank : default(int);
				}
			}
			public int score
			{
				get
				{
					return IsValid() ? m_Source.gameplay.score : default(int);
				}
			}

			/// <summary>
			/// Adds the gameplay-block check to the base validity test so the rank and score
			/// getters never dereference a missing block.
			/// </summary>
			protected override bool IsValid()
			{
				return base.IsValid() && m_Source.gameplay != null;
			}
		}
		
		private Gameplay m_Gameplay;
		
		/// <summary>
		/// Set once by InitializeGameplay during construction and never null afterwards; for an
		/// invalid profile it wraps null and reports zeros.
		/// </summary>
		public Gameplay gameplay
		{
			get
			{
				return m_Gameplay;
			}
		}

		/// <summary>
		/// An invalid profile still receives a view, built over null, so callers can read
		/// gameplay.rank without a null check on the view itself.
		/// </summary>
		private void InitializeGameplay()
		{
			if(IsValid())
			{
				m_Gameplay = new Gameplay(m_Source);
			}
			else
			{
				m_Gameplay = new Gameplay(null);
			}
		}

		/// <summary>
		/// Value view over the profile identifier, made of an id string and a profile type. Equals
		/// and GetHashCode compare by value, while the == operators against the raw data-model
		/// identifier compare the wrapped object instead, so the two kinds of comparison can
		/// disagree for equal values held in different objects.
		/// </summary>
		public sealed class Id : DataModelViewBase<PlayerProfile.Id, LorriTra.DataModel.PlayerProfileId>
		{
			internal Id(LorriTra.DataModel.PlayerProfileId source) : base(source)
			{
				
			}

			public string id
			{
				get
				{
					return m_Source.id;
				}
			}
			public LorriTra.DataModel.ProfileType type
			{
				get
				{
					return m_Source.type;
				}
			}

			/// <summary>
			/// Two Id views are equal when both the id strings and the types match, even if they
			/// wrap different source objects; null or any other type gives false.
			/// </summary>
			public override bool Equals(System.Object obj)
			{
				if(System.Object.ReferenceEquals(obj,null))
				{
					return false;
				}
				
				if(! (obj is Id))
				{
					return false;
				}

				Id id = (Id)obj;

				return id.id == this.id && id.type == this.type;
			}
			/// <summary>
			/// Kept consistent with Equals: a null id hashes as 0 and is XORed with the type's
			/// hash, so two views with equal id and type always share a hash and work as dictionary
			/// keys.
			/// </summary>
			public override int GetHashCode()
			{
				return (this.id == null ? 0 : this.id.GetHashCode()) ^ this.type.GetHashCode();
			}
			
			public override string ToString()
			{
				// The invalid form is returned when the wrapped identifier fails the base validity
				// check, so printing a view built over null does not throw.
				return !IsValid() ? "(PlayerProfile.Id) (Invalid)" : string.Format("(PlayerProfile.Id) ({0}, {1})", m_Source.type, m_Source.id);
			}
			
			/// <summary>
			/// Lets a data-model identifier be passed wherever an Id is expected; each conversion
			/// allocates a new wrapper rather than reusing one.
			/// </summary>
			public static implicit operator Id(LorriTra.DataModel.PlayerProfileId source)
			{
				return new Id(source);
			}
			/// <summary>
			/// True when both sides are non-null and r's wrapped source equals l under the data
			/// model type's ==, or when both sides are null. A null on only one side gives false.
			/// This is not the value comparison that Equals performs.
			/// </summary>
			public static bool operator==(LorriTra.DataModel.PlayerProfileId l, Id r)
			{
				return (!System.Object.ReferenceEquals(l,null) && !l.Equals(null) && !System.Object.ReferenceEquals(r,null) && !r.Equals(null) && r._source == l) || (System.Object.ReferenceEquals(l,null) && System.Object.ReferenceEquals(r,null));
			}
			/// <summary>
			/// The inequality and the mirrored-order overloads all delegate to this first operator,
			/// so both operand orders give the same answer.
			/// </summary>
			public static bool operator!=(LorriTra.DataModel.PlayerProfileId l, Id r)
			{
				return !(l == r);
			}
			public static bool operator==(Id l, LorriTra.DataModel.PlayerProfileId r)
			{
				return r == l;
			}
			public static bool operator!=(Id l, LorriTra.DataModel.PlayerProfileId r)
			{
				return r != l;
			}
		}
		
		private Id m_Id;
		
		public Id id
		{
			get
			{
				return m_Id;
			}
		}

		/// <summary>
		/// A valid profile wraps its own identifier; an invalid one gets an Id around null so the
		/// id property is never a null reference.
		/// </summary>
		private void InitializeId()
		{
			if(IsValid())
			{
				m_Id = new Id(m_Source.id);
			}
			else
			{
				m_Id = new Id(null);
			}
		}

		private Inventory m_Inventory;

		public Inventory inventory
		{
			get
			{
				return m_Inventory;
			}
		}

		/// <summary>
		/// A valid profile passes itself so the inventory can reach its owner's rank, id and chest
		/// earnings. An invalid one gets an inventory with no source and no owner, whose
		/// constructor skips every initialization step.
		/// </summary>
		private void InitializeInventory()
		{
			if(IsValid())
			{
				m_Inventory = new Inventory(m_Source, this);
			}
			else
			{
				m_Inventory = new Inventory(null, null);
			}
		}

		/// <summary>
		/// Mutable view over the profile's inventory, currency and gameplay data. The constructor
		/// fills managed caches from the source; public methods validate state, change the source
		/// and the matching cache together, then push global events. Each Can method builds a
		/// result that the matching action method reuses, so checks and costs come from one place.
		/// </summary>
		public sealed class Inventory : DataModelViewBase<PlayerProfile.Inventory, LorriTra.DataModel.PlayerProfile>
		{
			/// <summary>
			/// The owner is stored before the caches are filled. They are filled only when the
			/// source passes IsValid, in this order: chests, trainings, staff, loot pieces.
			/// Otherwise every list stays empty and the methods below return their invalid results.
			/// </summary>
			internal Inventory(LorriTra.DataModel.PlayerProfile source, PlayerProfile mPlayerProfile) : base(source)
			{

				m_PlayerProfile = mPlayerProfile;
				if(IsValid())
				{
					InitializeChests();
					InitializeTrainings();
					InitializeStaff();
					InitializeLootPieces();
				}
			}

			/// <summary>
			/// Flags selecting which bonuses GetSkill adds on top of the base skill. All sets every
			/// bit, so it includes Training; None yields the raw stored skill value.
			/// </summary>
			[Flags]
			public enum SkillContext
			{
				None = 0,
				Training = 1 << 0,
				All = ~0
			}

			/// <summary>
			/// Managed wrappers for the source's available chests, rebuilt by InitializeChests and
			/// shrunk by a successful Collect(ChestInstance).
			/// </summary>
			private System.Collections.Generic.List<ChestInstance> m_AvailableChests = new System.Collections.Generic.List<ChestInstance>();
			/// <summary>
			/// Becomes true once InitializeCurrencyValidation has run, so the hash check happens at
			/// most once per inventory object.
			/// </summary>
			private bool m_ValidCurrencyInitialized = false;
			/// <summary>
			/// Loot pieces keyed by loot piece id. A value can be null when CreateLootPieceInstance
			/// could not build an instance, which is why most lookups test the value as well as the
			/// key.
			/// </summary>
			private Dictionary<string, LootPiece> m_LootPieceDictionary = new Dictionary<string, LootPiece>();
			/// <summary>
			/// Managed staff wrappers, each around an entry of the source inventoryStaff list; new
			/// hires are added to both lists.
			/// </summary>
			private List<StaffInstance> m_OwnedStaff = new List<StaffInstance>();
			/// <summary>
			/// The trainings the rest of the code sees. After InitializeTrainings it holds one
			/// merged instance per mergeable training type plus every other instance unchanged, so
			/// it is not a one-to-one copy of the source list.
			/// </summary>
			private List<TrainingInstance> m_OwnedTrainings = new List<TrainingInstance>();
			/// <summary>
			/// Highest owned level per training type, whatever the status, filled by
			/// UpdateBestOwnedTrainingLevel and read when working out which next level to offer.
			/// </summary>
			private Dictionary<string, int> m_BestOwnedTrainingLevelByType = new Dictionary<string, int>();
			/// <summary>
			/// Highest-level Available instance per training type, rebuilt on demand by
			/// CreateOptimizedOwnedTrainingInstances and read by GetLockStatusForTactic.
			/// </summary>
			private Dictionary<string, TrainingInstance> m_OptimizedOwnedTrainingInstances = new Dictionary<string, TrainingInstance>();
			/// <summary>
			/// Running sum of the first skill impact of every merged Available instance of a type,
			/// later written into the merged instance so it carries its whole type's impact.
			/// </summary>
			private Dictionary<string, float> m_CumulatedImpact = new Dictionary<string, float>();
			/// <summary>
			/// Highest-level Available instance per mergeable type, gathered during
			/// InitializeTrainings; these are the instances that receive the cumulated impact.
			/// </summary>
			private Dictionary<string, TrainingInstance> m_OwnedBestTraining = new Dictionary<string, TrainingInstance>();
			/// <summary>
			/// Instances left out of the merge, because they are not Available or their type is in
			/// the ignore list; they are appended to the owned list unchanged.
			/// </summary>
			private List<TrainingInstance> m_OwnedNotAvailableTraining = new List<TrainingInstance>();
			/// <summary>
			/// Training types listed here are never merged, so each of their instances keeps its
			/// own impact. Only the presence of the key is checked; the boolean value is never
			/// read.
			/// </summary>
			private Dictionary<string, bool> m_IgnoreOptimizationTrainingType = new Dictionary<string, bool>
			{
				{ "ID_TRAINING_HARDWORKER", true },
				{ "ID_TRAINING_RECOVERY", true },
				{ "ID_TRAINING_ENDURANCE", true }
			};
			/// <summary>
			/// Owning profile, used for its rank, for chest earnings and for tennis level; null for
			/// an inventory built over nothing.
			/// </summary>
			private PlayerProfile m_PlayerProfile;

			/// <summary>
			/// The inventory needs its inventory, currency and gameplay blocks together, because
			/// most methods below read or write more than one of them.
			/// </summary>
			protected override bool IsValid()
			{
				return base.IsValid() && m_Source.inventory != null && m_Source.currency != null && m_Source.gameplay != null;
			}

			/// <summary>
			/// Returns the live managed list, not a copy; adding or removing through it does not
			/// touch the source list that gets saved.
			/// </summary>
			public System.Collections.Generic.IList<ChestInstance> availableChests
			{ 
				get
				{
					return m_AvailableChests;
				}
			}

			/// <summary>
			/// Linear search by chest instance id; null when the state is invalid or no chest
			/// matches.
			/// </summary>
			public ChestInstance GetAvailableChestInstance(string chestInstanceId)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return null;
				}
	
				for(int i=0;i<m_AvailableChests.Count;i++)
				{
					if(m_AvailableChests[i].chestInstanceId == chestInstanceId)
					{
						return m_AvailableChests[i];
					}
				}

				return null;
			}

			/// <summary>
			/// Credits earnings that were already generated elsewhere. The consume flag is checked
			/// and set before anything is credited, so a second call with the same earnings only
			/// logs a warning. Unlike the chest overload it also credits loot items and loot
			/// pieces, and it removes no chest from any list.
			/// </summary>
			public void Collect(ChestInstance.Earnings mChestInstanceEarnings)
			{
				if(mChestInstanceEarnings == null)
				{
					UnityEngine.Debug.LogWarning("Invalid arguments");
					return;
				}

				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid data");
					return;
				}

				if(!mChestInstanceEarnings.canConsume)
				{
					UnityEngine.Debug.LogWarning("Trying to collect multiple times the same earning");
					return;
				}

				mChestInstanceEarnings.MarkAsConsumed();

				// Hard and soft currency credits include the staff bonus amounts; CreditHC and
				// CreditSC refresh the value's hash and skip a zero total.
				m_Source.inventory.energyDrinkCount += mChestInstanceEarnings.energyDrinkAmount;
				CreditHC(mChestInstanceEarnings.hcAmount+mChestInstanceEarnings.hcAmmountBonusStaff);
				CreditSC(mChestInstanceEarnings.scAmount+mChestInstanceEarnings.scAmmountBonusStaff);
				// Event currency goes to the first entry of the game state player's currency list
				// whose id matches the first collectable in-game event. If no event, definition or
				// matching entry exists, the amount is dropped, yet the change event is still
				// pushed.
				if (mChestInstanceEarnings.ecAmount != 0)
				{
					var current = InGameEventsManager.Instance.GetFirstCollectableInGameEvent();
					if (current && current.definition)
					{
						var ecs = Game.currentGameState.playerProfileDB.player.currency.inGameEventCurrencies;
						for (int index = 0; index < ecs.Count; index++)
						{
							if (ecs[index].currencyEventID == current.definition.eventCurrencyID)
							{
								ecs[index].amount += mChestInstanceEarnings.ecAmount;
								break;
							}
						}
					}
					GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_PLAYER_EC_CHANGED, true);
				}
				for (int i=0;i<mChestInstanceEarnings.tactics.Count;i++)
				{
					// Tactics without a class are skipped here, as in the chest overload below.
					if(mChestInstanceEarnings.tactics[i].tacticClass != null)
					{
						string tacticClassId = mChestInstanceEarnings.tactics[i].tacticClass.tacticClassId;
						CollectTactic (tacticClassId, mChestInstanceEarnings.tactics[i].amount);
					}
				}

				// Each loot item credits one whole piece and collects its reward at once through
				// CreditLootItem.
				if(mChestInstanceEarnings.m_LootItems != null)
				{
					for(int i=0;i<mChestInstanceEarnings.m_LootItems.Count;i++)
					{
						CreditLootItem(mChestInstanceEarnings.m_LootItems[i].LootPieceId);
					}
				}

				// Loot pieces only add partial progress, by the amount carried in the earnings.
				if(mChestInstanceEarnings.m_LootPieces != null)
				{
					foreach(ChestInstance.Earnings.EarningLootPiece lootPieceToCollect in mChestInstanceEarnings.m_LootPieces)
					{
						CreditLootPiece(lootPieceToCollect.LootPieceId, lootPieceToCollect.LootPieceAmount);
					}
				}
			}

			/// <summary>
			/// Collect the specified chest. 
			/// </summary>
			/// <param name="mChestInstance">The matching chest instance.</param>
			/// <returns>The consumed earnings.</returns>
			public ChestInstance.Earnings Collect(ChestInstance mChestInstance)
			{
				if(mChestInstance == null)
				{
					UnityEngine.Debug.LogWarning("Invalid arguments");
					return null;
				}

				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid data");
					return null;
				}

				// Earnings are generated for the owning profile using the seed stored in the
				// chest's source, with no extra context passed.
				ChestInstance.Earnings mChestInstanceEarnings = mChestInstance.GenerateEarnings(m_PlayerProfile, null, mChestInstance._source.overrideSeed);

				// When the generated earnings report they were already consumed, they are returned
				// without crediting anything and the chest stays in both lists.
				if(!mChestInstanceEarnings.canConsume)
				{
					UnityEngine.Debug.LogWarning("Trying to collect multiple times the same earning");
					return mChestInstanceEarnings;
				}

				// This overload credits energy drinks, currencies, event currency and tactics, but
				// not loot items or loot pieces.
				mChestInstanceEarnings.MarkAsConsumed();

				m_Source.inventory.energyDrinkCount += mChestInstanceEarnings.energyDrinkAmount;
				CreditHC(mChestInstanceEarnings.hcAmount+mChestInstanceEarnings.hcAmmountBonusStaff);
				CreditSC(mChestInstanceEarnings.scAmount+mChestInstanceEarnings.scAmmountBonusStaff);
				if (mChestInstanceEarnings.ecAmount != 0)
				{
					var current = InGameEventsManager.Instance.GetFirstCollectableInGameEvent();
					if (current && current.definition)
					{
						var ecs = Game.currentGameState.playerProfileDB.player.currency.inGameEventCurrencies;
						for (int index = 0; index < ecs.Count; index++)
						{
							if (ecs[index].currencyEventID == current.definition.eventCurrencyID)
							{
								ecs[index].amount += mChestInstanceEarnings.ecAmount;
								break;
							}
						}
					}
					GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_PLAYER_EC_CHANGED, true);
				}
				for (int i=0;i<mChestInstanceEarnings.tactics.Count;i++)
				{
					if(mChestInstanceEarnings.tactics[i].tacticClass != null)
					{
						string tacticClassId = mChestInstanceEarnings.tactics[i].tacticClass.tacticClassId;
						CollectTactic (tacticClassId, mChestInstanceEarnings.tactics[i].amount);
					}
				}
				
				// The chest leaves the managed list and the source list only after a successful
				// collection, so a failed or repeated call leaves it collectable.
				m_AvailableChests.Remove(mChestInstance);
				m_Source.inventory.availableChests.Remove(mChestInstance._source);
				
				return mChestInstanceEarnings;
			}

			/// <summary>
			/// Turns tournament earnings into a chest and opens it right away. The chest is fetched
			/// or generated before the consume check, so a repeated call still returns the same
			/// chest without crediting anything again.
			/// </summary>
			public ChestInstance Collect(TournamentInstance.Earnings mTournamentEarnings)
			{
				if(mTournamentEarnings == null)
				{
					UnityEngine.Debug.LogWarning("Invalid arguments");
					return null;
				}
		
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid data");
					return null;
				}
				
				ChestInstance mChestInstance = mTournamentEarnings.GetOrGenerateChestInstanceFor(this);
				if (mChestInstance == null)
				{
					return null;
				}
				
				if(!mTournamentEarnings.canConsume)
				{
					UnityEngine.Debug.LogWarning("Trying to collect multiple times the same earning");
					return mChestInstance;
				}
				
				mTournamentEarnings.MarkAsConsumed();

				// The chest is added to this inventory's list and then collected through the first
				// player's inventory, whose Collect(ChestInstance) credits it and removes it from
				// that inventory's lists.
				var playerProfile = Game.gameState.players.firstPlayer;
				
				m_AvailableChests.Add(mChestInstance);
				playerProfile.inventory.Collect(mChestInstance);
				
				return mChestInstance;
			}
			
			///<summary>
			/// Initialize chests from backend ownd
			/// </summary>
			public void InitializeChests()
			{
				// Clears first so it can be called again to resync with the source; one wrapper is
				// created per source chest, in source order.
				m_AvailableChests.Clear();
				for(int i=0;i<m_Source.inventory.availableChests.Count;i++)
				{
					LorriTra.DataModel.ChestInstance mSourceInstance = m_Source.inventory.availableChests[i];
					ChestInstance mChestInstance = new ChestInstance(mSourceInstance);
					m_AvailableChests.Add(mChestInstance);
				}
			}

			/// <summary>
			/// The current amount of Soft Currency.
			/// </summary>
			public int softCurrency
			{
				get
				{
					// IsValidCurrency runs the one-time hash check before the first read, so a
					// value whose hash does not match is reset before it is ever returned.
					return IsValid()
						&& IsValidCurrency() ?
							m_Source.currency.softCurrency : default(int);
				}
			}

			/// <summary>
			/// The current amount of Hard Currency.
			/// </summary>
			public int hardCurrency
			{
				get
				{
					return IsValid()
						&& IsValidCurrency() ?
							m_Source.currency.hardCurrency : default(int);
				}
			}

			/// <summary>
			/// The experience.
			/// </summary>
			public int experience
			{
				get
				{
					return IsValid()
						&& IsValidCurrency() ?
							m_Source.currency.experience : default(int);
				}
			}

			/// <summary>
			/// The experience level.
			/// </summary>
			public int experienceLevel
			{
				get
				{
					return IsValid()
						&& IsValidCurrency() ?
							m_Source.currency.experienceLevel : default(int);
				}
			}

			/// <summary>
			/// The energy.
			/// </summary>
			public float energy 
			{
				get
				{
					// Energy lives in the gameplay block rather than in currency, so no hash check
					// applies to it.
					return IsValid() ?
							m_Source.gameplay.energy : default(float);
				}
			}
			
			/// <summary>
			/// Gets the rate at which energy is gained overtime
			/// </summary>
			public float energyGainRate
			{
				get
				{
					// The gain and loss rates are stored values read from the inventory block; the
					// Get methods further down compute rates from skills instead.
					return IsValid() ? m_Source.inventory.energyGainRate : default(float);
				}
			}

			/// <summary>
			/// Gets the rate at which energy is lost overtime
			/// </summary>
			public float energyLossRate
			{
				get
				{
					return IsValid() ? m_Source.inventory.energyLossRate : default(float);
				}
			}

			public float unlimitedEnergyMatches 
			{
				get
				{
					// Matches left that cost no energy; DebitEnergy and GetEnergyLossDelta both
					// skip energy use while it is above 0.
					return IsValid() ?
						m_Source.gameplay.unlimitedEnergyMatches : default(float);
				}
			}

			/// <summary>
			/// Runs the hash validation the first time it is called and then reports true, so the
			/// currency getters fall back to 0 only through IsValid.
			/// </summary>
			public bool IsValidCurrency()
			{
				if( ! m_ValidCurrencyInitialized)
				{
					InitializeCurrencyValidation();
				}
	
				return true;
			}

			public void InitializeCurrencyValidation()
			{
			    // In the editor or on a test device, all four hashes are recomputed from the
			    // current values, accepting the values as they are.
			    if (PersistentData.Instance.m_IsTestDevice || UnityEngine.Application.isEditor )
                {
                    UpdateCurrencyHash();
                }
                else
                {
						// When not found
						if( (m_Source.currency.softCurrencyHash == null || m_Source.currency.softCurrencyHash == string.Empty) )
						{
                        UpdateSoftCurrencyHash();
						}
						// When invalid
						else if(m_Source.currency.softCurrencyHash != ComputeSoftCurrencyHash())
						{
							m_Source.currency.softCurrency = 0;
						}

						// When not found
						if(m_Source.currency.hardCurrencyHash == null || m_Source.currency.hardCurrencyHash == string.Empty)
						{
                        UpdateHardCurrencyHash();
						}
						// When invalid
						else if(m_Source.currency.hardCurrencyHash != ComputeHardCurrencyHash())
						{
							m_Source.currency.hardCurrency = 0;
						}
	
						// When not found
						if( (m_Source.currency.experienceHash == null || m_Source.currency.experienceHash == string.Empty) )
						{
                        UpdateExperienceHash();
						}
						// When invalid
						else if(m_Source.currency.experienceHash != ComputeExperienceHash())
						{
							m_Source.currency.experience = 1;
						}
	
						// When not found
						if( (m_Source.currency.experienceLevelHash == null || m_Source.currency.experienceLevelHash == string.Empty) )
						{
                        UpdateExperienceLevelHash();
						}
						// When invalid
						else if(m_Source.currency.experienceLevelHash != ComputeExperienceLevelHash())
						{
							m_Source.currency.experienceLevel = 1;
						}
				}

				// Marked done whichever branch ran, so later currency reads skip the check.
				m_ValidCurrencyInitialized = true;
			}

			/// <summary>
			/// SHA-512 over the UTF-8 bytes of the value's text, a fixed salt literal and a device
			/// identifier, returned as uppercase hex with the dashes removed: 64 bytes give a
			/// 128-character string. Without a device id the current device's unique identifier is
			/// used, so a hash is tied to the device it was computed for.
			/// </summary>
			private string ComputeCurrencyHash(string currencyString, string devideID = "")
			{
				using (System.Security.Cryptography.SHA512Managed cryptoEngine = new System.Security.Cryptography.SHA512Managed())
				{
					byte[] data = null;

					if (devideID == string.Empty)
						data = System.Text.Encoding.UTF8.GetBytes(currencyString + "<CURRENCY_HASH_SALT>" + UnityEngine.SystemInfo.deviceUniqueIdentifier);
					else
						data = System.Text.Encoding.UTF8.GetBytes(currencyString + "<CURRENCY_HASH_SALT>" + devideID);

					byte[] result = cryptoEngine.ComputeHash(data);

					return BitConverter.ToString(result).Replace("-", string.Empty);
				}
			}

			private string ComputeSoftCurrencyHash(string deviceID = "")
			{
				// Each Compute helper hashes the value's ToString text, so the stored hash must be
				// refreshed after every change to that value or the next validation will reset it.
				return ComputeCurrencyHash(m_Source.currency.softCurrency.ToString(), deviceID);
			}

			private string ComputeHardCurrencyHash(string deviceID = "")
			{
				return ComputeCurrencyHash(m_Source.currency.hardCurrency.ToString(), deviceID);
			}
			
			private string ComputeExperienceHash(string deviceID = "")
			{
				return ComputeCurrencyHash(m_Source.currency.experience.ToString(), deviceID);
			}
			
			private string ComputeExperienceLevelHash(string deviceID = "")
			{
				return ComputeCurrencyHash(m_Source.currency.experienceLevel.ToString(), deviceID);
			}
			
			/// <summary>
			/// Refreshes all four hashes from the current values; passing a device id produces
			/// hashes tied to that device instead of the current one.
			/// </summary>
			public void UpdateCurrencyHash(string deviceID = "")
			{
				UpdateSoftCurrencyHash(deviceID);
				UpdateHardCurrencyHash(deviceID);
				UpdateExperienceHash(deviceID);
				UpdateExperienceLevelHash(deviceID);
			}
			
			private void UpdateSoftCurrencyHash(string deviceID = "")
			{
				// The Credit and Debit methods call these right after changing a value so a later
				// validation finds a matching hash.
				m_Source.currency.softCurrencyHash = ComputeSoftCurrencyHash(deviceID);
			}

			private void UpdateHardCurrencyHash(string deviceID = "")
			{
				m_Source.currency.hardCurrencyHash = ComputeHardCurrencyHash(deviceID);
			}
	
			private void UpdateExperienceHash(string deviceID = "")
			{
				m_Source.currency.experienceHash = ComputeExperienceHash(deviceID);
			}
	
			private void UpdateExperienceLevelHash(string deviceID = "")
			{
				m_Source.currency.experienceLevelHash = ComputeExperienceLevelHash(deviceID);
			}

			/// <summary>
			/// Increment the number of energy drinks.
			/// </summary>
			public void buyEnergyDrink(int amount)
			{
				// Adds straight to the source count with no validity check, no hash and no event.
				m_Source.inventory.energyDrinkCount += amount;
			}

			/// <summary>
			/// Sets the number of energyDrink used by player
			/// </summary>
			public void SetNumberOfEnergyDrinkUsed(int amount)
			{
				// Overwrites the stored total rather than adding to it.
				m_Source.inventory.totalNumberOfDrinkUsed = amount;
			}

			/// <summary>
			/// Decrement the amount of Hard Currency.
			/// </summary>
			/// <returns>True if the operation is a success.</returns>
			public bool DebitHC(int amount)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return false;
				}

				// Allowed when the amount is at most the balance, so debiting 50 with 50 held
				// leaves 0. A zero amount succeeds without touching the value, the hash or the
				// event.
				if(amount <= hardCurrency)
				{
					if(amount != 0)
					{
						m_Source.currency.hardCurrency -= amount;

						// The hash follows the new value so the next validation does not reset it.
						UpdateHardCurrencyHash();

						// The event carries the amount debited, not the new balance.
						GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, amount);
					}

					return true;
				}

				return false;
			}

			/// <summary>
			/// Decrement the amount of Soft Currency.
			/// </summary>
			/// <returns>True if the operation is a success.</returns>
			public bool DebitSC(int amount)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return false;
				}

				// Same rules as DebitHC, applied to soft currency: amount at most the balance, and
				// zero succeeds silently.
				if(amount <= softCurrency)
				{	
					if(amount != 0)
					{
						m_Source.currency.softCurrency -= amount;

						UpdateSoftCurrencyHash();

						GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, amount);
					}

					return true;
				}
				
				return false;
			}

			/// <summary>
			/// Decrement the amount of Energy.
			/// </summary>
			/// <returns>True if the operation is a success.</returns>
			public bool DebitEnergy(float amount)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return false;
				}

				// While unlimited matches remain, energy is not spent at all and the call reports
				// success.
				if(m_Source.gameplay.unlimitedEnergyMatches > 0)
				{
					return true;
				}

				m_Source.gameplay.energy -= amount;
				GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_PLAYER_ENERGY_CHANGED, m_Source.gameplay.energy);
				// Going below 0 sets energy to 0 and reports failure: with 3 energy, debiting 5
				// leaves 0 and returns false.
				if( energy < 0)
				{
					m_Source.gameplay.energy = 0f;
					return false;
				}

				return true;
			}

			/// <summary>
			/// Decrement an unlimited energy match.
			/// </summary>
			/// <returns>True if unlimited energy was active.</returns>
			public bool DebitUnlimitedEnergyMatch(int matchCount)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return false;
				}

				// Guards the subtraction below: a count under int.MinValue + matchCount is reset
				// to 0 and the call returns false.
				if(m_Source.gameplay.unlimitedEnergyMatches < int.MinValue + matchCount)
				{
					// Not supposed to happen
					// To be sure, set it to the most reasonable value.
					m_Source.gameplay.unlimitedEnergyMatches = 0;
				}
				else if(m_Source.gameplay.unlimitedEnergyMatches > 0)
				{
					// Never subtracts more than remains, so 3 matches minus 5 gives 0 rather than
					// -2.
					m_Source.gameplay.unlimitedEnergyMatches = 
						UnityEngine.Mathf.Max(0,
							m_Source.gameplay.unlimitedEnergyMatches - matchCount);

					GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_PLAYER_ENERGY_CHANGED, (float)m_Source.gameplay.unlimitedEnergyMatches);

					PlayerProfile mPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();
					// Only when the count has just reached 0 does an analytics event record the
					// player's state at the end of unlimited energy.
					if(mPlayerProfile != null && m_Source.gameplay.unlimitedEnergyMatches == 0)
					{
						int experienceLevel = mPlayerProfile.inventory.experienceLevel;
						int ranking = mPlayerProfile.gameplay.rank;
						float tennisLevel = AppAnalytics.GetTennisLevelAnalytics();
						int energyAmount = UnityEngine.Mathf.FloorToInt(mPlayerProfile.inventory.energy);
						int softCurrency = mPlayerProfile.inventory.softCurrency;
						int hardCurrency = mPlayerProfile.inventory.hardCurrency;

						int currentSeason = Game.currentGameState.currentSeason;
						int currentWeek = Game.currentGameState.currentWeek;

						int raisedTimeHour = PlayerHelpers.GetTotalTimePlayedInHours();
						int raisedTimeDay = PlayerHelpers.GetCalendarTimePlayedInDays();

						AppAnalytics.UnlimitedEnergyFinished(experienceLevel, ranking, tennisLevel, energyAmount,
							softCurrency, hardCurrency, currentSeason, currentWeek, raisedTimeHour, raisedTimeDay);
					}

					return true;
				}

				// Reached when no unlimited matches were active, so nothing was spent and the
				// caller must pay energy instead.
				return false;
			}

			/// <summary>
			/// Increment the amount of Soft Currency.
			/// </summary>
			/// <returns>True if the operation is a success.</returns>
			public bool CreditSC(int amount)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return false;
				}
				// A zero credit succeeds without an event or a rehash; the amount is added as
				// given, with no sign check.
				if(amount != 0)
				{
					m_Source.currency.softCurrency += amount;

					UpdateSoftCurrencyHash();

					GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, amount);
				}
				return true;
			}

			/// <summary>
			/// Increment the amount of Hard Currency.
			/// </summary>
			/// <returns>True if the operation is a success.</returns>
			public bool CreditHC(int amount)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return false;
				}

				if(amount != 0)
				{
					// Same pattern as CreditSC: value, then hash, then the change event carrying
					// the amount added.
					m_Source.currency.hardCurrency += amount;
					
					UpdateHardCurrencyHash();

					GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, amount);
				}

				return true;
			}
				
			/// <summary>
			/// Increment the amount of Experience.
			/// </summary>
			/// <returns>True if the operation is a success.</returns>
			public bool CreditXP(int amount)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return false;
				}
				
				if(amount != 0)
				{
					// Experience changes also refresh the cached leaderboard score and all
					// leaderboards, as do experience level changes below.
					m_Source.currency.experience += amount;

					UpdateExperienceHash();

					LeaderBoardManager.Instance.UpdateCachedScoreAndAllLeaderBoards();
				}

				return true;
			}
			
			/// <summary>
			/// Increment the amount of Experience Level.
			/// </summary>
			/// <returns>True if the operation is a success.</returns>
			public bool CreditXPLevel(int amount)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return false;
				}
				
				if(amount != 0)
				{
					m_Source.currency.experienceLevel += amount;

					UpdateExperienceLevelHash();

					LeaderBoardManager.Instance.UpdateCachedScoreAndAllLeaderBoards();
				}

				return true;
			}

			/// <summary>
			/// Increment the amount of Energy till a given threshold.
			/// </summary>
			/// <returns>True if the operation is a success.</returns>
			public bool CreditEnergy(float amount)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return false;
				}

				float currentEnergy = m_Source.gameplay.energy;
				
				// Energy regenerates only up to the configured base: with base 100 and 95 current,
				// adding 10 stores 100. At or above the base nothing changes and no event fires,
				// yet the call still returns true.
				if(currentEnergy < (float)GameConfiguration.energyConfiguration.baseEnergy)
				{
					currentEnergy += amount;
					currentEnergy = (currentEnergy > (float)GameConfiguration.energyConfiguration.baseEnergy) ? (float)GameConfiguration.energyConfiguration.baseEnergy : currentEnergy;
					m_Source.gameplay.energy = currentEnergy;
					GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_PLAYER_ENERGY_CHANGED, currentEnergy);
				}
				

				return true;
			}

			/// <summary>
			/// Increment the amount of Energy.
			/// </summary>
			/// <returns>True if the operation is a success.</returns>
			public bool CreditFlatEnergy(float amount)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return false;
				}
				
				// Adds without the base cap, so it can lift energy above the regeneration limit.
				m_Source.gameplay.energy += amount;
				
				GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_PLAYER_ENERGY_CHANGED, m_Source.gameplay.energy);

				return true;
			}

			/// <summary>
			/// Sends the analytics unlimited energy bought.
			/// </summary>
			/// <param name="matchCount">Match count.</param>
			/// <param name="definition">Bank purchase definition.</param>
			public void SendAnalyticsUnlimitedEnergyBought(int matchCount,LorriTra.DataModel.BankPurchasesDefinition definition)
			{
				// Reads the first player's profile from the game state, not this inventory's
				// owner, for every value except the unlimited match count, which comes from this
				// source.
				PlayerProfile mPlayerProfile = Game.gameState.players.firstPlayer;

				if(mPlayerProfile != null)
				{
					int level = mPlayerProfile.inventory.experienceLevel;
					int ranking = mPlayerProfile.gameplay.rank;
					float tennisLevel = AppAnalytics.GetTennisLevelAnalytics();
					int energyAmount = UnityEngine.Mathf.FloorToInt(mPlayerProfile.inventory.energy);
					int softCurrency = mPlayerProfile.inventory.softCurrency;
					int hardCurrency = mPlayerProfile.inventory.hardCurrency;
					// Analytics get the balances as they were before the purchase: the spent price
					// is added back for BankSC and BankHC products.
					switch (definition.productType)
					{
						case (int)BankManager.BankProductType.BankSC: softCurrency += definition.productPrice; break;
						case (int)BankManager.BankProductType.BankHC: hardCurrency += definition.productPrice; break;
						case (int)BankManager.BankProductType.ConsumableIAP: break;
						case (int)BankManager.BankProductType.NonConsumableIAP: break;
					}

					int currentSeason = Game.currentGameState.currentSeason;
					int currentWeek = Game.currentGameState.currentWeek;

					int raisedTimeHour = PlayerHelpers.GetTotalTimePlayedInHours();
					int raisedTimeDay = PlayerHelpers.GetCalendarTimePlayedInDays();
					AppAnalytics.UnlimitedEnergyStarted(Game.gameState.screenName.ToString(),
						m_Source.gameplay.unlimitedEnergyMatches,
						definition.productId,
						I18N.GetFormat(definition.titleId),
						(int)definition.effectValue1,
						level, 
						ranking, 
						tennisLevel, 
						energyAmount, 
						softCurrency, 
						hardCurrency, 
						currentSeason, 
						currentWeek, 
						raisedTimeHour, 
						raisedTimeDay);
				}
				
			}

			/// <summary>
			/// Increment an unlimited energy match.
			/// </summary>
			/// <returns>True if the operation is a success.</returns>
			public bool CreditUnlimitedEnergyMatch(int matchCount)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return false;
				}

				// Clamps at int.MaxValue instead of overflowing: with matchCount 10, any count
				// above int.MaxValue - 10 becomes int.MaxValue.
				if(m_Source.gameplay.unlimitedEnergyMatches > int.MaxValue-matchCount)
				{
					m_Source.gameplay.unlimitedEnergyMatches = int.MaxValue;
				}
				else
				{
					m_Source.gameplay.unlimitedEnergyMatches += matchCount;
				}

				// The event carries the number of matches added, not the new total.
				GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_PLAYER_ENERGY_CHANGED, (float)matchCount);

				return true;
			}
	
			/// <summary>
			/// Mark specified non-consumable IAP as owned.
			/// </summary>
			/// <param name="productId">Store product ID</param>
			/// <returns>True if the operation is a success.</returns>
			public bool CreditNonConsumableIap(string productId)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return false;
				}
	
				// A product is recorded only once, and only that first credit re-applies the
				// special coach effect.
				if(! m_Source.inventory.nonConsumableIapList.Contains(productId))
				{
					m_Source.inventory.nonConsumableIapList.Add(productId);
					
					BankManager.Instance.ApplySpecialCoach();
				}	
	
				return true;
			}

			/// <summary>
			/// Check if specified non-consumable IAP is owned.
			/// </summary>
			/// <param name="productId">Store product ID</param>
			public bool PossessNonConsumableIap(string productId)
			{
			    if(!IsValid())
			    {
			        UnityEngine.Debug.LogWarning("Invalid state");
			        return false;
			    }

                // A product counts as owned when it is in the list or, for a special coach
                // product, when an owned staff member's class id equals the product's first string
                // value.
                if (m_Source.inventory.nonConsumableIapList.Contains(productId))
					return true;

				var definition = BankManager.Instance.GetBankPurchaseDefinition(productId);
			    if(definition != null)
			    {
			        switch (definition.effectType)
			        {
			            case LorriTra.DataModel.EffectTypes.SPECIAL_COACH: 
			            {
			                StaffInstance statef = m_OwnedStaff.Find(x => x.staffClass.staffClassId == definition.effectStringValue1);
			                if (statef != null)
			                    return true;
			            }
			                break;
			        }
			    }

			    return false;
			}

            public List<string> GetNonConsumableIap()
            {
                if(!IsValid())
                {
                    UnityEngine.Debug.LogWarning("Invalid state");
                    return new List<string>();
                }

                // Returns the live source list; adding to it skips CreditNonConsumableIap and its
                // special coach step.
                return m_Source.inventory.nonConsumableIapList;
            }

            public List<string> GetNonConsumableIapChests()
            {
				List<string> list = new List<string>();

				if (!IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return list;
				}

				// Collects the first string value of every owned sponsorship product whose effect
				// unlocks chests, skipping empty values and products without a definition.
				foreach (var productId in m_Source.inventory.nonConsumableIapList)
				{
					var definition = BankManager.Instance.GetBankPurchaseDefinition(productId);
					if (definition != null)
					{
						if (definition.effectType == LorriTra.DataModel.EffectTypes.UNLIMITED_CHESTS
							&& definition.bankCategory == (int)LorriTra.DataModel.BankCategory.SPONSORSHIP
							&& !string.IsNullOrEmpty(definition.effectStringValue1))
						{
							list.Add(definition.effectStringValue1);
						}
					}
				}

                return list;
            }

			public float GetNonConsumableSponsorshipBonus()
			{
				float multiplier = 1.0f;

				if (!IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return multiplier;
				}

				// One factor is multiplied in per owned sponsorship sport-agent product with a
				// positive first value: products worth 10 and 20 give 1.10 × 1.20 = 1.32. With
				// none, or in an invalid state, the result is 1.
				foreach (var productId in m_Source.inventory.nonConsumableIapList)
				{
					var definition = BankManager.Instance.GetBankPurchaseDefinition(productId);
					if (definition != null)
					{
						if (definition.effectType == LorriTra.DataModel.EffectTypes.SPORT_AGENT
							&& definition.bankCategory == (int)LorriTra.DataModel.BankCategory.SPONSORSHIP
							&& definition.effectValue1 > 0)
						{
							multiplier *= 1.0f + (definition.effectValue1 / 100f);
						}
					}
				}

				return multiplier;
			}

			public string GetNonConsumableSponsorshipBonusImage()
			{
				if (!IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return null;
				}

				// Returns the sprite of the first product that would count toward
				// GetNonConsumableSponsorshipBonus, or null when none does.
				foreach (var productId in m_Source.inventory.nonConsumableIapList)
				{
					var definition = BankManager.Instance.GetBankPurchaseDefinition(productId);
					if (definition != null)
					{
						if (definition.effectType == LorriTra.DataModel.EffectTypes.SPORT_AGENT
							&& definition.bankCategory == (int)LorriTra.DataModel.BankCategory.SPONSORSHIP
							&& definition.effectValue1 > 0)
						{
							return definition.spriteId;
						}
					}
				}

				return null;
			}

			public float GetNonConsumableTennisClubBonus()
			{
				float multiplier = 1.0f;

				if (!IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return multiplier;
				}

				// Same product filter as the sponsorship bonus but reads the second effect value,
				// so a single product worth 25 gives 1.25.
				foreach (var productId in m_Source.inventory.nonConsumableIapList)
				{
					var definition = BankManager.Instance.GetBankPurchaseDefinition(productId);
					if (definition != null)
					{
						if (definition.effectType == LorriTra.DataModel.EffectTypes.SPORT_AGENT
							&& definition.bankCategory == (int)LorriTra.DataModel.BankCategory.SPONSORSHIP
							&& definition.effectValue2 > 0)
						{
							multiplier *= 1.0f + (definition.effectValue2 / 100f);
						}
					}
				}

				return multiplier;
			}

			public string GetNonConsumableTennisClubBonusImage()
			{
				if (!IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return null;
				}

				// Returns the sprite of the first product with a positive second value, matching
				// GetNonConsumableTennisClubBonus.
				foreach (var productId in m_Source.inventory.nonConsumableIapList)
				{
					var definition = BankManager.Instance.GetBankPurchaseDefinition(productId);
					if (definition != null)
					{
						if (definition.effectType == LorriTra.DataModel.EffectTypes.SPORT_AGENT
							&& definition.bankCategory == (int)LorriTra.DataModel.BankCategory.SPONSORSHIP
							&& definition.effectValue2 > 0)
						{
							return definition.spriteId;
						}
					}
				}

				return null;
			}

			/// <summary>
			/// Initializes the loot pieces from the player history and the configuration.
			/// </summary>
			public void InitializeLootPieces()
			{
				if (IsValid())
				{
					m_LootPieceDictionary.Clear();
					for(int i=0;i<_source.inventory.lootPieceHistoryList.Count;i++)
					{
						LorriTra.DataModel.PlayerProfile.Inventory.LootPieceHistory lootPieceHistory = _source.inventory.lootPieceHistoryList[i];

						// Rebuilds the dictionary from saved history. A later history entry with
						// an id already seen replaces the history of the existing piece instead of
						// adding a second piece.
						if(!m_LootPieceDictionary.ContainsKey(lootPieceHistory.lootPieceId))
						{
							m_LootPieceDictionary.Add(lootPieceHistory.lootPieceId, CreateLootPieceInstance(lootPieceHistory));
						}
						else
						{
							// this should NOT happen!
							m_LootPieceDictionary[lootPieceHistory.lootPieceId].history = lootPieceHistory;
						}
					}

					// Add the missing loot pieces from the configuration, this is part of the save
					if(GameConfiguration.lootPiecesConfigurationObject != null
						&& _source.id.type == LorriTra.DataModel.ProfileType.PLAYABLE
						)
					{
						// Only playable profiles get new entries: each configured piece missing
						// from history receives a zeroed history entry appended to the source
						// list, so it is saved with the profile, plus a matching instance.
						foreach(LorriTra.DataModel.LootPiecesConfiguration definition in GameConfiguration.lootPiecesConfigurationObject.definitions)
						{
							if(!m_LootPieceDictionary.ContainsKey(definition.lootPieceId))
							{
								LorriTra.DataModel.PlayerProfile.Inventory.LootPieceHistory lootPieceHistory = new LorriTra.DataModel.PlayerProfile.Inventory.LootPieceHistory();
								lootPieceHistory.lootPieceId = definition.lootPieceId;
								lootPieceHistory.lootPieceCount = 0;
								lootPieceHistory.lootPieceCountPrevious = 0;
								lootPieceHistory.lootPieceCollected = false;
								
								// The push in player profile
								_source.inventory.lootPieceHistoryList.Add(lootPieceHistory);
								
								// And its 'player instance'
								m_LootPieceDictionary.Add(lootPieceHistory.lootPieceId, CreateLootPieceInstance(lootPieceHistory));
							}
						}
					}
				}
			}

			public string GetToDisplayUnlockLootPieceId()
			{
				// Returns the id of the first collectable piece met while enumerating the
				// dictionary, or null; null entries are skipped. Dictionary enumeration order is
				// not defined, so with several collectable pieces this code does not fix which one
				// is returned.
				foreach( string lootId in m_LootPieceDictionary.Keys)
				{
					LootPiece lootPiece = GetLootPiece(lootId);

					if(lootPiece == null)
					{
						continue;
					}

					if( lootPiece.CanCollectLootPiece() )
					{
						return lootId;
					}
				}
				
				return null;
			}

		
			/// <summary>
			/// Set all loot piece to unlocked = FALSE
			/// </summary>
			public void ResetAllLootPiecesCollected()
			{
			    // Clears the collected and opened flags and both counts on every piece that has a
			    // history, so all loot progress starts over.
			    foreach(LootPiece eachlootPiece in m_LootPieceDictionary.Values)
			    {
			        if(eachlootPiece != null && eachlootPiece.history != null)
			        {
			            eachlootPiece.history.lootPieceCollected = false;
			            eachlootPiece.history.lootPieceOpened = false;
			            eachlootPiece.history.lootPieceCount = 0;
			            eachlootPiece.history.lootPieceCountPrevious = 0;
			        }
			    }
			}

			public void ResetChestReward(string lootPieceId)
			{
				// Same reset for a single piece, applied only when it is a chest reward; unknown
				// ids and other kinds of piece are left alone.
				if (m_LootPieceDictionary.ContainsKey(lootPieceId))
				{
					LootPiece lootPiece = m_LootPieceDictionary[lootPieceId];
					if (lootPiece != null && lootPiece.history != null && lootPiece is ChestReward)
					{
						lootPiece.history.lootPieceCollected = false;
						lootPiece.history.lootPieceOpened = false;
						lootPiece.history.lootPieceCount = 0;
						lootPiece.history.lootPieceCountPrevious = 0;
					}
				}
			}

			/// <summary>
			/// Collects the loot piece reward from loot system
			/// </summary>
			/// <param name="lootPieceId">Loot piece identifier.</param>
			public void CollectLootPieceReward(string lootPieceId)
			{
				// The reward is granted before the analytics call, which reports the piece as
				// owned with its current progression.
				if(m_LootPieceDictionary.ContainsKey(lootPieceId) && m_LootPieceDictionary[lootPieceId] != null)
				{
					//Player reward
					m_LootPieceDictionary[lootPieceId].CollectLootPieceReward();
					
					// Analytics
					InGameEventsManager.Instance.AnalyticsInGameEventItemsChangeState(
						lootPieceId,
						lootPieceId,
						m_LootPieceDictionary[lootPieceId].GetCurrentProgression(),
						"OWNED");
					
				}
				else
				{
					UnityEngine.Debug.LogError("PlayerProfile.Inventory> Error, Could not find saved data for loot piece : "+lootPieceId);
				}
			}
			
			/// <summary>
			/// Credits the loot piece manually.
			/// </summary>
			/// <param name="lootPieceId">Loot piece identifier.</param>
			/// <param name="amount">Amount.</param>
			public void CreditLootPiece(string lootPieceId, int amount)
			{
				if(m_LootPieceDictionary.ContainsKey(lootPieceId) && m_LootPieceDictionary[lootPieceId] != null)
				{
					try
					{
						// Analytics
						if( m_LootPieceDictionary[lootPieceId].GetPreviousCurrentProgression() == 0 )
						{
							InGameEventsManager.Instance.AnalyticsInGameEventItemsChangeState(
								lootPieceId,
								lootPieceId,
								m_LootPieceDictionary[lootPieceId].GetCurrentProgression(),
								"UNLOCKED");
						}
					}
					catch(System.Exception e)
					{
						UnityEngine.Debug.LogError("Exception / Analytics in CreditLootPiece: "+e);
					}
					
					//Player
					m_LootPieceDictionary[lootPieceId].CreditLootPiecePart(amount);
				}
				else
				{
					UnityEngine.Debug.LogError("PlayerProfile.Inventory> Error, Could not find saved data for loot piece : "+lootPieceId);
				}
			}
			
			/// <summary>
			/// Credits a full loot piece (item)
			/// </summary>
			/// <param name="lootPieceId">Loot piece identifier.</param>
			public void CreditLootItem(string lootPieceId)
			{
				// Credits one part and collects the reward at once. Here the analytics check runs
				// after both steps, so it reads progression as they left it.
				if(m_LootPieceDictionary.ContainsKey(lootPieceId))
				{
					//Player
					m_LootPieceDictionary[lootPieceId].CreditLootPiecePart(1);
					
					CollectLootPieceReward(lootPieceId);
					
					try
					{
						// Analytics
						if( m_LootPieceDictionary[lootPieceId].GetPreviousCurrentProgression() == 0 )
						{
							InGameEventsManager.Instance.AnalyticsInGameEventItemsChangeState(
								lootPieceId,
								lootPieceId,
								m_LootPieceDictionary[lootPieceId].GetCurrentProgression(),
								"UNLOCKED");
						}
					}
					catch(System.Exception e)
					{
						UnityEngine.Debug.LogError("Exception / Analytics in CreditLootPiece: "+e);
					}
					
				}
				else
				{
					UnityEngine.Debug.LogError("PlayerProfile.Inventory> Error, Could not find saved data for loot piece : "+lootPieceId);
				}
			}


			public int GetTotalLootPiecesUnlocked(List<string> lootPieceIds)
			{
				// Counts ids that map to a non-null unlocked piece; unknown ids add nothing and
				// duplicate ids in the list are counted each time.
				return lootPieceIds.Count(id => m_LootPieceDictionary.ContainsKey(id) &&
				                         		m_LootPieceDictionary[id] != null &&
				                         		m_LootPieceDictionary[id].IsUnlocked());
			}

			/// <summary>
			/// Creates the loot piece instance. Return one of the following class => PlayerCustomizationReward, ChestReward
			/// </summary>
			/// <returns>The loot piece instance.</returns>
			/// <param name="history">History.</param>
			private LootPiece CreateLootPieceInstance(LorriTra.DataModel.PlayerProfile.Inventory.LootPieceHistory history)
			{
				// Configuration and history must both exist, and the history's id must have a
				// definition; each failure logs and returns null, which the caller stores as is.
				if(GameConfiguration.lootPiecesConfigurationObject == null || history == null)
				{
					UnityEngine.Debug.LogError("Couldn't not create a LootPiece instance");
					return null;
				}

				LorriTra.DataModel.LootPiecesConfiguration definition = GameConfiguration.lootPiecesConfigurationObject.GetById(history.lootPieceId);
				if(definition == null)
				{
					if(!GameConfiguration.isAvailable) UnityEngine.Debug.LogError("Game configuration not available");
					if(Game.gameState == null) UnityEngine.Debug.LogError("Gamestate null");
					UnityEngine.Debug.LogError("Couldn't not create a LootPiece instance for "+history.lootPieceId+", definition in configuration couldn't be found.");

					return null;
				}

				LootPiece lootPieceInstance = null;
				// Portrait customization pieces and chest pieces get their own classes; any other
				// unlock type logs and yields null.
				switch (definition.unlockItemType)
				{
					case LorriTra.DataModel.InGameEventUnlockItemType.PlayerPortraitCustomization:
					{
						lootPieceInstance = new PlayerCustomizationReward(definition, history);
					}
					break;
					case LorriTra.DataModel.InGameEventUnlockItemType.Chest:
					{
						lootPieceInstance = new ChestReward(definition, history); 
					}
					break;
					default:
						UnityEngine.Debug.LogError("InGameEventUnlockItemType unkown, returning null.");
					break;
				}
				
				return lootPieceInstance;
			}

			public LootPiece GetLootPiece(string lootPieceId)
			{
				// An unknown id logs an error, so callers expecting misses should test the
				// dictionary first.
				if(m_LootPieceDictionary.ContainsKey(lootPieceId))
				{
					return m_LootPieceDictionary[lootPieceId];
				}
				UnityEngine.Debug.LogError(lootPieceId+" does not exists in the dictionary. Returning null");
				return null;
			}

			/// <summary>
			/// Gets the skill.
			/// </summary>
			/// <returns>The skill.</returns>
			/// <param name="skillType">Skill type.</param>
			/// <param name="skillContext">Skill context.</param>
			public float GetSkill(
				LorriTra.DataModel.SkillType skillType,
				SkillContext skillContext,
				List<TrainingClass> additionalTrainingClasses) {

				if(!IsValid())
				{
					UnityEngine.Debug.LogWarning("PlayerProfile is not valid");
					return 0f;
				}

				// The base value comes from the first stored skill whose name equals the requested
				// type; a missing skill logs and gives 0.
				LorriTra.DataModel.Skill skillSource = m_Source.skills.skills.FirstOrDefault(s => s.name.Equals(skillType));
				if(skillSource == null)
				{
					UnityEngine.Debug.LogError("No Skill of type "+skillType.ToString()+" in current inventory");
					return 0f;
				}

				float result = skillSource.value;

				// With the Training flag, each distinct training class adds its impact for this
				// skill once: Available owned trainings plus extra classes not already listed.
				// Base 10, an owned class adding 2 and an extra class adding 3 give 15.
				if(( skillContext & SkillContext.Training ) != 0)
				{
					List<TrainingInstance> trainingInstances = new List<TrainingInstance>();

					GetTrainingInstancesByStatus(
						LorriTra.DataModel.TrainingInstance.Status.Available,
						trainingInstances);

					List<TrainingClass> trainingClasses = new List<TrainingClass>();

					foreach(TrainingInstance trainingInstance in trainingInstances)
					{
						trainingClasses.Add(trainingInstance.trainingClass);
					}

					if(additionalTrainingClasses != null)
					{
						foreach(TrainingClass trainingClass in additionalTrainingClasses)
						{
							// Contains keeps an extra class that is already owned from being
							// counted twice.
							if( !trainingClasses.Contains(trainingClass) )
							{
								trainingClasses.Add(trainingClass);
							}
						}
					}


					float modifier = 0f;
					foreach(TrainingClass trainingClass in trainingClasses)
					{	
						// Only the first impact entry for the requested skill type is used per
						// class.
						LorriTra.DataModel.TrainingClass.SkillImpact skillImpactForSkill = trainingClass._source.skillImpacts.FirstOrDefault(si => si.skillType.Equals(skillType));
						if(skillImpactForSkill != null)
						{
							modifier += skillImpactForSkill.impact;
						}
					}

					result += modifier;

				}

				return result;
			}

			public float GetTennisLevel(
				SkillContext skillContext,
				List<TrainingClass> additionalTrainingClasses)
			{
				// Builds a context from the owning profile and lets each extra training class fill
				// it when the Training flag is set; without the flag or extra classes only the
				// profile's own data goes into the shared calculation.
				LorriTra.Tennis.PlayerContext playerContext = new LorriTra.Tennis.PlayerContext(m_PlayerProfile);

				if(( skillContext & SkillContext.Training ) != 0 && additionalTrainingClasses != null)
				{
					foreach(TrainingClass trainingClass in additionalTrainingClasses)
					{
						trainingClass.FillPlayerContext(playerContext);
					}	
				}

				return Players.CalculateTennisLevel(m_PlayerProfile._source, playerContext);
			}

			public float GetEnergyGainRate(
				SkillContext skillContext,
				List<TrainingClass> additionalTrainingClasses = null)
			{
				// Playable profiles turn the Recovery skill into energy per second through the
				// economics table; other profiles return the configured curve value for their
				// rank.
				if(m_Source.id.type == LorriTra.DataModel.ProfileType.PLAYABLE)
				{
					float energyRegenFactor = GetSkill(
						LorriTra.DataModel.SkillType.Recovery,
						skillContext,
						additionalTrainingClasses);
					
					float skillResult = Economics.CalculateFloat2Float(energyRegenFactor, LorriTra.DataModel.Float2FloatConfigurationType.EnergyRecoveryPerSecond);
					
					return skillResult;
				}
				else
				{
					return GameConfiguration.skillInterpolation.GetTennisLevel(m_Source.gameplay.rank);
				}
			}

			public float GetEnergyLossDelta(
				SkillContext skillContext,
				List<TrainingClass> additionalTrainingClasses)
			{

				// For playable profiles, unlimited matches make energy loss 0. Otherwise the
				// Endurance skill is mapped to loss per simulated point and scaled by the grinding
				// factor: a loss factor of 0.25 keeps 75% of the loss.
				if(m_Source.id.type == LorriTra.DataModel.ProfileType.PLAYABLE)
				{
					if(m_Source.gameplay.unlimitedEnergyMatches > 0)
					{
						return 0f;
					}

					float gndgEnergyUsageByLevel = 1f;

					if(PersistentData.Instance.GrindingMatchStarted)
					{
						gndgEnergyUsageByLevel = 1 - GameConfiguration.grindingEnergyUsage[PersistentData.Instance.GetCurrentGrindingOpponent().EnergyLossIndex].grindingEnergyLossFactor;
					}


					float energyLossImpact = GetSkill(
						LorriTra.DataModel.SkillType.Endurance,
						skillContext,
						additionalTrainingClasses);

					float skillResult = Economics.CalculateFloat2Float(energyLossImpact, LorriTra.DataModel.Float2FloatConfigurationType.EnergyLossPerSimulatedPoint);

					// Apply grind level
					skillResult = skillResult * gndgEnergyUsageByLevel;

					return skillResult;
				}
				else
				{
					return GameConfiguration.skillInterpolation.GetTennisLevel(m_Source.gameplay.rank);
				}
			}


			public float GetEnergyLossDeltaNoUnlimited(
				SkillContext skillContext,
				List<TrainingClass> additionalTrainingClasses = null)
			{

				// Same computation as GetEnergyLossDelta but ignoring unlimited matches, giving
				// the loss the player would have without them.
				if(m_Source.id.type == LorriTra.DataModel.ProfileType.PLAYABLE)
				{

					float gndgEnergyUsageByLevel = 1f;

					if(PersistentData.Instance.GrindingMatchStarted)
					{
						gndgEnergyUsageByLevel = 1 - GameConfiguration.grindingEnergyUsage[PersistentData.Instance.GetCurrentGrindingOpponent().EnergyLossIndex].grindingEnergyLossFactor;
					}


					float energyLossImpact = GetSkill(
						LorriTra.DataModel.SkillType.Endurance,
						skillContext,
						additionalTrainingClasses);

					float skillResult = Economics.CalculateFloat2Float(energyLossImpact, LorriTra.DataModel.Float2FloatConfigurationType.EnergyLossPerSimulatedPoint);

					// Apply grind level
					skillResult = skillResult * gndgEnergyUsageByLevel;

					return skillResult;
				}
				else
				{
					return GameConfiguration.skillInterpolation.GetTennisLevel(m_Source.gameplay.rank);
				}
			}

			public static float GetEnergyLossDelta(
				LorriTra.DataModel.PlayerProfile playerProfile,
				EconomicsConfigurationObject economicsConfigurationObject)
			{
				// Static variant working from a bare data model and a given economics
				// configuration. It uses the managed profile with the same id when a game state is
				// available, otherwise wraps the data model in a temporary view, and it also
				// applies the unique bonus.
				if(playerProfile.id.type == LorriTra.DataModel.ProfileType.PLAYABLE)
				{
					if(playerProfile.gameplay.unlimitedEnergyMatches > 0)
					{
						return 0f;
					}

					float gndgEnergyUsageByLevel = 1f;

					if(PersistentData.Instance.GrindingMatchStarted)
					{
						gndgEnergyUsageByLevel = 1 - GameConfiguration.grindingEnergyUsage[PersistentData.Instance.GetCurrentGrindingOpponent().EnergyLossIndex].grindingEnergyLossFactor;
					}

					PlayerProfile playerProfileManaged = null;
					if(Game.isAvailable && Game.gameState != null)
					{
						playerProfileManaged = Game.gameState != null ? Game.gameState.players.GetById(playerProfile.id) : null;
					}
					// A temporary view builds a full inventory, trainings and loot pieces
					// included, just so the Endurance skill can be read.
					if(playerProfileManaged == null)
					{
						// If game state not available utilize data model
						playerProfileManaged = new PlayerProfile(playerProfile, 0);
					}

					float energyLossImpact = playerProfileManaged.inventory.GetSkill(
							LorriTra.DataModel.SkillType.Endurance,
							SkillContext.Training,
							null);

					float skillResult = LorriTra._Economics.EconomicsImpl.CalculateFloat2Float(energyLossImpact, LorriTra.DataModel.Float2FloatConfigurationType.EnergyLossPerSimulatedPoint, economicsConfigurationObject.Float2FloatConfigurations);

					// Apply grind level
					skillResult = skillResult * gndgEnergyUsageByLevel;

                    // Apply unique bonus
                    float uniqueBonusFactor = 1f - (UniqueBonusManager.Instance.GetTotalValueForUniqueBonus(DataModel.UniqueBonusCategory.ENERGY_LOSE_MATCHES) / 100f);
                    // The bonus is a percentage reduction floored at 0: a total of 20 keeps 80% of
                    // the loss, and 100 or more removes it entirely.
                    if( uniqueBonusFactor < 0f ) uniqueBonusFactor = 0f;
                    skillResult = skillResult * uniqueBonusFactor;

					return skillResult;
				}
				else
				{
					// Non-playable profiles get the table value for a skill of 0.
					float skillResult = LorriTra._Economics.EconomicsImpl.CalculateFloat2Float(0F, LorriTra.DataModel.Float2FloatConfigurationType.EnergyLossPerSimulatedPoint, economicsConfigurationObject.Float2FloatConfigurations);
					return skillResult;
				}
			}


			/// <summary>
			/// Filled lazily by AllStaffCached and never cleared afterwards.
			/// </summary>
			private List<StaffClass> m_AllStaffCached = new List<StaffClass>();
			/// <summary>
			/// Gets all the staff classes, cached on first access.
			/// </summary>
			public List<StaffClass> AllStaffCached
			{
				get
				{
					// An empty list is the not-yet-loaded marker, so when the configuration holds
					// no staff classes the fetch is repeated on every access.
					if(m_AllStaffCached.Count == 0)
					{
						StaffClass.GetAllStaffClasses(m_AllStaffCached);
					}
					return m_AllStaffCached;
				}
			}
			/// <summary>
			/// Gets the staff instances just unlocked.
			/// </summary>
			/// <returns>The staff instances needing the unlocked popup.</returns>
			public List<StaffInstance> GetJustUnlockedStaff()
			{
				// Returns a new list of owned staff whose source still has the just-unlocked popup
				// flag set.
				List<StaffInstance> staffListJustUnlocked = new List<StaffInstance>();
				for(int i=0;i<m_OwnedStaff.Count;i++)
				{
					if(m_OwnedStaff[i]._source.justUnlockedPopup == true)
					{
						staffListJustUnlocked.Add(m_OwnedStaff[i]);
					}
				}
				
				return staffListJustUnlocked;
			}

			/// <summary>
			/// Checks if player can hire this staff class.
			/// </summary>
			/// <returns>The result.</returns>
			/// <param name="mStaffClass">M staff class.</param>
			public CanHireStaffResult CanHireStaffClass(StaffClass mStaffClass, bool refreshCommunityGiftAndClear = false, bool disableCheck = false)
			{
				if(mStaffClass == null)
				{
					return CanHireStaffResult.Invalid;
				}
				
				if(! IsValid())
				{
					return CanHireStaffResult.Invalid;
				}
				
				CanHireStaffResult.Reason reasons = CanHireStaffResult.Reason.None;
				int hireCost = (int)mStaffClass.contractSCCost;
				
				// Reduction
				float reduction = 0f;
				// A per-category reduction cache built by GetFileteredStaffClasses takes
				// precedence; otherwise the community gift reduction is queried, passing the
				// refresh flag through.
				if(PlayerHelpers.CachedReductionsPerStaffCategory != null && PlayerHelpers.CachedReductionsPerStaffCategory.ContainsKey(mStaffClass.category))
				{
					reduction = PlayerHelpers.CachedReductionsPerStaffCategory[mStaffClass.category];

				}
				else
				{
					reduction = CommunityGiftManager.Instance.GetPriceReductionBonus(LorriTra.DataModel.CommunityGift.CommunityGiftType.StaffHireScPriceReduction, mStaffClass.category, LorriTra.DataModel.TrainingCategory.Physical, refreshCommunityGiftAndClear);
				}
				// Cost and percentage are rounded: 1000 with a 0.15 reduction gives a cost of 850
				// and a percentage of 15.
				int hireCostReducedPercent = Util.Round(reduction * 100);
				hireCost = Util.Round(hireCost * (1 - reduction));
				
				
				int softCurrency = this.softCurrency;
				int requiredRank = mStaffClass.requiredRank;
				int rank = m_PlayerProfile.gameplay.rank;
				int requiredExperienceLevel = mStaffClass.requiredExperienceLevel;
				int experienceLevel = this.experienceLevel;
				
				if(!disableCheck)
				{
					// A class that is not hirable returns Invalid outright rather than a reason.
					if(! mStaffClass.isHirable)
					{
						return CanHireStaffResult.Invalid;
					}
					
					
					if(softCurrency < hireCost)
					{
						reasons |= CanHireStaffResult.Reason.RequiredSoftCurrency;
					}
					
					// Rank is a position where lower is better: with a required rank of 50, rank
					// 60 fails and rank 40 passes. A required rank of 0 means no rank requirement.
					if(rank > requiredRank && requiredRank != 0)
					{
						reasons |= CanHireStaffResult.Reason.RequiredRank;
					}
					
					if(experienceLevel < requiredExperienceLevel)
					{
						reasons |= CanHireStaffResult.Reason.RequiredExperienceLevel;
					}
				}
				
				// Every failed check is combined into the flags, so one result can report several
				// reasons; with disableCheck the reasons stay None but the discounted cost is
				// still returned.
				return new CanHireStaffResult(reasons, requiredRank, requiredExperienceLevel, hireCost, hireCostReducedPercent);
			}
			/// <summary>
			/// Gets the staff instances given a status.
			/// </summary>
			/// <returns>The owned staff.</returns>
			/// <param name="status">Status.</param>
			/// <param name="mstaffInstances">M staff instances.</param>
			public void GetStaffInstancesByStatus(LorriTra.DataModel.StaffInstance.Status status, List<StaffInstance> mstaffInstances)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid data");
					return;
				}
				
				if(mstaffInstances == null)
				{
					UnityEngine.Debug.LogWarning("Invalid Argument");
					return;
				}
				
				// The output list is cleared first, then owned staff with the requested status are
				// added.
				mstaffInstances.Clear();
				
				for(int i=0;i<m_OwnedStaff.Count;i++)
				{
					if(m_OwnedStaff[i].status == status)
					{
						mstaffInstances.Add(m_OwnedStaff[i]);
					}
				}
			}
			/// <summary>
			/// Hires the staff class.
			/// </summary>
			/// <returns>The staff class.</returns>
			/// <param name="mStaffClass">M staff class.</param>
			/// <param name="hireDate">Hire date.</param>
			public CanHireStaffResult HireStaff(StaffClass mStaffClass, DateTime hireDate = default(DateTime), bool disableCheck = false)
			{
				if(mStaffClass == null)
				{
					UnityEngine.Debug.LogWarning("Invalid arguments");
					return CanHireStaffResult.Invalid;
				}
				
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return CanHireStaffResult.Invalid;
				}
				
				// A default date means now, in UTC.
				if(hireDate == default(DateTime))
				{
					hireDate = DateTime.UtcNow;
				}
				
				CanHireStaffResult result = CanHireStaffClass(mStaffClass, false, disableCheck);

				// neededDebit ends up true only when the debit was attempted and failed for lack
				// of soft currency.
				bool neededDebit = false;
				if(!disableCheck && result.reasons == CanHireStaffResult.Reason.None)
				{
					// The debit is attempted only once every requirement has passed.
					neededDebit = !DebitSC(result.softCurrencyAmount);
				}
				if(result.reasons != CanHireStaffResult.Reason.None || neededDebit)
				{
					return result;
				}
				
				// An already-owned instance of the same class is reused and hired again; otherwise
				// a new one is added to both the source list and the managed list.
				StaffInstance staffInstance = GetStaffInstanceFromStaffClassID(mStaffClass.staffClassId);
				if(staffInstance == null)
				{
					staffInstance = new StaffInstance(mStaffClass, hireDate);
					m_Source.inventory.inventoryStaff.Add(staffInstance._source);
					m_OwnedStaff.Add(staffInstance);
				}
				
				// The negotiation reduction is reset before the new hire time is set.
				staffInstance.ResetSecondsToReduceNegociationAfterAdUnitForNewNegociation();
				staffInstance.HireAt(hireDate);

				// Analytics
				AppAnalytics.StaffNegoStarted(staffInstance.staffClass.staffClassId,
					staffInstance.staffClass._source.lastName,
					staffInstance.staffClass._source.countryCode,
					staffInstance.staffClass.category.ToString(),
					staffInstance.staffClass.level,
					staffInstance.staffClass.salaryPercent,
					staffInstance.staffClass.hiringDuration,
					GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.TENNIS_COACH),
					GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.FITNESS_TRAINER),
					GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.MASSEUR),
					GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.PSYCHOLOGIST),
					GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.DOCTOR),
					experienceLevel, 
					m_Source.gameplay.rank,
					AppAnalytics.GetTennisLevelAnalytics(),
					m_Source.gameplay.energy, 
					softCurrency, 
					hardCurrency,
					PlayerHelpers.GetTotalTimePlayedInHours(),
					PlayerHelpers.GetCalendarTimePlayedInDays(),
					result.discountPercent,
					result.discountPercent
				);

	            // Counts started timers for the notification popup; when no status exists yet, a
	            // fresh one is created instead of counting this start.
	            if ( Game.currentGameState.notificationPopupStatus != null)
	            {
	                Game.currentGameState.notificationPopupStatus.numbersOfTimersStartedSinceLastNotif++;
	                Game.currentGameState.notificationPopupStatus.hasStartedNewTimer = true;
	            }
	            else
	            {
	                Game.currentGameState.notificationPopupStatus = new LorriTra.DataModel.GameState.NotificationPopupStatus();
	            }

				// The hire is announced twice, once with the managed class and once with its
				// source, for listeners expecting either type.
				GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_STAFF_HIRED, mStaffClass);
                GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_STAFF_HIRED, mStaffClass._source);

				return result;
			}
			
			/// <summary>
			/// Determines whether this player can speed up staff hiring.
			/// </summary>
			/// <returns><c>true</c> if this player can speed up staff hiring; otherwise, <c>false</c>.</returns>
			/// <param name="mStaffInstance">M staff instance.</param>
			public CanSpeedUpHireStaffResult CanSpeedUpStaffHiring(StaffInstance mStaffInstance, bool disableCheck = false)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return CanSpeedUpHireStaffResult.Invalid;
				}
				
				if(mStaffInstance == null || !m_OwnedStaff.Contains(mStaffInstance))
				{
					UnityEngine.Debug.LogWarning("Invalid arguments");
					return CanSpeedUpHireStaffResult.Invalid;
				}
				
				CanSpeedUpHireStaffResult.Reason reasons = CanSpeedUpHireStaffResult.Reason.None;
				
				// Only owned instances reach this point; the cost comes from the instance and
				// disableCheck skips the balance test.
				int requiredHardCurrencyAmount = mStaffInstance.CalculateSpeedUpHiringCost();
				
				int hardCurrencyAmount = this.hardCurrency;
				
				if(! disableCheck && hardCurrencyAmount < requiredHardCurrencyAmount)
				{
					reasons |= CanSpeedUpHireStaffResult.Reason.NotEnoughHardCurrency;
				}
				
				return new CanSpeedUpHireStaffResult(reasons, hardCurrencyAmount, requiredHardCurrencyAmount);
			}
			
			/// <summary>
			/// Speeds up the hire staff given a StaffInstance.
			/// </summary>
			/// <returns>The hire staff.</returns>
			/// <param name="mStaffInstance">M staff instance.</param>
			public CanSpeedUpHireStaffResult SpeedUpHireStaff(StaffInstance mStaffInstance, bool disableCheck = false)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return CanSpeedUpHireStaffResult.Invalid;
				}
				
				CanSpeedUpHireStaffResult result = CanSpeedUpStaffHiring(mStaffInstance, disableCheck);
				bool debit = true;
				if(!disableCheck)
				{
					// The hard currency is debited before the reasons are checked.
					debit = DebitHC(result.requiredHardCurrencyAmount);
				}
				
				// The hire completes only when no reason was reported and the debit, or the
				// skipped debit, succeeded. It then marks the instance hired and just unlocked,
				// refreshes achievements, records analytics and saves the game.
				if(result.reasons == CanSpeedUpHireStaffResult.Reason.None && debit)
				{
					int negotiationDurationRemainingInMinutes = mStaffInstance.GetNegoDurationRemaining();
					mStaffInstance.SetAsHired();
					mStaffInstance.SetJustUnlocked(true);

					AchievementsManager.Instance.RefreshProgress(DataModel.TopSeedAchievement.AchievementValidationGroup.AssembleFullStaffOfLevel);
						
	                mStaffInstance._source.justUnlockedPopup = true;

					// Analytics
					AppAnalytics.StaffNegoCompletedWithHC(mStaffInstance.staffClass.staffClassId,
						mStaffInstance.staffClass._source.lastName,
						mStaffInstance.staffClass._source.countryCode,
						mStaffInstance.staffClass.category.ToString(),
						mStaffInstance.staffClass.level,
						mStaffInstance.staffClass.salaryPercent,
						mStaffInstance.staffClass.hiringDuration,
						negotiationDurationRemainingInMinutes,
						mStaffInstance.staffClass.contractSCCost,
						result.requiredHardCurrencyAmount,
						GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.TENNIS_COACH),
						GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.FITNESS_TRAINER),
						GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.MASSEUR),
						GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.PSYCHOLOGIST),
						GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.DOCTOR),
						experienceLevel, 
						m_Source.gameplay.rank,
						AppAnalytics.GetTennisLevelAnalytics(),
						m_Source.gameplay.energy, 
						softCurrency, 
						hardCurrency,
						PlayerHelpers.GetTotalTimePlayedInHours(),
						PlayerHelpers.GetCalendarTimePlayedInDays()
					);
	
					AppAnalytics.StaffNegoCompleted(mStaffInstance.staffClass.staffClassId,
						mStaffInstance.staffClass._source.lastName,
						mStaffInstance.staffClass._source.countryCode,
						mStaffInstance.staffClass.category.ToString(),
						mStaffInstance.staffClass.level,
						mStaffInstance.staffClass.hiringDuration,
						GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.TENNIS_COACH),
						GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.FITNESS_TRAINER),
						GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.MASSEUR),
						GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.PSYCHOLOGIST),
						GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.DOCTOR),
						experienceLevel, 
						m_Source.gameplay.rank,
						AppAnalytics.GetTennisLevelAnalytics(),
						m_Source.gameplay.energy, 
						softCurrency, 
						hardCurrency,
						PlayerHelpers.GetTotalTimePlayedInHours(),
						PlayerHelpers.GetCalendarTimePlayedInDays()
					);

					GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_STAFF_SPEED_UP, mStaffInstance);
                    GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_STAFF_SPEED_UP, mStaffInstance._source);

					Game.SaveGameState();
				}
							
				return result;
			}
			
			public CanExtendStaffContractResult ExtendStaffContract(StaffInstance mStaffInstance, bool disableCheck = false)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return CanExtendStaffContractResult.Invalid;
				}
				
				CanExtendStaffContractResult result = CanExtendStaffContract(mStaffInstance, disableCheck);
				bool debit = true;
				// The debit is attempted only when no reason was found. The contract is reset
				// after the analytics call, which therefore reports the weeks left before the
				// extension.
				if(!disableCheck && result.reasons == CanExtendStaffContractResult.Reason.None)
				{
					debit = DebitSC(result.requiredSoftCurrencyAmount);
				}
				
				if(result.reasons == CanExtendStaffContractResult.Reason.None && debit)
				{

					// Analytics
					AppAnalytics.StaffContractExtended(
						mStaffInstance.staffClass.staffClassId,
						mStaffInstance.staffClass._source.lastName,
						mStaffInstance.staffClass._source.countryCode,
						mStaffInstance.staffClass.category.ToString(),
						mStaffInstance.staffClass.level,
						mStaffInstance.weekLeft,
						result.requiredSoftCurrencyAmount,
						0,
						GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.TENNIS_COACH),
						GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.FITNESS_TRAINER),
						GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.MASSEUR),
						GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.PSYCHOLOGIST),
						GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.DOCTOR),
						experienceLevel, 
						m_Source.gameplay.rank,
						AppAnalytics.GetTennisLevelAnalytics(),
						m_Source.gameplay.energy, 
						softCurrency, 
						hardCurrency,
						PlayerHelpers.GetTotalTimePlayedInHours(),
						PlayerHelpers.GetCalendarTimePlayedInDays()
					);

                    mStaffInstance.ResetContractDuration();
				}
				
				return result;
			}
			
			/// <summary>
			/// Determines whether this player can extend staff contract.
			/// </summary>
			/// <returns><c>true</c> if this instance can extend staff contract the specified StaffInstance; otherwise, <c>false</c>.</returns>
			/// <param name="mStaffInstance">M staff instance.</param>
			public CanExtendStaffContractResult CanExtendStaffContract(StaffInstance mStaffInstance, bool disableCheck = false)
			{
				// An unowned instance, or a class that cannot be renewed, gives Invalid; otherwise
				// a contract already at its full week count and a short balance are reported as
				// reasons.
				if(mStaffInstance == null || mStaffInstance.staffClass == null)
				{
					UnityEngine.Debug.LogWarning("Invalid arguments");
					return CanExtendStaffContractResult.Invalid;
				}
				
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return CanExtendStaffContractResult.Invalid;
				}
				
				if(!m_OwnedStaff.Contains(mStaffInstance))
				{
					return CanExtendStaffContractResult.Invalid;
				}
				
				if(! mStaffInstance.staffClass.canRenewTerminate)
				{
					return CanExtendStaffContractResult.Invalid;
				}
				
				CanExtendStaffContractResult.Reason reasons = CanExtendStaffContractResult.Reason.None;
				
				int requiredSoftCurrencyAmount = mStaffInstance.CalculateExtendStaffContractCost();
				
				int softCurrencyAmount = this.softCurrency;
				
				if(!disableCheck)
				{
					if(mStaffInstance.weekLeft >= mStaffInstance.staffClass.contractWeekDuration)
					{
						reasons |= CanExtendStaffContractResult.Reason.AlreadyAtMaxWeek;
					}
					
					if(softCurrencyAmount < requiredSoftCurrencyAmount)
					{
						reasons |= CanExtendStaffContractResult.Reason.RequiredSoftCurrency;
					}
				}
				
				return new CanExtendStaffContractResult(reasons, softCurrencyAmount, requiredSoftCurrencyAmount);
			}
			
			/// <summary>
			/// Terminates the hired staff.
			/// </summary>
			/// <param name="mStaffInstance">M staff instance.</param>
			public CanTerminateStaffContractResult TerminateStaffContract(StaffInstance mStaffInstance)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return CanTerminateStaffContractResult.Invalid;
				}
				
				CanTerminateStaffContractResult result = CanTerminateStaffContract(mStaffInstance);
				
				// The penalty is debited as part of the condition, so a failed debit leaves the
				// staff on duty; analytics record the state before the staff is set off duty.
				if(result.reasons == CanTerminateStaffContractResult.Reason.None && DebitSC(result.requiredSoftCurrencyAmount))
				{
					// Analytics
					AppAnalytics.StaffContractTerminated(
						mStaffInstance.staffClass.staffClassId,
						mStaffInstance.staffClass._source.lastName,
						mStaffInstance.staffClass._source.countryCode,
						mStaffInstance.staffClass.category.ToString(),
						mStaffInstance.staffClass.level,
						mStaffInstance.weekLeft,
						result.requiredSoftCurrencyAmount,
						0,
						GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.TENNIS_COACH),
						GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.FITNESS_TRAINER),
						GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.MASSEUR),
						GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.PSYCHOLOGIST),
						GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory.DOCTOR),
						experienceLevel, 
						m_Source.gameplay.rank,
						AppAnalytics.GetTennisLevelAnalytics(),
						m_Source.gameplay.energy, 
						softCurrency, 
						hardCurrency,
						PlayerHelpers.GetTotalTimePlayedInHours(),
						PlayerHelpers.GetCalendarTimePlayedInDays()
					);

					mStaffInstance.SetOffDuty();
				}
				
				return result;
			}
			
			/// <summary>
			/// Determines whether this instance can terminate staff contract the specified mStaffInstance.
			/// </summary>
			/// <returns><c>true</c> if this instance can terminate staff contract the specified mStaffInstance; otherwise, <c>false</c>.</returns>
			/// <param name="mStaffInstance">M staff instance.</param>
			public CanTerminateStaffContractResult CanTerminateStaffContract(StaffInstance mStaffInstance)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return CanTerminateStaffContractResult.Invalid;
				}
				
				if(mStaffInstance == null || mStaffInstance.staffClass == null || !m_OwnedStaff.Contains(mStaffInstance))
				{
					UnityEngine.Debug.LogWarning("Invalid arguments");
					return CanTerminateStaffContractResult.Invalid;
				}
				
				if(! mStaffInstance.staffClass.canRenewTerminate)
				{
					return CanTerminateStaffContractResult.Invalid;
				}
				
				// Unlike extension, this balance check cannot be skipped by any flag.
				CanTerminateStaffContractResult.Reason reasons = CanTerminateStaffContractResult.Reason.None;
				
				int softCurrencyAmount = this.softCurrency;
				
				int requiredSoftCurrencyAmount = mStaffInstance.CalculateTerminateContractPenalty();
				
				if(softCurrencyAmount < requiredSoftCurrencyAmount)
				{
					reasons |= CanTerminateStaffContractResult.Reason.RequiredSoftCurrency;
				}
				
				return new CanTerminateStaffContractResult(reasons, softCurrencyAmount, requiredSoftCurrencyAmount);
			}
			
			/// <summary>
			/// Gets the staff instance given the category
			/// </summary>
			/// <param name="category">Category.</param>
			/// <param name="mStaffInstances">M staff instances.</param>
			public void GetStaffInstances(LorriTra.DataModel.StaffCategory category, List<StaffInstance> mStaffInstances)
			{
				if(mStaffInstances == null)
				{
					UnityEngine.Debug.LogWarning("Invalid arguments");
					return;
				}
				
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return;
				}
				
				// Clears the list and adds owned staff of the category, whatever their status.
				mStaffInstances.Clear();
				
				for(int i=0;i<m_OwnedStaff.Count;i++)
				{
					if(m_OwnedStaff[i].category == category )
					{
						mStaffInstances.Add(m_OwnedStaff[i]);
					}
				}
			}
			
			public int GetUnseenStaffContractNotifications(LorriTra.DataModel.StaffInstance.NotificationStatus notifications)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return 0;
				}
				
				int unseenCount = 0;
				
				// Counts Hired staff whose ended notification is unseen and, separately, Hired
				// staff inside the contract warning window whose close-to-end notification is
				// unseen. Asking for both flags can count the same member twice; the pooled list
				// is cleared between the passes and released at the end.
				if((notifications & (LorriTra.DataModel.StaffInstance.NotificationStatus.Ended |
				                     LorriTra.DataModel.StaffInstance.NotificationStatus.CloseToEnd)) != 0)
				{
					List<StaffInstance> staffInstances = ListPool<StaffInstance>.Get();
					
					if((notifications & LorriTra.DataModel.StaffInstance.NotificationStatus.Ended) != 0)
					{
						GetStaffInstances(LorriTra.DataModel.StaffInstance.Status.Hired, staffInstances);
						for(int i=0;i<staffInstances.Count;i++)
						{
							if(! staffInstances[i].IsNotificationSeen(
								LorriTra.DataModel.StaffInstance.NotificationStatus.Ended))
							{
								++unseenCount;
							}
						}
						staffInstances.Clear();
					}
					
					if((notifications & LorriTra.DataModel.StaffInstance.NotificationStatus.CloseToEnd) != 0)
					{
						GetStaffInstances(LorriTra.DataModel.StaffInstance.Status.Hired, staffInstances);
						for(int i=0;i<staffInstances.Count;i++)
						{
							if(staffInstances[i].IsNotificationSeen(
								LorriTra.DataModel.StaffInstance.NotificationStatus.CloseToEnd))
							{
								continue;
							}
							
							StaffClass staffClass = staffInstances[i].staffClass;
							if(staffClass == null)
							{
								continue;
							}
							
							// Inside the warning window means weekLeft at most the class
							// threshold: with a threshold of 2, members with 2, 1 or 0 weeks left
							// are counted.
							if(staffInstances[i].weekLeft > staffClass.contractEndingWarningBeforeWeek)
							{
								continue;
							}
							
							++unseenCount;
						}
					}
					ListPool<StaffInstance>.Release(staffInstances);
				}
				
				return unseenCount;
			}
			
			/// <summary>
			/// Gets the unseen ended staff contracts.
			/// </summary>
			/// <returns>The unseen ended staff contracts.</returns>
			public void GetUnseenEndedStaffContracts(List<StaffInstance> unseenEndedContract)
			{
				if(unseenEndedContract == null)
				{
					UnityEngine.Debug.LogWarning("Invalid Arguments");
					return;
				}
				
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return;
				}
				
				// Clears the list, then adds Hired staff whose ended notification has not been
				// seen.
				unseenEndedContract.Clear();
				for(int i=0;i<m_OwnedStaff.Count;i++)
				{
					if(m_OwnedStaff[i].status == LorriTra.DataModel.StaffInstance.Status.Hired &&
					   ! m_OwnedStaff[i].IsNotificationSeen(
						   LorriTra.DataModel.StaffInstance.NotificationStatus.Ended))
					{
						unseenEndedContract.Add(m_OwnedStaff[i]);
					}
				}
			}

			/// <summary>
			/// Gets the staff instances.
			/// </summary>
			/// <param name="category">Category.</param>
			/// <param name="mStaffInstances">M staff instances.</param>
			public void GetStaffInstances(LorriTra.DataModel.StaffInstance.Status status, LorriTra.DataModel.StaffCategory category, List<StaffInstance> mStaffInstances)
			{
				if(mStaffInstances == null)
				{
					UnityEngine.Debug.LogWarning("Invalid arguments");
					return;
				}
				
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return;
				}
				
				mStaffInstances.Clear();
				
				for(int i=0;i<m_OwnedStaff.Count;i++)
				{
					if(m_OwnedStaff[i].category == category && m_OwnedStaff[i].status == status)
					{
						mStaffInstances.Add(m_OwnedStaff[i]);
					}
				}
			}
			
			public StaffInstance GetStaffInstanceFromStaffClassID(string staffClassId)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return null;
				}
				
				// Returns the first owned instance of the class; HireStaff relies on this to
				// re-hire an existing instance instead of duplicating it.
				for(int i=0;i<m_OwnedStaff.Count;i++)
				{
					if(m_OwnedStaff[i].staffClass.staffClassId == staffClassId)
					{
						return m_OwnedStaff[i];
					}
				}
				
				return null;
			}
			
			public StaffInstance GetStaffInstance(string staffInstanceId)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return null;
				}

				for(int i=0;i<m_OwnedStaff.Count;i++)
				{
					if(m_OwnedStaff[i].staffInstanceId == staffInstanceId)
					{
						return m_OwnedStaff[i];
					}
				}
				
				return null;
			}
			
			public void GetStaffInstances(LorriTra.DataModel.StaffInstance.Status status,  List<StaffInstance> mStaffInstances)
			{
				if(mStaffInstances == null)
				{
					UnityEngine.Debug.LogWarning("Invalid arguments");
					return;
				}
				
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return;
				}
				
				mStaffInstances.Clear();
				
				for(int i=0;i<m_OwnedStaff.Count;i++)
				{
					if(m_OwnedStaff[i].status == status)
					{
						mStaffInstances.Add(m_OwnedStaff[i]);
					}
				}
			}
			
			public bool HasStaffInstanceOfCategory(LorriTra.DataModel.StaffCategory category)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return false;
				}
				
				// Any status counts here, not only hired staff; GetStaffCountOfCategory below
				// counts the same way.
				for(int i=0;i<m_OwnedStaff.Count;i++)
				{
					if(m_OwnedStaff[i].category == category)
					{
						return true;
					}
				}
				
				return false;
			}
			
			public int GetStaffCountOfCategory(LorriTra.DataModel.StaffCategory category)
			{
				int count = 0;
				
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return count;
				}
				
				for(int i=0;i<m_OwnedStaff.Count;i++)
				{
					if(m_OwnedStaff[i].category == category)
					{
						count++;
					}
				}
				
				return count;
			}
			
			/// <summary>
			/// Initialize owned staff
			/// </summary>
			private void InitializeStaff()
			{
				if(IsValid())
				{
					// Appends without clearing, so it is meant to run once, from the constructor.
					for(int i=0;i<m_Source.inventory.inventoryStaff.Count;i++)
					{
						StaffInstance mStaffInstance = new StaffInstance(m_Source.inventory.inventoryStaff[i]);
						m_OwnedStaff.Add(mStaffInstance);
					}
				}
			}

			private LorriTra.DataModel.PlayerProfile.Inventory.StaffClassMeta GetStaffClassMetaByID(string mStaffClassID)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return null;
				}
				
				List<LorriTra.DataModel.PlayerProfile.Inventory.StaffClassMeta> staffClassMeta = m_Source.inventory.staffClassMeta;
				for(int i=0; i < staffClassMeta.Count ; i++)
				{
					LorriTra.DataModel.PlayerProfile.Inventory.StaffClassMeta obj = staffClassMeta[i];
					if(obj.staffClassId == mStaffClassID)
					{
						return obj;
					}
				}
				
				// When no entry exists a new, detached meta is returned; changes to it are not
				// saved, which is why SetSeenStaff adds the entry before looking it up.
				return new LorriTra.DataModel.PlayerProfile.Inventory.StaffClassMeta();
			}
			
			private bool StaffClassMetaExists(string mStaffClassID)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return false;
				}
				
				List<LorriTra.DataModel.PlayerProfile.Inventory.StaffClassMeta> staffClassMeta = m_Source.inventory.staffClassMeta;
				for(int i=0; i < staffClassMeta.Count ; i++)
				{
					LorriTra.DataModel.PlayerProfile.Inventory.StaffClassMeta obj = staffClassMeta[i];
					if(obj.staffClassId == mStaffClassID)
					{
						return true;
					}
				}
				
				return false;
			}
			
			public List<StaffInstance> GetOwnedStaff()
			{
				return m_OwnedStaff;
			}
			
			public void SetSeenStaff(StaffClass.Seen mSeen, string mStaffClassID)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return;
				}
				
				LorriTra.DataModel.PlayerProfile.Inventory.StaffClassMeta obj;
				// A missing meta is created and added with the bit already set; the lookup that
				// follows then finds the stored entry, and setting the bit again changes nothing.
				if(!StaffClassMetaExists(mStaffClassID))
				{
					// create Meta
					obj = new LorriTra.DataModel.PlayerProfile.Inventory.StaffClassMeta();
					obj.seenStatus |= (int)mSeen;
					obj.staffClassId = mStaffClassID;
					
					m_Source.inventory.staffClassMeta.Add(obj);
				}
				
				obj = GetStaffClassMetaByID(mStaffClassID);
				obj.seenStatus |= (int)mSeen;
			}

			
			public void UnsetSeenStaff(StaffClass.Seen mSeen, string mStaffClassID)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return;
				}
				
				if(!StaffClassMetaExists(mStaffClassID))
				{
					return;
				}

				LorriTra.DataModel.PlayerProfile.Inventory.StaffClassMeta obj = GetStaffClassMetaByID(mStaffClassID);
				// (status | bit) ^ bit clears only that bit whether or not it was set: status 5
				// with bit 1 gives 4, and status 4 stays 4.
				obj.seenStatus = (obj.seenStatus | (int)mSeen) ^ (int)mSeen;
			}
			
			public bool IsSeenStaff(StaffClass.Seen mSeen, string mStaffClassID)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return false;
				}
				
				StaffClass staffClass = StaffClass.GetById(mStaffClassID);
				// Unknown staff classes always read as unseen.
				if(staffClass == null)
				{
					return false;
				}
				
				// Seen by default if the staff has a required exp level 1
				if(staffClass.requiredExperienceLevel == 1 && mSeen != StaffClass.Seen.SeenWarning)
				{
					return true;
				}
				
				// Without a stored meta, every flag reads as unseen.
				if(! StaffClassMetaExists(mStaffClassID))
				{
					return false;
				}

				LorriTra.DataModel.PlayerProfile.Inventory.StaffClassMeta obj = GetStaffClassMetaByID(mStaffClassID);
				return ((obj.seenStatus & (int)mSeen) == 0) ? false : true;
			}
			
			public void getCloseToEndContracts(List<StaffInstance> mCloseToEndStaff, LorriTra.DataModel.StaffCategory mStaffCathegory, int level)
			{
				if(mCloseToEndStaff == null)
				{
					return;
				}
				
				mCloseToEndStaff.Clear();
				
				List<StaffInstance> ownedStaff = m_OwnedStaff;
				if( ownedStaff == null)
				{
					return;
				}
				
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return;
				}
				
				
				// Count Owned and Hired staffs (Hired state no longer exists)
				int numberOfStaff = ownedStaff.Count;
				
				// Collects owned staff that are not Hired, inside the contract warning window, of
				// the given level (0 for any level) and category (NONE for any category), whose
				// warning has not been seen.
				for(int i=0; i < numberOfStaff ; i++)
				{
					StaffInstance mStaffInstance = ownedStaff[i];
					if(mStaffInstance == null)
					{
						continue;
					}
					
					if(mStaffInstance.status == LorriTra.DataModel.StaffInstance.Status.Hired)
					{
						continue;
					}
					
					StaffClass mStaffClass = mStaffInstance.staffClass;
					if(mStaffClass == null)
					{
						continue;
					}
					
					if(mStaffInstance.weekLeft > mStaffClass.contractEndingWarningBeforeWeek)
					{
						continue;
					}
					
					if((mStaffClass.level != level) && (level != 0) )
					{
						continue;
					}
					
					if( IsSeenStaff(StaffClass.Seen.SeenWarning , mStaffClass.staffClassId ) == true)
					{
						continue;
					}
					
					if((mStaffCathegory != LorriTra.DataModel.StaffCategory.NONE) && (mStaffClass.category != mStaffCathegory))
					{
						continue;
					}
					
					mCloseToEndStaff.Add(mStaffInstance);
				}
			}
			
			/// <summary>
			/// Lists staff classes the player could be shown. A per-category reduction cache is
			/// created for the length of the call so each CanHireStaffClass check does not requery
			/// gifts, and it is destroyed on every exit after its creation.
			/// </summary>
			public void GetFileteredStaffClasses(List<StaffClass> mListStaffClasses, LorriTra.DataModel.StaffCategory mStaffCathegory, int level, bool noHiringVerification = false, bool returnFirstFound = false)
			{
				if(mListStaffClasses == null)
				{
					return;
				}
				
				mListStaffClasses.Clear();
				
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return;
				}
				
				// Create the cache just for this method scope (tick)
				PlayerHelpers.CreateCachedReductionsPerStaffCategory();

				List<StaffClass> listAVailableStaffClasses = AllStaffCached;
				
				// Count available staffs
				int numberOfStaffClassesAvailable = listAVailableStaffClasses.Count;
				
				// Iteration available staffs
				for(int i=0; i < numberOfStaffClassesAvailable ; i++)
				{
					StaffClass mStaffClass = listAVailableStaffClasses[i];
					
					//Can happen if staff not found (new version not updated)
					if(mStaffClass == null)
					{
						// A null class ends the whole listing, keeping whatever was collected so
						// far.
						PlayerHelpers.DestroyCachedReductionsPerStaffCategory();
						return;
					}
					
					// Unless verification is off, classes above the player's experience level,
					// classes whose required rank the player has not reached (0 meaning none), and
					// classes already seen are skipped.
					if(!noHiringVerification)
					{
						CanHireStaffResult mCanHireStaffResult = CanHireStaffClass(mStaffClass);
						if(mCanHireStaffResult.experienceLevel > experienceLevel)
						{
							continue;
						}
						
						if(mCanHireStaffResult.rank < m_PlayerProfile.gameplay.rank && mCanHireStaffResult.rank != 0)
						{
							continue;
						}
						
						
						if(IsSeenStaff(StaffClass.Seen.Seen, mStaffClass.staffClassId) == true)
						{
							continue;
						}
					}
					
					if((mStaffClass.level != level) && (level != 0) )
					{
						continue;
					}
					
					if((mStaffCathegory != LorriTra.DataModel.StaffCategory.NONE) && (mStaffClass.category != mStaffCathegory))
					{
						continue;
					}
					
					mListStaffClasses.Add(mStaffClass);
					// returnFirstFound stops after the first match, which turns the call into an
					// any-exists check.
					if(returnFirstFound)
					{
						PlayerHelpers.DestroyCachedReductionsPerStaffCategory();
						return;
					}
				}
				
				PlayerHelpers.DestroyCachedReductionsPerStaffCategory();
			}
			
			public string GetStaffDataForEmail()
			{
				// init the map with default data
				Dictionary<LorriTra.DataModel.StaffCategory, string> staffCategoryMap = new Dictionary<LorriTra.DataModel.StaffCategory, string> ();
				// Builds one line per category listing owned levels followed by the highest
				// unlocked level: two coaches at levels 2 and 3 with a maximum of 4 give "Staff -
				// Coach: 2 3  (Max : 4)<br/>\n". Categories outside the five listed are ignored.
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.TENNIS_COACH, "Staff - Coach: ");
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.FITNESS_TRAINER, "Staff - Fitness Trainer: ");
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.MASSEUR, "Staff - Masseur: ");
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.PSYCHOLOGIST, "Staff - Psychologist: ");
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.DOCTOR, "Staff - Doctor: ");
				
				// iteration on all owned staff
				for (int i=0; i< m_Source.inventory.inventoryStaff.Count; i++) {
					//get source object						
					LorriTra.DataModel.StaffInstance staffInstance = m_Source.inventory.inventoryStaff[i];
					if(staffCategoryMap.ContainsKey(staffInstance.category))
					{
						StaffInstance si = new StaffInstance(m_Source.inventory.inventoryStaff[i]);
						staffCategoryMap[staffInstance.category] = staffCategoryMap[staffInstance.category] + si.staffClass.level + " ";
					}
				}
				
				string staffData = string.Empty;
				staffData += staffCategoryMap[LorriTra.DataModel.StaffCategory.TENNIS_COACH] + " (Max : "+PlayerHelpers.GetStaffMaxUnlockedLevel(LorriTra.DataModel.StaffCategory.TENNIS_COACH)+")<br/>\n";
				staffData += staffCategoryMap[LorriTra.DataModel.StaffCategory.FITNESS_TRAINER] + " (Max : "+PlayerHelpers.GetStaffMaxUnlockedLevel(LorriTra.DataModel.StaffCategory.FITNESS_TRAINER)+")<br/>\n";
				staffData += staffCategoryMap[LorriTra.DataModel.StaffCategory.MASSEUR] + " (Max : "+PlayerHelpers.GetStaffMaxUnlockedLevel(LorriTra.DataModel.StaffCategory.MASSEUR)+")<br/>\n";
				staffData += staffCategoryMap[LorriTra.DataModel.StaffCategory.PSYCHOLOGIST] + " (Max : "+PlayerHelpers.GetStaffMaxUnlockedLevel(LorriTra.DataModel.StaffCategory.PSYCHOLOGIST)+")<br/>\n";
				staffData += staffCategoryMap[LorriTra.DataModel.StaffCategory.DOCTOR] + " (Max : "+PlayerHelpers.GetStaffMaxUnlockedLevel(LorriTra.DataModel.StaffCategory.DOCTOR)+")<br/>\n";
				
				return staffData;
			}

			public void FillStaffDataForHelpshift(Dictionary<string, object> configMap)
			{
				// init the map with default data
				Dictionary<LorriTra.DataModel.StaffCategory, string> staffCategoryMap = new Dictionary<LorriTra.DataModel.StaffCategory, string> ();
				// Same data on a single line with the categories joined by a separator, stored
				// under the "Staff" key; Dictionary.Add throws if the map already holds that key.
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.TENNIS_COACH, "Coach: ");
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.FITNESS_TRAINER, "Fitness Trainer: ");
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.MASSEUR, "Masseur: ");
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.PSYCHOLOGIST, "Psychologist: ");
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.DOCTOR, "Doctor: ");
				
				// iteration on all owned staff
				for (int i=0; i< m_Source.inventory.inventoryStaff.Count; i++) {
					//get source object						
					LorriTra.DataModel.StaffInstance staffInstance = m_Source.inventory.inventoryStaff[i];
					if(staffCategoryMap.ContainsKey(staffInstance.category))
					{
						StaffInstance si = new StaffInstance(m_Source.inventory.inventoryStaff[i]);
						staffCategoryMap[staffInstance.category] = staffCategoryMap[staffInstance.category] + si.staffClass.level + " ";
					}
				}
				
				string staffData = string.Empty;
				staffData += staffCategoryMap[LorriTra.DataModel.StaffCategory.TENNIS_COACH] + " - (Max : "+PlayerHelpers.GetStaffMaxUnlockedLevel(LorriTra.DataModel.StaffCategory.TENNIS_COACH)+")";
				staffData += " ▮ "+staffCategoryMap[LorriTra.DataModel.StaffCategory.FITNESS_TRAINER] + " - (Max : "+PlayerHelpers.GetStaffMaxUnlockedLevel(LorriTra.DataModel.StaffCategory.FITNESS_TRAINER)+")";
				staffData += " ▮ "+staffCategoryMap[LorriTra.DataModel.StaffCategory.MASSEUR] + " - (Max : "+PlayerHelpers.GetStaffMaxUnlockedLevel(LorriTra.DataModel.StaffCategory.MASSEUR)+")";
				staffData += " ▮ "+staffCategoryMap[LorriTra.DataModel.StaffCategory.PSYCHOLOGIST] + " - (Max : "+PlayerHelpers.GetStaffMaxUnlockedLevel(LorriTra.DataModel.StaffCategory.PSYCHOLOGIST)+")";
				staffData += " ▮ "+staffCategoryMap[LorriTra.DataModel.StaffCategory.DOCTOR] + " - (Max : "+PlayerHelpers.GetStaffMaxUnlockedLevel(LorriTra.DataModel.StaffCategory.DOCTOR)+")";
				
				configMap.Add("Staff", staffData);
			}

			public int GetCategoryStaffNumberOfMinStaffLevel(int staffLevel)
			{
				Dictionary<LorriTra.DataModel.StaffCategory, int> staffCategoryMap = new Dictionary<LorriTra.DataModel.StaffCategory, int> ();
				// Counts only Hired staff. With a Hired coach at 3 and a doctor at 5, staffLevel 3
				// gives 2; staffLevel 0 gives 5, since every category starts at 0.
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.TENNIS_COACH, 0);
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.FITNESS_TRAINER, 0);
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.MASSEUR, 0);
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.PSYCHOLOGIST, 0);
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.DOCTOR, 0);

				foreach (StaffInstance staffInstance in m_OwnedStaff)
				{
					if (staffInstance.status == DataModel.StaffInstance.Status.Hired)
					{
						// Keeps the highest Hired level per category. The result counts categories
						// whose best level is at least staffLevel, from 0 to 5.
						staffCategoryMap[staffInstance.category] = Math.Max(staffCategoryMap[staffInstance.category], staffInstance.staffClass.level);
					}
				}

				int numberOfStaffGreaterOrEqual = 0;
				foreach (KeyValuePair<LorriTra.DataModel.StaffCategory, int> category in staffCategoryMap)
				{
					if (category.Value >= staffLevel)
					{
						numberOfStaffGreaterOrEqual++;
					}
				}
				return numberOfStaffGreaterOrEqual;
			}

			public Dictionary<LorriTra.DataModel.StaffCategory, StaffInstance> GetStaffInstanceEachCategoryWithLevel(int staffLevel)
			{
				// Maps each of the five categories to a Hired member at exactly the given level,
				// or null; when several match, the last one in the owned list wins.
				Dictionary<LorriTra.DataModel.StaffCategory, StaffInstance> staffCategoryMap = new Dictionary<LorriTra.DataModel.StaffCategory, StaffInstance> ();
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.TENNIS_COACH, null);
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.FITNESS_TRAINER, null);
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.MASSEUR, null);
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.PSYCHOLOGIST, null);
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.DOCTOR, null);

				foreach (StaffInstance staffInstance in m_OwnedStaff)
				{
					if (staffInstance.status == DataModel.StaffInstance.Status.Hired && staffInstance.staffClass.level == staffLevel)
					{
						staffCategoryMap[staffInstance.category] = staffInstance;
					}
				}

				return staffCategoryMap;
			}

			public int GetCategoryStaffNumberOfExactStaffLevel(int staffLevel)
			{
				// Counts categories with at least one Hired member at exactly the given level, so
				// several at that level in one category still count once.
				Dictionary<LorriTra.DataModel.StaffCategory, int> staffCategoryMap = new Dictionary<LorriTra.DataModel.StaffCategory, int> ();
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.TENNIS_COACH, 0);
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.FITNESS_TRAINER, 0);
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.MASSEUR, 0);
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.PSYCHOLOGIST, 0);
				staffCategoryMap.Add(LorriTra.DataModel.StaffCategory.DOCTOR, 0);

				foreach (StaffInstance staffInstance in m_OwnedStaff)
				{
					if (staffInstance.status == DataModel.StaffInstance.Status.Hired && staffInstance.staffClass.level == staffLevel)
					{
						staffCategoryMap[staffInstance.category]++;
					}
				}

				int numberOfStaffGreaterOrEqual = 0;
				foreach (KeyValuePair<LorriTra.DataModel.StaffCategory, int> category in staffCategoryMap)
				{
					if (category.Value > 0)
					{
						numberOfStaffGreaterOrEqual++;
					}
				}
				return numberOfStaffGreaterOrEqual;
			}

			public int tacticHandSize
			{
				get
				{
					// Number of unlocked deck slots, read from the source; 0 when invalid.
					return IsValid() ? m_Source.inventory.numberOfCardSlots : 0;
				}
			}

			/// <summary>
			/// Unlocked is 0, so test it with == rather than as a flag; the missing classes are
			/// only filled for MissingTraining.
			/// </summary>
			public struct TacticLockStatus
			{
				[Flags]
				public enum Status
				{
					Unlocked = 0 << 0,
					Invalid = 1 << 0,
					MissingTraining = 1 << 1
				}

				public readonly Status status;
				public readonly TrainingClass[] missingTrainingClasses;
			
				public TacticLockStatus(
					Status status,
					TrainingClass[] missingTrainingClasses)
				{
					this.status = status;
					this.missingTrainingClasses = missingTrainingClasses;
				}
			
				public static readonly TacticLockStatus Invalid = new TacticLockStatus(Status.Invalid, null);
				public static readonly TacticLockStatus Unlocked = new TacticLockStatus(Status.Unlocked, null);
			}

			/// <summary>
			/// Result of a deck slot purchase check; several reasons can be combined, and None
			/// means the slot can be bought.
			/// </summary>
			public class TacticCanBuyHandSlot
			{
				[Flags]
				public enum Reasons
				{
					None = 0x00,
					Invalid = 0x01,
					AlreadyAcquired = 0x02,
					RequirePreviousSlot = 0x04,
					NotEnoughXPLevel = 0x08,
					NotEnoughSC = 0x10
				}

				public readonly Reasons reasons;
				
				public readonly int slotIndex;
				public readonly int requiredXPLevel;
				public readonly int playerXPLevel;
				public readonly int requiredSC;
				public readonly int playerSC;

				public TacticCanBuyHandSlot()
				{
				}

				public TacticCanBuyHandSlot(Reasons reasons, int slotCount, int requiredXPLevel, int playerXPLevel, int requiredSC, int playerSC) : this()
				{
					this.reasons = reasons;

					this.slotIndex = slotCount;
					this.requiredXPLevel = requiredXPLevel;
					this.playerXPLevel = playerXPLevel;
					this.requiredSC = requiredSC;
					this.playerSC = playerSC;
				}

				public static readonly TacticCanBuyHandSlot Invalid = new TacticCanBuyHandSlot(Reasons.Invalid, 0, 0, 0, 0, 0);
			}
			
			/// <summary>
			/// slotIndex is zero-based while the requirement ids and the hand size count from one.
			/// With a hand of 3, index 3 (the fourth slot) passes both order checks, index 2 is
			/// AlreadyAcquired and index 4 needs the previous slot. Missing requirements add
			/// Invalid but the other checks still run.
			/// </summary>
			public TacticCanBuyHandSlot CanBuyTacticHandSlotAt(int slotIndex)
			{

				if(slotIndex < 0 )
				{
					UnityEngine.Debug.LogWarning("Invalid argument");
					return TacticCanBuyHandSlot.Invalid;
				}
				
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return TacticCanBuyHandSlot.Invalid;
				}
				
				TacticCanBuyHandSlot.Reasons reasons = TacticCanBuyHandSlot.Reasons.None;
				int requiredXPLevel = 0;
				int requiredSC = 0;
				TacticSlotRequirements mTacticRequirements = TacticSlotRequirements.GetById(slotIndex+1);
				if(mTacticRequirements == null)
				{
					reasons |= TacticCanBuyHandSlot.Reasons.Invalid;
				}
				else
				{
					requiredXPLevel = mTacticRequirements.xpLevelRequired;
					requiredSC = mTacticRequirements.scCost;
				}
					
				if(slotIndex+1<=tacticHandSize)
				{
					reasons |= TacticCanBuyHandSlot.Reasons.AlreadyAcquired;
				}
				
				if(softCurrency < requiredSC)
				{
					reasons |= TacticCanBuyHandSlot.Reasons.NotEnoughSC;
				}
				
				if(experienceLevel < requiredXPLevel)
				{
					reasons |= TacticCanBuyHandSlot.Reasons.NotEnoughXPLevel;
				}

				if(tacticHandSize < slotIndex)
				{
					reasons |= TacticCanBuyHandSlot.Reasons.RequirePreviousSlot;
				}

				
				return new TacticCanBuyHandSlot(reasons, slotIndex, requiredXPLevel, experienceLevel, requiredSC, softCurrency);
			}
			
			public TacticCanBuyHandSlot BuyTacticHandSlotAt(int slotIndex)
			{
				TacticCanBuyHandSlot result = CanBuyTacticHandSlotAt(slotIndex);
				// Only a result with no reasons buys; the slot count only grows, so buying index 1
				// while holding 3 slots keeps 3.
				if(result.reasons == TacticCanBuyHandSlot.Reasons.None)
				{
					m_Source.inventory.numberOfCardSlots = UnityEngine.Mathf.Max(slotIndex + 1, m_Source.inventory.numberOfCardSlots);
					
					// The debit goes through the owning profile's inventory after the slot count
					// is raised.
					m_PlayerProfile.inventory.DebitSC(result.requiredSC);
					PlayerHelpers.UpdateNotification(PlayerHelpers.OptimizedNotifications.Tactic_Slot);


					// The scene label for analytics depends on whether the active scene's name
					// contains MainMenu.
					string scene = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Contains("MainMenu") ? "Tactics" : "Prematch";
					PlayerProfile mPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();

					AppAnalytics.DeckSlotPurchased(
						scene,
						(slotIndex + 1),
						experienceLevel, 
						mPlayerProfile._source.gameplay.rank, 
						AppAnalytics.GetTennisLevelAnalytics(),
						mPlayerProfile._source.gameplay.energy,
						softCurrency, 
						hardCurrency, 
						PlayerHelpers.GetTotalTimePlayedInHours(), 
						PlayerHelpers.GetCalendarTimePlayedInDays()
					);
				}
				
				return result;
			}
			
			/// <summary>
			/// A required training class is met when the best Available instance of the same type
			/// has at least the required level, so a level 3 requirement is met by an owned level
			/// 4. Pass false only after calling CreateOptimizedOwnedTrainingInstances yourself, as
			/// GetFilteredTactics does before checking many tactics.
			/// </summary>
			public TacticLockStatus GetLockStatusForTactic(TacticClass mTacticClass, bool needCreateOptimizedOwnedTrainingInstances = true)
			{
				if(mTacticClass == null)
				{
					UnityEngine.Debug.LogWarning("Invalid Arguments");
					return TacticLockStatus.Invalid;
				}
				
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return TacticLockStatus.Invalid;
				}
				
				List<TrainingClass> missingTrainingClasses = ListPool<TrainingClass>.Get();
				
				if( needCreateOptimizedOwnedTrainingInstances){
					CreateOptimizedOwnedTrainingInstances();
				}
				for(int i=0;i<mTacticClass.requiredTrainingClasses.Count;i++)
				{
					
					TrainingInstance mTrainingInstance = null;
					if (m_OptimizedOwnedTrainingInstances.ContainsKey(mTacticClass.requiredTrainingClasses[i].trainingTypeId) && (m_OptimizedOwnedTrainingInstances[mTacticClass.requiredTrainingClasses[i].trainingTypeId].trainingClass.level >= mTacticClass.requiredTrainingClasses[i].level)){
						mTrainingInstance = m_OptimizedOwnedTrainingInstances[mTacticClass.requiredTrainingClasses[i].trainingTypeId];
					}
					
					if(mTrainingInstance == null)
					{
						missingTrainingClasses.Add(mTacticClass.requiredTrainingClasses[i]);
					}
				}
				
				TacticLockStatus result = TacticLockStatus.Unlocked;
				
				if(missingTrainingClasses.Count > 0)
				{
					result = new TacticLockStatus(
						TacticLockStatus.Status.MissingTraining,
						missingTrainingClasses.ToArray());
				}
				
				// The missing classes are copied to an array before the pooled list is returned to
				// the pool.
				ListPool<TrainingClass>.Release(missingTrainingClasses);
				
				return result;
			}

			public void EquipDefaultTactic()
			{
				// Does nothing when any equipped slot already holds a tactic; otherwise equips the
				// first available tactic into slot 0.
				List<TacticInstance> tiv = ListPool<TacticInstance>.Get();
				GetEquippedHand(tiv);

				for(int i=0;i<tiv.Count;i++)
				{
					if(tiv[i] == null)
					{
						continue;
					}

					if(tiv[i].tacticClass != null)
					{
						// We already have a tactic equipped in our caroussel
						return;
					}
				}

				tiv.Clear();
				GetAvailableTactics(tiv);
				if(tiv.Count != 0)
				{
					// Equip the first one in slot zero
					EquipTacticAt(0, tiv[0].tacticClass);
				}
				ListPool<TacticInstance>.Release(tiv);
			}
			
			/// <summary>
			/// Appends exactly tacticHandSize entries, null for empty or unknown slots, without
			/// clearing the list first. Cards whose sprite is unavailable are unequipped from the
			/// deck on the way and reported as empty.
			/// </summary>
			public void GetEquippedHand(List<TacticInstance> values)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid data");
					return;
				}
				
				if(values == null)
				{
					UnityEngine.Debug.LogWarning("Invalid Argument");
					return;
				}
				
				// An out-of-range equipped index, a missing deck or a missing tactic list leaves
				// the output untouched.
				if(m_Source.inventory.equippedMatchTacticCardDeckIndex < 0
					|| m_Source.inventory.equippedMatchTacticCardDeckIndex >= m_Source.inventory.matchTacticCardDecks.Count
					|| m_Source.inventory.matchTacticCardDecks[m_Source.inventory.equippedMatchTacticCardDeckIndex] == null
					|| m_Source.inventory.tacticInstances == null)
				{
					return;
				}
				
				System.Collections.Generic.List<string> ids = m_Source.inventory.matchTacticCardDecks[m_Source.inventory.equippedMatchTacticCardDeckIndex].matchTacticCardIds;
				for(int i=0;i<tacticHandSize;i++)
				{
					TacticInstance managed = null;
					
					if(i < ids.Count)
					{
						string cardId = ids[i];
						managed = GetManagedTacticInstance(cardId);
						if(managed != null && managed.tacticClass != null && !managed.tacticClass.isTacticSpriteAvailable)
						{
							// Card class is missing and unavailable to unlock
							int slotIndex = GetEquippedTacticSlotIndex(cardId);
							if ( slotIndex >= 0 )
							{
								// Remove if deck contains it
								UnequipTacticAt(slotIndex);
								managed = null;
							}
						}
					}
					
					values.Add(managed);
				}
			}
			
			/// <summary>
			/// Gets the available tactics.
			/// </summary>
			/// <param name="values">Values.</param>
			/// <param name="minimumCount">Avalaible tactic amount in inventory.</param>
			public void GetAvailableTactics(List<TacticInstance> values, int minimumCount = 1)
			{
				// Appends owned tactics holding at least minimumCount cards; the default of 1
				// leaves out tactics at 0.
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid data");
					return;
				}
				
				if(values == null)
				{
					UnityEngine.Debug.LogWarning("Invalid Argument");
					return;
				}

				if(m_Source == null || m_Source.inventory.tacticInstances == null)	return;

				for(int i=0;i<m_Source.inventory.tacticInstances.Count;i++)
				{
					LorriTra.DataModel.TacticInstance item = m_Source.inventory.tacticInstances[i];
					TacticInstance managed = GetManagedTacticInstance(item.tacticCardClassId);
					if(managed != null && managed.count >= minimumCount)
					{
						values.Add(managed);
					}
				}
			}
			
			public bool IsTacticEquipped(TacticClass tacticClass)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid data");
					return false;
				}
				
				if(tacticClass == null)
				{
					UnityEngine.Debug.LogWarning("Invalid argument");
					return false;
				}
				
				return IsTacticEquipped(tacticClass.tacticClassId);
			}
			
			public bool IsTacticEquipped(string matchTacticCardClassId)
			{			
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid data");
					return false;
				}
				
				return GetEquippedTacticSlotIndex(matchTacticCardClassId) != -1;
			}
			
			/// <summary>
			/// The target must be inside the unlocked slots. An equipped tactic may move to any
			/// other slot, since EquipTacticAt swaps it; an unequipped one needs at least one card
			/// owned.
			/// </summary>
			public bool CanEquipTacticAt(int targetSlotIndex, TacticClass tacticClass)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid data");
					return false;
				}
				
				if(tacticClass == null || targetSlotIndex < 0 || targetSlotIndex >= m_Source.inventory.numberOfCardSlots)
				{
					UnityEngine.Debug.LogWarning("Invalid Arguments");
					return false;
				}
				
				if(IsTacticEquipped(tacticClass))
				{
					TacticInstance tacticAtSlot = GetEquippedTacticAt(targetSlotIndex);
					return tacticAtSlot == null ? true : tacticAtSlot.tacticClass != tacticClass;
				}
				
				TacticInstance tacticInInventory = GetManagedTacticInstance(tacticClass.tacticClassId);
				if(tacticInInventory == null)
				{
					return false;
				}
				if(tacticInInventory.count <= 0)
				{
					return false;
				}
				
				return true;
			}
			
			/// <summary>
			/// Fails without change when the card is unknown or cannot cover the amount. Using the
			/// last card also clears its deck slot, so no equipped slot points at an empty stack.
			/// </summary>
			public bool ConsumeTactic(string matchTacticCardClassId, int amount = 1)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid data");
					return false;
				}
				
				if(string.IsNullOrEmpty(matchTacticCardClassId))
				{
					UnityEngine.Debug.LogWarning("Invalid argument");
					return false;
				}
				
				TacticInstance tacticToConsume = GetManagedTacticInstance(matchTacticCardClassId);
				if(tacticToConsume == null || !tacticToConsume.CanConsume(amount))
				{
					return false;
				}
				
				tacticToConsume.Consume(amount);
				
				if(tacticToConsume.count == 0)
				{
					int deckIndex = GetEquippedTacticSlotIndex(matchTacticCardClassId);
					if(deckIndex != -1)
					{
						UnequipTacticAt(deckIndex);
					}
				}
				
				return true;
			}
			
			/// <summary>
			/// A tactic not yet owned gets a source entry and a cached wrapper before the amount is
			/// added, keeping cache and source in step. Non-positive amounts return true without
			/// change.
			/// </summary>
			public bool CollectTactic(string matchTacticCardClassId, int amount = 1)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid data");
					return false;
				}
				
				if(string.IsNullOrEmpty(matchTacticCardClassId))
				{
					UnityEngine.Debug.LogWarning("Invalid argument");
					return false;
				}
				
				if(amount > 0)
				{
					TacticInstance inInventory = GetManagedTacticInstance(matchTacticCardClassId);
					if(inInventory == null)
					{
						inInventory = new TacticInstance(new LorriTra.DataModel.TacticInstance() { count = 0, tacticCardClassId = matchTacticCardClassId });
						m_Source.inventory.tacticInstances.Add(inInventory._source);
						m_TacticInstances.Add(matchTacticCardClassId, inInventory);
					}
					inInventory.Add(amount);
					PlayerHelpers.UpdateNotification(PlayerHelpers.OptimizedNotifications.Tactic_Slot);
				}
				
				return true;
			}
			/// <summary>
			/// Reads the count from the cached wrapper's source; 0 for unknown or empty ids.
			/// </summary>
			public int GetManagedTacticNumber(string matchTacticCardClassId)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid data");
					return 0;
				}
				
				if(string.IsNullOrEmpty(matchTacticCardClassId))
				{
					UnityEngine.Debug.LogWarning("Invalid argument");
					return 0;
				}
				
				TacticInstance inInventory = GetManagedTacticInstance(matchTacticCardClassId);
				if(inInventory != null)
				{
					return inInventory._source.count;
				}
				
				return 0;
			}

			/// <summary>
			/// Returns the first crafting definition whose source tactic matches; a miss logs a
			/// warning and gives null.
			/// </summary>
			public static LorriTra.DataModel.TacticsCraftingDefinition GetTacticCraftingConfig(string matchTacticCardClassId)
			{
				if(string.IsNullOrEmpty(matchTacticCardClassId))
				{
					UnityEngine.Debug.LogWarning("Invalid argument");
					return null;
				}

				LorriTra.DataModel.TacticsCraftingDefinition config = null;
				for (int i=0; i<GameConfiguration.tacticsCraftingDefinitions.Length; ++i)
				{
					if (GameConfiguration.tacticsCraftingDefinitions[i].sourceTacticId == matchTacticCardClassId)
					{
						config = GameConfiguration.tacticsCraftingDefinitions[i];
						break;
					}
				}

				if (config == null)
				{
					UnityEngine.Debug.LogWarning("Unknown TacticsCraftingDefinition for " + matchTacticCardClassId);
					return null;
				}

				return config;
			}
			
			public int GetNbCraftableTactics(string matchTacticCardClassId = null)
			{
				// if an id is specified, returns the number of tactics that id can craft
				if(matchTacticCardClassId != null)
				{	
					// With an id: owned count divided by the input number, rounded down, so 7
					// cards at 3 per craft give 2. A missing definition or a non-positive input
					// gives 0.
					int ownedTacticsAmount = GetManagedTacticNumber(matchTacticCardClassId);
					LorriTra.DataModel.TacticsCraftingDefinition craftDefinition = GetTacticCraftingConfig(matchTacticCardClassId);

					if ((bool)craftDefinition && craftDefinition.inputNumber > 0)
						return ownedTacticsAmount / craftDefinition.inputNumber;

					return 0;
				}
				else
				{
					// else, return the whole amount of tactics that can be crafted
					
					// initialize list of available tactics
					List<TacticInstance> availableTactics = ListPool<TacticInstance>.Get();
					
					// get tactics owned by the player and put it in the list
					GetAvailableTactics(availableTactics);
					
					// define base amount to 0
					int craftableCount = 0;
					
					// for each owned tactic, check if there is a corresponding crafting definition
					for(int i=0; i< availableTactics.Count; i++)	
					{
						// Without an id: sums the same division over every available tactic that
						// has a matching definition, enough cards for one craft and is unlocked;
						// each unlock check rebuilds the training map.
						for(int j=0; j<GameConfiguration.tacticsCraftingDefinitions.Length; j++)	
						{
                            if(availableTactics[i] != null && availableTactics[i].tacticClass != null && GameConfiguration.tacticsCraftingDefinitions[j] != null )
                            {
								if (availableTactics[i].tacticClass.tacticClassId == GameConfiguration.tacticsCraftingDefinitions[j].sourceTacticId
									&& GameConfiguration.tacticsCraftingDefinitions[j].inputNumber > 0
									&& availableTactics[i].count >= GameConfiguration.tacticsCraftingDefinitions[j].inputNumber
									&& IsUnlockedTacticClass(availableTactics[i].tacticClass, true))
								{
									// Add to the craftable the number of tactics that can be crafted from the amount of tactics in inventory
									craftableCount += (availableTactics[i]._source.count / GameConfiguration.tacticsCraftingDefinitions[j].inputNumber);
								}
                            }
						}
					}
					
					ListPool<TacticInstance>.Release(availableTactics);
					
					return craftableCount;
				}
			}
			public string GetTacticClassTitle(string tacticClassId)
			{
				// Empty string when no class has the id.
				TacticClass mTacticClass = TacticClass.GetById(tacticClassId);
				if( mTacticClass != null)
					return mTacticClass.title;
				
				return string.Empty;
			}	      
			
			/// <summary>
			/// Pads the deck with empty ids up to the hand size before the bounds check, so the
			/// padding stays even when the index is rejected.
			/// </summary>
			public bool UnequipTacticAt(int targetSlotIndex)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid data");
					return false;
				}
				
				LorriTra.DataModel.MatchTacticCardDeck deck = GetSourceEquippedDeck();
				
				while(deck.matchTacticCardIds.Count < tacticHandSize)
				{
					deck.matchTacticCardIds.Add(string.Empty);
				}
				
				if(targetSlotIndex >= tacticHandSize || targetSlotIndex < 0)
				{
					return false;
				}
				
				deck.matchTacticCardIds[targetSlotIndex] = string.Empty;
				
				return true;
			}
			
			public bool EquipTacticAt(int targetSlotIndex, TacticClass tacticClass, bool manualFromDeck = false)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid data");
					return false;
				}
				
				if(! CanEquipTacticAt(targetSlotIndex, tacticClass))
				{
					return false;
				}
				
				// The deck is padded up to the stored slot count, the same number tacticHandSize
				// reports for a valid inventory.
				LorriTra.DataModel.MatchTacticCardDeck deck = GetSourceEquippedDeck();
				
				// Handle case where slot num must be progressive
				while(deck.matchTacticCardIds.Count < m_Source.inventory.numberOfCardSlots)
				{
					deck.matchTacticCardIds.Add(string.Empty);
				}
				
				if(targetSlotIndex >= tacticHandSize || targetSlotIndex < 0)
				{
					return false;
				}
				
				// The tactic is written to the target, and if it was also in another slot, that
				// slot receives what the target held. With A, B, empty, equipping A at index 2
				// gives empty, B, A.
				string previouslyEquippedTacticCardId = deck.matchTacticCardIds[targetSlotIndex];
				deck.matchTacticCardIds[targetSlotIndex] = tacticClass.tacticClassId;
				bool swappedWithExisting = false;
				for(int i=0;i<deck.matchTacticCardIds.Count;i++)
				{
					if(i != targetSlotIndex && deck.matchTacticCardIds[i] == tacticClass.tacticClassId)
					{
						swappedWithExisting = true;
						deck.matchTacticCardIds[i] = previouslyEquippedTacticCardId;
						break;
					}
				}

				// A swap plays the switch sound only when made by hand from the deck, placing a
				// card not yet equipped plays the drop sound, and analytics record only manual
				// additions of a new card.
				if(swappedWithExisting && manualFromDeck)
				{
					Audio.Play("ID_AUDIO_TACTICS_SWITCH");
				}
				else if(!swappedWithExisting)
				{
					Audio.Play("ID_AUDIO_TACTICS_DROP_EMPTY");
				}
				// Analytics
				// Tactic change in the deck, but not the effect change in slots between
				if(!swappedWithExisting && manualFromDeck)
				{
					string scene = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Contains("MainMenu") ? "Tactics" : "Prematch";
					PlayerProfile mPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();
					
					AppAnalytics.TacticAddedToTheDeck(
						scene,   
						tacticClass.tacticClassId, 
						tacticClass._source.titleId, 
						experienceLevel, 
						mPlayerProfile._source.gameplay.rank, 
						AppAnalytics.GetTennisLevelAnalytics(),
						mPlayerProfile._source.gameplay.energy,
						softCurrency, 
						hardCurrency, 
						PlayerHelpers.GetTotalTimePlayedInHours(), 
						PlayerHelpers.GetCalendarTimePlayedInDays()
					);
				}
				
				return true;
			}

			/// <summary>
			/// Returns a new, detached meta when none matches, so writes to it are lost unless the
			/// entry was added first.
			/// </summary>
			public LorriTra.DataModel.PlayerProfile.Inventory.TacticClassMeta GetTacticClassMetaByID(string mTacticClassID)
			{
				List<LorriTra.DataModel.PlayerProfile.Inventory.TacticClassMeta> tacticClassMeta = m_Source.inventory.tacticClassMeta;
				for(int i=0; i < tacticClassMeta.Count ; i++)
				{
					LorriTra.DataModel.PlayerProfile.Inventory.TacticClassMeta obj = tacticClassMeta[i];
					if(obj.tacticClassId == mTacticClassID)
					{
						return obj;
					}
				}

				return new LorriTra.DataModel.PlayerProfile.Inventory.TacticClassMeta();
			}

			private bool TacticClassMetaExists(string mTacticClassID)
			{
				List<LorriTra.DataModel.PlayerProfile.Inventory.TacticClassMeta> tacticClassMeta = m_Source.inventory.tacticClassMeta;
				for(int i=0; i < tacticClassMeta.Count ; i++)
				{
				    LorriTra.DataModel.PlayerProfile.Inventory.TacticClassMeta obj = tacticClassMeta[i];
					if(obj.tacticClassId == mTacticClassID)
					{
						return true;
					}
				}

				return false;
			}
			
			public void SetSeenSlotAt(int i)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return;
				}
				
				// When the slot meta list is empty it is filled with totalSlotCount + 1 zeros; bit
				// 0 of an entry marks the slot as seen. Indexes beyond the list are ignored.
				int maxTacticSlots = TacticSlotRequirements.totalSlotCount;
				
				if(m_Source.inventory.TacticSlotMeta == null || m_Source.inventory.TacticSlotMeta.Count == 0)
				{
					for(int k=0; k <= maxTacticSlots ; k++)
					{
						m_Source.inventory.TacticSlotMeta.Add(0);
					}
				}

				if(i >= m_Source.inventory.TacticSlotMeta.Count)
				{
					return;
				}

				m_Source.inventory.TacticSlotMeta[i] |= 1;
				PlayerHelpers.UpdateNotification(PlayerHelpers.OptimizedNotifications.Tactic_Slot);
			}
			
			public void SetUnSeenSlotAt(int i)
			{
				if(i >= m_Source.inventory.TacticSlotMeta.Count)
				{
					UnityEngine.Debug.LogWarning("invalid Argument");
					return;
				}
				
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return;
				}
				
				// Clears bit 0 with the same OR-then-XOR pattern; unlike SetSeenSlotAt it does not
				// fill the list first.
				m_Source.inventory.TacticSlotMeta[i] = (m_Source.inventory.TacticSlotMeta[i] | 1) ^ 1;
				PlayerHelpers.UpdateNotification(PlayerHelpers.OptimizedNotifications.Tactic_Slot);
			}
			
			public void GetUnlockedAndUnseenHandSlots(List<int> mUnlockedAndUnseenSlots)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return;
				}
				
				int maxTacticSlots = TacticSlotRequirements.totalSlotCount;
				
				mUnlockedAndUnseenSlots.Clear();

				if(m_Source.inventory.TacticSlotMeta == null || m_Source.inventory.TacticSlotMeta.Count == 0)
				{
					for(int k=0; k <= maxTacticSlots ; k++)
					{
						m_Source.inventory.TacticSlotMeta.Add(0);
					}
				}

				// Lists indexes whose seen bit is clear and whose purchase check at index + 1
				// reports exactly None, NotEnoughSC or RequirePreviousSlot; a combination of
				// reasons does not qualify.
				for(int i=0; i <= maxTacticSlots ; i++)
				{
					TacticCanBuyHandSlot buySlotValue = CanBuyTacticHandSlotAt(i+1);
					if(buySlotValue == null)
						continue;

					if(IsSeenSlotAt(i) == false)
					{
						
						if(buySlotValue.reasons == DataModelView.PlayerProfile.Inventory.TacticCanBuyHandSlot.Reasons.None ||
						   buySlotValue.reasons == DataModelView.PlayerProfile.Inventory.TacticCanBuyHandSlot.Reasons.NotEnoughSC ||
						   buySlotValue.reasons == DataModelView.PlayerProfile.Inventory.TacticCanBuyHandSlot.Reasons.RequirePreviousSlot)
						{
							mUnlockedAndUnseenSlots.Add(i);
						}
					}
				}
			}
			
			public bool IsSeenSlotAt(int i)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return false;
				}
				
				// Fills the meta list when empty, then reads bit 0 of the requested entry.
				if(m_Source.inventory.TacticSlotMeta == null || m_Source.inventory.TacticSlotMeta.Count == 0)
				{
					int maxTacticSlots = TacticSlotRequirements.totalSlotCount;
					for(int k=0; k <= maxTacticSlots ; k++)
					{
						m_Source.inventory.TacticSlotMeta.Add(0);
					}
				}
				
				return ((m_Source.inventory.TacticSlotMeta[i] & 1) == 0) ? false : true;
			}
			
			public void SetSeenTactic(TacticClass.Seen mSeen, string mTacticClassID)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return;
				}
				
				// A missing meta is created first, the bit is set, and the tactic slot
				// notification is refreshed.
				LorriTra.DataModel.PlayerProfile.Inventory.TacticClassMeta obj;
				if(!TacticClassMetaExists(mTacticClassID))
				{
					// create Meta
					obj = new LorriTra.DataModel.PlayerProfile.Inventory.TacticClassMeta();
					obj.seenStatus |= (int)mSeen;
					obj.tacticClassId = mTacticClassID;
					
					m_Source.inventory.tacticClassMeta.Add(obj);
				}
				
				obj = GetTacticClassMetaByID(mTacticClassID);
				obj.seenStatus |= (int)mSeen;
				PlayerHelpers.UpdateNotification(PlayerHelpers.OptimizedNotifications.Tactic_Slot);
			}

			public void UnsetSeenTactic(TacticClass.Seen mSeen, string mTacticClassID)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return;
				}
				
				// A missing meta logs a warning and changes nothing.
				if(!TacticClassMetaExists(mTacticClassID))
				{
					UnityEngine.Debug.LogWarning("invalid Argument");
					return;
				}
				
				LorriTra.DataModel.PlayerProfile.Inventory.TacticClassMeta obj = GetTacticClassMetaByID(mTacticClassID);
				obj.seenStatus = (obj.seenStatus | (int)mSeen) ^ (int)mSeen;
				PlayerHelpers.UpdateNotification(PlayerHelpers.OptimizedNotifications.Tactic_Slot);
			}
			
			public bool IsSeenTactic(TacticClass.Seen mSeen, string mTacticClassID)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return false;
				}
				
				// Without a stored meta every flag reads as unseen.
				if(! TacticClassMetaExists(mTacticClassID))
				{
					return false;
				}
				
				
				LorriTra.DataModel.PlayerProfile.Inventory.TacticClassMeta obj = GetTacticClassMetaByID(mTacticClassID);
				return ((obj.seenStatus & (int)mSeen) == 0) ? false : true;
			}

			private bool IsUnlockedTacticClass(TacticClass tc, bool needCreateOptimizedOwnedTrainingInstances = true)
			{
				// Unlocked means no required training is missing; pass false only when the
				// optimized training map was just rebuilt.
				return GetLockStatusForTactic(tc, needCreateOptimizedOwnedTrainingInstances).status == TacticLockStatus.Status.Unlocked;
			}

			/// <summary>
			/// Sets the unseen status of tactic crafting.
			/// </summary>
			public void SetUnseenTacticCrafting(string mTacticClassID, bool unseen = true)
			{	
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return;
				}
				
				
				// A new meta is added first so the flag written below is stored; it starts with no
				// seen bits set.
				LorriTra.DataModel.PlayerProfile.Inventory.TacticClassMeta obj;
				if(!TacticClassMetaExists(mTacticClassID))
				{
					// create Meta
					obj = new LorriTra.DataModel.PlayerProfile.Inventory.TacticClassMeta();
					obj.tacticClassId = mTacticClassID;
					
					m_Source.inventory.tacticClassMeta.Add(obj);
				}
				
				obj = GetTacticClassMetaByID(mTacticClassID);
				obj.unseenCraftStatus = unseen;	
			}
			
			/// <summary>
			/// return if the tactic is considered as unseen or not
			/// </summary>
			public bool IsUnseenTacticCrafting(string mTacticClassID)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return false;
				}
				
				// No stored meta means the tactic is not flagged as unseen for crafting.
				if(! TacticClassMetaExists(mTacticClassID))
				{
					return false;
				}
				
				
				LorriTra.DataModel.PlayerProfile.Inventory.TacticClassMeta obj = GetTacticClassMetaByID(mTacticClassID);
				
				return obj.unseenCraftStatus;	
			}
			
			/// <summary>
			/// used to compute the number of unseen craft
			/// </summary>

			public int GetUnseenTacticsCraftCount()
			{
				// Counts known tactic classes flagged unseen for crafting and currently unlocked;
				// each unlock check rebuilds the optimized training map.
				int count = 0;
				List<TacticClass> knownTactics = new List<TacticClass>();
				TacticClass.GetAllTacticsClasses(knownTactics);
				if(knownTactics != null)
				{
					for (int i=0;i<knownTactics.Count;i++)
					{
						TacticClass knownTactic = knownTactics[i];
						if(IsUnseenTacticCrafting(knownTactic.tacticClassId) && IsUnlockedTacticClass(knownTactic, true)     )
						{
							count++;
						}
					}
				}
				return count;
			}

			// For caching purpose
			private Dictionary<string, TacticInstance> m_TacticInstances = new Dictionary<string, TacticInstance>();
			
			/// <summary>
			/// Fills the list with unlocked tactic classes not yet seen. The training map is
			/// rebuilt once up front so the per-tactic lock checks can skip the rebuild.
			/// </summary>
			public void GetFilteredTactics(List<TacticClass> mUnlockedAndUnseenTactics)
			{
				if(mUnlockedAndUnseenTactics == null)
				{
					UnityEngine.Debug.LogWarning("invalid Argument");
					return;
				}
				
				mUnlockedAndUnseenTactics.Clear();
				
				List<TacticClass> knownTactics = ListPool<TacticClass>.Get();
				knownTactics.Clear();
				TacticClass.GetAllTacticsClasses(knownTactics);

				IGameState mGameState = Game.gameState;
				if(mGameState == null)
				{
					UnityEngine.Debug.LogWarning("invalid Argument");
					return;
				}
				PlayerProfile mPlayerProfile = mGameState.players.firstPlayer;
				if(mPlayerProfile == null)
				{
					UnityEngine.Debug.LogWarning("invalid Argument");
					return;
				}
				PlayerProfile.Inventory mInventory = mPlayerProfile.inventory;
				if(mInventory == null)
				{
					UnityEngine.Debug.LogWarning("invalid Argument");
					return;
				}
				
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return;
				}


				// Added to speed up process caching
				mInventory.CreateOptimizedOwnedTrainingInstances();

				for (int i=0;i<knownTactics.Count;i++)
				{
					TacticClass knownTactic = knownTactics[i];
					
		    		if(!IsUnlockedTacticClass(knownTactic, false) )continue;
					if(IsSeenTactic(TacticClass.Seen.Seen, knownTactic.tacticClassId) == true)continue;
					mUnlockedAndUnseenTactics.Add(knownTactic);
					
				}
				
				ListPool<TacticClass>.Release(knownTactics);
			}
			
			/// <summary>
			/// Cached lookup by card id. On a miss it scans the source list, keeps the last
			/// matching entry and caches a wrapper; ids not owned return null and are not cached,
			/// so they are scanned again next time.
			/// </summary>
			private TacticInstance GetManagedTacticInstance(string cardId)
			{
				TacticInstance managed = null;
				if(m_TacticInstances.ContainsKey(cardId))
				{
					managed = m_TacticInstances[cardId];
				}
				else
				{
					LorriTra.DataModel.TacticInstance source = null;
					
					for(int i=0;i<m_Source.inventory.tacticInstances.Count;i++)
					{
						if(m_Source.inventory.tacticInstances[i].tacticCardClassId == cardId)
						{
							source = m_Source.inventory.tacticInstances[i];
						}
					}
					
					if(source != null)
					{
						managed = new TacticInstance(source);
						m_TacticInstances.Add(cardId, managed);
					}
				}
				
				return managed;
			}
			
			private TacticInstance GetEquippedTacticAt(int slotIndex)
			{
				if(! IsValid())
				{
					return null;
				}
				
				LorriTra.DataModel.MatchTacticCardDeck deck = GetSourceEquippedDeck();
				if(slotIndex < 0 || slotIndex >= deck.matchTacticCardIds.Count)
				{
					return null;
				}
				
				return GetManagedTacticInstance(deck.matchTacticCardIds[slotIndex]);
			}
			
			/// <summary>
			/// Always resets the equipped index to 0 and creates a deck when none exists, so every
			/// tactic method works on the first deck.
			/// </summary>
			private LorriTra.DataModel.MatchTacticCardDeck GetSourceEquippedDeck()
			{
				m_Source.inventory.equippedMatchTacticCardDeckIndex = 0;
				if(m_Source.inventory.matchTacticCardDecks.Count == 0)
				{
					m_Source.inventory.matchTacticCardDecks.Add(new LorriTra.DataModel.MatchTacticCardDeck());
				}
				
				return m_Source.inventory.matchTacticCardDecks[m_Source.inventory.equippedMatchTacticCardDeckIndex];
			}
			
			public int GetEquippedTacticSlotIndex(string matchTacticCardClassId)
			{
				LorriTra.DataModel.MatchTacticCardDeck ecd = GetSourceEquippedDeck();
				if(ecd != null && ecd.matchTacticCardIds != null)
				{
					// IndexOf gives the first slot holding the id, or -1 when it is not equipped.
					return ecd.matchTacticCardIds.IndexOf(matchTacticCardClassId);
				}
				
				return -1;
			}
			
			public int trainingQueueCapacity
			{
				get
				{
					if(! IsValid())
					{
						UnityEngine.Debug.LogWarning("Invalid state");
						return 0;
					}
					// Capacity includes the slot bonus from Available trainings, computed by
					// GetActualNumberOfTrainingSlots.
					return GetActualNumberOfTrainingSlots();
				}
			}
			
			public int inProgressTrainingCount
			{
				get
				{
					// Counts only InProgress entries of the managed list.
					if(! IsValid())	return 0;
					
					int count = 0;
					for(int i=0;i<m_OwnedTrainings.Count;i++)
					{
						if(m_OwnedTrainings[i].status == LorriTra.DataModel.TrainingInstance.Status.InProgress)
						{
							count ++;
						}
					}
					return count;
				}
			}
			
			public int freeTrainingSlotCount
			{
				get
				{
					// Free slots never go below 0: a capacity of 3 with 4 in progress gives 0.
					return UnityEngine.Mathf.Max(0, GetActualNumberOfTrainingSlots() - inProgressTrainingCount);
				}
			}
			
			
			public void GetTrainingInstancesByStatusAndCategory(LorriTra.DataModel.TrainingInstance.Status status, LorriTra.DataModel.TrainingCategory category, List<TrainingInstance> mTrainingInstances)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return;
				}
				
				if(mTrainingInstances == null)
				{
					UnityEngine.Debug.LogWarning("Invalid arguments");
					return;
				}
				
				// Clears the list, then adds owned trainings with that status whose class exists
				// and belongs to the category.
				mTrainingInstances.Clear();
				
				for(int i=0;i<m_OwnedTrainings.Count;i++)
				{
					TrainingClass mTrainingClass = null;
					if(m_OwnedTrainings[i].status == status && (mTrainingClass = m_OwnedTrainings[i].trainingClass) != null && mTrainingClass.category == category)
					{
						mTrainingInstances.Add(m_OwnedTrainings[i]);
					}
				}
			}

			
			public TrainingInstance GetTrainingInstanceById(string trainingInstanceId)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return null;
				}
				
				// Linear search by instance id among the managed trainings.
				for(int i=0;i<m_OwnedTrainings.Count;i++)
				{
					if(m_OwnedTrainings[i].trainingInstanceId == trainingInstanceId)
					{
						return m_OwnedTrainings[i];
					}
				}
				
				return null;
			}
			
			public void GetTrainingInstancesByStatus(LorriTra.DataModel.TrainingInstance.Status status, List<TrainingInstance> mTrainingInstances)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid data");
					return;
				}
				
				if(mTrainingInstances == null)
				{
					UnityEngine.Debug.LogWarning("Invalid Argument");
					return;
				}
				
				mTrainingInstances.Clear();
				
				for(int i=0;i<m_OwnedTrainings.Count;i++)
				{
					if(m_OwnedTrainings[i].status == status)
					{
						mTrainingInstances.Add(m_OwnedTrainings[i]);
					}
				}
			}
			
			public bool ValidStaffRequierement(TrainingClass mTrainingClass)
			{
				// Each requirement is met when the highest level among Hired staff of its category
				// reaches the required level; the first unmet one returns false, and a class with
				// no requirements returns true.
				if(mTrainingClass == null || ! IsValid())
				{
					return false;
				}
				
				// Check Staff Requirements
				List<CanStartTrainingResult.StaffMemberRequirement> failedStaffRequirements = new List<CanStartTrainingResult.StaffMemberRequirement>();
				List<StaffInstance> staffsInstances = new List<StaffInstance>();
				
				for(int i=0;i<mTrainingClass.staffRequirements.Count;i++)
				{
					TrainingClass.StaffRequirement staffRequirement = mTrainingClass.staffRequirements[i];
					
					CanStartTrainingResult.StaffMemberRequirement failedStaffRequirement = new CanStartTrainingResult.StaffMemberRequirement(staffRequirement.category, staffRequirement.level);
					failedStaffRequirements.Add(failedStaffRequirement);
					
					GetStaffInstances(LorriTra.DataModel.StaffInstance.Status.Hired, staffRequirement.category, staffsInstances);
					
					int maxHiredStaffClassLevel = 0;
					for (int j=0; j<staffsInstances.Count;j++)
					{
						StaffClass staffClass = staffsInstances[j].staffClass;
						if(staffClass == null)
						{
							continue;
						}
						
						maxHiredStaffClassLevel = maxHiredStaffClassLevel > staffClass.level ? maxHiredStaffClassLevel : staffClass.level;
					}
					bool isSatisfied = (maxHiredStaffClassLevel >= staffRequirement.level);
					
					if(!isSatisfied)
					{
                        return false;
					}


				}

                return true;
			}

			/// <summary>
			/// Collects every failed check as a reason, so one result can report several;
			/// disableCheck skips all of them but still computes the discounted cost.
			/// </summary>
			public CanStartTrainingResult CanStartTraining(TrainingClass mTrainingClass, bool refreshCommunityGiftAndClear = false, bool disableCheck = false)
			{
				if(mTrainingClass == null)
				{
					return CanStartTrainingResult.Invalid;
				}
				
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return CanStartTrainingResult.Invalid;
				}
				
				float energyCostAmount = mTrainingClass.energyCost;
				
				CanStartTrainingResult.Reason reasons = CanStartTrainingResult.Reason.None;
				if(!disableCheck && energy < mTrainingClass.energyCost)
				{
					reasons |= CanStartTrainingResult.Reason.NotEnoughEnergy;
				}
				
				
				int softCurrencyCostAmount = (int)mTrainingClass.softCurrencyCost;
				float reduction = CommunityGiftManager.Instance.GetPriceReductionBonus(LorriTra.DataModel.CommunityGift.CommunityGiftType.TrainingScPriceReduction, LorriTra.DataModel.StaffCategory.DOCTOR, mTrainingClass.category, refreshCommunityGiftAndClear);
				int softCurrencyCostReducedPercent = Util.Round(reduction * 100);
				// Cost after the gift reduction, rounded: 300 with a 0.1 reduction gives 270 and a
				// percentage of 10.
				softCurrencyCostAmount = Util.Round(softCurrencyCostAmount * (1-reduction));
				
				
				int softCurrencyAmount = softCurrency;
				
				if(!disableCheck && softCurrencyAmount < softCurrencyCostAmount)
				{
					reasons |= CanStartTrainingResult.Reason.NotEnoughSoftCurrency;
				}
				
				
				// Check Staff Requirements
				List<CanStartTrainingResult.StaffMemberRequirement> failedStaffRequirements = ListPool<CanStartTrainingResult.StaffMemberRequirement>.Get();
				List<LorriTra.DataModel.StaffCategory> missingStaffCategories = ListPool<LorriTra.DataModel.StaffCategory>.Get();
				List<StaffInstance> staffsInstances = ListPool<StaffInstance>.Get();
				
				// failedStaffRequirements receives every requirement checked, while
				// missingStaffCategories receives only the categories that fall short.
				if(!disableCheck)
				{
					for(int i=0;i<mTrainingClass.staffRequirements.Count;i++)
					{
						TrainingClass.StaffRequirement staffRequirement = mTrainingClass.staffRequirements[i];
						
						CanStartTrainingResult.StaffMemberRequirement failedStaffRequirement = new CanStartTrainingResult.StaffMemberRequirement(staffRequirement.category, staffRequirement.level);
						failedStaffRequirements.Add(failedStaffRequirement);
						
						GetStaffInstances(LorriTra.DataModel.StaffInstance.Status.Hired, staffRequirement.category, staffsInstances);
						
						int maxHiredStaffClassLevel = 0;
						for (int j=0; j<staffsInstances.Count;j++)
						{
							StaffClass staffClass = staffsInstances[j].staffClass;
							if(staffClass == null)
							{
								continue;
							}
							
							maxHiredStaffClassLevel = maxHiredStaffClassLevel > staffClass.level ? maxHiredStaffClassLevel : staffClass.level;
						}
						bool isSatisfied = (maxHiredStaffClassLevel >= staffRequirement.level);
						
						if(!isSatisfied)
						{
							missingStaffCategories.Add(staffRequirement.category);
						}


					}
					
					if(missingStaffCategories.Count > 0)
					{
						reasons |= CanStartTrainingResult.Reason.MissingStaffMember;
					}
				}
				ListPool<StaffInstance>.Release(staffsInstances);
				
				
				// Owning an instance of this exact class, in any status, blocks starting it again.
				TrainingInstance mTrainingInstance = GetTrainingInstanceFor(mTrainingClass);
				if(!disableCheck &&mTrainingInstance != null)
				{
					reasons |= CanStartTrainingResult.Reason.AlreadyOwned;
				}
				
				
				if(!disableCheck && freeTrainingSlotCount <= 0)
				{
					reasons |= CanStartTrainingResult.Reason.TrainingQueueFull;
				}
				
				
				// Both pooled lists are copied into arrays before they are released.
				CanStartTrainingResult result = new CanStartTrainingResult(reasons, failedStaffRequirements.ToArray(), missingStaffCategories.ToArray(), softCurrencyCostAmount, energyCostAmount, freeTrainingSlotCount, softCurrencyCostReducedPercent);
				
				ListPool<LorriTra.DataModel.StaffCategory>.Release(missingStaffCategories);
				ListPool<CanStartTrainingResult.StaffMemberRequirement>.Release(failedStaffRequirements);
				
				return result;
			}

			public CanSpeedUpTrainingResult CanSpeedUpTraining(TrainingInstance mTrainingInstance, bool disableCheck = false)
			{
				if(mTrainingInstance == null)
				{
					return CanSpeedUpTrainingResult.Invalid;
				}
				
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return CanSpeedUpTrainingResult.Invalid;
				}
				
				// Only owned instances qualify; the cost comes from the instance and disableCheck
				// skips the balance test.
				if(!m_OwnedTrainings.Contains(mTrainingInstance))
				{
					return CanSpeedUpTrainingResult.Invalid;
				}
				
				CanSpeedUpTrainingResult.Reason reasons = default(CanSpeedUpTrainingResult.Reason);
				
				int requiredHardCurrencyAmount = mTrainingInstance.CalculateSpeedUpTrainingCost();
				
				int hardCurrencyAmount = hardCurrency;
				if(!disableCheck && hardCurrencyAmount < requiredHardCurrencyAmount)
				{
					reasons |= CanSpeedUpTrainingResult.Reason.NotEnoughHardCurrency;
				}
				
				return new CanSpeedUpTrainingResult(reasons, hardCurrencyAmount, requiredHardCurrencyAmount);
			}

			public CanSpeedUpTrainingResult SpeedUpTraining(TrainingInstance mTrainingInstance, bool disableCheck = false)
			{		
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return CanSpeedUpTrainingResult.Invalid;
				}
				
				// Nothing is debited unless the check found no reason, and disableCheck completes
				// the training for free.
				CanSpeedUpTrainingResult result = CanSpeedUpTraining(mTrainingInstance, disableCheck);
				if(result.reasons == default(CanSpeedUpTrainingResult.Reason))
				{
					if(mTrainingInstance != null)
					{
						if(disableCheck || DebitHC(result.requiredHardCurrencyAmount))
						{
							int trainingDurationRemainingInMinutes = mTrainingInstance.GetTrainingDurationRemaining();
							// Making the training available is followed by the best-level update,
							// which also refreshes the training list view when one is open.
							mTrainingInstance.SetAsAvailable();
							// Player stat update
							UpdateBestOwnedTrainingLevel(mTrainingInstance.trainingClass);
							GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_TRAINING_SPEED_UP, mTrainingInstance);
                            GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_TRAINING_SPEED_UP, mTrainingInstance._source);
							
							TrainingClass mTrainingClass = mTrainingInstance.trainingClass;
	                        mTrainingInstance.SetJustUnlocked(true);
							
							AchievementsManager.Instance.RefreshProgress(DataModel.TopSeedAchievement.AchievementValidationGroup.BringAllCategorySkillsToMaxLevelBeforeAge);
							AchievementsManager.Instance.RefreshProgress(DataModel.TopSeedAchievement.AchievementValidationGroup.BringAllSkillsToMaxLevel);
							
	                        mTrainingInstance._source.justUnlockedPopup = true;

							// Analytics
							AppAnalytics.TrainingCompleted(mTrainingClass.trainingClassId,
								PlayerHelpers.GetTrainingName(mTrainingClass),
								mTrainingClass.category.ToString(),
								mTrainingClass.level, 
								PlayerHelpers.GetManagedPlayerProfile().gameplay.rank, 
								AppAnalytics.GetTennisLevelAnalytics(),
								experienceLevel,
								PlayerHelpers.GetTotalTimePlayedInHours(),
								PlayerHelpers.GetCalendarTimePlayedInDays());

							AppAnalytics.TrainingCompletedWithHC(mTrainingClass.trainingClassId,
								PlayerHelpers.GetTrainingName(mTrainingClass),
								mTrainingClass.trainingDuration,
								trainingDurationRemainingInMinutes,
								mTrainingClass.softCurrencyCost,
								result.requiredHardCurrencyAmount, 
								mTrainingClass.category.ToString(),
								mTrainingClass.level, 
								PlayerHelpers.GetManagedPlayerProfile().gameplay.rank, 
								AppAnalytics.GetTennisLevelAnalytics(),
								experienceLevel,
								PlayerHelpers.GetTotalTimePlayedInHours(),
								PlayerHelpers.GetCalendarTimePlayedInDays());
							
							Game.SaveGameState();
						}
					}
				} 
				return result;
			}
			
			public CanStartTrainingResult StartTraining(TrainingClass mTrainingClass, DateTime startDate = default(DateTime), bool disableCheck = false)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return CanStartTrainingResult.Invalid;
				}
				
				if(startDate == default(DateTime))
				{
					startDate = DateTime.UtcNow;
				}
				
				if(mTrainingClass == null)
				{
					UnityEngine.Debug.LogWarning("Invalid arguments");
					return CanStartTrainingResult.Invalid;
				}
				
				CanStartTrainingResult result = CanStartTraining(mTrainingClass, false, disableCheck);
				if(result.reasons != CanStartTrainingResult.Reason.None)
				{
					return result;
				}

				// The new instance goes into both the managed list and the source list; it joins a
				// merged view only at the next InitializeTrainings.
				TrainingInstance mTrainingInstance = new TrainingInstance(mTrainingClass, startDate);
				m_OwnedTrainings.Add(mTrainingInstance);
				m_Source.inventory.inventoryTrainings.Add(mTrainingInstance._source);
				
				// Costs and the start experience are applied only with checks enabled, after the
				// instance has been added.
				if(!disableCheck)
				{
					DebitSC(result.softCurrencyCostAmount);
					DebitEnergy(mTrainingClass.energyCost);
					CreditXP(mTrainingClass.experienceEarnedOnStart);
				}

				// Analytics
				AppAnalytics.TrainingStarted(mTrainingClass.trainingClassId,
						PlayerHelpers.GetTrainingName(mTrainingClass),
						mTrainingClass.category.ToString(),
						mTrainingClass.level, 
						m_Source.gameplay.rank, 
						AppAnalytics.GetTennisLevelAnalytics(),
						experienceLevel,
						PlayerHelpers.GetTotalTimePlayedInHours(),
						PlayerHelpers.GetCalendarTimePlayedInDays(),
						result.discountPercent,
						result.discountPercent
					);

	            // The popup status is created when missing, then the started-timer counters are
	            // raised.
	            if ( Game.currentGameState.notificationPopupStatus == null)
	            {
	                Game.currentGameState.notificationPopupStatus = new LorriTra.DataModel.GameState.NotificationPopupStatus();
	            }
	            Game.currentGameState.notificationPopupStatus.numbersOfTimersStartedSinceLastNotif++;
	            Game.currentGameState.notificationPopupStatus.hasStartedNewTimer = true;

				GlobalEvents.PushEvent (GlobalEventsIds.GEVENT_TRAINING_STARTED, mTrainingClass._source);
				GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_TRAINING_STARTED, mTrainingClass);

				// The game is saved right away only once the training-start tutorial step has been
				// recorded.
				if(PlayerHelpers.WasFtuePerformed(LorriTra.DataModel.AppStatistics.FTUE.FTUEType.TrainingStarted))
				{
					Game.SaveGameState();
				}

				return result;
			}
			
			/// <summary>
			/// Gets the owned training instance with the best level for the specified training type.
			/// </summary>
			/// <returns>The best level training instance.</returns>
			/// <param name="trainingTypeId">Training type identifier.</param>
			public TrainingInstance GetBestLevelTrainingInstance(string trainingTypeId)
			{
				if(string.IsNullOrEmpty(trainingTypeId))
				{
					UnityEngine.Debug.LogWarning("Invalid arguments");
					return null;
				}
				
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return null;
				}
				
				// Strict greater-than keeps the earliest instance among equal levels; any status
				// counts.
				int currentLevel = -1;
				int index = -1;
				TrainingClass mTrainingClass = null;
				for(int i=0; i < m_OwnedTrainings.Count ; i++)
				{
					TrainingInstance mTrainingInstance = m_OwnedTrainings[i];
					
					if((mTrainingClass = mTrainingInstance.trainingClass) != null && mTrainingClass.trainingTypeId == trainingTypeId && mTrainingClass.level > currentLevel)
					{
						currentLevel = mTrainingClass.level;
						index = i;
					}
				}
				
				return (index < 0) ? null : m_OwnedTrainings[index];
			}
			
			/// <summary>
			/// Gets the training instance for the specified trainingClass.
			/// </summary>
			/// <returns>The training instance for.</returns>
			/// <param name="mTrainingClass">M training class.</param>
			public TrainingInstance GetTrainingInstanceFor(TrainingClass mTrainingClass)
			{
				if(mTrainingClass == null)
				{
					UnityEngine.Debug.LogWarning("Invalid arguments");
					return null;
				}
				
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid state");
					return null;
				}
				
				return GetTrainingInstanceFor(mTrainingClass.trainingClassId);
			}
			
			/// <summary>
			/// First instance whose class id matches, or null; unlike the class overload it skips
			/// the validity check.
			/// </summary>
			public TrainingInstance GetTrainingInstanceFor(string trainingClassId)
			{
				TrainingInstance mTrainingInstance = null;
				for(int i=0; i < m_OwnedTrainings.Count ; i++)
				{
					if(m_OwnedTrainings[i].trainingClass.trainingClassId == trainingClassId)
					{
						mTrainingInstance = m_OwnedTrainings[i];
						break;
					}
				}
				
				return mTrainingInstance;
			}

			public void CreateOptimizedOwnedTrainingInstances()
			{
				// Rebuilds the best Available instance per type from the managed list, replacing
				// an entry only on a strictly higher level.
				m_OptimizedOwnedTrainingInstances.Clear();

				foreach (var instance in m_OwnedTrainings)
				{
					if(instance.status == LorriTra.DataModel.TrainingInstance.Status.Available)
					{
						if(!m_OptimizedOwnedTrainingInstances.ContainsKey(instance.trainingClass.trainingTypeId))
						{
							m_OptimizedOwnedTrainingInstances.Add(instance.trainingClass.trainingTypeId, instance);
						}
						else
						{
							if(instance.trainingClass.level > m_OptimizedOwnedTrainingInstances[instance.trainingClass.trainingTypeId].trainingClass.level)
							{
								m_OptimizedOwnedTrainingInstances[instance.trainingClass.trainingTypeId] = instance;
							}
						}
					}
				}
			}

			public List<TrainingInstance> GetJustUnlockedTrainings()
			{
				List<TrainingInstance> trainingListJustUnlocked = new List<TrainingInstance>();
				for(int i=0;i<m_OwnedTrainings.Count;i++)
				{
					if(m_OwnedTrainings[i]._source.justUnlockedPopup == true)
					{
						trainingListJustUnlocked.Add(m_OwnedTrainings[i]);
					}
				}
				
				return trainingListJustUnlocked;
			}
			
			// Update best instance level per training type
			public void UpdateBestOwnedTrainingInstanceLevel(TrainingInstance trainingInstance)
			{
				// Available instances of types not in the ignore list are merged: the first of a
				// type becomes the best and starts the impact sum, later ones add their first
				// impact and replace the best on a higher level. Everything else goes to the
				// unmerged list.
				if(trainingInstance.status == LorriTra.DataModel.TrainingInstance.Status.Available && !m_IgnoreOptimizationTrainingType.ContainsKey(trainingInstance.trainingClass.trainingTypeId))
				{
					if(!m_OwnedBestTraining.ContainsKey(trainingInstance.trainingClass.trainingTypeId))
					{
						m_OwnedBestTraining.Add(trainingInstance.trainingClass.trainingTypeId, trainingInstance);
						m_CumulatedImpact.Add(trainingInstance.trainingClass.trainingTypeId, trainingInstance.trainingClass._source.skillImpacts[0].impact );
					}
					else
					{
						m_CumulatedImpact[trainingInstance.trainingClass.trainingTypeId] += trainingInstance.trainingClass._source.skillImpacts[0].impact ;
						if(trainingInstance.trainingClass.level > m_OwnedBestTraining[trainingInstance.trainingClass.trainingTypeId].trainingClass.level)
						{
							m_OwnedBestTraining[trainingInstance.trainingClass.trainingTypeId] = trainingInstance;
						}
						
					}
				}else{
					m_OwnedNotAvailableTraining.Add(trainingInstance);
				}
			}


			// Update max level for trainings in local
			public void UpdateBestOwnedTrainingLevel(TrainingClass trainingClass)
			{
				// The update event fires before the level map changes.
				GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_TRAINING_UPDATE, trainingClass);

				// Types start at 0, so any real level registers as the new best.
				if(!m_BestOwnedTrainingLevelByType.ContainsKey(trainingClass.trainingTypeId))
				{
					m_BestOwnedTrainingLevelByType.Add(trainingClass.trainingTypeId, 0);
				}
				
				if(trainingClass.level > m_BestOwnedTrainingLevelByType[trainingClass.trainingTypeId])
				{
					m_BestOwnedTrainingLevelByType[trainingClass.trainingTypeId] = trainingClass.level;
				}
				{
					// This call refreshes the new highlights in the training menu
					UnityEngine.GameObject trainingAppFlowView = UnityEngine.GameObject.FindGameObjectWithTag("TrainingAppFlowView");
					// The view is found by tag; when none is active nothing is refreshed.
					if(trainingAppFlowView != null && Game.isAvailable && Game.gameState != null)
					{
						TrainingAppFlowView trainingList = trainingAppFlowView.GetComponent<TrainingAppFlowView>();
						trainingList.RefreshTrainingListAndSetToggle(
							Game.gameState.players.firstPlayer._source,
							trainingClass.category
							);
					}
				}
			}
			
			/// <summary>
			/// When the career ends, reload trainings
			/// </summary>
			public void UpdateTrainingsEndOfCareer()
			{
				// Reloading applies the current training limits, so trainings now above them are
				// dropped from the source.
				InitializeTrainings();
			}
			
			public void InitializeTrainings()
			{
				if(IsValid())
				{
					// Walks backwards so RemoveAt does not shift entries not yet checked; source
					// trainings above their type's current limit are removed for good.
					for(int i = m_Source.inventory.inventoryTrainings.Count-1 ; i>=0 ; i--)
					{
						TrainingClass mTrainingClass = TrainingClass.GetById(m_Source.inventory.inventoryTrainings[i].trainingClassId);
						int limit = GameConfiguration.trainingLimitsObject.GetCurrentTrainingLimitByType(mTrainingClass.trainingTypeId);
						
						if(mTrainingClass.level > limit)
						{
							m_Source.inventory.inventoryTrainings.RemoveAt(i);
						}
					}
					
					
					// Every derived map is cleared before rebuilding, so repeated calls start from
					// a clean state.
					m_OwnedTrainings.Clear();
					m_BestOwnedTrainingLevelByType.Clear();
					m_OwnedBestTraining.Clear();
					m_OwnedNotAvailableTraining.Clear();
					m_CumulatedImpact.Clear();
					for(int i=0;i<m_Source.inventory.inventoryTrainings.Count;i++)
					{
						TrainingInstance mTrainingInstance = new TrainingInstance(m_Source.inventory.inventoryTrainings[i]);
						UpdateBestOwnedTrainingLevel(mTrainingInstance.trainingClass);
						UpdateBestOwnedTrainingInstanceLevel(mTrainingInstance);
					}

					// Each best instance gets a deep-cloned class whose first impact is set to its
					// type's total, leaving the shared configured class untouched. With levels 1,
					// 2 and 3 impacting 1, 2 and 3, the list holds one level-3 instance impacting
					// 6.
					global::ProtoSerializer proto = new global::ProtoSerializer();
					foreach (KeyValuePair<string, TrainingInstance> _bt in m_OwnedBestTraining) {
						_bt.Value.trainingClass = new TrainingClass(proto.DeepClone(_bt.Value.trainingClass._source) as LorriTra.DataModel.TrainingClass);
						_bt.Value.trainingClass._source.skillImpacts[0].impact = m_CumulatedImpact[_bt.Value.trainingClass.trainingTypeId];
						m_OwnedTrainings.Add(_bt.Value);
					}
					// Unmerged instances follow the merged ones in the list.
					foreach (TrainingInstance _ti in m_OwnedNotAvailableTraining) {
						m_OwnedTrainings.Add(_ti);
					}
				}
			}
			
			private LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta GetTrainingClassMetaByID(string mTrainingClassID)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return null;
				}
				
				List<LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta> trainingClassMeta = m_Source.inventory.trainingClassMeta;
				for(int i=0; i < trainingClassMeta.Count ; i++)
				{
					LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta obj = trainingClassMeta[i];
					if(obj.trainingClassId == mTrainingClassID)
					{
						return obj;
					}
				}

				// Returns a detached new meta when none matches, as for staff and tactics, so
				// SetSeenTraining adds the entry before looking it up.
				return new LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta();
			}

			private bool TrainingClassMetaExists(string mTrainingClassID)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return false;
				}
				
				List<LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta> trainingClassMeta = m_Source.inventory.trainingClassMeta;
				for(int i=0; i < trainingClassMeta.Count ; i++)
				{
					LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta obj = trainingClassMeta[i];
					if(obj.trainingClassId == mTrainingClassID)
					{
						return true;
					}
				}
				
				return false;
			}
			
			public void SetSeenTraining(TrainingClass.Seen mSeen, string mTrainingClassID)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return;
				}
				
				LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta obj;
				if(!TrainingClassMetaExists(mTrainingClassID))
				{
					// create Meta
					obj = new LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta();
					obj.seenStatus |= (int)mSeen;
					obj.trainingClassId = mTrainingClassID;
					
					m_Source.inventory.trainingClassMeta.Add(obj);
				}
				
				obj = GetTrainingClassMetaByID(mTrainingClassID);
				obj.seenStatus |= (int)mSeen;
				PlayerHelpers.UpdateNotification(PlayerHelpers.OptimizedNotifications.Trainings);
			}

			public void UnsetSeenTraining(TacticClass.Seen mSeen, string mTrainingClassID)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return;
				}
				
				if(! TrainingClassMetaExists(mTrainingClassID))
				{
					return;
				}
				
				LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta obj = GetTrainingClassMetaByID(mTrainingClassID);
				obj.seenStatus = (obj.seenStatus | (int)mSeen) ^ (int)mSeen;
				PlayerHelpers.UpdateNotification(PlayerHelpers.OptimizedNotifications.Trainings);
			}
			
			public bool IsSeenTraining(TrainingClass.Seen mSeen, string mTrainingClassID)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
					return false;
				}
				
				if(! TrainingClassMetaExists(mTrainingClassID))
				{
					return false;
				}

				LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta obj = GetTrainingClassMetaByID(mTrainingClassID);
				return ((obj.seenStatus & (int)mSeen) == 0) ? false : true;
			}
			
			public void SetCategoryAsSeen(int trainingCategory)
			{
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
                    return;
				}
				
				// Category 0 means every category; any other value is cast to a training category.
				bool all = false;
				LorriTra.DataModel.TrainingCategory catToSee = LorriTra.DataModel.TrainingCategory.Physical;
				
				// Bypass the int conversion problem with enum
				if(trainingCategory == 0)
				{
					all = true;
				}
				else
				{
					catToSee = (LorriTra.DataModel.TrainingCategory)trainingCategory;
				}
				
				// For each training type, looks at the level after the best owned one; that class
				// is marked seen when it exists, its staff requirements are met, it is not seen
				// yet and it is in the requested category. The next level is not capped by the
				// training limit here.
				foreach(string trainingType in TrainingClass.TrainingTypes )
				{
					int nextLevel = 0;
					if(m_BestOwnedTrainingLevelByType.ContainsKey(trainingType))
					{
						nextLevel = m_BestOwnedTrainingLevelByType[trainingType];
					}
					
					nextLevel++;
					
					TrainingClass nextTrainingClass = TrainingClass.GetByTypeAndLevel(trainingType, nextLevel);
					if(nextTrainingClass == null)
					{
						continue;
					}

		    		var metaTraining =  ( PerformanceOptimizer.Instance.CanStartTrainingCached(nextTrainingClass));
		    		if(ValidStaffRequierement(nextTrainingClass) == false)continue;
		    		if(IsSeenTraining(TrainingClass.Seen.Seen , nextTrainingClass.trainingClassId) == true)continue;
		    		
		    		if(all == true || nextTrainingClass.category == catToSee)
		    		{	
 		    		     SetSeenTraining(TrainingClass.Seen.Seen , nextTrainingClass.trainingClassId);
		    		}
				}
	            PlayerHelpers.UpdateNotification(PlayerHelpers.OptimizedNotifications.Trainings);
			}
			
			public int GetNewTrainingCount(int trainingCategory)
			{
				int newTrainingUnseenCount = 0;
				
				if(! IsValid())
				{
					UnityEngine.Debug.LogWarning("Invalid State");
                    return newTrainingUnseenCount;
				}
				
				bool all = false;
				LorriTra.DataModel.TrainingCategory catToSee = LorriTra.DataModel.TrainingCategory.Physical;
				
				// Bypass the int conversion problem with enum
				if(trainingCategory == 0)
				{
					all = true;
				}
				else
				{
					catToSee = (LorriTra.DataModel.TrainingCategory)trainingCategory;
				}
				
				foreach(string trainingType in TrainingClass.TrainingTypes )
				{
					int nextLevel = 0;
					if(m_BestOwnedTrainingLevelByType.ContainsKey(trainingType))
					{
						nextLevel = m_BestOwnedTrainingLevelByType[trainingType];
					}
					
					nextLevel++;
                    // Unlike SetCategoryAsSeen, the next level is capped at the current limit:
                    // with best 5 and limit 5, level 5 itself is checked, so a fully trained type
                    // counts only while its top class is unseen.
                    nextLevel = Math.Min(nextLevel, GameConfiguration.trainingLimitsObject.GetCurrentTrainingLimitByType(trainingType));
					
					TrainingClass nextTrainingClass = TrainingClass.GetByTypeAndLevel(trainingType, nextLevel);
					if(nextTrainingClass == null)
					{
						continue;
					}

		    		if(IsSeenTraining(TrainingClass.Seen.Seen , nextTrainingClass.trainingClassId) == true)continue;
		    		if(ValidStaffRequierement(nextTrainingClass) == false)continue;
		    		
		    		
		    		if(all == true || nextTrainingClass.category == catToSee)
		    		{	
 		    		    newTrainingUnseenCount++;
		    		}
	            }
				
				return newTrainingUnseenCount;
			}
			
			/// <summary>
			/// Base capacity plus the slot delta of every Available training: base 2 and two
			/// trainings adding 1 each give 4.
			/// </summary>
			private int GetActualNumberOfTrainingSlots()
			{
				if(! IsValid())
				{
					return 0;
				}
				
				// Default trainings slots
				int actualNumberOfTrainingSlots = m_Source.inventory.trainingQueueCapacity;
				
				// Training bonus
				List<TrainingInstance> availableTrainings = ListPool<TrainingInstance>.Get();
				
				GetTrainingInstancesByStatus(LorriTra.DataModel.TrainingInstance.Status.Available, availableTrainings);
				
				for(int i=0;i<availableTrainings.Count;i++)
				{
					TrainingClass mTrainingClass = availableTrainings[i].trainingClass;
					if(mTrainingClass == null)
					{
						continue;
					}
					
					actualNumberOfTrainingSlots += mTrainingClass.trainingSlotsDelta;
				}
				
				ListPool<TrainingInstance>.Release(availableTrainings);
				
				return actualNumberOfTrainingSlots;
			}
			
			public int GetNumberOfMaxTrainingFromCategory(LorriTra.DataModel.TrainingCategory trainingCategory)
			{
				// Counts source trainings sitting exactly at their type's current limit, per
				// category, and returns the count for the requested one.
				Dictionary<LorriTra.DataModel.TrainingCategory, int> maxTrainingsRemainingCountByCategory = new Dictionary<LorriTra.DataModel.TrainingCategory, int>();
				maxTrainingsRemainingCountByCategory.Add(LorriTra.DataModel.TrainingCategory.Physical, 0);
				maxTrainingsRemainingCountByCategory.Add(LorriTra.DataModel.TrainingCategory.Technical, 0);
				maxTrainingsRemainingCountByCategory.Add(LorriTra.DataModel.TrainingCategory.Mental, 0);

				for(int i=0;i<m_Source.inventory.inventoryTrainings.Count;i++)
				{
					TrainingClass mTrainingClass = TrainingClass.GetById(m_Source.inventory.inventoryTrainings[i].trainingClassId);

					int limit = GameConfiguration.trainingLimitsObject.GetCurrentTrainingLimitByType(mTrainingClass.trainingTypeId);

					if(mTrainingClass.level == limit)
					{
						maxTrainingsRemainingCountByCategory[mTrainingClass.category] ++;
					}
				}

				return maxTrainingsRemainingCountByCategory[trainingCategory];
			}
		}
	}
}
