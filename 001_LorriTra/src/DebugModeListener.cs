/*
 * Delegate called with whether debug mode is now enabled.
 */
namespace LorriTra
{
	public delegate void DebugModeListener(bool isDebugModeEnabled);
}
