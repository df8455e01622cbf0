namespace LorriTra.DataModelView
{
    /// <summary>
    /// Tactic states of the inventory, under the names the live-ops update reads.
    /// </summary>
    public static class TacticsInventory
    {
        public static class Status
        {
            /// <summary>
            /// A tactic is available once its lock status is Unlocked.
            /// </summary>
            public const PlayerProfile.Inventory.TacticLockStatus.Status Available = PlayerProfile.Inventory.TacticLockStatus.Status.Unlocked;
        }
    }
}
