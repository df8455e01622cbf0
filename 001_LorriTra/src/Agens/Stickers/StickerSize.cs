/*
 * Three sticker sizes, serializable so Unity can store the chosen size.
 */
namespace Agens.Stickers
{
	[System.Serializable]
	public enum StickerSize
	{
		Small,
		Medium,
		Large
	}
}
