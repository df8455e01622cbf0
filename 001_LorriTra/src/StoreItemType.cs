namespace LorriTra.Store
{
    /// <summary>
    /// Kinds of bank product, as stored in a purchase definition's productType. SC and HC items
    /// are paid with game currency; energy reloads and SP packs are store products bought with
    /// real money, consumable and not consumable.
    /// </summary>
    public enum StoreItemType
    {
        SC = -2,
        HC = -1,
        EnergyReload = 0,
        SP = 1,
    }
}
