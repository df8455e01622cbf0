using System;
using System.IO;
using LorriTra.DataModelView;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>
    /// The local push for a staff member whose hiring ends: it tells of the training it unlocks, counting the staff who arrive before.
    /// </summary>
    [Collection("Engine")]
    public class PushNotificationUnlockTests
    {
        [Fact]
        public void The_last_staff_a_training_needs_gets_the_unlock_push()
        {
            BootTests.Boot(BootTests.NewFolder(), TextWriter.Null);
            Router.DispatchTo(new _Router.Request("/createprofile#submit"));
            PlayerProfile player = Game.gameState.players.firstPlayer;
            // Endurance 3 needs both: the fitness trainer (1 h) arrives before the doctor (5 min) hired an hour later.
            player.inventory.HireStaff(StaffClass.GetById("ID_STAFF_FITNESS_TRAINER_2"), default(DateTime), true);
            player.inventory.HireStaff(StaffClass.GetById("ID_STAFF_DOCTOR_1"), DateTime.UtcNow.AddHours(1), true);

            PushNotificationManager pushes = PushNotificationManager.Instance;
            pushes.m_LocalPushNotificationTimeTable.Clear();
            pushes.InsertStaff();

            Assert.Equal(2, pushes.m_LocalPushNotificationTimeTable.Count);
            Assert.Equal("ID_PUSH_NOTIFICATION_STAFF_UNLOCK_TRAINING", pushes.m_LocalPushNotificationTimeTable[1].localPushNotification.idDefinition);
        }
    }
}
