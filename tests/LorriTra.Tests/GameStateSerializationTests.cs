using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using LorriTra.DataModel;
using ProtoBuf;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>
    /// A save goes through the project's own ProtoSerializer, the way UserData writes and loads it.
    /// </summary>
    public class GameStateSerializationTests
    {
        /// <summary>
        /// Round-trips a state with non-default values on most nested types, so a member lost on
        /// save or load reads back different.
        /// </summary>
        [Fact]
        public void A_game_state_reads_back_equal_in_every_member()
        {
            GameState original = MakeGameState();

            GameState copy = Load(Save(original));

            AssertSameMembers(original, copy, "GameState");
            // Saving the copy again must give the same bytes. This also covers serialized fields,
            // which the walk below skips because it reads only [ProtoMember] properties.
            Assert.Equal(Save(original), Save(copy));
        }

        [Fact]
        public void A_tournament_definitions_participant_ranges_are_rebuilt_from_the_list_read_back()
        {
            GameState original = MakeGameState();
            original.activeTournament.definition = new TournamentDefinition();
            // The flat list holds pairs of rank and percent, here (1, 0.1) and (50, 0.6). The
            // first range rebuilt on load is expected to end at rank 50 and 0.6.
            original.activeTournament.definition.participantDistribution.AddRange(new[] { 1f, 0.1f, 50f, 0.6f });

            TournamentDefinition.ParticipantDistributionRange range = Load(Save(original)).activeTournament.definition.participantDistributionRanges[0];

            Assert.Equal(50, range.maxRank);
            Assert.Equal(0.6f, range.maxPercent);
        }

        [Fact]
        public void Bytes_that_are_no_game_state_are_refused()
        {
            // Plain text is not a valid protobuf stream, so Load must throw ProtoException rather
            // than return a partial state.
            byte[] text = Encoding.UTF8.GetBytes("this is not a game state");

            Assert.Throws<ProtoException>(() => Load(text));
        }

        /// <summary>
        /// Values mostly differ from their defaults, so a member that is skipped on save would show
        /// up as a difference.
        /// </summary>
        static GameState MakeGameState()
        {
            var state = new GameState() { currentSeason = 2, currentWeek = 17 };

            var player = new PlayerProfile() { playStyle = "ATTACKER", potential = 80, retirementAge = 35 };
            player.id = new PlayerProfileId() { id = "player", type = ProfileType.PLAYABLE };
            player.personal.firstName = "Anna";
            player.personal.lastName = "Berg";
            player.personal.mainHand = PlayerProfile.PersonalInformation.MainHand.RightHanded;
            player.personal.bodyPartsIds.Add("hair_03");
            player.currency.softCurrency = 1500;
            player.currency.hardCurrency = 42;
            player.currency.inGameEventCurrencies.Add(new PlayerProfile.CurrencyState.InGameEventCurrency() { currencyEventID = "summer", amount = 12 });
            player.gameplay.energy = 0.75f;
            player.gameplay.rank = 120;
            PlayerProfile.Inventory inventory = player.inventory;
            inventory.energyDrinkCount = 3;
            inventory.equippedMatchTacticCardDeckIndex = 0;
            inventory.inventoryStaff.Add(new StaffInstance() { staffInstanceId = "staff_1", staffClassId = "coach_a", status = StaffInstance.Status.Hired, category = StaffCategory.FITNESS_TRAINER });
            inventory.tacticInstances.Add(new TacticInstance() { tacticCardClassId = "lob", count = 3 });
            inventory.availableChests.Add(new ChestInstance() { chestInstanceId = "chest_1", chestClassId = "silver" });
            inventory.TacticSlotMeta.Add(2);
            inventory.nonConsumableIapList.Add("starter_pack");
            inventory.listIDSpecialOffersBought.Add(new PlayerProfile.Inventory.SpecialOfferHistory() { idSpecialOffer = "offer_1", numberTimeBought = 2 });
            inventory.listIDCommunityGiftsUsed.Add(new PlayerProfile.Inventory.CommunityGiftHistory() { idCommunityGift = "gift_1", communityGiftState = PlayerProfile.Inventory.CommunityGiftHistory.CommunityGiftState.SHOWN, seenTime = 1234.5 });
            inventory.lootPieceHistoryList.Add(new PlayerProfile.Inventory.LootPieceHistory() { lootPieceId = "piece_1", lootPieceCount = 4, lootPieceOpened = true });
            state.playerProfileDB.pcs.Add(player);

            // The NPC sets only a few members, so members left unset round-trip too.
            var npc = new PlayerProfile() { npcWinTag = NPCWinTag.Win_Against_Weaker, overridingSeed = 0 };
            npc.id = new PlayerProfileId() { id = "npc_7", type = ProfileType.NONPLAYABLE };
            npc.personal.lastName = "Ortega";
            npc.gameplay.rank = 95;
            state.playerProfileDB.npcs.Add(npc);

            var tournament = new Tournament() { tournamentId = "open_2", season = 2, startWeek = 16, playerGroup = 1 };
            var match = new TournamentMatch();
            match.AddParticipant(player.id, 0, 1, 1);
            match.AddParticipant(npc.id, 1, 4, 4);
            var turn = new TournamentTurn();
            turn.matches.Add(match);
            tournament.turns.Add(turn);
            var group = new GroupPlayerResults() { groupNameId = "ID_TOURNAMENT_GROUP_NAME_3" };
            group.results.Add(new GroupPlayerResult() { playerId = npc.id, matchesWon = 2, matchesLost = 1, setsWon = 5 });
            tournament.groupPhaseResults.Add(group);
            // The earning is added through GetEarning, so the tournament's earnings are part of
            // the save as well.
            tournament.GetEarning(player.id, true).AddSoftCurrencyEntry(EarningType.ROUND_REWARD, 250);
            state.activeTournament = tournament;
            return state;
        }

        static byte[] Save(GameState state)
        {
            using (var stream = new MemoryStream())
            {
                new ProtoSerializer().Serialize(stream, state);
                return stream.ToArray();
            }
        }

        static GameState Load(byte[] bytes)
        {
            using (var stream = new MemoryStream(bytes))
            {
                // The "as" cast gives null for any other type, and the member walk then fails at
                // the root instead of throwing.
                return new ProtoSerializer().Deserialize(stream, null, typeof(GameState)) as GameState;
            }
        }

        /// <summary>
        /// Compares every [ProtoMember] property, lists item by item, down the whole tree.
        /// </summary>
        static void AssertSameMembers(object expected, object actual, string path)
        {
            // Nulls, strings, primitives and enums end the walk with Equals. A null on either side
            // fails here instead of being dereferenced further down.
            if (expected == null || actual == null || expected is string || expected.GetType().IsPrimitive || expected.GetType().IsEnum)
            {
                Assert.True(Equals(expected, actual), path + ": " + expected + " != " + actual);
                return;
            }

            // Lists are handled before the property walk, which would skip their items because an
            // IList's indexer and Count carry no [ProtoMember].
            if (expected is IList expectedList)
            {
                var actualList = (IList)actual;
                // The count is checked first, so the item loop never indexes past the end of the
                // shorter list.
                Assert.True(expectedList.Count == actualList.Count, path + ": count " + expectedList.Count + " != " + actualList.Count);
                for (int i = 0; i < expectedList.Count; i++)
                {
                    AssertSameMembers(expectedList[i], actualList[i], path + "[" + i + "]");
                }
                return;
            }

            // Only public properties are compared. The byte comparison in the round-trip test
            // covers what this walk misses.
            foreach (PropertyInfo property in expected.GetType().GetProperties())
            {
                if (property.GetCustomAttribute<ProtoMemberAttribute>() != null)
                {
                    AssertSameMembers(property.GetValue(expected), property.GetValue(actual), path + "." + property.Name);
                }
            }
        }
    }
}
