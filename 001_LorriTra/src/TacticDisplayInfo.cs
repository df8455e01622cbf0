namespace LorriTra
{
	/// <summary>
	/// Tactic display info.
	/// </summary>
	public class TacticDisplayInfo
	{
		/// <summary>
		/// The name of the m_ display.
		/// </summary>
		public string m_DisplayName;

		/// <summary>
		/// The m_ count.
		/// </summary>
		public int m_Count;

		/// <summary>
		/// Initializes a new instance of the <see cref="LorriTra.TacticDisplayInfo"/> class.
		/// </summary>
		/// <param name="name">Name.</param>
		/// <param name="count">Count.</param>
		public TacticDisplayInfo(string name, int count)
		{
			// This is a plain data holder; the name and count are stored as given, without
			// validation.
			m_DisplayName = name;
			m_Count = count;
		}
	}
}
