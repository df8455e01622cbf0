/*
 * Builds and displays the grinding opponents kept in PersistentData.GrindingPartners.
 * InitializeOpponents either reuses the cached list, only adjusting energy indices for deals
 * marked used, or regenerates up to nine opponents from a reseeded Unity Random. Each regenerated
 * opponent gets a tennis level offset from the player's, a unique rank near that level, a weighted
 * energy usage entry and a random surface. Initialize runs it and then fills one UI list instance
 * per partner. GrindingBestDealAnimationView calls the same static method.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The view for Grinding app flow.
    /// </summary>
    public class GrindingAppFlowView : LorriTra.BaseAnimatorAppFlowView, LorriTra.ISimplePrefabAppFlowView
    {
        [SerializeField]
        LorriTra.UI.UILimitedListNoData m_GrindingPlayers;

        #region App Flow View Implementation
        /// <summary>
        /// Partners are refreshed or regenerated first, so the rows below reflect the current game
        /// state.
        /// </summary>
        internal void Initialize()
        {
            InitializeOpponents();

            // Deactivating every instance first hides rows left over from a longer previous list;
            // only indices that have a partner are reactivated.
            m_GrindingPlayers.DeactivateAllInstances();

            for (int i = 0; i < PersistentData.Instance.GrindingPartners.Count; i++)
            {
                Transform item = m_GrindingPlayers.GetInstanceAtDataIndex(i);

                if (item != null)
                {
                    item.gameObject.SetActive(true);

                    // Each row receives both the opponent's profile and the whole
                    // GrindingOpponent, so views of either type on the item are filled.
                    UIHelpers.SetViewValue<LorriTra.DataModel.PlayerProfile>(item, PersistentData.Instance.GrindingPartners[i].OpponentProfile);
                    UIHelpers.SetViewValue<PersistentData.GrindingOpponent>(item, PersistentData.Instance.GrindingPartners[i]);
                }
            }
        }
        #endregion

        public static void InitializeOpponents()
        {
            // Without a running game and both game states, the cached partners are left untouched.
            if (!Game.isAvailable || Game.currentGameState == null || Game.gameState == null)
                return;

            DataModelView.PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();
            
            if (player == null)
                return;

            // Index of the first energy usage entry whose grindingType is 0; it stays 0 if no
            // entry has that type.
            int bestDealEnergyLossIndex = 0;

            for (int i = 0; i < GameConfiguration.grindingEnergyUsage.Length; i++)
            {
                if (GameConfiguration.grindingEnergyUsage[i].grindingType == 0)
                {
                    bestDealEnergyLossIndex = i;
                    break;
                }
            }

            // Cached partners are reused unless a refresh is flagged or the list is empty; in that
            // case only their energy index may change.
            if (!PersistentData.Instance.MustRefreshGrindingOpponents && PersistentData.Instance.GrindingPartners.Count > 0)
            {
                for (int i = 0; i < PersistentData.Instance.GrindingPartners.Count; i++)
                {
                    var grindingPartner = PersistentData.Instance.GrindingPartners[i];
                    if (grindingPartner != null && GameConfiguration.grindingEnergyUsage[grindingPartner.EnergyLossIndex].grindingType != 0)
                    {
                        // Bit i of grindingBestDealsUsed stands for slot i; for example, i = 2
                        // tests mask 4. A partner with a nonzero grindingType whose bit is set is
                        // rebuilt with the same profile and surface but with the grindingType 0
                        // entry.
                        bool isBestDealIsUsed = (Game.currentGameState.grindingBestDealsUsed & (1 << i)) != 0;
                        if (isBestDealIsUsed)
                        {
                            PersistentData.Instance.GrindingPartners[i] = new PersistentData.GrindingOpponent(PersistentData.Instance.GrindingPartners[i].OpponentProfile, PersistentData.Instance.GrindingPartners[i].TrainingSurfaceId, bestDealEnergyLossIndex);
                        }
                    }
                }

                // Returning here skips regeneration and leaves MustRefreshGrindingOpponents as it
                // was.
                return;
            }
            
            //We need to regenerate the opponents, but we need to have the same number of opponents for a given seed
            //We use the random of unity and there is no seed, so we force the state
            if (Game.currentGameState != null)
                Random.InitState(Game.currentGameState.grindingOpponentsSeed);

            // Weighted energy draws happen only when ID_GRINDING_SPECIAL_MATCH is unlocked or no
            // unlock data exists; otherwise every opponent uses entry 0.
            bool useExpensivePossibility = true;
            if (GameConfiguration.sectionUnlockPlaythrough != null)
            {
                useExpensivePossibility = GameConfiguration.sectionUnlockPlaythrough.IsUnlocked("ID_GRINDING_SPECIAL_MATCH");
            }
            
            PersistentData.Instance.GrindingPartners.Clear();
            // At most nine opponents are made, and fewer if grindingOpponentsRandom has fewer
            // entries.
            int numberOfPartner = 9;
            List<float> opponentsTL = new List<float>();
            float playerTL = PlayerHelpers.GetTennisLevel();

            for (int i = 0; i < GameConfiguration.grindingOpponentsRandom.Length && i < numberOfPartner; i++)
            {
                // Slot i adds a random offset from its configured range to the player's level; for
                // example, level 50 with a range of -3 to 5 gives 47 to 55.
                float added = Random.Range(GameConfiguration.grindingOpponentsRandom[i].grindingRandomMin, GameConfiguration.grindingOpponentsRandom[i].grindingRandomMax);
                opponentsTL.Add(playerTL + added);
            }
            // Sorted ascending, so ranks are chosen starting from the lowest tennis level.
            opponentsTL.Sort();

            int playerRank = player.gameplay.rank;
            // This stays 0 without an active tournament or official opponent, and rank 0 is never
            // picked because chosen ranks must be above 0.
            int nextOfficialRank = 0;
            if (Game.currentGameState != null && Game.gameState.tournaments != null && Tournaments.GetActiveTournamentInstance() != null)
            {
                DataModelView.PlayerProfile officialNextOpponentProfile = PlayerHelpers.GetOfficialTournamentCurrentOpponentProfile();
                if (officialNextOpponentProfile != null)
                {
                    nextOfficialRank = officialNextOpponentProfile.gameplay.rank;
                }
            }

            List<int> alreadyID = new List<int>(); // The opponents must be unique
            // The player's own rank and the next official opponent's rank are excluded from
            // selection.
            alreadyID.Add(playerRank);
            alreadyID.Add(nextOfficialRank);

            for (int i = 0; i < opponentsTL.Count; ++i)
            {
                // Converts the tennis level to a rank with the configured skill interpolation.
                int selectedRank = GameConfiguration.skillInterpolation.GetRank(opponentsTL[i]);

                //If the rank is already used, or is out of bounds we need to find the next
                int armc1000 = 20;
                int armc1000idx = 0;
                bool armc1000Found = false;
                // Searches outward for idx 0 to 19, trying rank - idx before rank + idx and
                // accepting the first value from 1 to 1000 not yet used. Example: rank 50 with 50
                // and 49 taken: idx 0 fails both checks, then idx 1 rejects 49 and takes 51.
                while (!armc1000Found)
                {
                    // After 20 failed steps the error is logged and the unadjusted rank is kept.
                    if (armc1000idx >= armc1000)
                    {
                        armc1000Found = true;
                        Debug.LogError("CRITICAL : can't find closest opponent " + selectedRank + " TL = " + opponentsTL[i] + " Rank player = " + playerRank + " TL player " + playerTL);
                    }
                    else if (selectedRank - armc1000idx > 0 && selectedRank - armc1000idx <= 1000 && !alreadyID.Contains(selectedRank - armc1000idx))
                    {
                        selectedRank = selectedRank - armc1000idx;
                        armc1000Found = true;
                    }
                    else
                    {
                        if (selectedRank + armc1000idx > 0 && selectedRank + armc1000idx <= 1000 && !alreadyID.Contains(selectedRank + armc1000idx))
                        {
                            selectedRank = selectedRank + armc1000idx;
                            armc1000Found = true;
                        }
                        else
                        {
                            ++armc1000idx;
                        }
                    }
                }

                // The rank is recorded even when the search failed, so later slots avoid it.
                alreadyID.Add(selectedRank);

                LorriTra.DataModel.RankingEntry complicatedRanking = Game.currentGameState.ranking.GetRank(selectedRank);

                // A missing ranking entry drops this slot, which leaves fewer partners than tennis
                // levels.
                if (complicatedRanking == null)
                {
                    Debug.LogError("CRITICAL : You are trying to get rank " + selectedRank +" TL = " + opponentsTL[i] + " Rank player = " + playerRank + " TL player " + playerTL + " next " + nextOfficialRank);
                    continue;
                }

                
                LorriTra.DataModel.PlayerProfile profile = Game.currentGameState.playerProfileDB.GetPlayerProfile(complicatedRanking.profileId);
                


                int energyLossIndex = 0;

                if (useExpensivePossibility)
                {
                    // Roulette selection: with probabilities 0.5, 0.3 and 0.2 the total is 1.0,
                    // and a draw of 0.65 passes cumulative 0.5 and stops at 0.8, giving index 1.
                    float wholeProbability = 0;

                    for (int j = 0; j < GameConfiguration.grindingEnergyUsage.Length; j++)
                    {
                        wholeProbability += GameConfiguration.grindingEnergyUsage[j].grindingProbability;
                    }

                    float random = Random.Range(0.0f, wholeProbability);

                    float cumulativeProba = 0;

                    for (int j = 0; j < GameConfiguration.grindingEnergyUsage.Length; j++)
                    {
                        cumulativeProba += GameConfiguration.grindingEnergyUsage[j].grindingProbability;
                        if (random < cumulativeProba)
                        {
                            energyLossIndex = j;
                            break;
                        }
                    }
                }

                // A drawn entry with a nonzero grindingType is swapped for the grindingType 0
                // entry when bit i shows that deal was already used.
                bool isBestDealIsUsed = (Game.currentGameState.grindingBestDealsUsed & (1 << i)) != 0;
                if (GameConfiguration.grindingEnergyUsage[energyLossIndex].grindingType != 0 && isBestDealIsUsed)
                {
                    energyLossIndex = bestDealEnergyLossIndex;
                }
                

                List<string> surfaces = new List<string>()
                {
                    "id_SURFACE_HARD",
                    "id_SURFACE_CLAY",
                    "id_SURFACE_INDOOR",
                    "id_SURFACE_GRASS"
                };

                // The integer Random.Range excludes its maximum, so any of the four surfaces can
                // be picked.
                string surfaceId = surfaces[Random.Range(0, surfaces.Count)];

                PersistentData.GrindingOpponent grindingOpponent = new PersistentData.GrindingOpponent(profile, surfaceId, energyLossIndex);
                PersistentData.Instance.GrindingPartners.Add(grindingOpponent);
            }

            // Sorts by rank, descending; for example, ranks 7, 40 and 12 become 40, 12 and 7.
            PersistentData.Instance.GrindingPartners.Sort(
                   delegate (PersistentData.GrindingOpponent x, PersistentData.GrindingOpponent y)
                   {
                       return y.OpponentProfile.gameplay.rank.CompareTo(x.OpponentProfile.gameplay.rank);
                   });

            // Cleared so that later calls reuse this list until something sets the flag again.
            PersistentData.Instance.MustRefreshGrindingOpponents = false;
        }
    }
}
