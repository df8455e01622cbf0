/*
 * Builds the titles-won grid. It gathers a category item from every slot of the container and
 * orders the non-event tournament categories. Next-gen finals share the slot of the normal finals.
 * It then configures each item and counts every tournament the player won into its category's
 * item. The public m_NbTotalTrophiesWon holds the total counted. UpdateRecord resets scroll
 * positions through the first child.
 */
using System.Collections.Generic;
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra.UI
{
	public class PlayerProfileTitlesWonManager : MonoBehaviour
    {

		#region elements
		[SerializeField] private UILimitedListNoData m_CategoryContainer;
		#endregion

		/// <summary>
		/// Reset and recounted only when calendarTournaments is non-null; a null list keeps the
		/// previous total.
		/// </summary>
		public int m_NbTotalTrophiesWon = 0;

		/// <summary>
		/// Updates the record.
		/// </summary>
		public void UpdateRecord()
		{
			// Requires the first child to carry a SendScrollToChilds component.
			transform.GetChild (0).GetComponent<SendScrollToChilds> ().ResetPositions ();
		}

		/// <summary>
		/// Sets the player profile titles won informations.
		/// </summary>
		/// <param name="calendarTournaments">Calendar tournaments.</param>
		public void SetPlayerProfileTitlesWonInformations(List<TournamentCalendarSave> calendarTournaments, int playerCareer)
		{
			List<PlayerProfileCategoryItem> playerProfileCategoryItems = new List<PlayerProfileCategoryItem> ();

			// Every slot up to itemCapacity must hold a PlayerProfileCategoryItem; otherwise the
			// method logs an error and returns without changing anything.
			for (int i = 0; i < m_CategoryContainer.itemCapacity; i++)
			{
			    if (m_CategoryContainer.GetInstanceAtDataIndex(i).GetComponent<PlayerProfileCategoryItem>() != null)
			    {
					playerProfileCategoryItems.Add(m_CategoryContainer.GetInstanceAtDataIndex(i).GetComponent<PlayerProfileCategoryItem>());
			    }
			}

			if (playerProfileCategoryItems.Count != m_CategoryContainer.itemCapacity)
			{
				Debug.LogError ("Problem : not enough datas "  + playerProfileCategoryItems.Count + " " + m_CategoryContainer.itemCapacity);
				return;
			}

			TournamentCategory[] allBasicCategories = Tournaments.GetAllBasicTournamentsCategory ();

			List<TournamentCategory> tournamentCategories = new List<TournamentCategory> ();
			Dictionary<string, int> dictToUse = new Dictionary<string, int> ();

			int indexMTFFinals = -1;
			string nameGrandSlamCategoryNextGen = string.Empty;
			int count = 0;
			// dictToUse maps each category id to an item index. Event tournaments and repeated ids
			// are skipped, and next-gen finals get no slot of their own. For the categories A,
			// FinalsNormal, FinalsNextGen and B, this gives A→0, finals→1 and B→2, and the
			// next-gen id is later mapped to 1.
			for (int i = 0; i < allBasicCategories.Length; i++)
			{
				Tournament.TournamentType currentType = Tournaments.GetTournamentType (allBasicCategories [i].tournamentCategoryId);

				if (InGameEventsManager.Instance.IsThisTournamentFromEvent(currentType))
					continue;

				if (currentType != Tournament.TournamentType.FinalsNextGen)
				{
					if (!dictToUse.ContainsKey (allBasicCategories [i].tournamentCategoryId))
					{
						if(currentType == Tournament.TournamentType.FinalsNormal)
						{
							indexMTFFinals = count;
						}
						dictToUse.Add (allBasicCategories [i].tournamentCategoryId, count);
						tournamentCategories.Add (allBasicCategories [i]);
						count++;
					}
				}
				else
				{
					nameGrandSlamCategoryNextGen = allBasicCategories [i].tournamentCategoryId;
				}
			}

			// If either finals category is missing, an error is logged and processing continues,
			// but next-gen finals wins are then not counted.
			if (nameGrandSlamCategoryNextGen != string.Empty && indexMTFFinals >= 0 && 
				!dictToUse.ContainsKey (nameGrandSlamCategoryNextGen))
			{
				dictToUse.Add (nameGrandSlamCategoryNextGen, indexMTFFinals);
			}
			else
			{
				Debug.LogError ("Problem : MTF Finals or MTF Finals next gen category name not found");
			}


			// On a mismatch, the items are not configured, yet trophies are still counted below,
			// limited by the index check.
			if (playerProfileCategoryItems.Count != tournamentCategories.Count)
			{
				Debug.LogError ("Problem : not enough categories " + playerProfileCategoryItems.Count + " " + tournamentCategories.Count);
			}
			else
			{
				for (int i = 0; i < tournamentCategories.Count; i++)
				{
					// +1 because when we want to increment the number with modulo, the 0 will not change usinfg modulo. with 0 + 1 % 2 = 1
					playerProfileCategoryItems [i].SetColorBackground (i % 2 + 1);
					// Items are configured and reset before any trophies are added below.
					playerProfileCategoryItems [i].SetPlayerProfileCategoryItem (tournamentCategories [i]);
					playerProfileCategoryItems [i].ResetTrophies ();
				}
			}

			if(calendarTournaments != null)
			{
				m_NbTotalTrophiesWon = 0;

				#region Set Player Profile Category datas
				foreach (TournamentCalendarSave calendarTournament in calendarTournaments)
				{
					// Each save is resolved to its definition by season and id, and that
					// definition must be non-null because its categoryId is read. Only wins whose
					// category appears in dictToUse are counted.
					TournamentDefinition currentTournament = Tournaments.GetTournament(calendarTournament.seasonNumber, calendarTournament.tournamentDefinitionId);
					bool isPlayerWinner = PlayerHelpers.HasPlayerWonTheTournament (calendarTournament, currentTournament);

					if(isPlayerWinner && dictToUse.ContainsKey(currentTournament.categoryId))
					{
						int indexForDict = dictToUse [currentTournament.categoryId];
						if(indexForDict < playerProfileCategoryItems.Count)
						{
							playerProfileCategoryItems [indexForDict].AddTrophyWon (currentTournament.iconId);
							m_NbTotalTrophiesWon++;
						}
					}
				}
				#endregion
			}


			// The won-count text is refreshed on every item, even when category setup was skipped.
			for (int i = 0; i < playerProfileCategoryItems.Count; i++)
			{
				playerProfileCategoryItems [i].SetTextNumberTournamentWon ();
			}
		}
	}
}
