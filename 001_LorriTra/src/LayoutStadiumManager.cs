using System.Collections.Generic;
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	/// <summary>
	/// Dresses the stadium decoration items of a screen with the sprites and colours of a
	/// tournament layout.
	/// </summary>
	public static class LayoutStadiumManager
	{
		/// <summary>
		/// Applies the layout of the tournament; items keep their look when it has none.
		/// </summary>
		public static void CustomizeItemsTournament(TournamentDefinition tournamentDefinition, List<LayoutStadiumItem> items)
		{
			if (GameConfiguration.TournamentLayoutObject == null)
			{
				return;
			}
			CustomizeItems(items, GameConfiguration.TournamentLayoutObject.GetLayoutConfigForTournament(tournamentDefinition));
		}

		/// <summary>
		/// Each item listed in the layout takes its sprite and colour when they are set; other
		/// items are left as they are.
		/// </summary>
		public static void CustomizeItems(List<LayoutStadiumItem> items, Dictionary<string, LayoutStadiumConfig.LayoutStadiumItem> layout)
		{
			if (items == null || layout == null)
			{
				return;
			}

			foreach (LayoutStadiumItem item in items)
			{
				LayoutStadiumConfig.LayoutStadiumItem itemLayout;
				Image image = item != null ? item.GetComponent<Image>() : null;
				if (image == null || !layout.TryGetValue(item.idItem, out itemLayout))
				{
					continue;
				}

				if (!string.IsNullOrEmpty(itemLayout.spriteID))
				{
					image.sprite = Sprites.GetSprite(itemLayout.spriteID);
				}
				if (!string.IsNullOrEmpty(itemLayout.spriteColor))
				{
					image.color = Util.GetColorFromStringHexa(itemLayout.spriteColor);
				}
			}
		}

		/// <summary>
		/// Gives every item the same colour, written as hexadecimal RGBA.
		/// </summary>
		public static void ResetItems(List<LayoutStadiumItem> items, string colorHexa)
		{
			if (items == null)
			{
				return;
			}

			Color color = Util.GetColorFromStringHexa(colorHexa);
			foreach (LayoutStadiumItem item in items)
			{
				Image image = item != null ? item.GetComponent<Image>() : null;
				if (image != null)
				{
					image.color = color;
				}
			}
		}
	}
}
