using System;
using System.Collections.Generic;
using System.IO;
using LorriTra.DataModelView;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>
    /// A training's staff requirements, as the push notifications ask for them: staff still being hired count with the hired ones.
    /// </summary>
    [Collection("Engine")]
    public class TrainingRequirementsTests
    {
        [Fact]
        public void A_staff_still_being_hired_meets_the_requirement_it_matches()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
            Router.DispatchTo(new _Router.Request("/createprofile#submit"));
            PlayerProfile player = Game.gameState.players.firstPlayer;
            player.inventory.HireStaff(StaffClass.GetById("ID_STAFF_FITNESS_TRAINER_1"), default(DateTime), true);
            List<StaffInstance> hiring = new List<StaffInstance>();
            player.inventory.GetStaffInstancesByStatus(DataModel.StaffInstance.Status.HiringInProcess, hiring);

            // Power 2 asks for a level 1 fitness trainer: missing with no one in sight, met by the one being hired.
            TrainingClass training = TrainingClass.GetById("ID_TRAINING_POWER_2");
            Assert.Single(training.GetMissingRequirements(new List<StaffInstance>()));
            Assert.Single(hiring);
            Assert.Empty(training.GetMissingRequirements(hiring));
        }
    }
}
