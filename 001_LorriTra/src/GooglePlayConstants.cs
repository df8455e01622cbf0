/// <summary>
/// Holds a Google Play achievement ID as a compile-time string constant.
/// </summary>
public static class GooglePlayConstants
{
	public const string achievement_top_900 = "ACHIEVEMENT_ID_PLACEHOLDER";
}
