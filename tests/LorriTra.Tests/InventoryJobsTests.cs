using System.IO;
using LorriTra.DataModel;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>Training, staff, tactic cards, chests, energy and the portrait, typed on the start's console.</summary>
    [Collection("Engine")]
    public class InventoryJobsTests
    {
        [Fact]
        public void A_training_started_sped_up_and_completed_raises_its_skill_and_one_without_the_SC_is_refused()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
            BootTests.Enter("/createprofile#submit");
            PlayerProfile player = Game.currentGameState.playerProfileDB.player;
            float tennisLevel = PlayerHelpers.GetPlayersTennisLevel(player);

            BootTests.Enter("/home/training/Physical/details/ID_TRAINING_POWER", "$#start", "$#accept", "$#speedup", "$#accept");

            Assert.Equal(TrainingInstance.Status.Available, Assert.Single(player.inventory.inventoryTrainings).status);
            Assert.Equal(900, player.currency.softCurrency);
            Assert.Equal(46, player.currency.hardCurrency);
            Assert.True(PlayerHelpers.GetPlayersTennisLevel(player) > tennisLevel);

            Game.gameState.players.firstPlayer.inventory.DebitSC(850);
            BootTests.Enter("/home/training/Physical/details/ID_TRAINING_ENDURANCE", "$#start", "$#accept");

            Assert.Single(player.inventory.inventoryTrainings);
            Assert.Equal(50, player.currency.softCurrency);
            Assert.EndsWith("/details/ID_TRAINING_ENDURANCE", Router.history[Router.history.Count - 1].url);
        }
    }
}
