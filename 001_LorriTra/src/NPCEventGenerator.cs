/*
 * Builds the NPC field for an event bracket and keeps NPC profiles in the player profile database
 * in step with the player's tennis level. GenerateEventBracket puts the player at seed 1, groups
 * eligible NPC IDs by the seeds their rank range allows, and fills the remaining seeds
 * most-constrained-first. Each pick goes through GenerateProfileFromNPC, which reuses or creates a
 * profile, resolves portrait parts, and sets the skills and a rank taken from
 * GetRankFromTennisLevel. OrderParticpantsWithOverridenSeeds then arranges the result by the
 * tournament seed distribution, and ResetNPCsTennisLevelsAndSavePlayerDB later rescales the NPCs
 * of an existing tournament. Game.currentGameState.lastUsedNPCsIDs is shared between calls so that
 * NPCs don't repeat in consecutive brackets.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using LorriTra.DataModel;
using LorriTra.UI;

namespace LorriTra
{
    public static class NPCEventGenerator  
    {
        /// <summary>
        /// Returns the player plus totalNumberOfPlayers - 1 NPCs, each carrying its seed in
        /// overridingSeed. It returns an empty list when the NPC config is missing, and null when
        /// there are too few NPCs, when level or portrait config is missing, or when the picking
        /// loop cannot fill every seed.
        /// </summary>
        public static List<PlayerBracketEvent> GenerateEventBracket(string eventConfigID, PlayerProfile player, int totalNumberOfPlayers, float playerTennisLevel)
        {
            List<PlayerBracketEvent> participantsGenerated = new List<PlayerBracketEvent>(totalNumberOfPlayers);
            NPCEventObject mainConfig = GameConfiguration.NPCEventObject;
            if (mainConfig == null)
            {
                Debug.LogError("No config NPCEventObject " + eventConfigID);
                return participantsGenerated;
            }
            Dictionary<string, NPCEventParameters> allNPCsFromConfig = mainConfig.GetAllNPCsFromEvent(eventConfigID, true, false);
            // One slot goes to the player, so a bracket of 8, for example, needs at least 7 NPCs
            // in the config.
            if(allNPCsFromConfig.Count + 1 < totalNumberOfPlayers)
            {
                Debug.LogError("Not enough NPCs "+ eventConfigID+" " + allNPCsFromConfig.Count + " " + totalNumberOfPlayers);
                return null;
            }
            if(GameConfiguration.NPCEventTennisLevelObject == null || GameConfiguration.NPCEventPortraitObject == null)
            {
                Debug.LogError("No config " + eventConfigID + " " + GameConfiguration.NPCEventTennisLevelObject + " " + (GameConfiguration.NPCEventPortraitObject == null));
                return null;
            }
            NPCEventTennisLevel tennisLevelForEachRank = GameConfiguration.NPCEventTennisLevelObject.GetNPCEventTennisLevel(eventConfigID);
            participantsGenerated.Add(new PlayerBracketEvent(EventPlayerType.PLAYER, player));
            // Seed 1 is reserved for the player, and the NPC buckets below start at seed 2.
            participantsGenerated[0].playerProfile.overridingSeed = 1;

            // Each entry pairs a seed with the IDs of the NPCs allowed to take it, and the list
            // index is seed - 2, so seed 5 sits at index 3.
            List<KeyValuePair<int, List<string>>> seedsWithNPCListPossible = new List<KeyValuePair<int, List<string>>>();
            foreach(NPCEventParameters param in allNPCsFromConfig.Values)
            {
                // An NPC is a candidate for every seed in its inclusive rank range, up to the
                // bracket size; for example, ranks 3 to 10 in a 4-player bracket give only seeds 3
                // and 4.
                for(int i = param.rankParameter1;i <= param.rankParameter2;i++)
                {
                    if(i <= totalNumberOfPlayers)
                    {
                        int indexList = i - 2;
                        // Pads up to the needed index. Each padding entry is keyed with the seed
                        // matching its own index.
                        while (indexList >= seedsWithNPCListPossible.Count)
                        {
                            seedsWithNPCListPossible.Add(new KeyValuePair<int, List<string>>(seedsWithNPCListPossible.Count + 2,new List<string>()));
                        }
                        // An NPC used in the previous bracket is left out unless its config allows
                        // consecutive picks; without a game state or a stored list, every NPC is
                        // allowed.
                        bool canAdd = param.canBePickedTwiceRow || Game.currentGameState == null || Game.currentGameState.lastUsedNPCsIDs == null ||!Game.currentGameState.lastUsedNPCsIDs.Contains(param.NPCConfigID);
                        if (canAdd) {
                            seedsWithNPCListPossible[indexList].Value.Add(param.NPCConfigID);
                        }
                    }
                }
            }

            Skills skillsForLevel1 = GameConfiguration.skillInterpolation.CreateSkillFor(1, true, false, true);
            if (Game.currentGameState != null)
            {
                // The list is emptied only after the filtering above, so from here it records this
                // bracket's picks for the next call.
                Game.currentGameState.lastUsedNPCsIDs.Clear();
            }
            // Counts the NPC slots still to fill, starting at totalNumberOfPlayers - 1 because the
            // player already holds seed 1.
            int indexOfPlayer = totalNumberOfPlayers - 1;
            int bufferWhile = 0;
            while (indexOfPlayer > 0)
            {
                bufferWhile++;
                // When no bucket has candidates left, the loop logs and makes no progress, so this
                // cap ends it with null after totalNumberOfPlayers + 100 passes.
                if(bufferWhile> totalNumberOfPlayers + 100)
                {
                    return null;
                }
                int indexOfTheSmallerList = -1;
                int seed = -1;
                int currentSmallest = -1;
                // Picks the non-empty bucket with the fewest candidates, taking the first on ties,
                // so the most constrained seeds are filled before shared NPCs are used up. Example
                // with A at ranks 2-3, B at 3-4 and C at 4 in a 4-player bracket: seed 2 [A] goes
                // to A first, then seed 3 [B] to B, which leaves seed 4 [C] for C.
                for (int i = 0; i < seedsWithNPCListPossible.Count; i++)
                {
                    if (seedsWithNPCListPossible[i].Value.Count > 0)
                    {
                        if (seedsWithNPCListPossible[i].Value.Count < currentSmallest || currentSmallest < 0)
                        {
                            seed = seedsWithNPCListPossible[i].Key;
                            indexOfTheSmallerList = i;
                            currentSmallest = seedsWithNPCListPossible[i].Value.Count;
                        }
                    }
                }
                if (indexOfTheSmallerList < 0 )
                {
                    Debug.LogError("Cant find any NPC");
                }
                else
                {
                    List<string> listAvailable = seedsWithNPCListPossible[indexOfTheSmallerList].Value;
                    if (listAvailable.Count <= 0)
                    {
                        Debug.LogError("No npc for seed " + seed +" "+ indexOfTheSmallerList);
                    }
                    else
                    {
                        // Random.Range with int bounds excludes the upper bound, so any index of
                        // the list can be drawn.
                        string idSelected = listAvailable[UnityEngine.Random.Range(0, listAvailable.Count)];
                        NPCEventParameters paramFound = allNPCsFromConfig[idSelected];
                        if (paramFound != null)
                        {
                            int seedToInsert = seed;
                            NPCEventPortrait portrait = null;
                            // An NPC with an alternative sprite ID but no event portrait ID gets
                            // no portrait, so GenerateProfileFromNPC adds no portrait body parts
                            // for it.
                            if (!string.IsNullOrEmpty(paramFound.alternativePortraitSpriteId) && string.IsNullOrEmpty(paramFound.eventPortraitID))
                            {
                                portrait = null;
                            }
                            else
                            {
                                portrait = GameConfiguration.NPCEventPortraitObject.GetNPCEventPortrait(paramFound.eventPortraitID);
                            }
                            if (paramFound.isABossOfEvent)
                            {
                                participantsGenerated.Add(GenerateBossNPCFromEventParameters(paramFound, portrait, playerTennisLevel, tennisLevelForEachRank, seedToInsert, skillsForLevel1));
                            }
                            else
                            {
                                participantsGenerated.Add(GenerateNormalNPCFromEventParameters(paramFound, portrait, playerTennisLevel, tennisLevelForEachRank, seedToInsert, skillsForLevel1));
                            }
                            if (Game.currentGameState != null)
                            {
                                Game.currentGameState.lastUsedNPCsIDs.Add(paramFound.NPCConfigID);
                            }
                            indexOfPlayer--;
                            // The filled seed's bucket is dropped so that it can never be picked
                            // again.
                            for (int j = 0; j < seedsWithNPCListPossible.Count; j++)
                            {
                                if (seedToInsert == seedsWithNPCListPossible[j].Key)
                                {
                                    seedsWithNPCListPossible.RemoveAt(j);
                                    break;
                                }
                            }
                            // Removes the first occurrence of the chosen NPC ID from each
                            // remaining bucket, so the same NPC is not drawn for a second seed.
                            for (int s = 0; s < seedsWithNPCListPossible.Count; s++)
                            {
                                for (int i = 0; i < seedsWithNPCListPossible[s].Value.Count; i++)
                                {
                                    if (seedsWithNPCListPossible[s].Value[i] == paramFound.NPCConfigID)
                                    {
                                        seedsWithNPCListPossible[s].Value.RemoveAt(i);
                                        break;
                                    }
                                }
                            }

                        }
                        else
                        {
                            Debug.LogError("Cant find any NPC " + seedsWithNPCListPossible.Count + " " + eventConfigID);
                            return null;
                        }
                    }
                }
            }
            return participantsGenerated;
        }
        /// <summary>
        /// Draws a random seed from the inclusive range seedMin..seedMax that is not in
        /// seedsAlreadyGiven, or returns -1 when all are taken; for example, range 2..4 with 3
        /// given yields 2 or 4.
        /// </summary>
        private static int GetNumberOfSeed(List<int> seedsAlreadyGiven, int seedMin, int seedMax) 
        {
            List<int> possibilitiesOfSeeds = new List<int>();
            for (int seed = seedMin; seed < seedMax + 1; seed++)
            {
                if (!seedsAlreadyGiven.Contains(seed))
                {
                    possibilitiesOfSeeds.Add(seed);
                }
            }
            if (possibilitiesOfSeeds.Count == 0)
            {
                Debug.LogError("No seed available " + seedMin + " " + seedMax);
                return -1;
            }
            return possibilitiesOfSeeds[UnityEngine.Random.Range(0, possibilitiesOfSeeds.Count)];
        }
        /// <summary>
        /// Builds the NPC profile, lets a configured three-letter ID override the profile's
        /// threeLettersName, and tags the entry NPC_NORMAL.
        /// </summary>
        private static PlayerBracketEvent GenerateNormalNPCFromEventParameters(NPCEventParameters parameters,NPCEventPortrait portrait, float playerTennisLevel, NPCEventTennisLevel tennisLevelParameters, int seedWanted, Skills defaultSkills)
        {

            PlayerProfile profile = GenerateProfileFromNPC(parameters, portrait, playerTennisLevel, tennisLevelParameters, seedWanted, defaultSkills);

            if (!string.IsNullOrEmpty(parameters.alternativeThreeLettersId))
            {
                profile.personal.threeLettersName = parameters.alternativeThreeLettersId;
            }


            return new PlayerBracketEvent(EventPlayerType.NPC_NORMAL, profile);
        }
        /// <summary>
        /// Same steps as the normal variant, but the entry is tagged NPC_BOSS.
        /// </summary>
        private static PlayerBracketEvent GenerateBossNPCFromEventParameters(NPCEventParameters parameters, NPCEventPortrait portrait, float playerTennisLevel, NPCEventTennisLevel tennisLevelParameters, int seedWanted, Skills defaultSkills)
        {
            PlayerProfile profile = GenerateProfileFromNPC(parameters, portrait, playerTennisLevel, tennisLevelParameters, seedWanted, defaultSkills);

            if (!string.IsNullOrEmpty(parameters.alternativeThreeLettersId))
            {
                profile.personal.threeLettersName = parameters.alternativeThreeLettersId;
            }


            return new PlayerBracketEvent(EventPlayerType.NPC_BOSS, profile);
        }

        /// <summary>
        /// Returns the participants sorted by the position of their overridingSeed in the seed
        /// distribution for this bracket size. Matched participants are removed from the passed-in
        /// list, so the caller's list is modified. Any participant not matched is missing from the
        /// result and triggers the error log.
        /// </summary>
        public static List<PlayerBracketEvent> OrderParticpantsWithOverridenSeeds(List<PlayerBracketEvent> participants)
        {
            List<PlayerBracketEvent> participantsOrder = new List<PlayerBracketEvent>();
            int countInit = participants.Count;
            List<int> distribution = new List<int>();
            _Tournaments.TournamentsImpl.FillSeedDistribution(participants.Count, distribution);
            for (int i = 0; i < distribution.Count; i++)
            {
                for(int j = 0; j < participants.Count; j++)
                {
                    if (participants[j].playerProfile.overridingSeed == distribution[i])
                    {
                        participantsOrder.Add(participants[j]);
                        participants.Remove(participants[j]);
                    }
                }
            }
            if(participantsOrder.Count != countInit)
            {
                Debug.LogError("Incorrect order by seeds, " + participantsOrder.Count + " " + countInit);
            }
            return participantsOrder;
        }
        /// <summary>
        /// Builds or refreshes the profile of one NPC and, only when the profile is new, stores it
        /// in the player profile database.
        /// </summary>
        private static PlayerProfile GenerateProfileFromNPC(NPCEventParameters parameters, NPCEventPortrait portrait, float playerTennisLevel, NPCEventTennisLevel tennisLevelParameters, int seedWanted, Skills skillsDefault)
        {
            PlayerProfile profile = null;
            bool playerExists = false;
            // An existing NONPLAYABLE profile with this NPC ID is reused, so repeated events work
            // on the same record; identity, country and body parts are rewritten below either way.
            if (Game.currentGameState != null && Game.currentGameState.playerProfileDB != null)
            {
                PlayerProfile newPlayer = Game.currentGameState.playerProfileDB.GetPlayerProfile(parameters.NPCConfigID, ProfileType.NONPLAYABLE);
                if (newPlayer != null)
                {
                    profile = newPlayer;
                    playerExists = true;
                }
            }
            if (!playerExists)
            {
                profile = new PlayerProfile();
                profile.id = new LorriTra.DataModel.PlayerProfileId();
            }
            profile.id.id = parameters.NPCConfigID;
            profile.id.type = ProfileType.NONPLAYABLE;
            profile.personal.countryCode = parameters.countryCode;
            profile.personal.bodyPartsIds.Clear();
            profile.isASpecialNPC = true;

            List<PlayerBodyPart> bodyPartsExtra = new List<PlayerBodyPart>();
            // Extra body parts act as per-slot overrides for the portrait; empty IDs are skipped,
            // and unknown IDs are only logged.
            foreach (string extraPart in parameters.portraitListIDBodyPartsExtra)
            {
                if (string.IsNullOrEmpty(extraPart)) continue;
                PlayerBodyPart partFound = GameConfiguration.playerPortraitObject.GetBodyPartFromIDDico(extraPart);
                if (partFound != null)
                {
                    bodyPartsExtra.Add(partFound);
                }
                else
                {
                    Debug.LogError("No extra part for this event NPC " + extraPart);
                }
                
            }
            if (portrait != null && portrait.portraitListIDBodyParts != null)
            {
                foreach (string bodyPartString in portrait.portraitListIDBodyParts)
                {
                    PlayerBodyPart partFound = GameConfiguration.playerPortraitObject.GetBodyPartFromIDDico(bodyPartString);
                    if (partFound != null)
                    {
                        bool added = false;
                        // For each portrait part, an extra part with the same slot takes its
                        // place; for example, a portrait hair part and an extra hair part give the
                        // extra's ID. Extras whose slot the portrait doesn't use are not added.
                        foreach (PlayerBodyPart extra in bodyPartsExtra)
                        {
                            if (extra.playerPortraitSlot == partFound.playerPortraitSlot)
                            {
                                profile.personal.bodyPartsIds.Add(extra.playerPortraitId);
                                added = true;
                                break;
                            }
                        }
                        if (!added)
                        {
                            profile.personal.bodyPartsIds.Add(partFound.playerPortraitId);
                        }
                    }
                }
            }

            float tennisLevel = GameConfiguration.NPCEventTennisLevelObject.GetTennisLevelFromNPC(tennisLevelParameters, parameters.tennisLevelConfigParameter, playerTennisLevel);
            

            // Skills are copied from the level-1 defaults only for their names, since the next
            // loop sets every value to the NPC's tennis level.
            profile.skills = new Skills();
            foreach(Skill skill_ in skillsDefault.skills)
            {
                Skill skillNpc = new Skill();
                skillNpc.name = skill_.name;
                skillNpc.value = skill_.value;

                profile.skills.skills.Add(skillNpc);
            }
            for(int i =0;i < profile.skills.skills.Count;i++)
            {
                profile.skills.skills[i].value = tennisLevel;
            }


            // The rank follows the NPC's own computed level, not the player's level.
            profile.gameplay.rank = GetRankFromTennisLevel(tennisLevel);

            // Empty names stay empty instead of going through I18N.GetFormat.
            profile.personal.firstName = (parameters.firstName == string.Empty) ? (string.Empty) : (I18N.GetFormat(parameters.firstName,false));
            profile.personal.lastName = (parameters.lastName == string.Empty) ? (string.Empty) : (I18N.GetFormat(parameters.lastName,false));

            // In editor debug runs, a "/" and the tennis level are appended to the last name.
            if (Application.isEditor && Debug.isDebugBuild)
            {
                profile.personal.lastName += "/" + tennisLevel;
            }
            profile.npcWinTag = parameters.winAgainstTag;
            profile.playStyle = parameters.playStyle;


            profile.overridingSeed = seedWanted;
            // Only new profiles are added here, because a reused one came from the database
            // already; the database view is reset before the add.
            if(Game.currentGameState != null && Game.currentGameState.playerProfileDB != null && Game.gameState != null && Game.gameState.players != null && ! playerExists)
            {
                Game.gameState.players.ResetPlayerProfileDBView();
                Game.currentGameState.playerProfileDB.AddOrUpdateProfile(profile);
            }
            return profile;
        }

        /// <summary>
        /// Writes a single Debug.Log entry covering every participant: ID, type, name, country,
        /// rank, play style, win tag, tennis level and seed.
        /// </summary>
        public static void LogGeneratedNPCs(List<PlayerBracketEvent> playersGenerated)
        {
            string printLog = string.Empty;
            for (int i = 0; i < playersGenerated.Count; i++)
            {
                PlayerBracketEvent bracketEvent = playersGenerated[i];
                PlayerProfile player = bracketEvent.playerProfile;
                printLog += "["+player.id.id+"]";
                printLog += " " + player.id.type + " " + player.personal.fullName + " \n";
                printLog += "\n " + player.personal.countryCode;
                printLog += " Rank : " + player.gameplay.rank + " || Playstyle : " + player.playStyle + " || Tag : " + player.npcWinTag;
                printLog += " Tennis level : " + PlayerHelpers.GetPlayersTennisLevel(player);
                printLog += " Seed " + player.overridingSeed;
                printLog += "\n-------------------------\n";

            }
            Debug.Log(printLog);
        }

        /// <summary>
        /// Rescales the special NPCs found in the first turn's matches to newTennisLevelPlayer. The
        /// rank is recomputed from that level, every skill is set to the NPC level derived from it,
        /// and the profile is saved.
        /// </summary>
        public static Tournament ResetNPCsTennisLevelsAndSavePlayerDB(Tournament tournament, float newTennisLevelPlayer, NPCEventTennisLevel tennisLevelParameters, Dictionary<string, NPCEventParameters> parameters)
        {
            Game.gameState.players.ResetPlayerProfileDBView();
            for (int i = 0; i < tournament.turns[0].matches.Count; i++)
            {
                for (int j = 0; j < tournament.turns[0].matches[i].participants.Count; j++)
                {
                    PlayerProfile profile = Game.currentGameState.playerProfileDB.GetPlayerProfile(tournament.turns[0].matches[i].participants[j].profileId);
                    // Participants with no entry in parameters are only logged.
                    if(parameters.ContainsKey(profile.id.id))
                    {
                        NPCEventParameters param = parameters[profile.id.id];
                        if (param != null && profile != null)
                        {
                            if(profile.id.type == ProfileType.NONPLAYABLE && profile.isASpecialNPC)
                            {
                                profile.gameplay.rank = GetRankFromTennisLevel(newTennisLevelPlayer);

                                float tennisLevel = GameConfiguration.NPCEventTennisLevelObject.GetTennisLevelFromNPC(tennisLevelParameters, param.tennisLevelConfigParameter, newTennisLevelPlayer);

                                for (int indexSkill = 0; indexSkill < profile.skills.skills.Count; indexSkill++)
                                {
                                    profile.skills.skills[indexSkill].value = tennisLevel;
                                }

                                Game.currentGameState.playerProfileDB.AddOrUpdateProfile(profile);
                            }
                        }
                    }
                    else
                    {
                        Debug.LogError("Cant find " + profile.id.id);
                    }
                }
            }



            return tournament;
        }

        /// <summary>
        /// Maps a tennis level to a rank by linear interpolation inside one skill interpolation
        /// definition. The result is clamped to 1..1000, and 1000 is returned when config is
        /// missing or the level falls outside the chosen range.
        /// </summary>
        private static int GetRankFromTennisLevel(float tennisLevelSearch)
        {

            if(GameConfiguration.skillInterpolation == null || GameConfiguration.skillInterpolation.definitions.Length == 0)
            {
                Debug.LogError("No config");
                return 1000;
            }
            SkillGenerationDefinition definitionPerfectRange = null;
            // Definitions are scanned from index 0, and the first one whose maxValue is below the
            // level selects the definition before it, so the scan expects maxValue to fall as the
            // index rises. With ranges [80,100], [60,80], [40,60], level 70 first exceeds 60 at
            // index 2, so [60,80] is used. A level above the first maxValue returns
            // definitions[0].maxRank, and a level never above any maxValue falls to the last
            // definition.
            for (int i = 0; i < GameConfiguration.skillInterpolation.definitions.Length; i++)
            {
                if (tennisLevelSearch > GameConfiguration.skillInterpolation.definitions[i].maxValue)
                {
                    if (i == 0)
                    {
                        return GameConfiguration.skillInterpolation.definitions[0].maxRank;
                    }
                    definitionPerfectRange = GameConfiguration.skillInterpolation.definitions[i - 1];
                    break;
                }
            }
            if(definitionPerfectRange == null)
            {
                definitionPerfectRange = GameConfiguration.skillInterpolation.definitions[GameConfiguration.skillInterpolation.definitions.Length - 1];
            }
            if(definitionPerfectRange == null)
            {
                Debug.LogError("cant find skill interpolation, " + GameConfiguration.skillInterpolation.definitions.Length);
                return 1000;
            }

            // Example: minValue 60, maxValue 80, minRank 200, maxRank 100 and level 70 give
            // percentage 0.5 and rank (int)(0.5 * -100 + 200) = 150. A level below the last
            // definition's minValue gives a negative percentage and rank 1000.
            float percentage = (tennisLevelSearch - definitionPerfectRange.minValue) / (definitionPerfectRange.maxValue - definitionPerfectRange.minValue);
            if(percentage < 0 || percentage > 1)
            {
                Debug.LogError("Invalid percentage " + tennisLevelSearch + " " + definitionPerfectRange.maxValue + " " + definitionPerfectRange.minValue + " -> "+percentage);
                return 1000;
            }

            int rankReturned = (int)(percentage * (definitionPerfectRange.maxRank - definitionPerfectRange.minRank) + definitionPerfectRange.minRank);
            if(rankReturned <1)
            {
                Debug.LogError("error < 1 " + percentage + " " + definitionPerfectRange.maxRank + " " + definitionPerfectRange.minRank + " -> " + rankReturned);
                return 1;
            }
            if(rankReturned > 1000)
            {

                Debug.LogError("error > 1000 " + percentage + " " + definitionPerfectRange.maxRank + " " + definitionPerfectRange.minRank + " -> " + rankReturned);
                return 1000;
            }
            return rankReturned;
        }

    }


}
