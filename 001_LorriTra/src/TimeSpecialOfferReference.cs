namespace LorriTra
{
	/// <summary>
	/// The clock a special offer's timeReference number refers to: 0 is UTC, Local the device's
	/// time.
	/// </summary>
	public enum TimeSpecialOfferReference
	{
		Local = 1
	}
}
