/// <summary>
/// Portrait display modes, with None placed last at value 3.
/// </summary>
public enum PlayerPortraitState
{
	Record,
	Statistics,
	Achievement,
	None
}
