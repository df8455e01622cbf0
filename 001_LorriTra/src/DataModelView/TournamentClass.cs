/*
 * Wraps tournament definitions in cached views keyed by id, either from a definition already in
 * hand or by fetching one for a season and id. Besides read-only accessors that fall back to empty
 * values when invalid, it builds the scoring rules for a match. The game, tie-break and set rules
 * are fixed, and only the number of sets needed to win comes from the definition.
 */
namespace LorriTra.DataModelView
{
	using LorriTra;
	using LorriTra.DataModel;
	using LorriTra.Tennis;
	using System.Collections.Generic;
	using UnityEngine;

	public sealed class TournamentClass : DataModelViewBase<TournamentClass, TournamentDefinition>
	{
		private static Dictionary<string, TournamentClass> TournamentClassStorage = new Dictionary<string, TournamentClass>();

		internal TournamentClass(TournamentDefinition source) : base(source)
		{
		}
					
		//
		//Check in tournament class if we have one of the pair, and if not, get it from the DataModel to create the corresponding DataModelView
		//
		public static TournamentClass GetById(int season, DataModel.TournamentDefinition tournamentDefinition)
		{
			if (tournamentDefinition == null) return null;

			// The first view built for an id is kept, so a later definition object with the same
			// id returns the earlier view.
			if (TournamentClassStorage.ContainsKey(tournamentDefinition.tournamentDefinitionId) == false && tournamentDefinition != null)
			{
				TournamentClass tournamentView = new TournamentClass(tournamentDefinition);
				TournamentClassStorage[tournamentDefinition.tournamentDefinitionId] = tournamentView;
			}

			if (TournamentClassStorage.ContainsKey(tournamentDefinition.tournamentDefinitionId))
			{
				return TournamentClassStorage[tournamentDefinition.tournamentDefinitionId];
			}
			return null;
		}

		//
		//Check in tournament class if we have one of the pair, and if not, get it from the DataModel to create the corresponding DataModelView
		//
		public static TournamentClass GetById(int season, string tournamentClassId)
		{
			// The cache key here is the caller's id, not the fetched definition's own id; a null
			// fetch result is not cached and is fetched again next time.
			if (TournamentClassStorage.ContainsKey(tournamentClassId) == false)
			{
				DataModel.TournamentDefinition touDataModel = Tournaments.GetTournament(season, tournamentClassId);
				if (touDataModel != null)
				{
					TournamentClass touView = new TournamentClass(touDataModel);
					TournamentClassStorage[tournamentClassId] = touView;
				}
			}

			if (TournamentClassStorage.ContainsKey(tournamentClassId))
			{
				return TournamentClassStorage[tournamentClassId];
			}

			return null;
		}

		//
		//Takes the game MatchClass datas and creates a TennisRules obj that will define specific rules for this instance of the game
		//
		public TennisRules		GetTennisRules()
		{
			// A zero sets-to-win value is only logged; the rules are still built and returned with
			// it.
			if (_source.setsGagnants == 0)
			{
				Debug.LogError("Problem rules, 0 winning sets");
			}

			TennisRules rules = new TennisRules();
			rules.normalGame = new TennisRules.GameRule();
			// A normal game is won with at least 4 points and a 2-point lead, e.g. 4-2 ends the
			// game but 4-3 continues.
			rules.normalGame.minPointToWin = 4;
			rules.normalGame.minPointDeltaToWin = 2;
			rules.normalGame.changeServerAfter = -1;
			rules.normalGame.changeServerEvery = -1;

			rules.tieBreakGame = new TennisRules.GameRule();
			// The tie-break needs 7 points and a 2-point lead, so 7-6 continues and 8-6 ends it.
			rules.tieBreakGame.minPointToWin = 7;
			rules.tieBreakGame.minPointDeltaToWin = 2;
			rules.tieBreakGame.changeServerAfter = 2;
			rules.tieBreakGame.changeServerEvery = 1;

			rules.set = new TennisRules.SetRule();
			// A set needs 6 games with a 2-game lead, has a limit of 7 games and a tie-break
			// threshold of 6, matching standard tennis sets such as 6-4, 7-5 or 7-6.
			rules.set.minGameToWin = 6;
			rules.set.minGameDeltaToWin = 2;
			rules.set.gameWinLimit = 7;
			rules.set.gameLimitForTieBreak = 6;

			rules.match = new TennisRules.MatchRule();
			rules.match.minSetToWin = _source.setsGagnants;

			return rules;
		}

		// Accessor(s)
		public string		tournamentClassId		{ get { return IsValid() ? m_Source.tournamentDefinitionId : string.Empty; } }

		public int			turnCount				{ get { return IsValid() ? m_Source.turnCount : 0; } }
		public TournamentCategory tournamentCategory
		{
			// Goes through the TournamentCategory cache, so each call returns the shared category
			// view for this definition, or null.
			get { return IsValid() ? TournamentCategory.GetById(m_Source) : null; }
		}

		public string		name					{ get { return IsValid() ? I18N.GetFormat(m_Source.nameId, false) : string.Empty; } }
		public Sprite		icon					{ get { return IsValid() ? Sprites.GetSprite(m_Source.iconId) : null; } }
		public string		surfaceId				{ get { return IsValid() ? m_Source.surfaceId : string.Empty; } }
		public TournamentSurfaceSkin surfaceSkin
		{ 
			get { return IsValid() ? GameConfiguration.GetSurfaceSkin(m_Source.surfaceId) : null; }
		}
		public int			startCount				{ get { return IsValid() ? m_Source.starCount : 0; } }
	}
}
