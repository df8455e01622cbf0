namespace LorriTra.DataModel
{
    /// <summary>
    /// Tests on the bit set of staff notifications the player has seen.
    /// </summary>
    public static class StaffNotificationStatusExtensions
    {
        /// <summary>
        /// True when any of the bits in flags is set in status.
        /// </summary>
        public static bool Match(this StaffInstance.NotificationStatus status, StaffInstance.NotificationStatus flags)
        {
            return (status & flags) != 0;
        }
    }
}
