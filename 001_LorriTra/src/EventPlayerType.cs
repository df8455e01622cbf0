/*
 * Player kinds numbered 0 to 3: none, the player, a normal NPC and a boss NPC.
 */
namespace LorriTra
{
	public enum EventPlayerType
	{
		NONE = 0,
		PLAYER = 1,
		NPC_NORMAL = 2,
		NPC_BOSS = 3
	}
}
