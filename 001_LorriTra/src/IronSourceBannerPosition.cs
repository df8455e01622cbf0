/// <summary>
/// Banner placement, top or bottom, numbered 1 and 2, so the default value 0 matches neither
/// member.
/// </summary>
public enum IronSourceBannerPosition
{
	TOP = 1,
	BOTTOM = 2
}
