/*
 * Adds seed numbers to player names for the active tournament. InitPlayerSeed collects both
 * participants of every first-round match, sorts them by ascending gameplay rank and records which
 * tournament definition the list belongs to; GetNameToDisplay rebuilds that list whenever the
 * active definition changes and marks a player with their seed when they fall within the
 * tournament's seed count.
 */
using System.Collections.Generic;
using LorriTra.DataModel;
using System.Linq;

namespace LorriTra
{
    public class TournamentSeedDisplayer
    {
        private string currentTournamentDefinitionID = string.Empty;
        private List<PlayerProfile> playerTopSeed;

        public void InitPlayerSeed()
        {
            playerTopSeed = new List<PlayerProfile>();

            // Needs an active tournament with at least one turn and two participants in each
            // first-round match.
            List<TournamentMatch> matches = Tournaments.GetActiveTournament().turns[0].matches;
            for (int i = 0; i < matches.Count; i++)
            {
                PlayerProfile profile1 = Game.currentGameState.playerProfileDB.GetPlayerProfile(matches[i].participants[0].profileId.id);
                PlayerProfile profile2 = Game.currentGameState.playerProfileDB.GetPlayerProfile(matches[i].participants[1].profileId.id);
                playerTopSeed.Add(profile1);
                playerTopSeed.Add(profile2);
            }

            // Lower rank values come first; OrderBy is stable, so equal ranks keep their bracket
            // order.
            playerTopSeed = playerTopSeed.OrderBy(x =>
            {
                return x.gameplay.rank;
            }).ToList();

            currentTournamentDefinitionID = Tournaments.GetActiveTournament().definition.tournamentDefinitionId;
        }

        public string GetNameToDisplay(PlayerProfile player)
        {
            string format = PlayerHelpers.GetFullShortName(player.personal, player.id.type == ProfileType.NONPLAYABLE);
            // A missing game state or tournament, weeks 1 and 3 of season 1, and a started
            // grinding match all return the plain name without seeding.
            if (Game.currentGameState == null || Tournaments.GetActiveTournament() == null)
            {
                return format;
            }
            if((Game.currentGameState.currentWeek == 1 && Game.currentGameState.currentSeason == 1) ||
                (Game.currentGameState.currentWeek == 3 && Game.currentGameState.currentSeason == 1))
            {
                return format;
            }

            if (PersistentData.Instance != null && PersistentData.Instance.GrindingMatchStarted == true)
            {
                return format;
            }

            if (currentTournamentDefinitionID == string.Empty || 
                currentTournamentDefinitionID != Tournaments.GetActiveTournament().definition.tournamentDefinitionId)
            {
                InitPlayerSeed();
            }
            // Only the first seedCount entries can be seeds, and the seed is the index plus one,
            // e.g. seedCount 4 with the player at index 2 gives seed 3.
            for (int i = 0; i < playerTopSeed.Count && i < Tournaments.GetActiveTournament().definition.seedCount; i++)
            {
                if (playerTopSeed[i].id == player.id)
                {
                    format = string.Format(I18N.GetFormat("ID_SEED_DISPLAYER"), PlayerHelpers.GetFullShortName(player.personal, player.id.type == ProfileType.NONPLAYABLE), i + 1);
                    break;
                }
            }
            return format;
        }
    }
}
