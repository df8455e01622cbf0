/*
 * Categories of audio clips: music, sound effects and ambient sound effects.
 */
using LorriTra;
using UnityEngine;

namespace LorriTra
{
	[System.Serializable]
	public enum AudioClipType
	{
		Music,
		SFX,
		SFX_AMBIANCE
	};
}
