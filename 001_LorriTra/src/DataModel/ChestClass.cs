namespace LorriTra.DataModel
{
    /// <summary>
    /// The lookup of chest classes in the game's economy configuration.
    /// </summary>
    public partial class ChestClass
    {
        /// <summary>
        /// The configured chest class of that id, or null. The configuration's array is read at
        /// each call, as live updates replace its entries.
        /// </summary>
        public static ChestClass GetById(string chestClassId)
        {
            ChestClass[] chestClasses = GameConfiguration.economicsConfigurationObject.chestClasses;
            for (int i = 0; i < chestClasses.Length; i++)
            {
                if (chestClasses[i].chestClassId == chestClassId)
                {
                    return chestClasses[i];
                }
            }
            return null;
        }
    }
}
