/*
 * Holds a portrait slot together with a sprite name and a fallback sprite name, all three set by
 * the constructor.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
	public class BodyPartSlotAndSprite
	{
		public SlotPortrait thisSlot;
		public string spriteName = string.Empty;
		public string spriteNameIfNotAvailable = string.Empty;

		public BodyPartSlotAndSprite(string _spriteName, string _spriteNameIfNotAvailable, SlotPortrait _thisSlot)
		{
			spriteName = _spriteName;
			spriteNameIfNotAvailable = _spriteNameIfNotAvailable;
			thisSlot = _thisSlot;
		}
	}
}
