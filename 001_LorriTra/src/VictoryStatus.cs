/// <summary>
/// Grades a victory as EASY, NORMAL or TIGHT; NONE is the default zero value.
/// </summary>
public enum VictoryStatus
{
    NONE,
    EASY,
    NORMAL,
    TIGHT
}
