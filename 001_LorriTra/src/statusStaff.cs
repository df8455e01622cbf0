/// <summary>
/// Staff statuses numbered 0 to 6, from NONE through POTENTIALRECRUIT.
/// </summary>
public enum statusStaff
{
	NONE = 0,
	JOIN = 1,
	EXTEND = 2,
	TERMINATE = 3,
	ALMOSTEND = 4,
	END = 5,
	POTENTIALRECRUIT = 6
}
