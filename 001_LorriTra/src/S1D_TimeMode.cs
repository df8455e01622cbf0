namespace LorriTra
{
    /// <summary>
    /// The clock a discount's timeReference follows: 0 is UTC, as DiscountBankManager reads it,
    /// and DM_LocalTime the device's local time.
    /// </summary>
    public enum S1D_TimeMode
    {
        DM_LocalTime = 1
    }
}
