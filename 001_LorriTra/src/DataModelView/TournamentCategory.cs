/*
 * Lazily caches one view per tournament category configuration id, built from the data model on
 * first request. It also maps how far a player got in a tournament to a reward chest id.
 */
namespace LorriTra.DataModelView
{
	using LorriTra;
	using LorriTra.DataModel;
	using System.Collections.Generic;
	using UnityEngine;
	using System.Linq;

	public sealed class TournamentCategory : DataModelViewBase<TournamentCategory, DataModel.TournamentCategory>
	{
		private static Dictionary<string, TournamentCategory> TournamentCategoryStorage = new Dictionary<string, TournamentCategory>();

		internal TournamentCategory(DataModel.TournamentCategory source) : base(source)
		{
		}

		//
		//Check in both tournament class and category if we have one of the pair, and if not, get it from the DataModel to create the corresponding DataModelView
		//
		public static TournamentCategory GetById(TournamentDefinition definiton)
		{
			// A missing configuration is not cached, so a null result is looked up again on each
			// later call.
			if (TournamentCategoryStorage.ContainsKey(definiton.categoryConfigurationID) == false)
			{
				DataModel.TournamentCategory tourCatDataModel = Tournaments.GetTournamentCategoryConfiguration(definiton);
				if (tourCatDataModel != null)
				{
					TournamentCategory tourCatView = new TournamentCategory(tourCatDataModel);
					TournamentCategoryStorage[definiton.categoryConfigurationID] = tourCatView;
				}
			}

			if (TournamentCategoryStorage.ContainsKey(definiton.categoryConfigurationID))
			{
				return TournamentCategoryStorage[definiton.categoryConfigurationID];
			}

			return null;
		}


		// Accessor(s)
		public string name
		{
			get { return IsValid() ? I18N.GetFormat(m_Source.nameId, false) : string.Empty; }
		}

		public Sprite icon
		{
			get { return IsValid() && Sprites.HasSprite(m_Source.iconId) ? Sprites.GetSprite(m_Source.iconId) : null; }
		}

		public string GetChestRewardForTurnResult(int lastTurnIndexOfPlayer, int numTurns, bool hasWon)
		{
			if (IsValid() == false)
			{
				Debug.LogWarning("Invalid state");
				return null;
			}

			if (lastTurnIndexOfPlayer < 0)
			{
				Debug.LogWarning("Invalid argument");
				return null;
			}

			// The offset aligns turn indices with the end of the chest list, e.g. 5 chests, 4
			// turns, last turn index 3: 3 + 1 - 1 = 3, and a win adds 1 to reach index 4, the last
			// chest.
			int chestIndex = lastTurnIndexOfPlayer + (m_Source.rewardChestClassIds.Count - numTurns) - 1;
			if (hasWon)
			{
				chestIndex++;
			}

			chestIndex = chestIndex.Clamp(0, m_Source.rewardChestClassIds.Count - 1);

			// Any index not below the chest count yields null instead of an entry.
			if (chestIndex < m_Source.rewardChestClassIds.Count)
			{
				return m_Source.rewardChestClassIds[chestIndex];
			}

			return null;
		}
	}
}
