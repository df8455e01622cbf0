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

		// The overloads below take the layout rows themselves, as the views declare their lists
		// since the §2.2 qualification (List<LayoutStadiumConfig.LayoutStadiumItem>). Such a row
		// is data, not a scene object: the layout's sprite and colour are copied into it and
		// nothing on screen changes. Views that hold LayoutStadiumItem components get the look.

		/// <summary>
		/// Copies the tournament's layout into the rows; rows keep their values when it has none.
		/// </summary>
		public static void CustomizeItemsTournament(TournamentDefinition tournamentDefinition, List<LayoutStadiumConfig.LayoutStadiumItem> items)
		{
			if (GameConfiguration.TournamentLayoutObject == null)
			{
				return;
			}
			CustomizeItems(items, GameConfiguration.TournamentLayoutObject.GetLayoutConfigForTournament(tournamentDefinition));
		}

		/// <summary>
		/// Each row listed in the layout takes its sprite and colour when they are set.
		/// </summary>
		public static void CustomizeItems(List<LayoutStadiumConfig.LayoutStadiumItem> items, Dictionary<string, LayoutStadiumConfig.LayoutStadiumItem> layout)
		{
			if (items == null || layout == null)
			{
				return;
			}

			foreach (LayoutStadiumConfig.LayoutStadiumItem item in items)
			{
				LayoutStadiumConfig.LayoutStadiumItem itemLayout;
				if (item == null || !layout.TryGetValue(item.idItem, out itemLayout))
				{
					continue;
				}

				if (!string.IsNullOrEmpty(itemLayout.spriteID))
				{
					item.spriteID = itemLayout.spriteID;
				}
				if (!string.IsNullOrEmpty(itemLayout.spriteColor))
				{
					item.spriteColor = itemLayout.spriteColor;
				}
			}
		}

		/// <summary>
		/// Gives every row the same colour, written as hexadecimal RGBA.
		/// </summary>
		public static void ResetItems(List<LayoutStadiumConfig.LayoutStadiumItem> items, string colorHexa)
		{
			if (items == null)
			{
				return;
			}

			foreach (LayoutStadiumConfig.LayoutStadiumItem item in items)
			{
				if (item != null)
				{
					item.spriteColor = colorHexa;
				}
			}
		}
	}
}
