namespace LorriTra.Tennis
{
    /// <summary>
    /// Names the save the game boots on. The profile is saved under this id, and tools copy the
    /// file "Mockup.save" from the save folder.
    /// </summary>
    public static class BootGame
    {
        public const string savegameId = "Mockup";
    }
}
