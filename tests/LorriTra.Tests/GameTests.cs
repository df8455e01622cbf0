using System.IO;
using LorriTra.DataModel;
using LorriTra.Tennis;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>
    /// The Game facade as the program joins it: after the boot has loaded the configuration.
    /// </summary>
    [Collection("Engine")]
    public class GameTests
    {
        [Fact]
        public void A_new_career_saved_and_loaded_back_through_Game_equals_the_one_saved()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
            PlayerProfile player = new PlayerProfile();
            player.personal.firstName = "Mila";
            player.personal.lastName = "Stone";

            Game.NewGameState(BootGame.savegameId, player);
            GameState saved = Game.currentGameState;
            Assert.True(Game.LoadGameState(BootGame.savegameId));
            GameState loaded = Game.currentGameState;

            Assert.NotSame(saved, loaded);
            Assert.Equal("Stone", loaded.playerProfileDB.player.personal.lastName);
            Assert.Equal(Bytes(saved), Bytes(loaded));
            // A save that does not exist: false, and the current game state stays as it was.
            Assert.False(Game.LoadGameState("NoSuchSave"));
            Assert.Same(loaded, Game.currentGameState);
        }

        static byte[] Bytes(GameState state)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new ProtoSerializer().Serialize(stream, state);
                return stream.ToArray();
            }
        }
    }
}
