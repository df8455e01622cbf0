namespace LorriTra
{
	/// <summary>
	/// What stops a staff member from being hired, shown by the requirement view.
	/// </summary>
	public enum HiringRequirementState
	{
		NoProblem,
		MissingLevelOrExp,
		NotEnoughMoney
	}
}
