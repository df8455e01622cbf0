namespace LorriTra
{
	/// <summary>
	/// Values of a tournament definition's weekPlayable number.
	/// </summary>
	public static class Week
	{
		/// <summary>
		/// The tournament can be played in any week of the season.
		/// </summary>
		public const int ANY = 1;
	}
}
