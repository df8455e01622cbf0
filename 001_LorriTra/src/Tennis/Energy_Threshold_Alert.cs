namespace LorriTra.Tennis
{
	/// <summary>
	/// Indexes in the energy thresholds table. Threshold i is the lower bound of energy level i
	/// (0 exhausted, 1 tired, 2 normal), so energy below the LowEnergy row is tired or exhausted.
	/// </summary>
	public enum Energy_Threshold_Alert
	{
		LowEnergy = 2
	}
}
