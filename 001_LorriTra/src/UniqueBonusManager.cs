/*
 * Lazily created singleton that indexes the staff classes carrying a unique bonus by class ID. It
 * answers bonus questions by scanning the player's hired staff instances against that index. Sums
 * give the total bonus of one category, best-of searches pick the single highest class, and
 * surface IDs map to surface categories with the all-courts category added on top. Initialize
 * builds the index, and the Instance getter runs it once. If staffClasses is null at that moment,
 * the index stays empty and m_initialized stays false until Initialize is called again.
 */
using System.Collections.Generic;
using LorriTra.Tennis;
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	public class UniqueBonusManager
	{
		private bool						m_initialized = false;

		/// <summary>
		/// Surfaces missing from this map contribute no surface bonus; the all-courts part still
		/// applies wherever it is added.
		/// </summary>
		private Dictionary<string, UniqueBonusCategory>	DictionnarySurfaceToBonus = new Dictionary<string, UniqueBonusCategory>()
		{
			{ "id_SURFACE_HARD", UniqueBonusCategory.TENNIS_LEVEL_HARD },
			{ "id_SURFACE_CLAY", UniqueBonusCategory.TENNIS_LEVEL_CLAY },
			{ "id_SURFACE_INDOOR", UniqueBonusCategory.TENNIS_LEVEL_INDOOR },
			{ "id_SURFACE_GRASS", UniqueBonusCategory.TENNIS_LEVEL_GRASS },
		};

		/// <summary>
		/// Holds only classes whose bonus type is not NO_UNIQUE_BONUS. A repeated class ID keeps
		/// the last row.
		/// </summary>
		private Dictionary<string, StaffClass>	dictionnaryStaffUniqueBonus = new Dictionary<string, StaffClass>();

		/// <summary>
		/// Every staff class by ID, built on the first GetStaffFromID call.
		/// </summary>
		private Dictionary<string, StaffClass>	dicoIDStaff = new Dictionary<string, StaffClass>();

		public int						debugNbSteps = 0;

		private static UniqueBonusManager m_instance = null;

		public static UniqueBonusManager	Instance
		{
			get
			{
				if (m_instance == null)
				{
					m_instance = new UniqueBonusManager();
					m_instance.Initialize();
				}

				return m_instance;
			}
		}

		/// <summary>
		/// An unknown ID throws KeyNotFoundException from the dictionary indexer.
		/// </summary>
		public StaffClass	GetStaffFromID(string id)
		{

			if (dicoIDStaff.Count == 0)
			{
				foreach (StaffClass staff in GameConfiguration.staffClasses)
				{
					if (!dicoIDStaff.ContainsKey(staff.staffClassId))
					{
						dicoIDStaff.Add(staff.staffClassId, staff);
					}
					else
					{
						dicoIDStaff[staff.staffClassId] = staff;
					}
				}
			}
			
			return dicoIDStaff[id];
		}

		public void							Initialize()
		{
			if (!m_initialized)
			{
				if (GameConfiguration.staffClasses == null)
					return;

				foreach (StaffClass staff in GameConfiguration.staffClasses)
				{
					if (staff.uniqueBonusType != UniqueBonusCategory.NO_UNIQUE_BONUS)
					{
						if (!dictionnaryStaffUniqueBonus.ContainsKey(staff.staffClassId))
						{
							dictionnaryStaffUniqueBonus.Add(staff.staffClassId, staff);
						}
						else
						{
							dictionnaryStaffUniqueBonus[staff.staffClassId] = staff;
						}
					}
				}

				m_initialized = true;
			}
		}

		/// <summary>
		/// Example: hired staff giving 2 on clay and 1 on all courts yield 3 for "id_SURFACE_CLAY".
		/// </summary>
		public float						GetTennisLevelBonusForSurfaceAndAllSurfaces(string surfaceID)
		{
			float		bonus = 0;

			bonus += GetTennisLevelBonusForSurface(surfaceID);

			bonus += GetTotalValueForUniqueBonus(UniqueBonusCategory.TENNIS_LEVEL_ALL_COURTS);

			return bonus;
		}

		public float						GetTennisLevelBonusForSurface(string surfaceID)
		{
			float		bonus = 0;

			if (DictionnarySurfaceToBonus.ContainsKey(surfaceID))
			{
				bonus += GetTotalValueForUniqueBonus(DictionnarySurfaceToBonus[surfaceID]);
			}

			return bonus;
		}

		/// <summary>
		/// Surface-specific IDs come first, followed by the all-courts IDs.
		/// </summary>
		public List<string>					GetIDsHiredStaffsWithBonusOnSurface(string surfaceID)
		{
			List<string>		staffIDs = new List<string>();

			if (DictionnarySurfaceToBonus.ContainsKey(surfaceID))
			{
				staffIDs = GetIDsHiredStaffsWithBonus(DictionnarySurfaceToBonus[surfaceID]);
			}

			staffIDs.AddRange(GetIDsHiredStaffsWithBonus(UniqueBonusCategory.TENNIS_LEVEL_ALL_COURTS));

			return staffIDs;
		}

		/// <summary>
		/// Adds one ID per hired instance, so two hired instances of the same class list that ID
		/// twice.
		/// </summary>
		public List<string>					GetIDsHiredStaffsWithBonus(UniqueBonusCategory bonusToFind)
		{
			List<string>		staffsIDs = new List<string>();
			List<StaffInstance>	staffInstances = Game.currentGameState.playerProfileDB.player.inventory.inventoryStaff;


			foreach (StaffInstance staffInstance in staffInstances)
			{
				if (staffInstance.status == StaffInstance.Status.Hired)
				{
					if (dictionnaryStaffUniqueBonus.ContainsKey(staffInstance.staffClassId) && dictionnaryStaffUniqueBonus[staffInstance.staffClassId].uniqueBonusType == bonusToFind)
					{
						staffsIDs.Add(staffInstance.staffClassId);
					}
				}
			}

			return staffsIDs;
		}


		/// <summary>
		/// The cached tennis level is cleared only when the offset was applied; a failed call
		/// leaves the cache as is.
		/// </summary>
		public bool							SetTennisLevelUniqueBonusToBaseTL(float offset)
		{
			if (SkillCalculationHelper.SetTennisLevelOffsetToPlayer(offset))
			{
				PerformanceOptimizer.Instance.ResetTennisLevelCached();

				return true;
			}
			return false;
		}

		/// <summary>
		/// Both moments can hold at once, and then the two bonuses add.
		/// </summary>
		public float						GetCurrentTennisLevelBonus(IMatchState currentMatch)
		{
			float		bonus = 0;
			if (currentMatch.currentKeyMoments.Contains(MatchKeyMoment.TieBreak))
			{
				bonus += GetTotalValueForUniqueBonus(UniqueBonusCategory.TENNIS_LEVEL_TIE_BREAK);
			}

			if (currentMatch.currentKeyMoments.Contains(MatchKeyMoment.FinalSet))
			{
				bonus += GetTotalValueForUniqueBonus(UniqueBonusCategory.TENNIS_LEVEL_FINAL_SET);
			}

			return bonus;
		}


		/// <summary>
		/// Ties are not broken randomly here. The final-set staff replaces the tie-break staff only
		/// with a strictly higher value, so equal values keep the tie-break staff.
		/// </summary>
		public StaffClass						GetBestContextualBonusFromStaff(IMatchState currentMatch)
		{
			StaffClass		staff = null;

			if (currentMatch.currentKeyMoments.Contains(MatchKeyMoment.TieBreak))
			{
				staff = GetBestContributionTo(UniqueBonusCategory.TENNIS_LEVEL_TIE_BREAK, false);
			}

			if (currentMatch.currentKeyMoments.Contains(MatchKeyMoment.FinalSet))
			{
				StaffClass		staff2 = GetBestContributionTo(UniqueBonusCategory.TENNIS_LEVEL_FINAL_SET, false);

				if (staff == null)
				{
					staff = staff2;
				}
				else if (staff2 != null && staff != null && staff2.uniqueBonusValue > staff.uniqueBonusValue)
				{
					staff = staff2;
				}

			}

			return staff;
		}

		/// <summary>
		/// Each hired instance counts, so two hired instances of a class worth 1.5 add 3.
		/// </summary>
		public float						GetTotalValueForUniqueBonus(UniqueBonusCategory uniqueBonusType)
		{
			float		bonus = 0;

			if (Game.currentGameState == null || Game.currentGameState.playerProfileDB == null || Game.currentGameState.playerProfileDB.player == null || Game.currentGameState.playerProfileDB.player.inventory == null)
			{
				return bonus;
			}

			List<StaffInstance>	staffInstances = Game.currentGameState.playerProfileDB.player.inventory.inventoryStaff;

			foreach (StaffInstance staffInstance in staffInstances)
			{
				if (staffInstance.status == StaffInstance.Status.Hired)
				{
					if (dictionnaryStaffUniqueBonus.ContainsKey(staffInstance.staffClassId) && dictionnaryStaffUniqueBonus[staffInstance.staffClassId].uniqueBonusType == uniqueBonusType)
					{
						bonus +=dictionnaryStaffUniqueBonus[staffInstance.staffClassId].uniqueBonusValue;
					}
				}
			}

			return bonus;
		}

		/// <summary>
		/// Returns the class once per hired instance, in inventory order. The list is empty when
		/// any link of the game-state chain is null.
		/// </summary>
		public List<StaffClass>					GetAllContributionsTo(UniqueBonusCategory uniqueBonusType)
		{
			List<StaffClass>	result = new List<StaffClass>();

			if (Game.currentGameState == null || Game.currentGameState.playerProfileDB == null || Game.currentGameState.playerProfileDB.player == null || Game.currentGameState.playerProfileDB.player.inventory == null)
			{
				return result;
			}

			List<StaffInstance>	staffInstances = Game.currentGameState.playerProfileDB.player.inventory.inventoryStaff;

			foreach (StaffInstance staffInstance in staffInstances)
			{
				if (staffInstance.status == StaffInstance.Status.Hired)
				{
					if (dictionnaryStaffUniqueBonus.ContainsKey(staffInstance.staffClassId) && dictionnaryStaffUniqueBonus[staffInstance.staffClassId].uniqueBonusType == uniqueBonusType)
					{
						result.Add(dictionnaryStaffUniqueBonus[staffInstance.staffClassId]);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// A strictly higher value always replaces the current best. On an equal value, a coin flip
		/// from Random.Range(0, 2) decides, but only when randomIfSameBonus is true. With three
		/// tied staff, the last is chosen half the time and the first two a quarter each.
		/// </summary>
		public StaffClass			GetBestContributionTo(UniqueBonusCategory uniqueBonusType, bool randomIfSameBonus = true)
		{
			StaffClass result = null;

			if (Game.currentGameState == null || Game.currentGameState.playerProfileDB == null || Game.currentGameState.playerProfileDB.player == null || Game.currentGameState.playerProfileDB.player.inventory == null)
			{
				return result;
			}

			List<StaffInstance>	staffInstances = Game.currentGameState.playerProfileDB.player.inventory.inventoryStaff;

			foreach (StaffInstance staffInstance in staffInstances)
			{
				if (staffInstance.status == StaffInstance.Status.Hired)
				{
					if (dictionnaryStaffUniqueBonus.ContainsKey(staffInstance.staffClassId) && dictionnaryStaffUniqueBonus[staffInstance.staffClassId].uniqueBonusType == uniqueBonusType)
					{
						if (result == null || result.uniqueBonusValue < dictionnaryStaffUniqueBonus[staffInstance.staffClassId].uniqueBonusValue)
						{
							result = dictionnaryStaffUniqueBonus[staffInstance.staffClassId];
						}
						else if (randomIfSameBonus && result != null && result.uniqueBonusValue == dictionnaryStaffUniqueBonus[staffInstance.staffClassId].uniqueBonusValue && Random.Range(0, 2) == 0)
						{
							result = dictionnaryStaffUniqueBonus[staffInstance.staffClassId];
						}

					}
				}
			}

			return result;
		}


	}
}
